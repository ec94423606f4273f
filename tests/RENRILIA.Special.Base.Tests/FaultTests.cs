/*
 * Drives the client layer's error handling against the backend and checks, through
 * MessageBoxReader, which title and text each failure shows and what the failing call returns. It
 * covers an unreachable address, an SQL error, an overwritten row and each SOAP fault actor. The
 * SQL error must also be written to UserLog.txt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Services.Protocols;
using Xunit;

namespace RENRILIA.Special.Base.Tests
{
    public class FaultTests
    {
        [Fact]
        public void ServerThatDoesNotAnswerShowsNetworkErrorAndReturnsNull()
        {
            // Loopback port 1 is expected to refuse the connection. The old address is kept so the
            // finally block can restore the process-wide setting for later tests.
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
    
        [Fact]
        public void SqlErrorShowsLogicErrorReturnsNullAndIsLogged()
        {
            String log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserLog.txt");
            // Deleting the log first makes the Contains check see only this run's text.
            File.Delete(log);
            DataSet data = new DataSet();
            // The condition is pasted into the WHERE clause, so an unknown column makes SQLite
            // fail, and that failure comes back as a Logic fault.
            String[] box = MessageBoxReader.Read(() => data = WSLayer.GetTruckBillByCondition("NoSuchColumn='A1'"));
            Assert.Null(data);
            Assert.Equal(new String[] { WSLayer.SP_LOGIC_TITLE, WSLayer.SP_LOGIC_TEXT }, box);
            Assert.Contains("no such column: NoSuchColumn", File.ReadAllText(log));
        }

        [Fact]
        public void SavingARowThatAnotherSaveChangedShowsConcurrencyErrorAndReturnsFalse()
        {
            bool saved = true;
            String[] box = MessageBoxReader.Read(() =>
            {
                // The same row is loaded twice. The second copy is saved first, so the first
                // copy's original values no longer match. Its update then affects no rows, which
                // the adapter reports as a concurrency error.
                String id = WSLayer.NewTruckBillID();
                DataSet data = WSLayer.GetTruckBillByTruckBillID(id);
                // Relies on the ID being the table's first column and Remark the second.
                data.Tables[0].Rows.Add(id, "新增");
                WSLayer.SaveTruckBill(ref data);
                DataSet other = WSLayer.GetTruckBillByTruckBillID(id);
                other.Tables[0].Rows[0]["Remark"] = "另一处修改";
                WSLayer.SaveTruckBill(ref other);
                data.Tables[0].Rows[0]["Remark"] = "修改";
                saved = WSLayer.SaveTruckBill(ref data);
            });
            Assert.False(saved);
            Assert.Equal(new String[] { WSLayer.SP_CONCURRENCY_TITLE, WSLayer.SP_CONCURRENCY_TEXT }, box);
        }

        /// <summary>
        /// Pairs each fault actor with the expected title and text. UserInvalid shares the logon
        /// title but has its own text, and an unlisted actor falls back to the network-error
        /// message.
        /// </summary>
        public static IEnumerable<object[]> Actors()
        {
            yield return new object[] { "Security", WSLayer.SP_SECURITY_TITLE, WSLayer.SP_SECURITY_TEXT };
            yield return new object[] { "Logon", WSLayer.SP_LOGON_TITLE, WSLayer.SP_LOGON_TEXT };
            yield return new object[] { "UserInvalid", WSLayer.SP_LOGON_TITLE, "该用户名已失效！" };
            yield return new object[] { "Logic", WSLayer.SP_LOGIC_TITLE, WSLayer.SP_LOGIC_TEXT };
            yield return new object[] { "Concurrency", WSLayer.SP_CONCURRENCY_TITLE, WSLayer.SP_CONCURRENCY_TEXT };
            yield return new object[] { "License", WSLayer.SP_LICENSE_TITLE, WSLayer.SP_LICENSE_TEXT };
            yield return new object[] { "Other", WSLayer.IV_WEBEXCEPTION_TITLE, WSLayer.IV_WEBEXCEPTION_TEXT };
        }

        [Theory]
        [MemberData(nameof(Actors))]
        public void SoapFaultShowsTheMessageOfItsActor(String actor, String title, String text)
        {
            // The fault is built by hand, so no server is contacted.
            String[] box = MessageBoxReader.Read(() => WSLayer.HandleSoapException(new SoapException("fault of " + actor, SoapException.ServerFaultCode, actor)));
            Assert.Equal(new String[] { title, text }, box);
        }
    }
}
