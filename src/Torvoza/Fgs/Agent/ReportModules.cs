using System;
using System.Collections.Generic;
using System.Data;
using Torvoza.Core;

namespace Torvoza.Fgs.Agent
{
    /// <summary>The report modules by name, each a small definition for ReportEngine.</summary>
    public static class ReportModules
    {
        private const string GoodsLines = "LEFT JOIN Goods g ON g.Goods_No = a.Goods_No LEFT JOIN Color clr ON clr.ColorID = a.ColorID";

        private static readonly Dictionary<string, Func<ReportModule>> Modules = new Dictionary<string, Func<ReportModule>>
        {
            { "RptWMS_ShelfStock", () => new ReportModule
                {
                    From = "ShelfStock a JOIN Shelf s ON s.ShelfID = a.ShelfID " +
                        "LEFT JOIN GoodsStorageAreas gsa ON gsa.Warehouse_No = s.Warehouse_No AND gsa.StorageAreasNo = s.StorageAreasNo " +
                        "LEFT JOIN Warehouse wt ON wt.Warehouse_No = s.Warehouse_No " + GoodsLines,
                }
                .Filter("WarehouseFilter", "s.Warehouse_No IN ({0})").Filter("GoodsFilter", "a.Goods_No IN ({0})")
                .Filter("ShelfID", "a.ShelfID = {0}").Filter("ShelfNo", "s.ShelfNo = {0}") },

            // Shelf pieces by goods and colour with sizes across, and the boxes of that goods and
            // colour: 箱库存 the boxes in stock on a shelf (status 11), 未上架 those not yet shelved (3).
            { "RptShelfStockReport", () => new ReportModule
                {
                    From = "(SELECT * FROM (" + StockLines + ") WHERE Kind <> 'D') a " + GoodsLines,
                    SizeClass = "g.SizeClass", Size = "a.Size", Quantity = "CASE WHEN a.Kind = 'S' THEN a.Quantity ELSE 0 END", AlwaysAcross = true,
                }
                .Column("货号", "a.Goods_No").Column("颜色编号", "a.ColorID")
                .Measure("箱库存", "COUNT(DISTINCT CASE WHEN a.BoxStatus = '11' THEN a.BoxNo END)")
                .Measure("未上架", "COUNT(DISTINCT CASE WHEN a.BoxStatus = '3' THEN a.BoxNo END)")
                .Filter("WarehouseFilter", "a.Warehouse_No IN ({0})").Filter("GoodsFilter", "a.Goods_No IN ({0})") },

            { "RptWMS_ShelfIntegrateStock", () => new ReportModule
                {
                    From = "(" + StockLines + ") a LEFT JOIN Goods g ON g.Goods_No = a.Goods_No LEFT JOIN Warehouse w ON w.Warehouse_No = a.Warehouse_No",
                    WithSizeClass = true,
                }
                .Column("仓库编号", "a.Warehouse_No").Column("货号", "a.Goods_No").Column("颜色编号", "a.ColorID")
                .Column("内长", "a.Long").Column("尺码", "a.Size")
                // 总库存: loose pieces on shelves and every box in the warehouse (not shelved 3, on a shelf 11 or 12).
                .Measure("总库存$箱", "COUNT(DISTINCT CASE WHEN a.BoxStatus IN ('3', '11', '12') THEN a.BoxNo END)")
                .Measure("总库存$件", "SUM(CASE WHEN a.Kind = 'S' OR a.BoxStatus IN ('3', '11', '12') THEN a.Quantity ELSE 0 END)")
                // 货架库存: loose pieces on shelves and the boxes on shelves (11, 12).
                .Measure("货架库存$箱", "COUNT(DISTINCT CASE WHEN a.BoxStatus IN ('11', '12') THEN a.BoxNo END)")
                .Measure("货架库存$件", "SUM(CASE WHEN a.Kind = 'S' OR a.BoxStatus IN ('11', '12') THEN a.Quantity ELSE 0 END)")
                // 自由库存: shelf stock less what open shelf-down advices still take; boxes not committed (11).
                .Measure("自由库存$箱", "COUNT(DISTINCT CASE WHEN a.BoxStatus = '11' THEN a.BoxNo END)")
                .Measure("自由库存$件", "SUM(CASE WHEN a.Kind = 'S' OR a.BoxStatus IN ('11', '12') THEN a.Quantity WHEN a.Kind = 'D' THEN -a.Quantity ELSE 0 END)")
                // 下架待发: what open shelf-down advices still take; the boxes committed to them (12).
                .Measure("下架待发$箱", "COUNT(DISTINCT CASE WHEN a.BoxStatus = '12' THEN a.BoxNo END)")
                .Measure("下架待发$件", "SUM(CASE WHEN a.Kind = 'D' THEN a.Quantity ELSE 0 END)")
                .Filter("WarehouseFilter", "a.Warehouse_No IN ({0})").Filter("GoodsFilter", "a.Goods_No IN ({0})") },

            // Stock, occupied (what open shelf-down advices still take from the shelf) and usable
            // (stock less occupied) by warehouse, goods, colour, length, size and shelf.
            { "RptWMS_ShelfUsableStock", () => new ReportModule
                {
                    From = "(SELECT * FROM (" + StockLines + ") WHERE Kind <> 'B') a JOIN Shelf s ON s.ShelfID = a.ShelfID " +
                        "LEFT JOIN Goods Goods ON Goods.Goods_No = a.Goods_No",
                }
                .Column("仓库编号", "a.Warehouse_No").Column("货号", "a.Goods_No").Column("颜色", "a.ColorID")
                .Column("内长", "a.Long").Column("尺码", "a.Size").Column("货架号", "a.ShelfID")
                .Measure("库存数", "SUM(CASE WHEN a.Kind = 'S' THEN a.Quantity ELSE 0 END)")
                .Measure("占用数", "SUM(CASE WHEN a.Kind = 'D' THEN a.Quantity ELSE 0 END)")
                .Measure("可用数", "SUM(CASE WHEN a.Kind = 'S' THEN a.Quantity ELSE -a.Quantity END)")
                .Filter("Warehouse_No", "a.Warehouse_No = {0}").Filter("GoodsFilter", "a.Goods_No IN ({0})")
                .Filter("GoodsStorageAreasFilter", "s.StorageAreasNo IN ({0})").Filter("ShelfFilter", "a.ShelfID IN ({0})") },

            { "RptWMS_BatchShelfUp", () => Bill("BatchShelfUp", ShelfOf("s", "gsa", "b.ShelfID")) },
            { "RptWMS_BatchShelfDown", () => Bill("BatchShelfDown", ShelfOf("s", "gsa", "b.ShelfID")) },
            { "RptWMS_BatchPdStock", () => Bill("BatchPdStock", ShelfOf("s", "gsa", "b.ShelfID")) },
            { "RptWMS_BatchGoodsMove", () => Bill("BatchGoodsMove", ShelfOf("os", "ogsa", "b.OldShelfID") + " " + ShelfOf("ns", "ngsa", "b.NewShelfID")) },

            { "RptWMS_PdStock", () => new ReportModule
                {
                    From = "PdStock a LEFT JOIN Warehouse w ON w.Warehouse_No = a.Warehouse_No LEFT JOIN Goods g ON g.Goods_No = a.Goods_No " +
                        "LEFT JOIN Color vgc ON vgc.ColorID = a.ColorID",
                    SizeClass = "g.SizeClass", Size = "a.Size", Quantity = "a.Quantity",
                }
                .Filter("WarehouseFilter", "a.Warehouse_No IN ({0})").Filter("GoodsFilter", "a.Goods_No IN ({0})")
                .Filter("ShelfFilter", "a.ShelfID IN ({0})").Filter("BeginDate", "date(a.PdStock_Date) >= {0}")
                .Filter("EndDate", "date(a.PdStock_Date) <= {0}").Filter("PdStockID", "a.PdStockID = {0}")
                .Filter("Status", v => Approved("a.Posted", v)) },

            // One row per advice (and chosen columns): planned, boxed, shipped and received
            // quantities, and the advice's tag, retail and settlement amounts.
            { "RptWMS_DeliveryAdviceTrack", () => new ReportModule
                {
                    From = "(" + DeliveryLines + ") a JOIN DeliveryAdvice d ON d.DeliveryAdviceID = a.DeliveryAdviceID " +
                        "LEFT JOIN (SELECT dg.DeliveryAdviceID, SUM(dg.Quantity * IFNULL(g.UnitPrice, 0)) AS 吊牌金额, " +
                        "SUM(dg.Quantity * IFNULL(dg.RetailPrice, 0)) AS 零售金额, SUM(dg.Quantity * IFNULL(dg.SettlePrice, 0)) AS 结算金额 " +
                        "FROM DeliveryAdviceGoods dg LEFT JOIN Goods g ON g.Goods_No = dg.Goods_No GROUP BY dg.DeliveryAdviceID) amount " +
                        "ON amount.DeliveryAdviceID = a.DeliveryAdviceID " +
                        "LEFT JOIN Warehouse Warehouse ON Warehouse.Warehouse_No = d.Warehouse_No LEFT JOIN Goods Goods ON Goods.Goods_No = a.Goods_No",
                    SizeClass = "Goods.SizeClass", Size = "a.Size", AlwaysSized = true,
                }
                .Column("发货计划", "a.DeliveryAdviceID")
                .SizedMeasure("计划数", "CASE WHEN a.Kind = 'P' THEN a.Quantity ELSE 0 END")
                .SizedMeasure("装箱数", "CASE WHEN a.Kind = 'B' THEN a.Quantity ELSE 0 END")
                .SizedMeasure("发货数", "CASE WHEN a.Kind = 'D' THEN a.Quantity ELSE 0 END")
                .SizedMeasure("收货数", "CASE WHEN a.Kind = 'R' THEN a.Quantity ELSE 0 END")
                .Filter("WarehouseFilter", "d.Warehouse_No IN ({0})").Filter("ReceiveWarehouseFilter", "d.Receive_Warehouse_No IN ({0})")
                .Filter("CustomerFilter", "d.Customer_ID IN ({0})").Filter("SupplyFilter", "d.Supply_ID IN ({0})")
                .Filter("BeginDate", "date(d.DeliveryAdviceDate) >= {0}").Filter("EndDate", "date(d.DeliveryAdviceDate) <= {0}")
                .ListFilter("BillType", "d.BillType IN ({0})").Filter("DeliveryAdviceID", "d.DeliveryAdviceID = {0}") },

            { "RptWMS_ShelfUpAdviceTrack", () => AdviceTrack("ShelfUpAdvice", "Manual_ID") },
            { "RptWMS_ShelfDownAdviceTrack", () => AdviceTrack("ShelfDownAdvice", "Munual_ID") },
        };

