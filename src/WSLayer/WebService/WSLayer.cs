/*
 * Wraps each remote operation the client needs as a static method that turns network, SOAP and
 * other call-time failures into modal error dialogs instead of exceptions. Every wrapper first
 * builds a new proxy through GetWebServiceReference. That proxy takes its address from the
 * WebServiceSpecial app setting or a local fallback, applies the client WSE policy and carries a
 * credential header with the current frmMain.guid. The wrapper then makes exactly one remote call
 * inside try/catch. On failure it hands off to HandleWebServicesException or HandleSoapException
 * and returns its initial null or false. HandleSoapException also writes the fault message to
 * UserLog and can end the process.
 */
using System;
using System.Windows.Forms;
using RENRILIA.Base.SystemFrameworks;
using System.Configuration;
using System.Xml.Serialization;
using RENRILIA.Base.WinMain;
using Microsoft.Web.Services3.Configuration;

namespace RENRILIA.Special.Base
{
    /// <summary>
    /// WSLayer 的摘要说明。
    /// </summary>
    public class WSLayer
    {
        /// <summary>
        /// Message body and caption pairs for transport and general failures. Each _TEXT string is
        /// passed to MessageBox.Show together with the _TITLE of the same prefix, as body and
        /// window caption.
        /// </summary>
        public const String IV_WEBEXCEPTION_TEXT = "远程服务器没有响应，请稍后再试！";
        public const String IV_WEBEXCEPTION_TITLE = "网络错误";
        /// <summary>
        /// This pair holds the same two strings as SP_SECURITY_TEXT and SP_SECURITY_TITLE.
        /// HandleWebServicesException shows the SP_SECURITY pair for its SoapException category, so
        /// the dialog the user sees is identical either way.
        /// </summary>
        public const String IV_SOAPEXCEPTION_TEXT = "系统没有通过鉴权！";
        public const String IV_SOAPEXCEPTION_TITLE = "鉴权错误";
        public const String IV_EXCEPTION_TEXT = "系统发生错误，请通知系统管理员！";
        public const String IV_EXCEPTION_TITLE = "系统错误";

        /// <summary>
        /// Pairs matched to the fault Actor names that HandleSoapException switches on. Logon,
        /// Security, Logic, Concurrency and License faults each get their own body and caption.
        /// </summary>
        public const String SP_LOGON_TEXT = "用户名或密码有误！";
        public const String SP_LOGON_TITLE = "登录错误";
        public const String SP_SECURITY_TEXT = "系统没有通过鉴权！";
        public const String SP_SECURITY_TITLE = "鉴权错误";
        /// <summary>
        /// The logic-fault pair has the same text and caption as the general IV_EXCEPTION pair. A
        /// SOAP fault with actor Logic therefore looks the same to the user as an unexpected local
        /// exception.
        /// </summary>
        public const String SP_LOGIC_TEXT = "系统发生错误，请通知系统管理员！";
        public const String SP_LOGIC_TITLE = "系统错误";
        /// <summary>
        /// Shown when the fault actor is Concurrency. The code here does no retry or refresh, so
        /// the caller only gets null or false back after the dialog closes.
        /// </summary>
        public const String SP_CONCURRENCY_TEXT = "系统并发错误！";
        public const String SP_CONCURRENCY_TITLE = "并发错误";
        /// <summary>
        /// Shown when the fault actor is License. As with every other actor, nothing is retried,
        /// and the wrapper that caught the fault returns its default value.
        /// </summary>
        public const String SP_LICENSE_TEXT = "授权用户数已满！";
        public const String SP_LICENSE_TITLE = "用户数已满";


        /// <summary>
        /// appSettings key read by both credential-header overloads of GetWebServiceReference. When
        /// the key is absent, they fall back to the built-in local address.
        /// </summary>
        public const String IG_WEBSERVICEURI_KEY = "WebServiceSpecial";


