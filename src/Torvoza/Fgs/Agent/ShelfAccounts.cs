/*
 * Builds a stock card for one goods on the shelves of one warehouse. Run picks the shelves, reads
 * the goods' size class and its map from size to column, then walks the posted moves of the Moves
 * query in date order, keeping a balance per size. Moves dated before the start date only change
 * that balance and end up in the opening row, and the first move past the end date stops the walk.
 * Each move in between becomes a row whose quantity Spread puts into its size column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Regent.Generic;
using Torvoza.Core;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// The shelf account card: every approved bill line that moved a goods on a shelf of a
    /// warehouse, with its signed quantities across sizes and the running balance, after a first
    /// row with the balance before the start date.
    /// </summary>
    public static class ShelfAccounts
    {
        /// <summary>
        /// The moves of goods @p0 on the shelves @p1.. in date order: shelf-up in, shelf-down out,
        /// goods move out of the old shelf and into the new one, and stock-takes (Counted 1), whose
        /// quantity is what was counted.
        /// </summary>
        private const string Moves =
            "SELECT a.BatchShelfUpDate AS D, '上架' AS Kind, a.BatchShelfUpID AS BillID, b.Size, b.Quantity AS Qty, 0 AS Counted " +
            "FROM BatchShelfUp a JOIN BatchShelfUpGoods b ON b.BatchShelfUpID = a.BatchShelfUpID WHERE a.Posted = 1 AND b.Goods_No = @p0 AND b.ShelfID IN ({0}) " +
            "UNION ALL SELECT a.BatchShelfDownDate, '下架', a.BatchShelfDownID, b.Size, -b.Quantity, 0 " +
            "FROM BatchShelfDown a JOIN BatchShelfDownGoods b ON b.BatchShelfDownID = a.BatchShelfDownID WHERE a.Posted = 1 AND b.Goods_No = @p0 AND b.ShelfID IN ({0}) " +
            "UNION ALL SELECT a.BatchGoodsMoveDate, '移出', a.BatchGoodsMoveID, b.Size, -b.Quantity, 0 " +
            "FROM BatchGoodsMove a JOIN BatchGoodsMoveGoods b ON b.BatchGoodsMoveID = a.BatchGoodsMoveID WHERE a.Posted = 1 AND b.Goods_No = @p0 AND b.OldShelfID IN ({0}) " +
            "UNION ALL SELECT a.BatchGoodsMoveDate, '移入', a.BatchGoodsMoveID, b.Size, b.Quantity, 0 " +
            "FROM BatchGoodsMove a JOIN BatchGoodsMoveGoods b ON b.BatchGoodsMoveID = a.BatchGoodsMoveID WHERE a.Posted = 1 AND b.Goods_No = @p0 AND b.NewShelfID IN ({0}) " +
            "UNION ALL SELECT a.BatchPdStockDate, '盘点', a.BatchPdStockID, b.Size, b.Quantity, 1 " +
            "FROM BatchPdStock a JOIN BatchPdStockGoods b ON b.BatchPdStockID = a.BatchPdStockID WHERE a.Posted = 1 AND b.Goods_No = @p0 AND b.ShelfID IN ({0}) " +
            "ORDER BY 1, 3";

        public static DataSet Run(DataSet conditions)
        {
            Func<string, string> value = name => ReportEngine.OtherValue(conditions, name);
            string goodsNo = value("Goods_No");
            // A null ShelfID or ShelfNo drops that test, so the card then spans every shelf of the
            // warehouse that the other value allows.
            var shelves = DataAccess.Query("SELECT ShelfID FROM Shelf WHERE Warehouse_No = @p0 AND (@p1 IS NULL OR ShelfID = @p1) AND (@p2 IS NULL OR ShelfNo = @p2)",
                value("Warehouse_No"), value("ShelfID"), value("ShelfNo")).Rows.Cast<DataRow>().Select(r => (object)r[0]).ToList();
            var sizeClass = ConvertService.ConvertToString(DataAccess.Scalar("SELECT SizeClass FROM Goods WHERE Goods_No = @p0", goodsNo));
            var slots = DataAccess.Query("SELECT Size, FieldName FROM SizeClass WHERE SizeClass = @p0", sizeClass).Rows.Cast<DataRow>()
                .ToDictionary(r => (string)r["Size"], r => (string)r["FieldName"]);
            // Fixes how many size columns S1..Sn the card has, whatever the goods' size class
            // uses.
            int sizeCount = new WebServiceRegentGeneric().GetMaxSizeCount();

            var card = new DataTable("ReportData");
            foreach (var column in new[] { "日期", "单据类型", "单号", "__SizeClass__" })
                card.Columns.Add(column, typeof(string));
            for (int i = 1; i <= sizeCount; i++)
                card.Columns.Add("S" + i, typeof(long));
            card.Columns.Add("数量", typeof(long));
            card.Columns.Add("结存", typeof(long));

            string begin = value("DateBegin"), end = value("DateEnd");
            // balance is the running quantity per size over every move read so far; before keeps
            // each size's balance as the last move dated before the start date left it.
            var balance = new Dictionary<string, long>();
            var before = new Dictionary<string, long>();
            var opening = card.NewRow();
            opening["日期"] = begin;
            opening["单据类型"] = "期初结存";
            card.Rows.Add(opening);
            if (shelves.Count > 0)
            {
                // With two shelves this gives "@p1, @p2" and the parameters (goods, shelf 1, shelf
                // 2), so @p0 stays the goods; the same list fills all five IN clauses of Moves.
                var parameters = string.Join(", ", shelves.Select((s, i) => "@p" + (i + 1)));
                foreach (DataRow move in DataAccess.Query(string.Format(Moves, parameters), new object[] { goodsNo }.Concat(shelves).ToArray()).Rows)
                {
                    // Dates become yyyy-MM-dd text and are compared ordinally, so DateBegin and
                    // DateEnd must use that same form for the comparisons to follow date order.
                    string date = Convert.ToDateTime(move["D"]).ToString("yyyy-MM-dd"), size = move["Size"].ConvertToString();
                    // Rows come sorted by date, so once one row is past the end date every later
                    // row is too.
                    if (!string.IsNullOrEmpty(end) && string.CompareOrdinal(date, end) > 0)
                        break;
                    // Example: the card holds 5 of a size and a stock-take counts 3, so quantity
                    // is 3 - 5 = -2 and the balance becomes 3; other moves have Counted 0 and add
                    // Qty as Moves signs it.
                    long held = balance.ContainsKey(size) ? balance[size] : 0;
                    // A stock-take moves the difference between what was counted and what the card held.
                    long quantity = Convert.ToInt64(move["Qty"]) - (Convert.ToInt64(move["Counted"]) == 1 ? held : 0);
                    balance[size] = held + quantity;
                    // Earlier moves still change the balance, so later rows and stock-takes start
                    // from the right figure, but they get no row of their own.
                    if (!string.IsNullOrEmpty(begin) && string.CompareOrdinal(date, begin) < 0)
                    {
                        before[size] = balance[size];
                        continue;
                    }
                    var row = card.NewRow();
                    row["日期"] = date;
                    row["单据类型"] = move["Kind"];
                    row["单号"] = move["BillID"];
                    Spread(row, slots, new Dictionary<string, long> { { size, quantity } });
                    // Sums every size, including sizes that moved only before the start date.
                    row["结存"] = balance.Values.Sum();
                    card.Rows.Add(row);
                }
            }
            // The opening row holds the balance the moves before the start date left.
            Spread(opening, slots, before);
            // With no shelves or no earlier moves, before is empty, so the opening row's 数量 and 结存
            // are 0 and its size columns stay empty.
            opening["结存"] = opening["数量"];

            foreach (DataRow row in card.Rows)
                row["__SizeClass__"] = sizeClass;
            var result = new DataSet("Result");
            result.Tables.Add(card);
            result.Tables.Add(ReportEngine.SizeClassTable());
            return result;
        }

        private static void Spread(DataRow row, Dictionary<string, string> slots, Dictionary<string, long> quantities)
        {
            // Only sizes in the map get a column, but 数量 sums every size, so an unmapped size
            // counts in 数量 and 结存 without showing in any size column.
            foreach (var q in quantities.Where(q => slots.ContainsKey(q.Key)))
                row[slots[q.Key]] = q.Value;
            row["数量"] = quantities.Values.Sum();
        }
    }
}
