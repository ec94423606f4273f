/*
 * Checks the port lookup by EDI code. An empty code succeeds with DBNull and shows no message box.
 * A mapped code yields its port ID. An unknown code fails and shows a warning that names the code.
 */
using System;
using Xunit;

namespace RENRILIA.Special.Base.Tests
{
    public class BHelperTests
    {
        [Fact]
        public void PortIdIsLookedUpByItsEdiCode()
        {
            object portID = null;
            bool found = false;
            String[] box = MessageBoxReader.Read(() =>
            {
                // Seeds the mapping through the SQL pass-through, so CNSHA maps to P0001 and
                // XXNONE is absent whatever earlier runs left behind.
                WebServicesLayer.GetDataSetBySQLCmd("delete from EDIExchangeCode where OuterCode in ('CNSHA', 'XXNONE'); "
                    + "insert into EDIExchangeCode values ('EC0001', 'Port', 'CNSHA', 'P0001')");
                found = BHelper.GetPortIDByCode("", ref portID);
            });
            Assert.True(found);
            Assert.Equal(DBNull.Value, portID);
            Assert.Null(box);

            Assert.True(BHelper.GetPortIDByCode("CNSHA", ref portID));
            Assert.Equal("P0001", portID);

            box = MessageBoxReader.Read(() => found = BHelper.GetPortIDByCode("XXNONE", ref portID));
            Assert.False(found);
            Assert.Equal("港口编码 XXNONE 不存在对应的港口！", box[1]);
        }
    }
}