        /// <summary>
        /// The goods lines of every delivery advice: Kind 'P' planned, 'B' packed in a box for
        /// it, 'D' shipped by a delivery of it, 'R' received by a shop receipt of it.
        /// </summary>
        private const string DeliveryLines =
            "SELECT DeliveryAdviceID, Goods_No, ColorID, Long, Size, 'P' AS Kind, Quantity FROM DeliveryAdviceGoods UNION ALL " +
            "SELECT bx.DeliveryAdviceID, bg.Goods_No, bg.ColorID, bg.Long, bg.Size, 'B', bg.Quantity FROM Boxes bx JOIN BoxGoods bg ON bg.BoxNo = bx.BoxNo " +
            "WHERE bx.DeliveryAdviceID IS NOT NULL UNION ALL " +
            "SELECT dl.DeliveryAdviceID, dlg.Goods_No, dlg.ColorID, dlg.Long, dlg.Size, 'D', dlg.Quantity FROM Delivery dl JOIN DeliveryGoods dlg ON dlg.DeliveryID = dl.DeliveryID UNION ALL " +
            "SELECT st.DeliveryAdviceID, stg.Goods_No, stg.ColorID, stg.Long, stg.Size, 'R', stg.Quantity FROM ShopTin st JOIN ShopTinGoods stg ON stg.ShopTinID = st.ShopTinID";

