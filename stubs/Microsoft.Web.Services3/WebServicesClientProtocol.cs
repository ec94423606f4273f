// 替身 (stand-in)：WSE 3.0 的 Microsoft.Web.Services3 没有包源提供。
// 这里只有本程序调用到的成员；它不施加任何 WS-Security 策略，SOAP 调用按普通 SoapHttpClientProtocol 发送。
using System;

namespace Microsoft.Web.Services3
{
    /// <summary>
    /// WSE 客户端代理的基类（替身）
    /// </summary>
    public class WebServicesClientProtocol : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// 指定策略名称（替身不施加策略）
        /// </summary>
        /// <param name="policyName"></param>
        public void SetPolicy(String policyName)
        {
        }
    }
}

namespace Microsoft.Web.Services3.Configuration
{
    /// <summary>
    /// 仅为使 using Microsoft.Web.Services3.Configuration 可以解析（替身）
    /// </summary>
    public class WebServicesConfiguration
    {
    }
}
