/*
 * Checks behaviour shared by the report forms. The program's start lists modules that each open,
 * picked filter rows reach the query's conditions, and chosen output columns are saved per
 * operator. Rights control export and tag prices, and a query without output columns is refused.
 * Each test opens real forms on FormTest's seeded database and reads their state through controls,
 * and once through a private method by reflection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Regent.Report.Component;
using Regent.Report.Define;
using Torvoza.Controls;
using Xunit;

namespace Torvoza.Wms.Tests
{
    public class FrameworkTests : FormTest
    {
        [Fact]
        public void StartListsTheThirteenModulesAndEachOpens()
        {
            // Main writes its module list to Console.Out, so the output is captured here; finally
            // restores the console even when the assertion fails.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try { Assert.Equal(0, Program.Main(new string[0])); }
            finally { Console.SetOut(console); }
            // Each printed line is one form class name; Trim removes the \r of Windows line ends.
            var names = output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToList();

            Assert.Equal(13, names.Count);
            foreach (var name in names)
            {
                // With throwOnError and ignoreCase both true, a listed name that has no
                // Torvoza.Wms class fails the test whatever its letter case. Each form must also
                // show and close without throwing.
                var form = (Form)Activator.CreateInstance(typeof(Program).Assembly.GetType("Torvoza.Wms." + name, true, true));
                form.Show();
                Application.DoEvents();
                form.Close();
            }
        }

        [Fact]
        public void PickedRowsShowTheirCodesAndReachTheConditions()
        {
            var form = Open<RptWMS_ShelfStock>();
            var warehouse = Find<ButtonEditMultiSelect>(form, "bmsWarehouse");
            Assert.Equal(2, warehouse.SelectProperties.DataSource.Rows.Count);

            // Picked codes show comma-joined in the box. The private getConditonDataSet is called
            // by reflection to see both codes land in its WarehouseFilter table.
            warehouse.SelectProperties.Select("W01", "W02");
            Assert.Equal("W01,W02", warehouse.Text);
            var conditions = (DataSet)typeof(RptWMS_ShelfStock).GetMethod("getConditonDataSet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            Assert.Equal(new[] { "W01", "W02" }, conditions.Tables["WarehouseFilter"].Rows.Cast<DataRow>().Select(r => r["Warehouse_No"]));

            var popupForm = Open<RptShelfStockReport>();
            var pemWarehouse = Find<PopupEditM2>(popupForm, "pemWarehouse");
            // The codes are picked as W02 then W01 but still show as W01,W02, and ResultValue
            // holds both rows.
            pemWarehouse.Pick(new[] { "W02", "W01" });
            Assert.Equal("W01,W02", pemWarehouse.EditText);
            Assert.Equal(2, ((DataTable)pemWarehouse.ResultValue).Rows.Count);
        }

        [Fact]
        public void ChosenOutputColumnsComeBackForTheSameOperatorOnly()
        {
            var form = Open<RptWMS_ShelfStock>();
            Find<PopupEditE>(form, "popupEditE1").Choose("数量", "货号");
            form.Close();

            // A new form for the same operator reloads the saved choice into DataTable2 in the
            // chosen order and leaves those items out of the available DataTable1.
            var again = Find<PopupEditE>(Open<RptWMS_ShelfStock>(), "popupEditE1");
            Assert.Equal(new[] { "数量", "货号" }, again.DataTable2.Rows.Cast<DataRow>().Select(r => r["ID"]));
            Assert.Empty(again.DataTable1.Select("ID = '数量'"));

            // A form that loads the saved choice through the export-item DataSet opens with it too.
            Find<PopupEditE>(Open<RptWMS_ShelfUsableStock>(), "popupEditE1").Choose("品牌", "货品名称");
            var usable = Find<PopupEditE>(Open<RptWMS_ShelfUsableStock>(), "popupEditE1");
            Assert.Equal(new[] { "品牌", "货品名称" }, usable.DataTable2.Rows.Cast<DataRow>().Select(r => r["ID"]));

            // Another operator gets no saved choice.
            ReportHelper.Operator = "u2";
            Assert.Empty(Find<PopupEditE>(Open<RptWMS_ShelfStock>(), "popupEditE1").DataTable2.Rows);
        }

        [Fact]
        public void ExportAndTagPricesFollowTheOperatorsRights()
        {
            var form = Open<RptWMS_BatchShelfUp>();
            // admin has no rights yet, so export is hidden and 吊牌价 is not offered; after the two
            // UserRights rows, a new form shows both.
            Assert.False(Panel(form).ExportButtonVisible);
            Assert.Empty(Find<PopupEditE>(form, "popupEditE1").DataTable1.Select("ID = '吊牌价'"));

            Sql("INSERT INTO UserRights VALUES ('admin', 'AllowToExcel'), ('admin', 'BrowseDpPrice')");
            form = Open<RptWMS_BatchShelfUp>();
            Assert.True(Panel(form).ExportButtonVisible);
            Assert.Single(Find<PopupEditE>(form, "popupEditE1").DataTable1.Select("ID = '吊牌价'"));
        }

        [Fact]
        public void QueryWithNoOutputColumnShowsTheFormsMessage()
        {
            var form = Open<RptWMS_ShelfStock>();
            // With no output column the form shows its message and sets no DataSource, so Query
            // returns null.
            Assert.Null(Query(form));
            Assert.Equal("请选择输出项目", Message);
        }
    }
}