        /// <summary>The lines of a delivery advice from one source (the detail's source name), with their bill number.</summary>
        private static readonly Dictionary<string, string> DeliverySources = new Dictionary<string, string>
        {
            { "WMS_DeliveryAdvice", "SELECT DeliveryAdviceID, DeliveryAdviceID AS BillID, Goods_No, ColorID, Long, Size, Quantity FROM DeliveryAdviceGoods" },
            { "Boxes", "SELECT bx.DeliveryAdviceID, bx.BoxNo AS BillID, bg.Goods_No, bg.ColorID, bg.Long, bg.Size, bg.Quantity FROM Boxes bx JOIN BoxGoods bg ON bg.BoxNo = bx.BoxNo" },
            { "Delivery", "SELECT dl.DeliveryAdviceID, dl.DeliveryID AS BillID, dlg.Goods_No, dlg.ColorID, dlg.Long, dlg.Size, dlg.Quantity FROM Delivery dl JOIN DeliveryGoods dlg ON dlg.DeliveryID = dl.DeliveryID" },
            { "ShopTin", "SELECT st.DeliveryAdviceID, st.ShopTinID AS BillID, stg.Goods_No, stg.ColorID, stg.Long, stg.Size, stg.Quantity FROM ShopTin st JOIN ShopTinGoods stg ON stg.ShopTinID = st.ShopTinID" },
        };

