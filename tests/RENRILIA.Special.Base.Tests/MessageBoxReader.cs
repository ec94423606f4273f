/*
 * Captures message boxes shown during a call and lets tests swap the web service address in the
 * running configuration. While the call is blocked in a modal MessageBox.Show, that box's message
 * loop keeps running. This lets Read's WinForms timer fire, record the box and close it, so the
 * call can go on. The static constructor runs before any member is used, so the address from
 * App.config is in place for every test.
 */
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
        /// <summary>
        /// Mono 下第一次创建 Web 服务代理时 System.Web 换掉了配置系统，此后测试所在的 AppDomain 中 ConfigurationManager.AppSettings 读不到 App.config；
        /// 所以先创建一次代理，再把 App.config 中的 WebServiceSpecial 放进去
        /// </summary>
        static MessageBoxReader()
        {
            new WebService.ServiceWse();
            SetWebService(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[WSLayer.IG_WEBSERVICEURI_KEY].Value);
        }

        /// <summary>
        /// 运行 action，返回其间弹出的第一个消息框的标题和内容（没有时为 null），弹出的消息框都被关闭
        /// </summary>
        public static String[] Read(Action action)
        {
            String[] box = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                if (Application.OpenForms.Count == 0) return;
                Form form = Application.OpenForms[0];
                // A non-public instance field named msgbox_text is read when the form has one;
                // otherwise the text entry is null.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Only the first box is recorded, but every later one is still closed on the next
                // ticks.
                box = box ?? new String[] { form.Text, text == null ? null : (String)text.GetValue(form) };
                form.Close();
            };
            timer.Start();
            action();
            timer.Stop();
            return box;
        }

        /// <summary>
        /// 改变 WebServiceSpecial 设置（运行中的 AppSettings 是只读的），返回原来的值
        /// </summary>
        public static String SetWebService(String url)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            String old = settings[WSLayer.IG_WEBSERVICEURI_KEY];
            // Clearing the non-public IsReadOnly flag of the collection is what allows the write
            // that follows.
            PropertyInfo readOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
            readOnly.SetValue(settings, false);
            settings[WSLayer.IG_WEBSERVICEURI_KEY] = url;
            return old;
        }
    }
}
