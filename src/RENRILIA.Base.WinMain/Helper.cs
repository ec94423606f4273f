using System;
using System.Windows.Forms;

namespace RENRILIA.Base.WinMain
{
    /// <summary>
    /// 界面辅助方法
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// 显示警告消息框
        /// </summary>
        /// <param name="text"></param>
        public static void MsgWarning(String text)
        {
            // The box is modal, so the caller continues only after the user closes it.
            MessageBox.Show(text, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示错误消息框
        /// </summary>
        /// <param name="text"></param>
        public static void MsgError(String text)
        {
            // This behaves like MsgWarning but shows the error icon and title.
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