        /// <summary>The detail of a delivery advice from a source: one row per bill, goods, colour and length, sizes across or down.</summary>
        private static DataTable DeliveryDetail(string adviceId, string source, string sizeVertical)
        {
            var module = new ReportModule
                {
                    From = "(" + DeliverySources[source] + ") a LEFT JOIN Goods g ON g.Goods_No = a.Goods_No",
                    SizeClass = "g.SizeClass", Size = "a.Size", Quantity = "a.Quantity", AlwaysSized = true,
                }
                .Column("单号", "a.BillID")
                .Column("货号", "a.Goods_No").Column("颜色", "a.ColorID").Column("内长", "a.Long").Measure("数量", "SUM(a.Quantity)")
                .Filter("DeliveryAdviceID", "a.DeliveryAdviceID = {0}");
            var ds = new DataSet();
            Torvoza.Wms.ConditionGeneric.AppendOtherFilterTable(ds, "DeliveryAdviceID", adviceId);
            Torvoza.Wms.ConditionGeneric.AppendOtherFilterTable(ds, "SizeVertical", sizeVertical);
            return ReportEngine.Run(module, ds).Tables["ReportData"];
        }

        /// <summary>
        /// A shelf-up or shelf-down advice tracking report: one row per advice line (sizes
        /// across or down) with its advised, done and open quantities. Status 1 keeps the done
        /// lines, 2 the open ones; the manual number comes under the name the form sends.
        /// </summary>
        private static ReportModule AdviceTrack(string advice, string manualFilter) => new ReportModule
            {
                From = advice + " d JOIN " + advice + "Goods a ON a." + advice + "ID = d." + advice + "ID " +
                    "LEFT JOIN Warehouse Warehouse ON Warehouse.Warehouse_No = d.Warehouse_No LEFT JOIN Goods Goods ON Goods.Goods_No = a.Goods_No",
                SizeClass = "Goods.SizeClass", Size = "a.Size", AlwaysSized = true,
            }
            .Column("单号", "d." + advice + "ID").Column("手工单号", "d.Manual_ID").Column("日期", "d." + advice + "Date")
            .Column("仓库编号", "d.Warehouse_No").Column("货架号", "a.ShelfID").Column("货号", "a.Goods_No")
            .Column("颜色", "a.ColorID").Column("内长", "a.Long")
            .SizedMeasure("建议数", "a.Quantity").SizedMeasure("完成数", "a.DoneQuantity").SizedMeasure("未完成数", "a.Quantity - a.DoneQuantity")
            .Filter("WarehouseFilter", "d.Warehouse_No IN ({0})").Filter("GoodsFilter", "a.Goods_No IN ({0})")
            .Filter("BeginDate", "date(d." + advice + "Date) >= {0}").Filter("EndDate", "date(d." + advice + "Date) <= {0}")
            .Filter("BillID", "d." + advice + "ID = {0}").Filter(manualFilter, "d.Manual_ID = {0}")
            .Filter("Status", v => Approved("(a.DoneQuantity >= a.Quantity)", v));

