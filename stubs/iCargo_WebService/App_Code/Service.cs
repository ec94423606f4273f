// 替身 (stand-in)：产品后台 iCargo_WebService/Service.asmx 不可得，这里以同名 Web 方法代替，数据存放在 SQLite 中。
// SQL 错误以 actor 为 "Logic" 的 SoapException 返回，保存时的并发冲突以 actor 为 "Concurrency" 返回；凭证头原样接受，不做登录和授权检查。
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Mono.Data.Sqlite;

/// <summary>
/// 凭证头
/// </summary>
public class CredentialSoapHeader : SoapHeader
{
    public String Username;
    public String Password;
    public String Guid;
}

[WebService(Namespace = "http://tempuri.org/")]
public class Service : WebService
{
    public CredentialSoapHeader CredentialSoapHeaderValue;

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public String NewTruckBillID() { return Guid.NewGuid().ToString("N"); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public String NewCKSQuoteID() { return Guid.NewGuid().ToString("N"); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetDataSetBySQLCmd(String sqlCmd) { return Query(sqlCmd, "Table", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetTruckBillByTruckBillID(String id) { return Query("select * from TruckBill where TruckBillID=@id", "TruckBill", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetTruckBillByCondition(String condition) { return Query("select * from TruckBill where " + condition, "TruckBill", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveTruckBill(ref DataSet truckbillData) { return Save(new String[] { "TruckBill" }, truckbillData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetTruckBillDriverByTruckBillDriverID(String id) { return Query("select * from TruckBillDriver where TruckBillDriverID=@id", "TruckBillDriver", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetTruckBillDriverByCondition(String condition) { return Query("select * from TruckBillDriver where " + condition, "TruckBillDriver", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveTruckBillDriver(ref DataSet truckbilldriverData) { return Save(new String[] { "TruckBillDriver" }, truckbilldriverData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSFreightByCKSFreightID(String id) { return Query("select * from CKSFreight where CKSFreightID=@id", "CKSFreight", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSFreightByCondition(String condition) { return Query("select * from CKSFreight where " + condition, "CKSFreight", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSFreight(ref DataSet cksfreightData) { return Save(new String[] { "CKSFreight" }, cksfreightData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSJobFeeConfigByCKSJobFeeConfigID(String id) { return Query("select * from CKSJobFeeConfig where CKSJobFeeConfigID=@id", "CKSJobFeeConfig", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSJobFeeConfigByCondition(String condition) { return Query("select * from CKSJobFeeConfig where " + condition, "CKSJobFeeConfig", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSJobFeeConfig(ref DataSet cksjobfeeconfigData) { return Save(new String[] { "CKSJobFeeConfig" }, cksjobfeeconfigData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSQuoteByCKSQuoteID(String id) { return Query("select * from CKSQuote where CKSQuoteID=@id", "CKSQuote", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSQuoteByCondition(String condition) { return Query("select * from CKSQuote where " + condition, "CKSQuote", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSQuote(ref DataSet cksquoteData, ref DataSet cksquotedetailData) { return Save(new String[] { "CKSQuote", "CKSQuoteDetail" }, cksquoteData, cksquotedetailData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSQuoteDetailByCKSQuoteDetailID(String id) { return Query("select * from CKSQuoteDetail where CKSQuoteDetailID=@id", "CKSQuoteDetail", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSQuoteDetailByCondition(String condition) { return Query("select * from CKSQuoteDetail where " + condition, "CKSQuoteDetail", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSQuoteDetail(DataSet cksquotedetailData) { return Save(new String[] { "CKSQuoteDetail" }, cksquotedetailData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSQuoteDiscountByCKSQuoteDiscountID(String id) { return Query("select * from CKSQuoteDiscount where CKSQuoteDiscountID=@id", "CKSQuoteDiscount", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSQuoteDiscountByCondition(String condition) { return Query("select * from CKSQuoteDiscount where " + condition, "CKSQuoteDiscount", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSQuoteDiscount(ref DataSet cksquotediscountData) { return Save(new String[] { "CKSQuoteDiscount" }, cksquotediscountData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSSupplierByCKSSupplierID(String id) { return Query("select * from CKSSupplier where CKSSupplierID=@id", "CKSSupplier", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSSupplierByCondition(String condition) { return Query("select * from CKSSupplier where " + condition, "CKSSupplier", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSSupplier(ref DataSet ckssupplierData, ref DataSet ckssupplierdetailData) { return Save(new String[] { "CKSSupplier", "CKSSupplierDetail" }, ckssupplierData, ckssupplierdetailData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSSupplierContractByCKSSupplierContractID(String id) { return Query("select * from CKSSupplierContract where CKSSupplierContractID=@id", "CKSSupplierContract", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSSupplierContractByCondition(String condition) { return Query("select * from CKSSupplierContract where " + condition, "CKSSupplierContract", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSSupplierContract(DataSet ckssuppliercontractData) { return Save(new String[] { "CKSSupplierContract" }, ckssuppliercontractData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSSupplierDetailByCKSSupplierDetailID(String id) { return Query("select * from CKSSupplierDetail where CKSSupplierDetailID=@id", "CKSSupplierDetail", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSSupplierDetailByCondition(String condition) { return Query("select * from CKSSupplierDetail where " + condition, "CKSSupplierDetail", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSSupplierDetail(DataSet ckssupplierdetailData) { return Save(new String[] { "CKSSupplierDetail" }, ckssupplierdetailData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSTaxInvoiceByCKSTaxInvoiceID(String id) { return Query("select * from CKSTaxInvoice where CKSTaxInvoiceID=@id", "CKSTaxInvoice", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSTaxInvoiceByCondition(String condition) { return Query("select * from CKSTaxInvoice where " + condition, "CKSTaxInvoice", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSTaxInvoice(ref DataSet ckstaxinvoiceData) { return Save(new String[] { "CKSTaxInvoice" }, ckstaxinvoiceData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool DeleteCKSTaxInvoice(String id) { Query("delete from CKSTaxInvoice where CKSTaxInvoiceID=@id", "CKSTaxInvoice", id); return true; }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSVesselScheduleByCKSVesselScheduleID(String id) { return Query("select * from CKSVesselSchedule where CKSVesselScheduleID=@id", "CKSVesselSchedule", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetCKSVesselScheduleByCondition(String condition) { return Query("select * from CKSVesselSchedule where " + condition, "CKSVesselSchedule", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveCKSVesselSchedule(ref DataSet cksvesselscheduleData) { return Save(new String[] { "CKSVesselSchedule" }, cksvesselscheduleData); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool DeleteCKSVesselSchedule(String id) { Query("delete from CKSVesselSchedule where CKSVesselScheduleID=@id", "CKSVesselSchedule", id); return true; }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetJobQuoteFileByJobQuoteFileID(String id) { return Query("select * from JobQuoteFile where JobQuoteFileID=@id", "JobQuoteFile", id); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public DataSet GetJobQuoteFileByCondition(String condition) { return Query("select * from JobQuoteFile where " + condition, "JobQuoteFile", null); }

    [WebMethod, SoapHeader("CredentialSoapHeaderValue")]
    public bool SaveJobQuoteFile(DataSet jobquotefileData) { return Save(new String[] { "JobQuoteFile" }, jobquotefileData); }

    private static SqliteConnection Open()
    {
        SqliteConnection conn = new SqliteConnection("Data Source=" + HttpContext.Current.Server.MapPath("~/App_Data/iCargo.db"));
        conn.Open();
        return conn;
    }

    private static SoapException Fault(Exception ex)
    {
        return new SoapException(ex.Message, SoapException.ServerFaultCode, ex is DBConcurrencyException ? "Concurrency" : "Logic");
    }

    /// <summary>
    /// 执行 SQL，返回结果放在名为 table 的表中
    /// </summary>
    private static DataSet Query(String sql, String table, String id)
    {
        try
        {
            using (SqliteConnection conn = Open())
            {
                SqliteCommand cmd = new SqliteCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", id);
                DataSet ds = new DataSet();
                new SqliteDataAdapter(cmd).Fill(ds, table);
                return ds;
            }
        }
        catch (Exception ex)
        {
            throw Fault(ex);
        }
    }

    /// <summary>
    /// 在一个事务中把 data[i] 的新增、修改和删除的行保存到表 tables[i]
    /// </summary>
    private static bool Save(String[] tables, params DataSet[] data)
    {
        try
        {
            using (SqliteConnection conn = Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                for (int i = 0; i < tables.Length; i++)
                {
                    SqliteDataAdapter adapter = new SqliteDataAdapter("select * from " + tables[i], conn);
                    adapter.SelectCommand.Transaction = tran;
                    new SqliteCommandBuilder(adapter);
                    adapter.Update(data[i].Tables[0]);
                }
                tran.Commit();
                return true;
            }
        }
        catch (Exception ex)
        {
            throw Fault(ex);
        }
    }
}
