-- 替身 (stand-in)：产品后台 iCargo_WebService 的数据库，只有调用用到的表和列
create table TruckBill (TruckBillID text primary key, Remark text);
create table TruckBillDriver (TruckBillDriverID text primary key, TruckBillID text, Remark text);
create table CKSFreight (CKSFreightID text primary key, Remark text);
create table CKSJobFeeConfig (CKSJobFeeConfigID text primary key, Remark text);
create table CKSQuote (CKSQuoteID text primary key, Remark text);
create table CKSQuoteDetail (CKSQuoteDetailID text primary key, CKSQuoteID text, Remark text);
create table CKSQuoteDiscount (CKSQuoteDiscountID text primary key, Remark text);
create table CKSSupplier (CKSSupplierID text primary key, Remark text);
create table CKSSupplierContract (CKSSupplierContractID text primary key, Remark text);
create table CKSSupplierDetail (CKSSupplierDetailID text primary key, CKSSupplierID text, Remark text);
create table CKSTaxInvoice (CKSTaxInvoiceID text primary key, Remark text);
create table CKSVesselSchedule (CKSVesselScheduleID text primary key, Remark text);
create table JobQuoteFile (JobQuoteFileID text primary key, Remark text);
create table EDIExchangeCode (EDICatalogID text, EDIExchangeCodeTypeID text, OuterCode text, InnerCode text);
