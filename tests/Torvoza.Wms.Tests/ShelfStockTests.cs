/*
 * Checks the shelf stock report forms against the stock seeded in the constructor: loose shelf
 * stock, boxes on and off shelves, and one shelf-down advice. Tests query each form and compare
 * sums traced from that seed. They also double-click grid cells to read the detail rows a cell
 * opens; DoubleClick returns null where no detail form opens, which is checked before any query
 * too.
 */
using System.Data;
using System.Linq;
using Regent.Report.Component;
using Torvoza.Controls;
using Xunit;

namespace Torvoza.Wms.Tests
{
    public class ShelfStockTests : FormTest
    {
        public ShelfStockTests()
        {
            // Loose stock: SH1 holds G01 36:5 and 37:3, SH2 holds G02 S:4, and SH3 (W02) holds G01
            // 36:2. BX1 and BX3 sit on SH1 with 10 and 4 of G01 36, and BX2 is in W01 on no shelf
            // with G01 37:6. Advice D1 asks for 3 of G01 36 from SH1, with 1 done.
            Sql(@"INSERT INTO ShelfStock (ShelfID, Goods_No, ColorID, Size, Quantity) VALUES
                    ('SH1','G01','01','36',5), ('SH1','G01','01','37',3), ('SH2','G02','02','S',4), ('SH3','G01','01','36',2);
                INSERT INTO Boxes (BoxNo, BoxStatus, ShelfID, Warehouse_No) VALUES ('BX1','11','SH1','W01'), ('BX2','3',NULL,'W01'), ('BX3','12','SH1','W01');
                INSERT INTO BoxGoods (BoxNo, Goods_No, ColorID, Size, Quantity) VALUES
                    ('BX1','G01','01','36',10), ('BX2','G01','01','37',6), ('BX3','G01','01','36',4);
                INSERT INTO ShelfDownAdvice VALUES ('D1','M-D1','W01','2026-12-01');
                INSERT INTO ShelfDownAdviceGoods (ShelfDownAdviceID, ShelfID, Goods_No, ColorID, Size, Quantity, DoneQuantity)
                    VALUES ('D1','SH1','G01','01','36',3,1);");
        }

        [Fact]
        public void ShelfStockSumsTheChosenColumnsUnderTheFilters()
        {
            var form = Open<RptWMS_ShelfStock>();
            Find<PopupEditE>(form, "popupEditE1").Choose("仓库编号", "数量");
            var data = Query(form);
            // W01 sums SH1 and SH2, 5+3+4=12; W02 has SH3's 2.
            Assert.Equal(new[] { "W01:12", "W02:2" }, data.Rows.Cast<DataRow>().Select(r => r["仓库编号"] + ":" + r["数量"]).OrderBy(x => x));

            // Only G02, on SH2 in W01, is left. No shelf has the code N9, so that filter empties
            // the result.
            Find<ButtonEditMultiSelect>(form, "bmsGoods").SelectProperties.Select("G02");
            Assert.Equal("W01:4", Query(form).Rows.Cast<DataRow>().Select(r => r["仓库编号"] + ":" + r["数量"]).Single());

            Find<DevExpress.XtraEditors.TextEdit>(form, "txtShelfNo").Text = "N9";
            Assert.Empty(Query(form).Rows);
        }

        [Fact]
        public void ExportWritesTheHeaderLinesAndTheGridRows()
        {
            var form = Open<RptWMS_ShelfStock>();
            Find<PopupEditE>(form, "popupEditE1").Choose("仓库编号", "数量");
            Find<ButtonEditMultiSelect>(form, "bmsWarehouse").SelectProperties.Select("W02");
            Query(form);
            string file = System.IO.Path.GetTempFileName();
            // The file opens with one tab-separated line of the conditions as caption:value, empty
            // when unset, then the column captions, then each grid row.
            Panel(form).GridControl.Export(file);
            var lines = System.IO.File.ReadAllLines(file);
            System.IO.File.Delete(file);
            Assert.Equal(new[] { "仓库:W02\t货号:\t货架编号:\t货架手工编号:\t", "仓库编号\t数量", "W02\t2" }, lines);
        }

        [Fact]
        public void AnEmptyFilterTableRestrictsNothingAndPickedRowsRestrict()
        {
            var form = Open<RptWMS_ShelfUsableStock>();
            Find<ButtonEditSingleSelect>(form, "bssWarehouse").SelectProperties.Select("W01");
            var areas = Find<ButtonEditCheckedMultiSelect>(form, "chkGoodsStorageAreas");
            Raise(areas, "OnClick");
            // W01 has areas A1 and A2. With none picked, both SH1 (A1) and SH2 (A2) appear and SH3
            // in W02 does not; picking A2 leaves only SH2.
            Assert.Equal(2, areas.SelectProperties.DataSource.Rows.Count);
            Assert.Equal(new[] { "SH1", "SH2" }, Query(form).Rows.Cast<DataRow>().Select(r => (string)r["货架号"]).Distinct().OrderBy(x => x));

            areas.SelectProperties.Select("A2");
            Assert.Equal("SH2", Query(form).Rows.Cast<DataRow>().Select(r => (string)r["货架号"]).Distinct().Single());
        }

        [Fact]
        public void ShelfStockReportPutsSizesAcrossAndOpensTheBoxes()
        {
            var form = Open<RptShelfStockReport>();
            // Double-clicking before a query opens no detail form.
            Assert.Null(DoubleClick(form));
            var data = Query(form);
            var shoes = Rows(data, "货号 = 'G01'").Single();
            // S1 (36) is 5 on SH1 plus 2 on SH3 = 7, and S2 (37) is 3. Of BX1 and BX3 on SH1 only
            // BX1 counts as 箱库存, and BX2, with no shelf, counts as 未上架. The values come back as
            // Int64, which a boxed int would not equal.
            Assert.Equal(new object[] { 7L, 3L, 1L, 1L }, new[] { shoes["S1"], shoes["S2"], shoes["箱库存"], shoes["未上架"] });

            var view = Panel(form).GridControl.GridView;
            // Focusing a row captions the size bands from its size class: B gives S and M and a
            // blank for its unused third size. Focusing G01 again brings back 36, 37, 38.
            view.FocusedRowHandle = data.Rows.IndexOf(Rows(data, "货号 = 'G02'").Single());
            Assert.Equal(new[] { "S", "M", " " }, Enumerable.Range(1, 3).Select(i => view.Bands[0].Children[i].Caption));
            view.FocusedRowHandle = data.Rows.IndexOf(shoes);
            Assert.Equal(new[] { "36", "37", "38" }, Enumerable.Range(1, 3).Select(i => view.Bands[0].Children[i].Caption));

            // BX1's detail row puts its 10 of size 36 under S1, and BX2's 6 of size 37 is under
            // S2.
            var inStock = DoubleClick(form, "货号", "G01", "箱库存");
            Assert.Equal("BX1:SH1:10", inStock.Rows.Cast<DataRow>().Select(r => r["BoxNo"] + ":" + r["ShelfID"] + ":" + r["S1"]).Single());
            Assert.Equal("BX2:6", DoubleClick(form, "货号", "G01", "未上架").Rows.Cast<DataRow>().Select(r => r["BoxNo"] + ":" + r["S2"]).Single());
        }

        [Fact]
        public void IntegrateStockMeasuresAndTheirBoxes()
        {
            var form = Open<RptWMS_ShelfIntegrateStock>();
            Assert.Null(DoubleClick(form));
            Find<ButtonEditMultiSelect>(form, "bmsWarehouse").SelectProperties.Select("W01");
            var data = Query(form);
            var row = Rows(data, "货号 = 'G01' AND 尺码 = '36'").Single();
            // For G01 36 in W01 the shelf stock is 19 pieces: 5 loose on SH1, 10 in BX1 and 4 in
            // BX3, on two boxes. 下架待发 is D1's 3 less 1 done = 2, in one box. That leaves 19−2 = 17
            // free pieces on 2−1 = 1 box.
            Assert.Equal(new object[] { 2L, 19L, 2L, 19L, 1L, 17L, 1L, 2L },
                new[] { "总库存$箱", "总库存$件", "货架库存$箱", "货架库存$件", "自由库存$箱", "自由库存$件", "下架待发$箱", "下架待发$件" }.Select(c => row[c]));
            Assert.All(data.Rows.Cast<DataRow>(), r => Assert.Equal("W01", r["仓库编号"]));

            // The box columns open the boxes behind them; a piece column opens nothing.
            var boxes = DoubleClick(form, "尺码", "36", "货架库存$箱");
            Assert.Equal(new[] { "BX1", "BX3" }, boxes.Rows.Cast<DataRow>().Select(r => (string)r["BoxNo"]).OrderBy(b => b));
            Assert.Equal("BX3", DoubleClick(form, "尺码", "36", "下架待发$箱").Rows[0]["BoxNo"]);
            Assert.Null(DoubleClick(form, "尺码", "36", "货架库存$件"));
        }

        [Fact]
        public void UsableStockNeedsAWarehouseAndOpensWhatOccupiesTheShelf()
        {
            var form = Open<RptWMS_ShelfUsableStock>();
            Assert.Null(DoubleClick(form));
            Query(form);
            // The warehouse is checked before anything else, and validating the chosen warehouse
            // fills in its name.
            Assert.Equal("请选择仓库!", Message);

            var warehouse = Find<ButtonEditSingleSelect>(form, "bssWarehouse");
            warehouse.SelectProperties.Select("W01");
            Raise(warehouse, "OnValidated");
            Assert.Equal("一号仓", Find<DevExpress.XtraEditors.TextEdit>(form, "txtWarehouse_Name").Text);
            var data = Query(form);
            var row = Rows(data, "货号 = 'G01' AND 尺码 = '36'").Single();
            // For G01 36, 库存数 5 is SH1's loose stock, 占用数 2 is D1's 3 less 1 done, and 可用数 is 5−2
            // = 3. 占用数 opens advice D1 with those 2; 库存数 opens nothing.
            Assert.Equal(new object[] { 5L, 2L, 3L }, new[] { row["库存数"], row["占用数"], row["可用数"] });

            var advice = DoubleClick(form, "尺码", "36", "占用数");
            Assert.Equal("D1:2", advice.Rows.Cast<DataRow>().Select(r => r["下架建议单号"] + ":" + r["占用数"]).Single());
            Assert.Null(DoubleClick(form, "尺码", "36", "库存数"));
        }
    }
}
