/*
 * Static helpers that load the first worksheet of an Excel file into a DataSet and look up a
 * port's inner ID from its outer code through the remote SQL service, reporting an unknown code to
 * the user.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using RENRILIA.Base.WinMain;

namespace RENRILIA.Special.Base
{
    public class BHelper
    {
        public BHelper()
        {
        }

        /// <summary>
        /// 到处Excel数据到DataSet
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static System.Data.DataSet ExcelToDS(string Path)
        {
            // Jet 4.0 with Excel 8.0 reads .xls workbooks; the sheet must be named sheet1, and its
            // rows fill a table named table1.
            string connstr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                        "Data Source=" + Path +
                        ";Extended Properties=Excel 8.0;";
            System.Data.DataSet ds = null;
            using (OleDbConnection conn = new OleDbConnection(connstr))
            {
                conn.Open();
                string strExcel = "";
                OleDbDataAdapter myCommand = null;
                strExcel = "select * from [sheet1$]";
                myCommand = new OleDbDataAdapter(strExcel, connstr);
                ds = new DataSet();
                myCommand.Fill(ds, "table1");
                conn.Close();
            }

            return ds;
        }

        /// <summary>
        /// 获取VIA港口id通过港口code
        /// </summary>
        /// <param name="portCode"></param>
        /// <returns></returns>
        public static bool GetPortIDByCode(string portCode, ref object portID)
        {
            portID = DBNull.Value;
            bool bret = true;

            // An empty code skips the lookup and returns true with portID left as DBNull; a null
            // code is still queried and formats as an empty literal.
            if (portCode != "")
            {
                // Single quotes are doubled so the code stays inside the SQL string literal.
                System.Data.DataSet ds = WebServicesLayer.GetDataSetBySQLCmd(string.Format(@"select InnerCode from EDIExchangeCode where EDICatalogID='EC0001' and EDIExchangeCodeTypeID='Port' and OuterCode='{0}'", portCode == null ? null : portCode.Replace("'", "''")));
                // A null DataSet means the service call failed and was already handled; like an
                // empty result, it shows an error and returns false.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    portID = ds.Tables[0].Rows[0][0];
                    bret = true;
                }
                else
                {
                    Helper.MsgError(string.Format("港口编码 {0} 不存在对应的港口！", portCode));
                    bret = false;
                }
            }

            return bret;
        }


    }
}
