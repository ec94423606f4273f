/*
 * Client proxy for a SOAP document/literal service. Every public method passes its arguments to
 * Invoke under an operation name and casts the object array that comes back. Invoke puts the
 * return value at index 0 and then the ref parameters in declaration order. So getters read a
 * DataSet from results[0], and ref save methods also copy results[1] (and results[2]) back into
 * the caller's variables. Each method carries a SoapHeader attribute naming
 * CredentialSoapHeaderValue, so the instance assigned to that field goes out with every call and
 * should be set before the first one.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace RENRILIA.Special.Base.WebService
{
    /// <summary>
    /// iCargo_WebService/Service.asmx 的客户端代理（SOAP document/literal，命名空间 http://tempuri.org/）
    /// </summary>
    [WebServiceBinding(Name = "ServiceSoap", Namespace = "http://tempuri.org/")]
    public class ServiceWse : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        /// <summary>
        /// 每次调用都发送的凭证头
        /// </summary>
        public CredentialSoapHeader CredentialSoapHeaderValue;

        /// <summary>
        /// 生成新托运单ID
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public String NewTruckBillID()
        {
            // Invoke finds the method to call by this name, so the string must stay equal to the
            // C# method name. With no parameters the argument array is empty.
            object[] results = this.Invoke("NewTruckBillID", new object[0]);
            // The new ID comes back at index 0. A null reply casts to null, which the example
            // program tests before going on.
            return (String)results[0];
        }

        /// <summary>
        /// 按托运单ID得到托运单
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetTruckBillByTruckBillID(String id)
        {
            // The id is the single argument and is sent unchanged. Reading by ID and reading by
            // condition differ only in the operation name and in how the server reads the text.
            object[] results = this.Invoke("GetTruckBillByTruckBillID", new object[] { id });
            // Casting a null result gives null instead of throwing, so callers must test the
            // DataSet before touching Tables[0].
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到托运单
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetTruckBillByCondition(String condition)
        {
            // The condition is forwarded exactly as the caller built it; for example, the example
            // program sends "TruckBillID in ('A', 'B')". No quoting or checking is added here.
            object[] results = this.Invoke("GetTruckBillByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存托运单
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveTruckBill(ref System.Data.DataSet truckbillData)
        {
            // The DataSet goes out as the only argument. The reply carries the bool at index 0 and
            // the response value of the ref parameter at index 1.
            object[] results = this.Invoke("SaveTruckBill", new object[] { truckbillData });
            // After this assignment the caller's variable refers to the DataSet read from the
            // response, not the object that was passed in, so later reads see what the server
            // returned.
            truckbillData = (System.Data.DataSet)results[1];
            // Unboxing a null result here throws NullReferenceException instead of giving false.
            return (bool)results[0];
        }

        /// <summary>
        /// 按托运单司机ID得到托运单司机
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetTruckBillDriverByTruckBillDriverID(String id)
        {
            // Driver lookups use the same shape as the truck bill getters: an id goes in and a
            // DataSet comes back at index 0.
            object[] results = this.Invoke("GetTruckBillDriverByTruckBillDriverID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到托运单司机
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetTruckBillDriverByCondition(String condition)
        {
            // The condition text is forwarded unchanged, as in GetTruckBillByCondition.
            object[] results = this.Invoke("GetTruckBillDriverByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存托运单司机
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveTruckBillDriver(ref System.Data.DataSet truckbilldriverData)
        {
            // This is the same round trip as SaveTruckBill: one DataSet is sent, and the bool plus
            // the returned DataSet come back.
            object[] results = this.Invoke("SaveTruckBillDriver", new object[] { truckbilldriverData });
            // Index 1 is the response value of the only ref parameter, so it replaces the caller's
            // driver DataSet.
            truckbilldriverData = (System.Data.DataSet)results[1];
            return (bool)results[0];
        }

        /// <summary>
        /// 按运费费用ID得到运费费用
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSFreightByCKSFreightID(String id)
        {
            // The freight lookup sends the id as the only argument and expects a DataSet at index
            // 0.
            object[] results = this.Invoke("GetCKSFreightByCKSFreightID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到运费费用
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSFreightByCondition(String condition)
        {
            // The condition is passed through as typed, so its syntax is whatever the server
            // accepts.
            object[] results = this.Invoke("GetCKSFreightByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存运费费用
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSFreight(ref System.Data.DataSet cksfreightData)
        {
            object[] results = this.Invoke("SaveCKSFreight", new object[] { cksfreightData });
            // The caller's freight DataSet is replaced by the one from the response before the
            // bool is returned.
            cksfreightData = (System.Data.DataSet)results[1];
            return (bool)results[0];
        }

        /// <summary>
        /// 按作业费用配置ID得到作业费用配置
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSJobFeeConfigByCKSJobFeeConfigID(String id)
        {
            // The job fee config getter follows the same id-in, DataSet-out pattern.
            object[] results = this.Invoke("GetCKSJobFeeConfigByCKSJobFeeConfigID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到作业费用配置
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSJobFeeConfigByCondition(String condition)
        {
            // The condition string goes across untouched, so any quoting inside it is up to the
            // caller.
            object[] results = this.Invoke("GetCKSJobFeeConfigByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存作业费用配置
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSJobFeeConfig(ref System.Data.DataSet cksjobfeeconfigData)
        {
            object[] results = this.Invoke("SaveCKSJobFeeConfig", new object[] { cksjobfeeconfigData });
            // Index 1 holds the job fee config DataSet echoed by the server; it overwrites the
            // caller's variable.
            cksjobfeeconfigData = (System.Data.DataSet)results[1];
            return (bool)results[0];
        }

        /// <summary>
        /// 按报价ID得到报价
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSQuoteByCKSQuoteID(String id)
        {
            // The quote lookup returns the DataSet at index 0; a null result stays null after the
            // cast.
            object[] results = this.Invoke("GetCKSQuoteByCKSQuoteID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到报价
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSQuoteByCondition(String condition)
        {
            // The condition text is sent as given and the server's DataSet is returned as is.
            object[] results = this.Invoke("GetCKSQuoteByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存报价及报价明细
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSQuote(ref System.Data.DataSet cksquoteData, ref System.Data.DataSet cksquotedetailData)
        {
            // With two ref parameters, Invoke returns them after the bool in parameter order: the
            // quote DataSet at index 1 and the detail DataSet at index 2. Reordering the
            // parameters would swap these indexes.
            object[] results = this.Invoke("SaveCKSQuote", new object[] { cksquoteData, cksquotedetailData });
            cksquoteData = (System.Data.DataSet)results[1];
            // Both caller variables are reassigned before results[0] is read, so even a false
            // result leaves the caller holding the response DataSets.
            cksquotedetailData = (System.Data.DataSet)results[2];
            return (bool)results[0];
        }

        /// <summary>
        /// 按报价明细ID得到报价明细
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSQuoteDetailByCKSQuoteDetailID(String id)
        {
            object[] results = this.Invoke("GetCKSQuoteDetailByCKSQuoteDetailID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到报价明细
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSQuoteDetailByCondition(String condition)
        {
            object[] results = this.Invoke("GetCKSQuoteDetailByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存报价明细
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSQuoteDetail(System.Data.DataSet cksquotedetailData)
        {
            // The parameter is not ref, so the reply holds only the bool and the caller's detail
            // DataSet is left as it was passed.
            object[] results = this.Invoke("SaveCKSQuoteDetail", new object[] { cksquotedetailData });
            return (bool)results[0];
        }

        /// <summary>
        /// 按报价折扣ID得到报价折扣
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSQuoteDiscountByCKSQuoteDiscountID(String id)
        {
            // The discount lookup is a single-argument call with the DataSet at index 0.
            object[] results = this.Invoke("GetCKSQuoteDiscountByCKSQuoteDiscountID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到报价折扣
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSQuoteDiscountByCondition(String condition)
        {
            // The condition is forwarded without change.
            object[] results = this.Invoke("GetCKSQuoteDiscountByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存报价折扣
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSQuoteDiscount(ref System.Data.DataSet cksquotediscountData)
        {
            object[] results = this.Invoke("SaveCKSQuoteDiscount", new object[] { cksquotediscountData });
            // The discount DataSet from the response at index 1 replaces the caller's copy.
            cksquotediscountData = (System.Data.DataSet)results[1];
            return (bool)results[0];
        }

        /// <summary>
        /// 按供应商ID得到供应商
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSSupplierByCKSSupplierID(String id)
        {
            // The supplier lookup expects a DataSet at index 0.
            object[] results = this.Invoke("GetCKSSupplierByCKSSupplierID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到供应商
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSSupplierByCondition(String condition)
        {
            // The condition text is sent as built by the caller.
            object[] results = this.Invoke("GetCKSSupplierByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存供应商及供应商明细
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSSupplier(ref System.Data.DataSet ckssupplierData, ref System.Data.DataSet ckssupplierdetailData)
        {
            // Supplier and supplier detail travel together; their response values come back at
            // indexes 1 and 2 in this parameter order.
            object[] results = this.Invoke("SaveCKSSupplier", new object[] { ckssupplierData, ckssupplierdetailData });
            ckssupplierData = (System.Data.DataSet)results[1];
            // The detail DataSet is taken from index 2, after the supplier DataSet at index 1.
            ckssupplierdetailData = (System.Data.DataSet)results[2];
            return (bool)results[0];
        }

        /// <summary>
        /// 按供应商合同ID得到供应商合同
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSSupplierContractByCKSSupplierContractID(String id)
        {
            // The supplier contract lookup returns the DataSet at index 0.
            object[] results = this.Invoke("GetCKSSupplierContractByCKSSupplierContractID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到供应商合同
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSSupplierContractByCondition(String condition)
        {
            // The condition string reaches the server unchanged.
            object[] results = this.Invoke("GetCKSSupplierContractByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存供应商合同
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSSupplierContract(System.Data.DataSet ckssuppliercontractData)
        {
            // The DataSet is passed by value, so only the bool comes back and the caller's
            // contract DataSet is not updated from the reply.
            object[] results = this.Invoke("SaveCKSSupplierContract", new object[] { ckssuppliercontractData });
            return (bool)results[0];
        }

        /// <summary>
        /// 按供应商明细ID得到供应商明细
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSSupplierDetailByCKSSupplierDetailID(String id)
        {
            // The supplier detail lookup is a single-argument call with the DataSet at index 0.
            object[] results = this.Invoke("GetCKSSupplierDetailByCKSSupplierDetailID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到供应商明细
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSSupplierDetailByCondition(String condition)
        {
            // The condition is forwarded as given.
            object[] results = this.Invoke("GetCKSSupplierDetailByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存供应商明细
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSSupplierDetail(System.Data.DataSet ckssupplierdetailData)
        {
            // Unlike SaveCKSSupplier, this save sends the detail DataSet alone and without ref, so
            // the reply carries only the bool.
            object[] results = this.Invoke("SaveCKSSupplierDetail", new object[] { ckssupplierdetailData });
            return (bool)results[0];
        }

        /// <summary>
        /// 按税票ID得到税票
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSTaxInvoiceByCKSTaxInvoiceID(String id)
        {
            // The tax invoice lookup returns the DataSet at index 0.
            object[] results = this.Invoke("GetCKSTaxInvoiceByCKSTaxInvoiceID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到税票
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSTaxInvoiceByCondition(String condition)
        {
            // The condition text is sent unchanged.
            object[] results = this.Invoke("GetCKSTaxInvoiceByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存税票
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSTaxInvoice(ref System.Data.DataSet ckstaxinvoiceData)
        {
            object[] results = this.Invoke("SaveCKSTaxInvoice", new object[] { ckstaxinvoiceData });
            // The tax invoice DataSet returned at index 1 replaces the caller's variable.
            ckstaxinvoiceData = (System.Data.DataSet)results[1];
            return (bool)results[0];
        }

        /// <summary>
        /// 删除税票
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool DeleteCKSTaxInvoice(String id)
        {
            // Delete takes only an id and reports the outcome as the bool at index 0; no DataSet
            // is sent or returned.
            object[] results = this.Invoke("DeleteCKSTaxInvoice", new object[] { id });
            return (bool)results[0];
        }

        /// <summary>
        /// 按船期ID得到船期
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSVesselScheduleByCKSVesselScheduleID(String id)
        {
            // The vessel schedule lookup returns the DataSet at index 0.
            object[] results = this.Invoke("GetCKSVesselScheduleByCKSVesselScheduleID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到船期
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetCKSVesselScheduleByCondition(String condition)
        {
            // The condition is passed through as the only argument.
            object[] results = this.Invoke("GetCKSVesselScheduleByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存船期
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveCKSVesselSchedule(ref System.Data.DataSet cksvesselscheduleData)
        {
            object[] results = this.Invoke("SaveCKSVesselSchedule", new object[] { cksvesselscheduleData });
            // The vessel schedule DataSet returned at index 1 replaces the caller's variable
            // before the bool is returned.
            cksvesselscheduleData = (System.Data.DataSet)results[1];
            return (bool)results[0];
        }

        /// <summary>
        /// 删除船期
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool DeleteCKSVesselSchedule(String id)
        {
            // As with DeleteCKSTaxInvoice, only the id is sent and only the bool is read back.
            object[] results = this.Invoke("DeleteCKSVesselSchedule", new object[] { id });
            return (bool)results[0];
        }

        /// <summary>
        /// 按作业报价文件ID得到作业报价文件
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetJobQuoteFileByJobQuoteFileID(String id)
        {
            // The job quote file lookup returns the DataSet at index 0.
            object[] results = this.Invoke("GetJobQuoteFileByJobQuoteFileID", new object[] { id });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 按条件得到作业报价文件
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetJobQuoteFileByCondition(String condition)
        {
            // The condition text goes to the server unchanged.
            object[] results = this.Invoke("GetJobQuoteFileByCondition", new object[] { condition });
            return (System.Data.DataSet)results[0];
        }

        /// <summary>
        /// 保存作业报价文件
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public bool SaveJobQuoteFile(System.Data.DataSet jobquotefileData)
        {
            // The DataSet is not ref, so the caller's object is not refreshed from the reply; only
            // the bool at index 0 is read.
            object[] results = this.Invoke("SaveJobQuoteFile", new object[] { jobquotefileData });
            return (bool)results[0];
        }

        /// <summary>
        /// 生成新报价ID
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public String NewCKSQuoteID()
        {
            // Like NewTruckBillID, this takes no parameters, so the argument array is empty and
            // the string comes back at index 0.
            object[] results = this.Invoke("NewCKSQuoteID", new object[0]);
            return (String)results[0];
        }

        /// <summary>
        /// 按SQL语句得到数据
        /// </summary>
        [SoapHeader("CredentialSoapHeaderValue"), SoapDocumentMethod]
        public System.Data.DataSet GetDataSetBySQLCmd(String sqlCmd)
        {
            // The SQL text is the only argument and the server's DataSet is returned; nothing in
            // this method looks at the command.
            object[] results = this.Invoke("GetDataSetBySQLCmd", new object[] { sqlCmd });
            return (System.Data.DataSet)results[0];
        }
    }

    /// <summary>
    /// 凭证头
    /// </summary>
    [System.Xml.Serialization.XmlRoot(Namespace = "http://tempuri.org/")]
    public class CredentialSoapHeader : SoapHeader
    {
        /// <summary>
        /// XmlSerializer writes these public fields as child elements of the header in declaration
        /// order, and a null string field is left out of the XML.
        /// </summary>
        public String Username;
        public String Password;
        public String Guid;
    }
}
