using System;
using System.Windows.Forms;

namespace RENRILIA.Base.WinMain
{
    /// <summary>
    /// 主窗口。主程序的窗口不在本库中，这里只有本库用到的成员。
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// 登录后的会话ID，每次调用Web服务时放在凭证头中发送
        /// </summary>
        public static String guid;
    }
}