        /// <summary>
        /// Maps a coarse failure category to one fixed error dialog. It only shows UI: nothing is
        /// logged or rethrown, so control returns to the wrapper, which then returns null or false.
        /// A value not listed in the three cases falls out of the switch without showing anything.
        /// </summary>
        public static void HandleWebServicesException(WebServicesExceptionType exceptionType)
        {
            switch (exceptionType)
            {
                // Transport-level failure, such as an unreachable host or an HTTP error status.
                // HandleSoapException also reuses this category for fault actors it does not
                // recognise.
                case WebServicesExceptionType.WebException:
                    MessageBox.Show(IV_WEBEXCEPTION_TEXT, IV_WEBEXCEPTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                // Shows the security pair. The wrappers pass SOAP faults to HandleSoapException
                // instead, so this case is reached only when some caller passes the SoapException
                // category directly.
                case WebServicesExceptionType.SoapException:
                    MessageBox.Show(SP_SECURITY_TEXT, SP_SECURITY_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                // Catch-all category used by the wrappers for any exception that is neither a
                // WebException nor a SoapException.
                case WebServicesExceptionType.Exception:
                    MessageBox.Show(IV_EXCEPTION_TEXT, IV_EXCEPTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Chooses a dialog from the fault's Actor string, treating it as a category name, then
        /// records the fault message. Matching is exact and case-sensitive. For example, an actor
        /// of "logon" matches no label and produces the network-error dialog through default, not
        /// the logon dialog.
        /// </summary>
        public static void HandleSoapException(System.Web.Services.Protocols.SoapException soapEx)
        {
            // A null Actor matches no case label, not even the empty one, so it goes to default
            // like any other unknown name.
            switch (soapEx.Actor)
            {
                case "Security":
                    MessageBox.Show(SP_SECURITY_TEXT, SP_SECURITY_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "Logon":
                    MessageBox.Show(SP_LOGON_TEXT, SP_LOGON_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // Uses an inline message with the logon caption instead of a constant pair. The
                // text tells the user the account name is no longer valid.
                case "UserInvalid":
                    MessageBox.Show("该用户名已失效！", SP_LOGON_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "Logic":
                    MessageBox.Show(SP_LOGIC_TEXT, SP_LOGIC_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "Concurrency":
                    MessageBox.Show(SP_CONCURRENCY_TEXT, SP_CONCURRENCY_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case "License":
                    MessageBox.Show(SP_LICENSE_TEXT, SP_LICENSE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // An empty Actor gets no category dialog; the fault code's Name decides instead.
                // Any empty-actor fault whose code is not InvalidSecurity shows nothing at all and
                // is only logged below.
                case "":
                    // An InvalidSecurity code is reported as a clock problem. The warning asks the
                    // user to set the local computer time correctly and try again.
                    if (soapEx.Code.Name == "InvalidSecurity")
                    {
                        Helper.MsgWarning("计算机本地时间不准，请调整计算机本地时间再重试！");
                        // Environment.Exit does not return, so the process ends right after the
                        // warning. For this case UserLog.Write below never runs and the calling
                        // wrapper never gets control back.
                        Environment.Exit(0);
                    }
                    break;
                // Any actor not listed above, null included, is shown with the network-error
                // dialog, not the generic system-error one.
                default:
                    // Delegates to the category handler so the wording matches a real transport
                    // failure exactly.
                    HandleWebServicesException(WebServicesExceptionType.WebException);
                    break;
            }
            // Runs on every path that returns, including empty-actor faults that showed no dialog.
            // The raw fault text is therefore kept even when the user saw only a generic message.
            UserLog.Write(soapEx.Message);
        }




        #region 远程调用Web服务方法

        /// <summary>
        /// 生成新托运单ID
        /// </summary>
        /// <returns></returns>
        public static String NewTruckBillID()
        {
            // Starts as null and stays null when any exception is caught. A null return means no
            // ID was obtained and the user has already seen a dialog; a null sent by the service
            // itself looks the same.
            String result = null;
            // A new proxy is built on every call, so it picks up the current frmMain.guid and the
            // current app setting. The build sits outside the try, so an exception raised while
            // creating the proxy reaches the caller unhandled.
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // The only remote call. It is synchronous, so the calling thread waits until the
                // service answers or the transport gives up.
                result = webService.NewTruckBillID();
            }
            catch (System.Net.WebException)
            {
                // Catch order matters: WebException and SoapException are tested before the
                // catch-all Exception, which would otherwise give them the generic message.
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                // SOAP faults carry an Actor that selects a more specific dialog. For an
                // empty-actor InvalidSecurity fault this call never returns.
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                // Anything else thrown by the call, for example while reading the response, shows
                // the generic system-error dialog and is not logged.
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            // Reached after success and after every caught failure alike.
            return result;
        }

        /// <summary>
        /// 按托运单ID得到托运单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetTruckBillByTruckBillID(String id)
        {
            // Every failure path returns null here, so callers need a null check before reading
            // Tables from the result.
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // id is forwarded unchanged. No null or empty check is made on this side; the
                // service decides what such an id returns.
                result = webService.GetTruckBillByTruckBillID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按条件得到托运单
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetTruckBillByCondition(String condition)
        {
            // Null on any caught failure, as in the other query wrappers.
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // condition is passed through as one opaque string. Its syntax, and what an empty
                // condition selects, are decided entirely by the service.
                result = webService.GetTruckBillByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存托运单
        /// </summary>
        /// <param name="truckbillData"></param>
        /// <returns></returns>
        public static bool SaveTruckBill(ref System.Data.DataSet truckbillData)
        {
            // false covers both a save the service reports as unsuccessful and a caught failure.
            // The dialog, if any, is the only sign of which one happened.
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Passed by ref, so after the call the caller's variable holds whatever DataSet
                // the proxy writes back. This may not be the instance that was passed in, and
                // callers should re-read it rather than keep the old reference.
                result = webService.SaveTruckBill(ref truckbillData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按托运单司机ID得到托运单司机
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetTruckBillDriverByTruckBillDriverID(String id)
        {
            // Same shape as the truck bill lookup: null when any exception was turned into a
            // dialog.
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Looks up a single record by its own ID, separate from the truck bill ID used by
                // GetTruckBillByTruckBillID.
                result = webService.GetTruckBillDriverByTruckBillDriverID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按条件得到托运单司机
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetTruckBillDriverByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // The condition string goes to the service untouched. Quoting or escaping, if
                // needed, is the caller's job.
                result = webService.GetTruckBillDriverByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存托运单司机
        /// </summary>
        /// <param name="truckbilldriverData"></param>
        /// <returns></returns>
        public static bool SaveTruckBillDriver(ref System.Data.DataSet truckbilldriverData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // ref again: after the call, callers must use the variable's current value, not a
                // reference they saved before the call.
                result = webService.SaveTruckBillDriver(ref truckbilldriverData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按运费费用Id得到运费费用
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSFreightByCKSFreightID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // One round trip per lookup; nothing is cached between calls, so repeated lookups
                // of the same id each reach the server.
                result = webService.GetCKSFreightByCKSFreightID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        
        /// <summary>
        /// 按条件得到运费费用
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSFreightByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Any caught failure yields null, which callers cannot tell apart from a null sent
                // by the service.
                result = webService.GetCKSFreightByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存运费费用
        /// </summary>
        /// <param name="cksfreightData"></param>
        /// <returns></returns>
        public static bool SaveCKSFreight(ref System.Data.DataSet cksfreightData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // A false result from a save leaves nothing for the caller to inspect except the
                // dialog already shown and, for SOAP faults, the UserLog entry.
                result = webService.SaveCKSFreight(ref cksfreightData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按作业费用配置Id得到作业费用配置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSJobFeeConfigByCKSJobFeeConfigID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Single-record lookup by ID, wrapped like the others so a failure becomes a
                // dialog plus a null result.
                result = webService.GetCKSJobFeeConfigByCKSJobFeeConfigID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        
        /// <summary>
        /// 按条件得到作业费用配置
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSJobFeeConfigByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Filtered query; the empty-result versus null distinction depends on whether the
                // call succeeded, since null is also the failure value.
                result = webService.GetCKSJobFeeConfigByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存作业费用配置
        /// </summary>
        /// <param name="cksjobfeeconfigData"></param>
        /// <returns></returns>
        public static bool SaveCKSJobFeeConfig(ref System.Data.DataSet cksjobfeeconfigData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // ref save; the service call may hand back a different DataSet, which then
                // replaces the caller's.
                result = webService.SaveCKSJobFeeConfig(ref cksjobfeeconfigData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 生成新报价ID
        /// </summary>
        /// <returns></returns>
        public static String NewCKSQuoteID()
        {
            // As with NewTruckBillID, the new identifier comes only from the server. Nothing is
            // generated locally when the call fails, and the result stays null.
            String result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // No arguments are sent; the credential header with the guid is the only request
                // data besides the operation itself.
                result = webService.NewCKSQuoteID();
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按报价Id得到报价
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSQuoteByCKSQuoteID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Fetches one quote record; the related detail and discount records have their own
                // lookups below.
                result = webService.GetCKSQuoteByCKSQuoteID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        
        /// <summary>
        /// 按条件得到报价
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSQuoteByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Query by condition string, forwarded verbatim to the service.
                result = webService.GetCKSQuoteByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存报价
        /// </summary>
        /// <param name="cksquoteData"></param>
        /// <param name="cksquotedetailData"></param>
        /// <returns></returns>
        public static bool SaveCKSQuote(ref System.Data.DataSet cksquoteData, ref System.Data.DataSet cksquotedetailData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Quote header and detail sets travel in one request, so both are sent together
                // rather than in two separate saves. Both are passed by ref, so either caller
                // variable may be replaced after the call.
                result = webService.SaveCKSQuote(ref cksquoteData, ref cksquotedetailData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按明细Id得到报价明细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSQuoteDetailByCKSQuoteDetailID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Detail lookup by its own ID, independent of the quote lookup above.
                result = webService.GetCKSQuoteDetailByCKSQuoteDetailID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        
        /// <summary>
        /// 按条件得到报价明细
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSQuoteDetailByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Query wrapper; a caught failure returns null after the dialog.
                result = webService.GetCKSQuoteDetailByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存报价明细
        /// </summary>
        /// <param name="cksquotedetailData"></param>
        /// <returns></returns>
        public static bool SaveCKSQuoteDetail(System.Data.DataSet cksquotedetailData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Unlike most saves here, the set is passed by value. The caller's variable keeps
                // pointing at the same DataSet it passed in, and nothing is written back through
                // it.
                result = webService.SaveCKSQuoteDetail(cksquotedetailData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按报价优惠Id得到报价优惠
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSQuoteDiscountByCKSQuoteDiscountID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Discount lookup by discount ID; null on any caught failure.
                result = webService.GetCKSQuoteDiscountByCKSQuoteDiscountID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        
        /// <summary>
        /// 按条件得到报价优惠
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSQuoteDiscountByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Discount query by condition; the meaning of the string is left to the service.
                result = webService.GetCKSQuoteDiscountByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存报价优惠
        /// </summary>
        /// <param name="cksquotediscountData"></param>
        /// <returns></returns>
        public static bool SaveCKSQuoteDiscount(ref System.Data.DataSet cksquotediscountData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // ref save of discount data; reuse the caller's variable afterwards, not an
                // earlier copy of the reference.
                result = webService.SaveCKSQuoteDiscount(ref cksquotediscountData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按供应商ID得到供应商
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSSupplierByCKSSupplierID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Supplier lookup by supplier ID, with the same failure handling as every other
                // wrapper.
                result = webService.GetCKSSupplierByCKSSupplierID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按条件得到供应商
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSSupplierByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Supplier query; the result may be null if a dialog was shown.
                result = webService.GetCKSSupplierByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存供应商
        /// </summary>
        /// <param name="ckssupplierData"></param>
        /// <param name="ckssupplierdetailData"></param>
        /// <returns></returns>
        public static bool SaveCKSSupplier(ref System.Data.DataSet ckssupplierData, ref System.Data.DataSet ckssupplierdetailData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Supplier header and detail sets are sent in one request, and both ref variables
                // may be replaced by the call.
                result = webService.SaveCKSSupplier(ref ckssupplierData, ref ckssupplierdetailData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按合同Id得到合同
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSSupplierContractByCKSSupplierContractID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Contract lookup by contract ID.
                result = webService.GetCKSSupplierContractByCKSSupplierContractID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        
        /// <summary>
        /// 按条件得到合同
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSSupplierContractByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Contract query by condition string.
                result = webService.GetCKSSupplierContractByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存合同
        /// </summary>
        /// <param name="ckssuppliercontractData"></param>
        /// <returns></returns>
        public static bool SaveCKSSupplierContract(System.Data.DataSet ckssuppliercontractData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // By-value save: the caller's variable is untouched, so any change made on the
                // server is seen only by querying again.
                result = webService.SaveCKSSupplierContract(ckssuppliercontractData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按明细Id得到供应商明细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSSupplierDetailByCKSSupplierDetailID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Supplier detail lookup by detail ID, independent of the supplier lookup.
                result = webService.GetCKSSupplierDetailByCKSSupplierDetailID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        
        /// <summary>
        /// 按条件得到供应商明细
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSSupplierDetailByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Supplier detail query by condition string.
                result = webService.GetCKSSupplierDetailByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存供应商明细
        /// </summary>
        /// <param name="ckssupplierdetailData"></param>
        /// <returns></returns>
        public static bool SaveCKSSupplierDetail(System.Data.DataSet ckssupplierdetailData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // By-value save of supplier detail rows, unlike the ref pair taken by
                // SaveCKSSupplier.
                result = webService.SaveCKSSupplierDetail(ckssupplierdetailData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按发票ID得到发票
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSTaxInvoiceByCKSTaxInvoiceID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Invoice lookup by invoice ID.
                result = webService.GetCKSTaxInvoiceByCKSTaxInvoiceID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按条件得到发票
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSTaxInvoiceByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Invoice query by condition string.
                result = webService.GetCKSTaxInvoiceByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 删除发票
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteCKSTaxInvoice(String id)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Delete by id returns the service's boolean. false is also what a caught failure
                // returns, so a false result does not prove the record still exists or is gone.
                result = webService.DeleteCKSTaxInvoice(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存发票
        /// </summary>
        /// <param name="ckstaxinvoiceData"></param>
        /// <returns></returns>
        public static bool SaveCKSTaxInvoice(ref System.Data.DataSet ckstaxinvoiceData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // ref save of invoice data; the caller's variable may be replaced by the set the
                // service call writes back.
                result = webService.SaveCKSTaxInvoice(ref ckstaxinvoiceData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按ID得到船期
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSVesselScheduleByCKSVesselScheduleID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Schedule lookup by schedule ID.
                result = webService.GetCKSVesselScheduleByCKSVesselScheduleID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 按条件得到船期
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetCKSVesselScheduleByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Schedule query by condition string.
                result = webService.GetCKSVesselScheduleByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 删除船期
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteCKSVesselSchedule(String id)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // Same delete semantics as DeleteCKSTaxInvoice: false means either refused or
                // failed, with a dialog shown only for the failure.
                result = webService.DeleteCKSVesselSchedule(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存船期
        /// </summary>
        /// <param name="cksvesselscheduleData"></param>
        /// <returns></returns>
        public static bool SaveCKSVesselSchedule(ref System.Data.DataSet cksvesselscheduleData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // ref save of schedule data.
                result = webService.SaveCKSVesselSchedule(ref cksvesselscheduleData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        #region JobQuoteFile
        /// <summary>
        /// 按报价文件Id得到报价文件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetJobQuoteFileByJobQuoteFileID(String id)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // File lookup by file ID; null on any caught failure.
                result = webService.GetJobQuoteFileByJobQuoteFileID(id);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        
        /// <summary>
        /// 按条件得到报价文件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetJobQuoteFileByCondition(String condition)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // File query by condition string; how the condition is matched is decided by the
                // service.
                result = webService.GetJobQuoteFileByCondition(condition);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 保存报价文件
        /// </summary>
        /// <param name="jobquotefileData"></param>
        /// <returns></returns>
        public static bool SaveJobQuoteFile(System.Data.DataSet jobquotefileData)
        {
            bool result = false;
            WebService.ServiceWse webService = GetWebServiceReference();
            try
            {
                // By-value save, so the caller's variable keeps the DataSet it passed in; false
                // after a caught failure, with the dialog already shown.
                result = webService.SaveJobQuoteFile(jobquotefileData);
            }
            catch (System.Net.WebException)
            {
                HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (System.Web.Services.Protocols.SoapException soapEx)
            {
                HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
        #endregion

        #endregion


        /// <summary>
        /// Default factory used by every wrapper in this class. It authenticates with whatever
        /// frmMain.guid holds at that moment, so that value should be set before the first remote
        /// call. Because a new proxy is built for each call, a later change to it takes effect on
        /// the next call.
        /// </summary>
        internal static WebService.ServiceWse GetWebServiceReference()
        {
            // Chooses the guid-based credential overload; the username/password overload is
            // reached only from other code in this class.
            return GetWebServiceReference(frmMain.guid);
        }

        /// <summary>
        /// Builds the same proxy as the guid overload, with the same address lookup and policy, but
        /// fills the credential header with a username and password instead of a guid.
        /// </summary>
        private static WebService.ServiceWse GetWebServiceReference(String username, String password)
        {
            WebService.ServiceWse serviceWse = new WebService.ServiceWse();

            // AppSettings returns null for a missing key; that is the only case that selects the
            // built-in address.
            if (ConfigurationManager.AppSettings[IG_WEBSERVICEURI_KEY] != null)
            {
                // The setting is read a second time instead of being stored, so both reads go
                // through the configuration cache.
                serviceWse.Url = ConfigurationManager.AppSettings[IG_WEBSERVICEURI_KEY];
            }
            else
            {
                // Built-in endpoint on the local machine, used when no address is configured.
                serviceWse.Url = "http://localhost/iCargo_WebService/Service.asmx";
            }

            // SetPolicy looks up a WSE policy by name. ClientPolicy must match a policy defined in
            // the client's WSE policy configuration for the security settings to apply to this
            // proxy.
            serviceWse.SetPolicy("ClientPolicy");

            // The header object is attached to the proxy and goes out with each SOAP request made
            // through it; only Username and Password are filled here.
            WebService.CredentialSoapHeader cred = new WebService.CredentialSoapHeader();
            cred.Username = username;
            cred.Password = password;
            serviceWse.CredentialSoapHeaderValue = cred;

            return serviceWse;
        }
        /// <summary>
        /// Guid-credential variant, reached through the parameterless overload. The proxy address
        /// and policy are set up exactly as in the username/password overload.
        /// </summary>
        private static WebService.ServiceWse GetWebServiceReference(String guid)
        {
            // A fresh proxy instance, so no settings or headers carry over from earlier calls.
            WebService.ServiceWse serviceWse = new WebService.ServiceWse();

            // Same app-setting lookup as the other overload; a missing key selects the local
            // fallback address.
            if (ConfigurationManager.AppSettings[IG_WEBSERVICEURI_KEY] != null)
            {
                serviceWse.Url = ConfigurationManager.AppSettings[IG_WEBSERVICEURI_KEY];
            }
            else
            {
                serviceWse.Url = "http://localhost/iCargo_WebService/Service.asmx";
            }

            // Same named client policy as the username/password overload.
            serviceWse.SetPolicy("ClientPolicy");

            WebService.CredentialSoapHeader cred = new WebService.CredentialSoapHeader();
            // Only Guid is filled; Username and Password keep whatever values a new header has.
            cred.Guid = guid;
            // Setting the header value on the proxy is what makes it travel with each request.
            serviceWse.CredentialSoapHeaderValue = cred;

            return serviceWse;
        }

        /// <summary>
        /// Configures an existing proxy from a different setting, DataServiceUrl. It sends Windows
        /// default credentials at the HTTP level instead of a SOAP credential header, and it does
        /// not apply the WSE policy.
        /// </summary>
        private static void InitWebServiceProxy(WebService.ServiceWse service)
        {
            if (ConfigurationManager.AppSettings["DataServiceUrl"] != null)
            {
                service.Url = ConfigurationManager.AppSettings["DataServiceUrl"];
            }
            else
            {
                service.Url = "http://localhost/iCargo_WebService/Service.asmx";
            }

            // DefaultCredentials carries the current process user's Windows identity for HTTP
            // authentication, separate from any SOAP header.
            service.Credentials = System.Net.CredentialCache.DefaultCredentials;
        }


    }
}
