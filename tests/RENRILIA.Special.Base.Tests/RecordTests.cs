/*
 * Runs one round trip per record table through the client layer: it saves a new row, reads it back
 * by ID and by condition, changes and saves it again, and then removes it, all without a message
 * box. Records supplies for each table its getters, a save wrapped to one delegate shape, whether
 * the DataSet travels by ref, an optional delete method and an ID source. A second theory saves a
 * parent row with two detail rows in one call and counts the details read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace RENRILIA.Special.Base.Tests
{
    /// <summary>
    /// 记录的保存、读取和删除，经 WSLayer 到运行中的后台替身
    /// </summary>
    public class RecordTests
    {
        /// <summary>
        /// Common shape for every save; by-value saves are wrapped in lambdas that ignore ref.
        /// </summary>
        public delegate bool Save(ref DataSet data);

        private static object[] Row(String table, Func<String, DataSet> byId, Func<String, DataSet> byCondition, Save save, bool refSave, Func<String, bool> delete = null, Func<String> newId = null)
        {
            // Tables without their own ID method get a new GUID as 32 hex digits.
            return new object[] { table, byId, byCondition, save, refSave, delete, newId ?? (() => Guid.NewGuid().ToString("N")) };
        }

        public static IEnumerable<object[]> Records()
        {
            yield return Row("TruckBill", WSLayer.GetTruckBillByTruckBillID, WSLayer.GetTruckBillByCondition, WSLayer.SaveTruckBill, true, null, WSLayer.NewTruckBillID);
            yield return Row("TruckBillDriver", WSLayer.GetTruckBillDriverByTruckBillDriverID, WSLayer.GetTruckBillDriverByCondition, WSLayer.SaveTruckBillDriver, true);
            yield return Row("CKSFreight", WSLayer.GetCKSFreightByCKSFreightID, WSLayer.GetCKSFreightByCondition, WSLayer.SaveCKSFreight, true);
            yield return Row("CKSJobFeeConfig", WSLayer.GetCKSJobFeeConfigByCKSJobFeeConfigID, WSLayer.GetCKSJobFeeConfigByCondition, WSLayer.SaveCKSJobFeeConfig, true);
            // The parent save also needs a detail set. A lookup by an ID that matches nothing
            // gives an empty one, so only the parent row is written.
            yield return Row("CKSQuote", WSLayer.GetCKSQuoteByCKSQuoteID, WSLayer.GetCKSQuoteByCondition, (ref DataSet data) => { DataSet details = WSLayer.GetCKSQuoteDetailByCKSQuoteDetailID(""); return WSLayer.SaveCKSQuote(ref data, ref details); }, true, null, WSLayer.NewCKSQuoteID);
            // By-value saves get refSave false: the caller's DataSet is not replaced, so it still
            // holds pending changes afterwards.
            yield return Row("CKSQuoteDetail", WSLayer.GetCKSQuoteDetailByCKSQuoteDetailID, WSLayer.GetCKSQuoteDetailByCondition, (ref DataSet data) => WSLayer.SaveCKSQuoteDetail(data), false);
            yield return Row("CKSQuoteDiscount", WSLayer.GetCKSQuoteDiscountByCKSQuoteDiscountID, WSLayer.GetCKSQuoteDiscountByCondition, WSLayer.SaveCKSQuoteDiscount, true);
            yield return Row("CKSSupplier", WSLayer.GetCKSSupplierByCKSSupplierID, WSLayer.GetCKSSupplierByCondition, (ref DataSet data) => { DataSet details = WSLayer.GetCKSSupplierDetailByCKSSupplierDetailID(""); return WSLayer.SaveCKSSupplier(ref data, ref details); }, true);
            yield return Row("CKSSupplierContract", WSLayer.GetCKSSupplierContractByCKSSupplierContractID, WSLayer.GetCKSSupplierContractByCondition, (ref DataSet data) => WSLayer.SaveCKSSupplierContract(data), false);
            yield return Row("CKSSupplierDetail", WSLayer.GetCKSSupplierDetailByCKSSupplierDetailID, WSLayer.GetCKSSupplierDetailByCondition, (ref DataSet data) => WSLayer.SaveCKSSupplierDetail(data), false);
            yield return Row("CKSTaxInvoice", WSLayer.GetCKSTaxInvoiceByCKSTaxInvoiceID, WSLayer.GetCKSTaxInvoiceByCondition, WSLayer.SaveCKSTaxInvoice, true, WSLayer.DeleteCKSTaxInvoice);
            yield return Row("CKSVesselSchedule", WSLayer.GetCKSVesselScheduleByCKSVesselScheduleID, WSLayer.GetCKSVesselScheduleByCondition, WSLayer.SaveCKSVesselSchedule, true, WSLayer.DeleteCKSVesselSchedule);
            yield return Row("JobQuoteFile", WSLayer.GetJobQuoteFileByJobQuoteFileID, WSLayer.GetJobQuoteFileByCondition, (ref DataSet data) => WSLayer.SaveJobQuoteFile(data), false);
        }

        [Theory]
        [MemberData(nameof(Records))]
        public void SavedRecordComesBackByIdAndConditionAndIsChangedAndRemoved(String table, Func<String, DataSet> byId, Func<String, DataSet> byCondition, Save save, bool refSave, Func<String, bool> delete, Func<String> newId)
        {
            String[] box = MessageBoxReader.Read(() =>
            {
                String id = newId();
                String other = newId();
                Assert.NotEqual(id, other);
                // A lookup by an unused ID yields an empty table that still carries the schema,
                // and the new row is built from it.
                DataSet data = byId(id);
                Assert.Empty(data.Tables[0].Rows);
                DataRow row = data.Tables[0].NewRow();
                // Each table is expected to have a column named after the table plus ID, and a
                // Remark column.
                row[table + "ID"] = id;
                row["Remark"] = "新增";
                data.Tables[0].Rows.Add(row);
                Assert.True(save(ref data));
                // After a ref save the returned DataSet has no pending changes; after a by-value
                // save the local one still has them.
                Assert.Equal(refSave, !data.HasChanges());

                // For TruckBill this gives the condition TruckBillID='<id>'.
                data = byCondition(String.Format("{0}ID='{1}'", table, id));
                Assert.Equal("新增", data.Tables[0].Rows[0]["Remark"]);
                data.Tables[0].Rows[0]["Remark"] = "修改";
                Assert.True(save(ref data));
                Assert.Equal("修改", byId(id).Tables[0].Rows[0]["Remark"]);

                // Tables with a delete method remove the row by ID. The others mark the row
                // deleted and save it, which the adapter turns into a DELETE.
                if (delete != null)
                {
                    Assert.True(delete(id));
                }
                else
                {
                    data = byId(id);
                    data.Tables[0].Rows[0].Delete();
                    Assert.True(save(ref data));
                }
                Assert.Empty(byId(id).Tables[0].Rows);
            });
            Assert.Null(box);
        }

        public delegate bool SaveWithDetails(ref DataSet data, ref DataSet details);

        public static IEnumerable<object[]> WithDetails()
        {
            // The casts turn method groups into concrete delegates so they can sit in the object
            // array.
            yield return new object[] { "CKSQuote", "CKSQuoteDetail", (Func<String, DataSet>)WSLayer.GetCKSQuoteByCKSQuoteID, (Func<String, DataSet>)WSLayer.GetCKSQuoteDetailByCondition, (SaveWithDetails)WSLayer.SaveCKSQuote };
            yield return new object[] { "CKSSupplier", "CKSSupplierDetail", (Func<String, DataSet>)WSLayer.GetCKSSupplierByCKSSupplierID, (Func<String, DataSet>)WSLayer.GetCKSSupplierDetailByCondition, (SaveWithDetails)WSLayer.SaveCKSSupplier };
        }

        [Theory]
        [MemberData(nameof(WithDetails))]
        public void DetailsSavedWithTheirParentComeBack(String table, String detailTable, Func<String, DataSet> byId, Func<String, DataSet> detailsByCondition, SaveWithDetails save)
        {
            String[] box = MessageBoxReader.Read(() =>
            {
                String id = Guid.NewGuid().ToString("N");
                DataSet data = byId(id);
                data.Tables[0].Rows.Add(id, "主表");
                // 1=0 matches nothing, giving an empty detail table that keeps its schema.
                DataSet details = detailsByCondition("1=0");
                for (int i = 0; i < 2; i++)
                {
                    DataRow row = details.Tables[0].NewRow();
                    // Detail IDs are the parent ID with 0 or 1 appended, so they are new for each
                    // run and link back through the parent ID column.
                    row[detailTable + "ID"] = id + i;
                    row[table + "ID"] = id;
                    details.Tables[0].Rows.Add(row);
                }
                Assert.True(save(ref data, ref details));
                // Both sets travel by ref, so both come back with no pending changes.
                Assert.False(data.HasChanges() || details.HasChanges());
                Assert.Single(byId(id).Tables[0].Rows);
                Assert.Equal(2, detailsByCondition(String.Format("{0}ID='{1}'", table, id)).Tables[0].Rows.Count);
            });
            Assert.Null(box);
        }
    }
}
