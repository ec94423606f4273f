using System;
using Xunit;

namespace RENRILIA.Special.Base.Tests
{
    public class FaultTests
    {
        [Fact]
        public void ServerThatDoesNotAnswerShowsNetworkErrorAndReturnsNull()
        {
            String url = MessageBoxReader.SetWebService("http://127.0.0.1:1/iCargo_WebService/Service.asmx");
            String id = "";
            String[] box;
            try
            {
                box = MessageBoxReader.Read(() => id = WSLayer.NewTruckBillID());
            }
            finally
            {
                MessageBoxReader.SetWebService(url);
            }
            Assert.Null(id);
            Assert.Equal(new String[] { WSLayer.IV_WEBEXCEPTION_TITLE, WSLayer.IV_WEBEXCEPTION_TEXT }, box);
        }
    }
}
