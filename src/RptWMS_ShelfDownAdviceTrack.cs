/*
 * Collects the report's filter choices into a DataSet, runs the report through Report.GetRptData
 * and binds the result to the query panel's grid. InitializeComponent must run before Initialize,
 * because Initialize relabels the designer's controls, loads the output-item picker and wires the
 * query button. On each query click, GetConditonDataSet turns the warehouse and goods selections,
 * dates, bill numbers, status, size layout and chosen output columns into named tables. Errors
 * during a query are shown in a message box and leave the grid as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Regent.Report.Define;
using Regent.Report.Component;
using Regent.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using Torvoza.Eip;
using Torvoza.Eip.AccessRightManager;
using Regent.GenericBusiness;
using Torvoza.Core;
using Torvoza.Eip.LanguageManager;
using Torvoza.Eip.BusinessControl;
using RegentControls;
using Torvoza.Fgs.Agent;
using Torvoza.Wms.Agent;

using Torvoza.Controls;

namespace Torvoza.Wms
{
    public partial class RptWMS_ShelfDownAdviceTrack : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key for export items, saved output items and report data; it is set in Initialize before
        /// initializeExportItem reads it.
        /// </summary>
        string Module_Name;
        /// <summary>
        /// Result of the last query; the grid is bound to its tables.
        /// </summary>
        DataSet dsResult;
        public RptWMS_ShelfDownAdviceTrack()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            Module_Name = "RptWMS_ShelfDownAdviceTrack";

            lblWarehouse.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Warehouse, lblWarehouse.Text);
            bmsWarehouse.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Warehouse, bmsWarehouse.Caption);
            lblGoods.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Goods, lblGoods.Text);
            bmsGoods.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Goods, bmsGoods.Caption);

            // Default begin date is one month before today, then passed through
            // GetFromDateByOptions.
            dateBegin.DateTime = DateTime.Today.AddMonths(-1);
            dateBegin.Checked = true;
            dateBegin.DateTime = Utility.GetFromDateByOptions(dateBegin.DateTime);
            dateEnd.DateTime = DateTime.Today;

            initializeExportItem();

            // The export button is shown only when the AllowToExcel right is held.
            queryPanel1.ExportButtonVisible = RightAddList.IsHaveModuleRightStatic("AllowToExcel");

            this.queryPanel1.QueryClick += new EventHandler(queryPanel1_QueryClick);

            BusinessControlComm.InitGoodsMultiSelectControl(this.bmsGoods, false, null, false);
            BusinessControlComm.InitWarehouseMultiSelectControl(this.bmsWarehouse, false, null);
        }

        private void queryPanel1_QueryClick(object sender, EventArgs e)
        {
            try
            {
                DateTime beginDate;

                // An unchecked begin date is sent to the helper as DateTime.MinValue. If the
                // helper returns any other date, the box is checked and set to that date, so a
                // begin date is then filtered.
                if (this.dateBegin.Checked)
                {
                    beginDate = Utility.GetFromDateByOptions(this.dateBegin.DateTime);
                }
                else
                {
                    beginDate = Utility.GetFromDateByOptions(DateTime.MinValue);
                }

                if (!beginDate.Equals(DateTime.MinValue))
                {
                    this.dateBegin.Checked = true;
                    this.dateBegin.DateTime = beginDate;
                }

                DataSet ds = this.GetConditonDataSet();
                dsResult = Report.GetRptData(Module_Name, ds, ReportHelper.Operator);
                // The grid is bound only when at least one table comes back.
                if (dsResult.Tables.Count > 0)
                {
                    this.queryPanel1.GridControl.DataSource = dsResult.Tables["ReportData"];
                    // SizeTable is replaced only when a SizeClass table is returned; otherwise the
                    // previous one stays.
                    if (dsResult.Tables.Contains("SizeClass"))
                    {
                        this.queryPanel1.GridControl.SizeTable = dsResult.Tables["SizeClass"];
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ReportHelper.Generic_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void initializeExportItem()
        {
            DataSet ds = Regent.Report.Generic.ReportBusiness.GetExportItemDataSet(Module_Name, false, true);
            this.popupEditE1.DataTable1 = ds.Tables[0];
            if (ds.Tables.Count >= 2)
                this.popupEditE1.DataTable2 = ds.Tables[1];

            // dt1 holds every available output item, from warehouse and goods data.
            DataTable dt1 = ConditionGeneric.CreateOutItemTable();
            ConditionGeneric.OutItemAddWarehouseItem(dt1, "Warehouse.", "仓库资料");//Warehouse.
            ConditionGeneric.OutItemAddGoodsItem(dt1, "Goods.", "货品资料");//Goods.


            // dt2 has the same columns but no rows, and receives the saved selections.
            DataTable dt2 = dt1.Clone();
            DataTable dt3 = Report.GetSavedOutItem(ReportHelper.Operator, Module_Name);
            // Each saved item whose Caption matches an ID in dt1 moves from dt1 to dt2, so dt2
            // follows the saved order. Saved items with no match are skipped.
            foreach (DataRow dr in dt3.Rows)
            {
                // Quotes are doubled so the Select literal stays valid, e.g. a'b becomes 'a''b'.
                DataRow[] drs = dt1.Select(string.Format("ID = '{0}'", dr["Caption"].ToString().Replace("'", "''")));
                if (drs.Length == 0)
                {
                    continue;
                }
                DataRow drr = drs[0];
                dt2.ImportRow(drr);
                dt1.Rows.Remove(drr);
            }
            this.popupEditE1.DataTable1 = dt1;
            this.popupEditE1.DataTable2 = dt2;
        }

        private DataSet GetConditonDataSet()
        {
            DataSet ds = new DataSet(Module_Name);
            // The selection is copied so that renaming the table does not rename the control's own
            // table. A filter table is added only when the selection is not null.
            if (this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true) != null)
            {
                DataTable dt16 = bmsWarehouse.SelectProperties.GetSelectedDataTable(true).Copy();
                dt16.TableName = "WarehouseFilter";
                ds.Tables.Add(dt16);
            }

            if (this.bmsGoods.SelectProperties.GetSelectedDataTable(true) != null)
            {
                DataTable dt17 = bmsGoods.SelectProperties.GetSelectedDataTable(true).Copy();
                dt17.TableName = "GoodsFilter";
                ds.Tables.Add(dt17);
            }

            // Dates are sent only when checked, and as displayed text.
            if (this.dateBegin.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "BeginDate", this.dateBegin.Text);
            if (this.dateEnd.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "EndDate", this.dateEnd.Text);
            ConditionGeneric.AppendOtherFilterTable(ds, "BillID", this.TxtBillID.Text);
            ConditionGeneric.AppendOtherFilterTable(ds, "Munual_ID", this.TxtMunual_ID.Text);
            // Status is the radio index: 0 all, 1 completed, 2 not completed.
            ConditionGeneric.AppendOtherFilterTable(ds, "Status", this.rdoStatus.SelectedIndex.ToString());
            ConditionGeneric.AppendOtherFilterTable(ds, "SizeVertical", this.chkSize.Checked ? "1" : "0");

            DataTable dtoutput = ((DataTable)this.popupEditE1.ResultValue).Copy();
            dtoutput.TableName = "OutItem";
            ds.Tables.Add(dtoutput);
            // Marks all rows unchanged before the set is passed on.
            ds.AcceptChanges();
            return ds;
        }

    }
}
