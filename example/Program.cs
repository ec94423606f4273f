/*
 * Gets two new truck bill IDs, adds one row per ID to the DataSet fetched for the first, saves it,
 * then prints the bills read back by ID and by condition.
 */
using System;
using System.Data;
using RENRILIA.Special.Base;

namespace Example
{
    /// <summary>
    /// 示例：生成托运单ID，保存两张托运单，再按ID和按条件读回并打印
    /// </summary>
    class Program
    {
        static void Main()
        {
            String first = WSLayer.NewTruckBillID();
            String second = WSLayer.NewTruckBillID();
            DataSet data = WSLayer.GetTruckBillByTruckBillID(first);
            if (first == null || second == null || data == null)
            {
                return;
            }
            // Rows.Add fills columns by position, so the first two columns of the first table take
            // the ID and the route text.
            data.Tables[0].Rows.Add(first, "上海 - 宁波");
            data.Tables[0].Rows.Add(second, "上海 - 苏州");
            if (!WSLayer.SaveTruckBill(ref data))
            {
                return;
            }

            Console.WriteLine("按ID读回：");
            Print(WSLayer.GetTruckBillByTruckBillID(first));
            Console.WriteLine("按条件读回：");
            // With IDs A and B this sends "TruckBillID in ('A', 'B')".
            Print(WSLayer.GetTruckBillByCondition(String.Format("TruckBillID in ('{0}', '{1}')", first, second)));
        }

        static void Print(DataSet data)
        {
            foreach (DataRow row in data.Tables[0].Rows)
            {
                Console.WriteLine("{0}  {1}", row["TruckBillID"], row["Remark"]);
            }
        }
    }
}
