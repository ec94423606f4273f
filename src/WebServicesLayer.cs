/*
 * Sends SQL text to a remote web service and returns the resulting DataSet; any failure is passed
 * to WSLayer handlers and leaves the result null, so callers must test for null.
 */
using System;


using System.Web.Services.Protocols;
using System.Net;
using System.Windows.Forms;

using RENRILIA.Base.SystemFrameworks;

namespace RENRILIA.Special.Base
{
    /// <summary>
    /// Failure kinds passed to WSLayer's exception handler.
    /// </summary>
    public enum WebServicesExceptionType
    {
        WebExceptionFirstUse,
        WebException,
        SoapException,
        Exception,
        None
    }

    /// <summary>
    /// 通用的远程调用Web服务方法
    /// </summary>
    public class WebServicesLayer
    {
        /// <summary>
        /// 按SQL语句得到数据
        /// </summary>
        /// <param name="sqlCmd"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetDataSetBySQLCmd(String sqlCmd)
        {
            System.Data.DataSet result = null;
            WebService.ServiceWse webService = WSLayer.GetWebServiceReference();
            try
            {
                result = webService.GetDataSetBySQLCmd(sqlCmd);
            }
            catch (WebException)
            {
                WSLayer.HandleWebServicesException(WebServicesExceptionType.WebException);
            }
            catch (SoapException soapEx)
            {
                // The SoapException itself is handed over, unlike the other kinds; the general
                // Exception catch must stay last so it does not swallow these.
                WSLayer.HandleSoapException(soapEx);
            }
            catch (Exception)
            {
                WSLayer.HandleWebServicesException(WebServicesExceptionType.Exception);
            }
            return result;
        }
    }
}
