/*
 * Lets the user pick output columns and filters for a report, sends them to the report service,
 * and binds the result to a grid. The constructor runs the designer setup first, then initialize,
 * which sets default dates, hooks the query button and fills the output picker (popupEditE1) with
 * available and previously saved columns. A query click checks that at least one output column is
 * chosen, packs every active filter plus the chosen columns into one DataSet, calls
 * Report.GetRptData, and shows the "ReportData" table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Torvoza.Fgs.Agent;
using Regent.Report.Define;
using RegentControls;

namespace Torvoza.Wms
{
    public partial class RptWMS_BatchPdStock : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One key with four uses: the DataSet name, the Module of the output picker, the key for
        /// saved output items and the report id passed to GetRptData, so changing it touches all of
        /// them.
        /// </summary>
        private const string Module_Name = "RptWMS_BatchPdStock";

        public RptWMS_BatchPdStock()
        {
            InitializeComponent();
            initialize();
        }
        private void locale()
        {
        }
        private void initialize()
        {
            locale();
            // The main range defaults to the last month up to today; the posted and input dates
            // get today but stay unchecked from the designer, so they add no filter until ticked.
            dateBegin.DateTime = DateTime.Today.AddMonths(-1);
            dateBegin.Checked = true;
            dateEnd.DateTime = DateTime.Today;
            postDateBegin.DateTime = DateTime.Today;
            postDateEnd.DateTime = DateTime.Today;
            inputDateBegin.DateTime = DateTime.Today;
            inputDateEnd.DateTime = DateTime.Today;
            queryPanel1.QueryClick += new EventHandler(QueryButtonPanel_QueryClick);
            popupEditE1.Module = Module_Name;
            initializeExportItem();
            // Overrides the designer's visible export button, so export is shown only with the
            // AllowToExcel right.
            queryPanel1.ExportButtonVisible = Regent.Generic.RightAddList.IsHaveModuleRightStatic("AllowToExcel");
        }
        private void initializeExportItem()
        {
            DecimalPalces.Discount_DecimalPlaces = 2;
            // Each row pairs a display caption with a SQL expression; the expressions refer to
            // table aliases (a, b, g, wt, clr, gsa, s, ro, rp), so they only make sense inside a
            // query that defines those aliases.
            DataTable table = ConditionGeneric.CreateOutItemTable();
            ConditionGeneric.OutItemAdd(table, "单号", "a.BatchPdStockID", true, true);
            ConditionGeneric.OutItemAdd(table, "手工单号", "a.Manual_ID", true, true);
            ConditionGeneric.OutItemAdd(table, "仓库编号", "a.Warehouse_No", true, true);
            ConditionGeneric.OutItemAdd(table, "仓库名称", "wt.Warehouse_Na", true, true);
            ConditionGeneric.OutItemAdd(table, "单据日期", "a.BatchPdStockDate", true, true);
            ConditionGeneric.OutItemAdd(table, "货号", "b.Goods_no", true, true);
            ConditionGeneric.OutItemAdd(table, "货品名称", "g.Goods_Name", true, true);
            ConditionGeneric.OutItemAdd(table, "颜色编号", "b.ColorID", true, true);
            ConditionGeneric.OutItemAdd(table, "颜色说明", "clr.Color", true, true);
            ConditionGeneric.OutItemAdd(table, "内长", "b.Long", true, true);
            ConditionGeneric.OutItemAdd(table, "尺码", "b.Size", true, true);
            ConditionGeneric.OutItemAdd(table, "库位编号", "gsa.StorageAreasNo", true, true);
            ConditionGeneric.OutItemAdd(table, "库位名称", "gsa.StorageAreasName", true, true);
            ConditionGeneric.OutItemAdd(table, "货架内部编号", "s.ShelfID", true, true);
            ConditionGeneric.OutItemAdd(table, "货架编号", "s.ShelfNo", true, true);
            ConditionGeneric.OutItemAdd(table, "货架名称", "s.ShelfName", true, true);
            // In this list only the SUM expressions pass false as the last argument; every plain
            // column passes true.
            ConditionGeneric.OutItemAdd(table, "数量", "SUM(b.Quantity)", true, false);
            
            // Without the BrowseDpPrice right, these rows never exist, so a saved choice that
            // includes them finds no match below and is dropped.
            if (Regent.Generic.RightAddList.IsHaveModuleRightStatic("BrowseDpPrice"))
            {
                ConditionGeneric.OutItemAdd(table, "吊牌价", "g.UnitPrice", true, true);
                ConditionGeneric.OutItemAdd(table, "吊牌金额", "SUM(b.Quantity * ISNULL(g.[UnitPrice],0) )", true, false);
            }
            ConditionGeneric.OutItemAdd(table, "制单日期", "a.Input_Date", true, true);
            ConditionGeneric.OutItemAdd(table, "制单人", "a.Operator", true, true);
            ConditionGeneric.OutItemAdd(table, "制单人姓名", "ro.UserName", true, true);
            ConditionGeneric.OutItemAdd(table, "审核日期", "a.PostedDate", true, true);
            ConditionGeneric.OutItemAdd(table, "审核人", "a.Postuser", true, true);
            ConditionGeneric.OutItemAdd(table, "审核人姓名", "rp.UserName", true, true);
            // The CAST cuts remarks longer than 255 characters in the output.
            ConditionGeneric.OutItemAdd(table, "备注", "CAST(a.Remark AS VARCHAR(255))", true, true);

            ConditionGeneric.OutItemAddWarehouseItem(table, "wt.", "仓库资料");
            ConditionGeneric.OutItemAddGoodsItem(table, "g.", "货品资料");

            // Splits the items into two tables: table keeps those not chosen, resOutItem gets the
            // saved ones in saved order. For example, with saved captions "货号" and "数量", those two
            // rows move to resOutItem and the rest stay in table.
            DataTable resOutItem = table.Clone();
            DataTable dtExSav = Report.GetSavedOutItem(ReportHelper.Operator,Module_Name);
            foreach (DataRow dr in dtExSav.Rows)
            {
                // A saved row's Caption is matched against the ID column of the item table, and
                // only the first match is used.
                DataRow[] adrs = table.Select(string.Format("ID = '{0}'", dr["Caption"].ToString()));
                if (adrs.Length == 0) continue;
                DataRow da = adrs[0];
                resOutItem.ImportRow(da);
                table.Rows.Remove(da);
            }
            popupEditE1.DataTable1 = table;
            popupEditE1.DataTable2 = resOutItem;
        }
        private DataSet getConditonDataSet()
        {
            DataSet ds = new DataSet(Module_Name);
            if (pemWarehouse.ResultValue != null)
            {
                // The filter is copied before it is renamed and added, so the control's own table
                // keeps its name and is never attached to this DataSet.
                DataTable dt = ((DataTable)pemWarehouse.ResultValue).Copy();
                dt.TableName = "WarehouseFilter";
                ds.Tables.Add(dt);
            }

            if (pemGoods.ResultValue != null)
            {
                DataTable dt = ((DataTable)pemGoods.ResultValue).Copy();
                dt.TableName = "GoodsFilter";
                ds.Tables.Add(dt);
            }
            // Dates are passed as the pickers' display text, and unchecked pickers and blank text
            // boxes add no entry.
            if (dateBegin.Checked) ConditionGeneric.AppendOtherFilterTable(ds, "DateBegin", dateBegin.Text);
            if (dateEnd.Checked) ConditionGeneric.AppendOtherFilterTable(ds, "DateEnd", dateEnd.Text);
            if (postDateBegin.Checked) ConditionGeneric.AppendOtherFilterTable(ds, "PostedDateBegin", postDateBegin.Text);
            if (postDateEnd.Checked) ConditionGeneric.AppendOtherFilterTable(ds, "PostedDateEnd", postDateEnd.Text);
            if (inputDateBegin.Checked) ConditionGeneric.AppendOtherFilterTable(ds, "InputDateBegin", inputDateBegin.Text);
            if (inputDateEnd.Checked) ConditionGeneric.AppendOtherFilterTable(ds, "InputDateEnd", inputDateEnd.Text);
            if (!txtBillID.Text.Trim().Equals("")) ConditionGeneric.AppendOtherFilterTable(ds, "BillID", txtBillID.Text);
            if( !txtMaker.Text.Trim().Equals("")) ConditionGeneric.AppendOtherFilterTable(ds, "Operator", txtMaker.Text);
            // Index 0 (all) adds no Posted entry, 1 adds "1" and 2 adds "0".
            if (rgPost.SelectedIndex == 1) ConditionGeneric.AppendOtherFilterTable(ds, "Posted", "1");
            else if (rgPost.SelectedIndex == 2) ConditionGeneric.AppendOtherFilterTable(ds, "Posted", "0");


            // The cast and Copy rely on ResultValue not being null, which the query handler checks
            // before calling this.
            DataTable outTable = ((DataTable)popupEditE1.ResultValue).Copy();
            outTable.TableName = "OutItem";

            ds.Tables.Add(outTable);
            ds.AcceptChanges();
            return ds;
        }
        private void QueryButtonPanel_QueryClick(object sender, EventArgs e)
        {
            try
            {

                // Both a null result and an empty selection stop the query with the same prompt.
                if (popupEditE1.ResultValue == null)
                {
                    XtraMessageBox.Show("请选择输出项目", ReportHelper.Generic_Tip
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    popupEditE1.Focus();
                    return;
                }
                if (((DataTable)popupEditE1.ResultValue).Rows.Count == 0)
                {
                    XtraMessageBox.Show("请选择输出项目", ReportHelper.Generic_Tip
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    popupEditE1.Focus();
                    return;
                }

                DataSet reportDataSet = getConditonDataSet();
                DataSet resSet = Report.GetRptData(Module_Name, reportDataSet, ReportHelper.Operator);
                // The header lines are cleared first so that repeated queries do not pile up
                // lines; they show the filter text as entered.
                queryPanel1.GridControl.XlsHeader.Clear();
                queryPanel1.GridControl.XlsHeader.Add(string.Format("仓库:{0} 货号:{1}",pemWarehouse.EditText,pemGoods.EditText));
                queryPanel1.GridControl.XlsHeader.Add(string.Format("开始日期:{0} 截止日期:{1}",dateBegin.Text,dateEnd.Text));
                // If the result has tables but none named "ReportData", the indexer returns null
                // and the grid is left with no data.
                if (resSet.Tables.Count > 0)
                {
                    queryPanel1.GridControl.DataSource = resSet.Tables["ReportData"];
                }
            }
            catch (Exception ex)
            {
                // Any failure in building or running the query only shows its message; the grid
                // keeps its earlier data.
                XtraMessageBox.Show(ex.Message, ReportHelper.Generic_Tip
                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
