using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// 消息框和 WebServiceSpecial 设置是整个进程共用的，测试依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENRILIA.Special.Base.Tests
{
    /// <summary>
    /// 读取调用中弹出的消息框：调用前启动的定时器读出消息框的标题和内容后关闭它
    /// </summary>
    public static class MessageBoxReader
    {
        public static String[] Read(Action action)
        {
            String[] box = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                if (Application.OpenForms.Count == 0) return;
                Form form = Application.OpenForms[0];
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                box = new String[] { form.Text, text == null ? null : (String)text.GetValue(form) };
                timer.Stop();
                form.Close();
            };
            timer.Start();
            action();
            timer.Stop();
            return box;
        }

        /// <summary>
        /// 改变 WebServiceSpecial 设置（运行中的 AppSettings 是只读的）
        /// </summary>
        public static void SetWebService(String url)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            PropertyInfo readOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
            readOnly.SetValue(settings, false);
            settings[WSLayer.IG_WEBSERVICEURI_KEY] = url;
        }
    }
}
