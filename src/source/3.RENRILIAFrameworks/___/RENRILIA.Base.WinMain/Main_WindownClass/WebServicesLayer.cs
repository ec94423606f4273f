using System;


using System.Web.Services.Protocols;
using System.Net;
using System.Windows.Forms;

using RENRILIA.Base.SystemFrameworks;

namespace RENRILIA.Special.Base
{
    public enum WebServicesExceptionType
    {
        WebExceptionFirstUse,
        WebException,
        SoapException,
        Exception,
        None
    }
}