        /// <summary>A batch bill report: header a, lines b, their goods, colour, warehouse, maker ro and approver rp.</summary>
        private static ReportModule Bill(string bill, string shelfJoins) => new ReportModule
            {
                From = bill + " a JOIN " + bill + "Goods b ON b." + bill + "ID = a." + bill + "ID " +
                    "LEFT JOIN Warehouse wt ON wt.Warehouse_No = a.Warehouse_No LEFT JOIN Goods g ON g.Goods_No = b.Goods_No " +
                    "LEFT JOIN Color clr ON clr.ColorID = b.ColorID LEFT JOIN Users ro ON ro.UserID = a.Operator " +
                    "LEFT JOIN Users rp ON rp.UserID = a.Postuser " + shelfJoins,
            }
            .Filter("WarehouseFilter", "a.Warehouse_No IN ({0})").Filter("GoodsFilter", "b.Goods_No IN ({0})")
            .Filter("DateBegin", "date(a." + bill + "Date) >= {0}").Filter("DateEnd", "date(a." + bill + "Date) <= {0}")
            .Filter("PostedDateBegin", "date(a.PostedDate) >= {0}").Filter("PostedDateEnd", "date(a.PostedDate) <= {0}")
            .Filter("InputDateBegin", "date(a.Input_Date) >= {0}").Filter("InputDateEnd", "date(a.Input_Date) <= {0}")
            .Filter("BillID", "a." + bill + "ID = {0}").Filter("Operator", "a.Operator = {0}").Filter("Posted", "a.Posted = {0}");

        /// <summary>Joins the shelf of the lines' column under the shelf and storage area aliases.</summary>
        private static string ShelfOf(string shelf, string area, string column) =>
            string.Format("LEFT JOIN Shelf {0} ON {0}.ShelfID = {2} LEFT JOIN GoodsStorageAreas {1} ON {1}.Warehouse_No = {0}.Warehouse_No " +
                "AND {1}.StorageAreasNo = {0}.StorageAreasNo", shelf, area, column);

        /// <summary>The condition of a three-way value (BoolState 0 all, 1 true, 2 false) on a column; any other value restricts nothing.</summary>
        public static string Approved(string column, string state)
        {
            int value;
            int.TryParse(state, out value);
            switch ((Torvoza.Wms.BoolState)value)
            {
                case Torvoza.Wms.BoolState.TrueValue: return column + " = 1";
                case Torvoza.Wms.BoolState.FalseValue: return column + " = 0";
                default: return null;
            }
        }

