/*
 * Seeds a small warehouse data set and drives three tracking report forms against it, checking
 * their totals, filters and drill-down tables. Each test opens a form, sets controls found by
 * name, then calls Query for the result table or DoubleClick for the detail table behind a cell.
 * Filters stay set between queries within a test, so each step depends on what earlier steps
 * checked or cleared.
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
    public class TrackingTests : FormTest
    {
        private static readonly string Day1 = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd"), Day2 = DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd");

        public TrackingTests()
        {
            // xUnit builds a new instance per test, so this seed runs before each test. Figures
            // used below: A1 plans 5 of size 36 and 3 of size 37, boxes hold 5 and 2, DL1 ships 5
            // and 2, and ST1 receives 4.
            Sql(@"INSERT INTO Customer VALUES ('C1','门店一'); INSERT INTO Supply VALUES ('SP1','供应商一');
                INSERT INTO DeliveryAdvice VALUES ('A1','配货单','W01',NULL,'C1',NULL,@p0), ('A2','调出通知单','W01','W02',NULL,NULL,@p1),
                    ('A3','采购退货通知单','W02',NULL,NULL,'SP1',@p1);
                INSERT INTO DeliveryAdviceGoods VALUES ('A1','G01','01',NULL,'36',5,150,120), ('A1','G01','01',NULL,'37',3,150,120),
                    ('A2','G02','02',NULL,'S',4,60,50), ('A3','G01','01',NULL,'36',1,150,120);
                INSERT INTO Boxes VALUES ('BX1','11','SH1','W01','A1'), ('BX2','3',NULL,'W01','A1');
                INSERT INTO BoxGoods (BoxNo, Goods_No, ColorID, Size, Quantity) VALUES ('BX1','G01','01','36',5), ('BX2','G01','01','37',2);
                INSERT INTO Delivery VALUES ('DL1','A1',@p1); INSERT INTO DeliveryGoods VALUES ('DL1','G01','01',NULL,'36',5), ('DL1','G01','01',NULL,'37',2);
                INSERT INTO ShopTin VALUES ('ST1','A1',@p1); INSERT INTO ShopTinGoods VALUES ('ST1','G01','01',NULL,'36',4);
                INSERT INTO ShelfUpAdvice VALUES ('U1','M-U1','W01',@p0);
                INSERT INTO ShelfUpAdviceGoods VALUES ('U1','SH1','G01','01',NULL,'36',5,5), ('U1','SH1','G01','01',NULL,'37',3,1);
                INSERT INTO ShelfDownAdvice VALUES ('D1','M-D1','W01',@p0);
                INSERT INTO ShelfDownAdviceGoods VALUES ('D1','SH2','G02','02',NULL,'S',4,4), ('D1','SH2','G02','02',NULL,'M',2,0);", Day1, Day2);
        }

        /// <summary>
        /// Distinct and sorted, so assertions ignore row order and the repeated IDs that size-split
        /// rows produce.
        /// </summary>
        private static string[] Ids(DataTable data, string column) =>
            data.Rows.Cast<DataRow>().Select(r => r[column].ToString()).Distinct().OrderBy(x => x).ToArray();

        [Fact]
        public void DeliveryAdviceTrackFollowsEachAdviceAndOpensItsLines()
        {
            var form = Open<RptWMS_DeliveryAdviceTrack>();
            Find<PopupEditE>(form, "popupEditE1").Choose("吊牌金额");
            var data = Query(form);
            Assert.Equal(new[] { "A1", "A2", "A3" }, Ids(data, "发货计划"));
            Assert.Equal("配货单, 调出通知单, 采购退货通知单", Find<CheckedComboBoxEdit>(form, "billType").Text);
            var a1 = data.Select("发货计划 = 'A1'").Single();
            // For A1, plan 8 = 5+3, boxed 7 = 5+2, shipped 7 and received 4, with S1 and S2
            // holding the per-size plan of 5 and 3.
            Assert.Equal("8:7:7:4:5:3:800", string.Join(":", a1["计划数$合计"], a1["装箱数$合计"], a1["发货数$合计"], a1["收货数$合计"], a1["计划数$S1"], a1["计划数$S2"], a1["吊牌金额"]));

            // The clicked column decides which detail opens: boxes, delivery, receipt or plan
            // lines. The advice ID column opens nothing, so null is expected.
            var boxes = DoubleClick(form, "发货计划", "A1", "装箱数$合计");
            Assert.Equal(new[] { "BX1", "BX2" }, Ids(boxes, "单号"));
            Assert.Equal("DL1:5:2", DoubleClick(form, "发货计划", "A1", "发货数$S1").Rows.Cast<DataRow>().Select(r => r["单号"] + ":" + r["S1"] + ":" + r["S2"]).Single());
            Assert.Equal("ST1", DoubleClick(form, "发货计划", "A1", "收货数$合计").Rows[0]["单号"]);
            Assert.Equal(3L, DoubleClick(form, "发货计划", "A1", "计划数$合计").Rows[0]["S2"]);
            Assert.Null(DoubleClick(form, "发货计划", "A1", "发货计划"));

            // With chkSize on, A1 splits into one row per size, but its plan rows still sum to 8.
            Find<CheckEdit>(form, "chkSize").Checked = true;
            var down = Query(form);
            Assert.Equal(8L, down.Select("发货计划 = 'A1'").Sum(r => (long)r["计划数$合计"]));
            Assert.Equal(new[] { "36", "37" }, down.Select("发货计划 = 'A1'").Select(r => (string)r["尺码"]).OrderBy(x => x));
        }

        [Fact]
        public void DeliveryAdviceFiltersNarrowTheAdvices()
        {
            var form = Open<RptWMS_DeliveryAdviceTrack>();
            Find<PopupEditE>(form, "popupEditE1").Choose("吊牌金额");
            var billType = Find<CheckedComboBoxEdit>(form, "billType");
            billType.Properties.Items.Single(i => (string)i.Value == "调出通知单").CheckState = System.Windows.Forms.CheckState.Checked;
            billType.RefreshEditValue();
            Assert.Equal(new[] { "A2" }, Ids(Query(form), "发货计划"));
            // Unchecking every item lifts the type filter, so the supplier query below can see A3.
            billType.Properties.Items.ForEach(i => i.CheckState = System.Windows.Forms.CheckState.Unchecked);
            billType.RefreshEditValue();

            Find<ButtonEditMultiSelect>(form, "bmsSupply").SelectProperties.Select("SP1");
            Assert.Equal(new[] { "A3" }, Ids(Query(form), "发货计划"));
            // Select with no IDs clears the supplier filter, leaving the customer filter alone to
            // pick A1.
            Find<ButtonEditMultiSelect>(form, "bmsSupply").SelectProperties.Select();
            Find<PopupEditM2>(form, "pemCustomer").Pick(new[] { "C1" });
            Assert.Equal(new[] { "A1" }, Ids(Query(form), "发货计划"));
            // Customer C1 is still picked, and the unknown ID A9 empties the result, so
            // DoubleClick finds no cell and returns null.
            Find<TextEdit>(form, "txtDeliveryAdviceID").Text = "A9";
            Assert.Empty(Query(form).Rows);
            Assert.Null(DoubleClick(form));
        }

        [Fact]
        public void ShelfAdviceTracksSplitDoneAndOpenLines()
        {
            var up = Open<RptWMS_ShelfUpAdviceTrack>();
            Find<PopupEditE>(up, "popupEditE1").Choose("货品名称");
            var all = Query(up).Rows.Cast<DataRow>().Single();
            // U1 advises 8 (5+3) and completes 6 (5+1), leaving 2 open.
            Assert.Equal("8:6:2:5:3:皮鞋", string.Join(":", all["建议数$合计"], all["完成数$合计"], all["未完成数$合计"], all["建议数$S1"], all["建议数$S2"], all["货品名称"]));
            // Index 1 keeps only the fully done size-36 line (5 advised), and index 2 only the
            // open size-37 line (3-1 = 2).
            Find<RadioGroup>(up, "rdoStatus").SelectedIndex = 1;
            Assert.Equal(5L, Query(up).Rows.Cast<DataRow>().Single()["建议数$合计"]);
            Find<RadioGroup>(up, "rdoStatus").SelectedIndex = 2;
            Assert.Equal(2L, Query(up).Rows.Cast<DataRow>().Single()["未完成数$合计"]);
            Find<TextEdit>(up, "TxtManual_ID").Text = "M-X";
            Assert.Empty(Query(up).Rows);

            var down = Open<RptWMS_ShelfDownAdviceTrack>();
            Find<PopupEditE>(down, "popupEditE1").Choose("货品名称");
            Find<CheckEdit>(down, "chkSize").Checked = true;
            // In D1, S is done 4 of 4 (0 open) and M 0 of 2 (2 open), so manual ID M-D1 with
            // status index 2 leaves only M.
            Assert.Equal(new[] { "M:2", "S:0" }, Query(down).Rows.Cast<DataRow>().Select(r => r["尺码"] + ":" + r["未完成数$合计"]).OrderBy(x => x));
            Find<TextEdit>(down, "TxtMunual_ID").Text = "M-D1";
            Find<RadioGroup>(down, "rdoStatus").SelectedIndex = 2;
            Assert.Equal("M", Query(down).Rows.Cast<DataRow>().Single()["尺码"]);
        }
    }
}
