/*
 * Runs a box report module, built fresh by Boxes on each call, over a data set of filters.
 * GetDetail copies the form's Condition rows into OtherFilter and adds a copy of its Warehouse
 * table. Find builds the same inputs from its arguments: a BoxStatus table, the OtherFilter rows
 * and a one-row Warehouse table. Both return the ReportData table of the result.
 */
using System.Data;
using System.Linq;
using Torvoza.Fgs.Agent;
using Torvoza.Wms;

namespace Torvoza.Wms.Agent
{
    public static class WMS_Boxes
    {
        /// <summary>Boxes with their shelf, goods, colour and length, sizes across and the total.</summary>
        private static ReportModule Boxes() => new ReportModule
            {
                From = "Boxes bx JOIN BoxGoods a ON a.BoxNo = bx.BoxNo LEFT JOIN Shelf s ON s.ShelfID = bx.ShelfID " +
                    "LEFT JOIN Goods g ON g.Goods_No = a.Goods_No LEFT JOIN Color clr ON clr.ColorID = a.ColorID",
                SizeClass = "g.SizeClass", Size = "a.Size", Quantity = "a.Quantity", AlwaysAcross = true,
            }
            .Column("BoxNo", "bx.BoxNo").Column("ShelfID", "bx.ShelfID").Column("ShelfNo", "s.ShelfNo").Column("ShelfName", "s.ShelfName")
            .Column("Goods_No", "a.Goods_No").Column("Goods_Name", "g.Goods_Name").Column("ColorID", "a.ColorID")
            .Column("Color", "clr.Color").Column("Long", "a.Long").Measure("Total", "SUM(a.Quantity)")
            .Filter("Warehouse", "bx.Warehouse_No IN ({0})").Filter("BoxStatus", "bx.BoxStatus IN ({0})")
            .Filter("Goods_No", "a.Goods_No = {0}").Filter("ColorID", "a.ColorID = {0}")
            .Filter("Long", "a.Long = {0}").Filter("SizeField", "sc.FieldName = {0}");

        /// <summary>The boxes that match the Condition rows (User, Goods_No, ColorID, BoxStatus) and the optional Warehouse table.</summary>
        public static DataTable GetDetail(DataSet conditions)
        {
            var ds = new DataSet();
            // Each Condition row's ID becomes the filter name and its Value the filter value.
            foreach (DataRow row in conditions.Tables["Condition"].Rows)
                ConditionGeneric.AppendOtherFilterTable(ds, (string)row["ID"], (string)row["Value"]);
            if (conditions.Tables.Contains("Warehouse"))
                ds.Tables.Add(conditions.Tables["Warehouse"].Copy());
            return ReportEngine.Run(Boxes(), ds).Tables["ReportData"];
        }

        /// <summary>The boxes of these statuses holding that goods, colour, length and size slot in the warehouse.</summary>
        public static DataTable Find(string[] statuses, string warehouseNo, string goodsNo, string colorId, string innerLength, string sizeField)
        {
            var ds = new DataSet();
            // Named like the BoxStatus filter of Boxes, with one row per status.
            var status = ds.Tables.Add("BoxStatus");
            status.Columns.Add("BoxStatus");
            foreach (var s in statuses)
                status.Rows.Add(s);
            foreach (var filter in new[] { new[] { "Goods_No", goodsNo }, new[] { "ColorID", colorId }, new[] { "Long", innerLength }, new[] { "SizeField", sizeField } })
                ConditionGeneric.AppendOtherFilterTable(ds, filter[0], filter[1]);
            // Find always limits the search to this one warehouse, in a one-row table named like
            // the Warehouse filter.
            var warehouse = ds.Tables.Add("Warehouse");
            warehouse.Columns.Add("Warehouse_No");
            warehouse.Rows.Add(warehouseNo);
            return ReportEngine.Run(Boxes(), ds).Tables["ReportData"];
        }
    }
}