        /// <summary>
        /// Every stock line of a warehouse and shelf: Kind 'S' loose pieces on a shelf, 'B' a box
        /// line, 'D' what an open shelf-down advice line still has to take from its shelf.
        /// </summary>
        private const string StockLines =
            "SELECT s.Warehouse_No, st.ShelfID, st.Goods_No, st.ColorID, st.Long, st.Size, 'S' AS Kind, NULL AS BoxNo, NULL AS BoxStatus, st.Quantity " +
            "FROM ShelfStock st JOIN Shelf s ON s.ShelfID = st.ShelfID UNION ALL " +
            "SELECT bx.Warehouse_No, bx.ShelfID, bg.Goods_No, bg.ColorID, bg.Long, bg.Size, 'B', bx.BoxNo, bx.BoxStatus, bg.Quantity " +
            "FROM Boxes bx JOIN BoxGoods bg ON bg.BoxNo = bx.BoxNo UNION ALL " +
            "SELECT d.Warehouse_No, dg.ShelfID, dg.Goods_No, dg.ColorID, dg.Long, dg.Size, 'D', NULL, NULL, dg.Quantity - dg.DoneQuantity " +
            "FROM ShelfDownAdvice d JOIN ShelfDownAdviceGoods dg ON dg.ShelfDownAdviceID = d.ShelfDownAdviceID WHERE dg.Quantity > dg.DoneQuantity";

        /// <summary>The box statuses each ShelfIntegrateStock box column counts.</summary>
        private static readonly Dictionary<string, string[]> BoxStatuses = new Dictionary<string, string[]>
        {
            { "GetBoxStockDetail", new[] { "3", "11", "12" } },
            { "GetShelfStockBoxDetail", new[] { "11", "12" } },
            { "GetFreeBoxStockDetail", new[] { "11" } },
            { "GetShelfDownCommittedBoxDetail", new[] { "12" } },
        };

        private static readonly Dictionary<string, Func<string[], DataTable>> Details = new Dictionary<string, Func<string[], DataTable>>
        {
            // (function, warehouse, goods, colour, length, size slot): the boxes the cell counts.
            { "RptWMS_ShelfIntegrateStock", a => Torvoza.Wms.Agent.WMS_Boxes.Find(BoxStatuses[a[0]], a[1], a[2], a[3], a[4], a[5]) },
            // (advice, source, "0" sizes across or "1" down): the lines of the advice from that source.
            { "RptWMS_DeliveryAdviceTrack", a => DeliveryDetail(a[0], a[1], a[2]) },
            // (warehouse, goods, colour, length, size, shelf): the open shelf-down advice lines that occupy the stock.
            { "RptWMS_ShelfUsableStock", a => DataAccess.Query(
                "SELECT d.ShelfDownAdviceID AS 下架建议单号, d.Manual_ID AS 手工单号, d.ShelfDownAdviceDate AS 日期, dg.ShelfID AS 货架号, " +
                "dg.Goods_No AS 货号, dg.ColorID AS 颜色, dg.Long AS 内长, dg.Size AS 尺码, dg.Quantity AS 建议数, dg.DoneQuantity AS 完成数, " +
                "dg.Quantity - dg.DoneQuantity AS 占用数 FROM ShelfDownAdvice d JOIN ShelfDownAdviceGoods dg ON dg.ShelfDownAdviceID = d.ShelfDownAdviceID " +
                "WHERE dg.Quantity > dg.DoneQuantity AND d.Warehouse_No = @p0 AND dg.Goods_No = @p1 AND dg.ColorID = @p2 " +
                "AND IFNULL(dg.Long, '') = @p3 AND dg.Size = @p4 AND dg.ShelfID = @p5 ORDER BY d.ShelfDownAdviceID", a[0], a[1], a[2], a[3], a[4], a[5]) },
        };

        public static ReportModule Get(string name)
        {
            Func<ReportModule> module;
            if (!Modules.TryGetValue(name, out module))
                throw new InvalidOperationException("报表模块 " + name + " 尚未定义");
            return module();
        }

        /// <summary>The detail rows behind a cell of the module's report.</summary>
        public static DataTable Detail(string name, params string[] args)
        {
            Func<string[], DataTable> detail;
            if (!Details.TryGetValue(name, out detail))
                throw new InvalidOperationException("报表模块 " + name + " 没有明细");
            return detail(args);
        }
    }
}
