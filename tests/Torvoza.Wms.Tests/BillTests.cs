/*
 * Drives the warehouse bill report forms against the seeded database and checks what their queries
 * return. The constructor writes each of three bill kinds from one SQL template, so every kind
 * holds the same two bills, U1 and U2, and it adds one goods move bill. Each test picks output
 * columns with Choose, sets filter controls by designer name and reads the grid's DataTable after
 * Query. Filters are set back after each check, so the next query is narrowed by the filter under
 * test, except where a check combines two on purpose.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using Regent.Report.Component;
using Torvoza.Controls;
using Xunit;

namespace Torvoza.Wms.Tests
{
    public class BillTests : FormTest
    {
        /// <summary>
        /// Dates are relative to today, so Day1 &lt; Day2 &lt; today in every run; the date filters
        /// below rely on that order. They are yyyy-MM-dd text for the SQL parameters.
        /// </summary>
        private static readonly string Day1 = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd"), Day2 = DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd");

        public BillTests()
        {
            // {0} names the bill kind, giving for example tables BatchShelfUp and
            // BatchShelfUpGoods and column BatchShelfUpID; @p0 and @p1 take Day1 and Day2. U1 is
            // posted, in W01, made by admin on Day1, with G01 36:5 and 37:2 on SH1 (7 in all). U2
            // is unposted, in W02, made by u2 on Day2, with G02 S:4 on SH3.
            foreach (var bill in new[] { "BatchShelfUp", "BatchShelfDown", "BatchPdStock" })
                Sql(string.Format(@"INSERT INTO {0} ({0}ID, Warehouse_No, {0}Date, Input_Date, Operator, Postuser, Posted) VALUES
                        ('U1','W01',@p0,@p0,'admin','admin',1), ('U2','W02',@p1,@p1,'u2',NULL,0);
                    INSERT INTO {0}Goods VALUES ('U1','SH1','G01','01',NULL,'36',5), ('U1','SH1','G01','01',NULL,'37',2), ('U2','SH3','G02','02',NULL,'S',4);", bill), Day1, Day2);
            // Move M1, dated Day2, takes 3 of G01 size 36 from SH1 to SH2.
            Sql(@"INSERT INTO BatchGoodsMove (BatchGoodsMoveID, Warehouse_No, BatchGoodsMoveDate, Operator, Posted) VALUES ('M1','W01',@p0,'admin',1);
                INSERT INTO BatchGoodsMoveGoods VALUES ('M1','SH1','SH2','G01','01',NULL,'36',3);", Day2);
        }

        /// <summary>
        /// Rows become sorted "key:value" strings, so the assertions do not depend on the order the
        /// query returns.
        /// </summary>
        private static string[] Pairs(DataTable data, string key, string value) =>
            data.Rows.Cast<DataRow>().Select(r => r[key] + ":" + r[value]).OrderBy(x => x).ToArray();

        [Fact]
        public void ShelfUpBillsNarrowByEachFilter()
        {
            var form = Open<RptWMS_BatchShelfUp>();
            Find<PopupEditE>(form, "popupEditE1").Choose("单号", "数量", "制单人姓名");
            // 数量 is summed per bill: U1 is 5+2=7 and U2 is 4. 制单人姓名 maps operator admin to 管理员
            // from the Users seed; U1 sorts first.
            Assert.Equal(new[] { "U1:7", "U2:4" }, Pairs(Query(form), "单号", "数量"));
            Assert.Equal("U1:管理员", Pairs(Query(form), "单号", "制单人姓名")[0]);

            // Index 1 keeps the posted U1 and index 2 the unposted U2; index 0 shows both again.
            Find<RadioGroup>(form, "rgPost").SelectedIndex = 1;
            Assert.Equal(new[] { "U1:7" }, Pairs(Query(form), "单号", "数量"));
            Find<RadioGroup>(form, "rgPost").SelectedIndex = 2;
            Assert.Equal(new[] { "U2:4" }, Pairs(Query(form), "单号", "数量"));
            Find<RadioGroup>(form, "rgPost").SelectedIndex = 0;

            Find<TextEdit>(form, "txtMaker").Text = "u2";
            Assert.Equal(new[] { "U2:4" }, Pairs(Query(form), "单号", "数量"));
            Find<TextEdit>(form, "txtMaker").Text = "";
            Find<TextEdit>(form, "txtBillID").Text = "U1";
            Assert.Equal(new[] { "U1:7" }, Pairs(Query(form), "单号", "数量"));
            Find<TextEdit>(form, "txtBillID").Text = "";

            // An end date of Day1 drops U2, dated Day2. The end then goes back to today, before an
            // input-date start of Day2 drops U1, which was entered on Day1.
            Find<DateEdit>(form, "dateEnd").DateTime = DateTime.Parse(Day1);
            Assert.Equal(new[] { "U1:7" }, Pairs(Query(form), "单号", "数量"));
            Find<DateEdit>(form, "dateEnd").DateTime = DateTime.Today;
            Find<DateEdit>(form, "inputDateBegin").Checked = true;
            Find<DateEdit>(form, "inputDateBegin").DateTime = DateTime.Parse(Day2);
            Assert.Equal(new[] { "U2:4" }, Pairs(Query(form), "单号", "数量"));

            // The input-date start of Day2 still applies, so W01 leaves nothing: U1 is in W01 but
            // was entered on Day1, and U2 was entered on Day2 but is in W02.
            Find<PopupEditM2>(form, "pemWarehouse").Pick(new[] { "W01" });
            Assert.Empty(Query(form).Rows);
        }

        [Fact]
        public void TagPriceAndAmountNeedTheRight()
        {
            // The tag price columns are offered only with BrowseDpPrice, so the right is granted
            // before the form opens.
            Sql("INSERT INTO UserRights VALUES ('admin', 'BrowseDpPrice')");
            var form = Open<RptWMS_BatchShelfDown>();
            Find<PopupEditE>(form, "popupEditE1").Choose("单号", "吊牌价", "吊牌金额");
            // 吊牌金额 is quantity times the goods' UnitPrice: U1 is 7×100=700 and U2 is 4×50=200.
            Assert.Equal(new[] { "U1:700", "U2:200" }, Pairs(Query(form), "单号", "吊牌金额"));
        }

        [Fact]
        public void StockTakeAndGoodsMoveBillsShowTheirShelves()
        {
            var pd = Open<RptWMS_BatchPdStock>();
            Find<PopupEditE>(pd, "popupEditE1").Choose("货架编号", "数量");
            // 货架编号 shows the shelf's second code from the Shelf seed, so SH1 gives N1 and SH3
            // gives N3, with quantities 7 and 4.
            Assert.Equal(new[] { "N1:7", "N3:4" }, Pairs(Query(pd), "货架编号", "数量"));

            var move = Open<RptWMS_BatchGoodsMove>();
            Find<PopupEditE>(move, "popupEditE1").Choose("原货架内部编号", "新货架内部编号", "数量");
            var row = Query(move).Rows.Cast<DataRow>().Single();
            Assert.Equal("SH1>SH2:3", row["原货架内部编号"] + ">" + row["新货架内部编号"] + ":" + row["数量"]);
        }

        [Fact]
        public void ShelfCountPutsSizesDownOrAcrossAndShowsGoodsNames()
        {
            // Count P1 (posted, W01) holds G01 36:4 and 37:1 on SH1; P2 (unposted, W02) holds G02
            // M:6.
            Sql(@"INSERT INTO PdStock (PdStockID, PdStock_Date, Warehouse_No, ShelfID, Goods_No, ColorID, Size, Quantity, Posted) VALUES
                ('P1',@p0,'W01','SH1','G01','01','36',4,1), ('P1',@p0,'W01','SH1','G01','01','37',1,1), ('P2',@p0,'W02','SH3','G02','02','M',6,0)", Day1);
            var form = Open<RptWMS_PdStock>();
            Find<PopupEditE>(form, "popupEditE1").Choose("货品", "货品名称", "尺码", "数量");
            // Checked, each size is its own row. Unchecked, the sizes of one size class go across
            // S1, S2 and so on, so G01 becomes one row with S1=4 (36), S2=1 (37) and 数量 5.
            Find<CheckEdit>(form, "chkSize").Checked = true;
            Assert.Equal(new[] { "G01:36:4", "G01:37:1", "G02:M:6" }, Query(form).Rows.Cast<DataRow>().Select(r => r["货品"] + ":" + r["尺码"] + ":" + r["数量"]).OrderBy(x => x));

            Find<CheckEdit>(form, "chkSize").Checked = false;
            var across = Query(form);
            var shoes = across.Select("货品 = 'G01'").Single();
            Assert.Equal("皮鞋:A:4:1:5", string.Join(":", shoes["货品名称"], shoes["__SizeClass__"], shoes["S1"], shoes["S2"], shoes["数量"]));
            // The form sets SizeTable after DataSource: the first query captions the sizes, and the size class stays hidden.
            var view = Panel(form).GridControl.GridView;
            Assert.Equal("G01", view.GetFocusedRowCellValue("货品"));
            Assert.Equal(new[] { "36", "37", "38" }, Enumerable.Range(1, 3).Select(i => view.Bands[0].Children[i].Caption));
            Assert.False(view.Columns["__SizeClass__"].Visible);

            // Index 2 keeps only the unposted P2, so G02 is the one row left.
            Find<RadioGroup>(form, "rdoStatus").SelectedIndex = 2;
            Assert.Equal("G02", Query(form).Rows.Cast<DataRow>().Single()["货品"]);
            Find<RadioGroup>(form, "rdoStatus").SelectedIndex = 0;

            // With W01 picked, clicking the shelf box loads only W01's shelves, SH1 and SH2. No
            // count lies on SH2, so choosing it empties the result.
            Find<ButtonEditMultiSelect>(form, "bmsWarehouse").SelectProperties.Select("W01");
            var shelves = Find<ButtonEditCheckedMultiSelect>(form, "chkShelf");
            Raise(shelves, "OnClick");
            Assert.Equal(new[] { "SH1", "SH2" }, shelves.SelectProperties.DataSource.Rows.Cast<DataRow>().Select(r => (string)r["ShelfID"]));
            shelves.SelectProperties.Select("SH2");
            Assert.Empty(Query(form).Rows);
            // No stock count has the ID P9.
            Find<TextEdit>(form, "TxtPdStockID").Text = "P9";
            Assert.Empty(Query(form).Rows);
        }

        [Fact]
        public void ShelfAccountCardRunsTheBalanceOfApprovedBills()
        {
            var form = Open<RptWMS_ShelfAccounts>();
            // Each missing condition stops the query with its own message, in the order warehouse,
            // goods, shelf, and each is filled in turn to reach the next one.
            Query(form);
            Assert.Equal("请选择仓库", Message);
            Find<ButtonEditSingleSelect>(form, "bssWarehouse").SelectProperties.Select("W01");
            Query(form);
            Assert.Equal("请选择货号", Message);
            Find<ButtonEditSingleSelect>(form, "bssGoods").SelectProperties.Select("G01");
            Query(form);
            Assert.Equal("请输入货架内部编号或货架编号", Message);

            var shelf = Find<TextEdit>(form, "txtShelfID");
            // SH3 is seeded only in W02, while W01 is chosen. Validation, run under Run so its
            // message box is caught, reports the shelf missing and clears the box.
            shelf.Text = "SH3";
            Run(() => Raise(shelf, "OnValidated"));
            Assert.Equal("该货架编号不存在", Message);
            Assert.Equal("", shelf.Text);

            // @p0 is Day2 and @p1 is today. With the start at Day2, the move, the shelf-down and
            // the count fall inside the range, while shelf-up U1 (Day1) goes into the opening
            // balance.
            Sql(@"DELETE FROM BatchShelfDownGoods; DELETE FROM BatchPdStockGoods;
                INSERT INTO BatchShelfDownGoods VALUES ('U2','SH1','G01','01',NULL,'36',1);
                UPDATE BatchShelfDown SET Posted = 1, BatchShelfDownDate = @p0 WHERE BatchShelfDownID = 'U2';
                INSERT INTO BatchPdStockGoods VALUES ('U1','SH1','G01','01',NULL,'37',1), ('U2','SH1','G01','01',NULL,'36',9);
                UPDATE BatchPdStock SET BatchPdStockDate = @p1 WHERE BatchPdStockID = 'U1';", Day2, DateTime.Today.ToString("yyyy-MM-dd"));
            shelf.Text = "SH1";
            Find<DateEdit>(form, "dateBegin").DateTime = DateTime.Parse(Day2);
            var card = Query(form);
            // Before the start: shelf-up U1 puts 36:5 and 37:2 on SH1. Then the move M1 takes 36:3 to
            // SH2, shelf-down U2 takes 36:1 and the approved count U1 finds 37:1 (one less); the
            // unapproved count U2 moves nothing.
            Assert.Equal(new[] { "期初结存:7:7", "移出:-3:4", "下架:-1:3", "盘点:-1:2" },
                card.Rows.Cast<DataRow>().Select(r => r["单据类型"] + ":" + r["数量"] + ":" + r["结存"]).ToArray());
            // 结存 runs 7, 7−3=4, 4−1=3, 3−1=2. The opening row splits its 7 by size class A into S1
            // (36) = 5 and S2 (37) = 2.
            Assert.Equal("5:2", card.Rows[0]["S1"] + ":" + card.Rows[0]["S2"]);
        }
    }
}
