/*
 * A WinForms report form collects warehouse, goods and shelf filters and a chosen set of output
 * columns, sends them to the report service under this module's name, and binds the returned table
 * to the query grid. On load, initialize wires the query button, sets up the two multi-select
 * pickers and fills the output-column picker, split into available and previously saved items. A
 * query click first requires at least one output column. It then packs the filters and columns
 * into a DataSet of named tables and calls the service while a wait dialog is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RegentControls;
using Regent.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using DevExpress.Utils;
using Regent.Report.Define;
using Regent.Generic;
using Torvoza.Eip.BusinessControl;

namespace Torvoza.Wms
{
    /// <summary>
    /// 货架库存统计表
    /// </summary>
    public partial class RptWMS_ShelfStock : DevExpress.XtraEditors.XtraForm
    {
        #region Module_Name 模块名
        /// <summary>
        /// 模块名
        /// </summary>
        private const string Module_Name = "RptWMS_ShelfStock";
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public RptWMS_ShelfStock()
        {
            InitializeComponent();
            // Overrides the designer's visible setting, so the export button shows only when the
            // operator has the AllowToExcel right.
            this.queryPanel1.ExportButtonVisible = RightAddList.IsHaveModuleRightStatic("AllowToExcel");
        }
        #endregion

        #region 界面加载
        private void locale()
        {
        }
        private void initialize()
        {
            this.locale();
            // initialize runs from the Load handler, which is what attaches the query click to
            // this form's handler.
            this.queryPanel1.QueryClick += QueryButtonPanel_QueryClick;
            this.popupEditE1.Module = Module_Name;
            this.initializeExportItem();//输出项目

            Torvoza.Eip.BusinessControlComm.InitGoodsMultiSelectControl(this.bmsGoods, false, null, false);
            Torvoza.Eip.BusinessControlComm.InitWarehouseMultiSelectControl(this.bmsWarehouse, false,null);
            
        }
        private void initializeExportItem()
        {
            DecimalPalces.Discount_DecimalPlaces = 2;
            System.Data.DataTable dt = ConditionGeneric.CreateOutItemTable();

            ConditionGeneric.OutItemAdd(dt, "仓库编号", "gsa.Warehouse_No", true, true);
            ConditionGeneric.OutItemAdd(dt, "仓库名称", "wt.Warehouse_Na", true, true);

            ConditionGeneric.OutItemAdd(dt, "货号", "a.Goods_no", true, true);
            ConditionGeneric.OutItemAdd(dt, "货品名称", "g.Goods_Name", true, true);
            ConditionGeneric.OutItemAdd(dt, "颜色编号", "a.ColorID", true, true);
            ConditionGeneric.OutItemAdd(dt, "颜色说明", "clr.Color", true, true);
            ConditionGeneric.OutItemAdd(dt, "内长", "a.Long", true, true);
            ConditionGeneric.OutItemAdd(dt, "尺码", "a.Size", true, true);
            ConditionGeneric.OutItemAdd(dt, "库位编号", "gsa.StorageAreasNo", true, true);
            ConditionGeneric.OutItemAdd(dt, "库位名称", "gsa.StorageAreasName", true, true);


            ConditionGeneric.OutItemAdd(dt, "货架编号", "s.ShelfNo", true, true);
            ConditionGeneric.OutItemAdd(dt, "货架手工编号", "s.Manual_ID", true, true);
            ConditionGeneric.OutItemAdd(dt, "货架名称", "s.ShelfName", true, true);

            // Quantity is the only aggregate expression and the only item whose last flag is
            // false.
            ConditionGeneric.OutItemAdd(dt, "数量", "SUM(a.Quantity)", true, false);

            ConditionGeneric.OutItemAddWarehouseItem(dt, "wt.", "仓库资料");
            ConditionGeneric.OutItemAddGoodsItem(dt, "g.", "货品资料");

            // Clone copies the schema but no rows, so dtCopy starts empty and fills only with
            // saved selections.
            System.Data.DataTable dtCopy = dt.Clone();

            //2. 将之前保存的输出项目信息输出到Copy中。
            DataTable savedOutItem = Fgs.Agent.Report.GetSavedOutItem(ReportHelper.Operator, Module_Name);
            foreach (DataRow rowSaved in savedOutItem.Rows)
            {
                // Saved rows are matched by their Caption value against the ID column, and any
                // saved caption with no current item is skipped. For example, with three saved
                // captions of which one no longer exists, dtCopy gets two rows and dt loses those
                // two.
                DataRow[] drs = dt.Select(string.Format("ID = '{0}'", rowSaved["Caption"].ToString()));
                if (drs.Length == 0)
                {
                    continue;
                }
                DataRow addrow = drs[0];
                // ImportRow followed by Remove moves the item, so it sits in exactly one of the
                // two tables, and dtCopy keeps the saved order.
                dtCopy.ImportRow(addrow);
                dt.Rows.Remove(addrow);
            }
            // DataTable1 receives the items still available and DataTable2 the preselected ones.
            this.popupEditE1.DataTable1 = dt;
            this.popupEditE1.DataTable2 = dtCopy;
        }
        #endregion

        #region QueryButtonPanel_QueryClick
        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        private System.Data.DataSet getConditonDataSet()
        {
            System.Data.DataSet ds = new DataSet(Module_Name);

            DataTable dt = null;

            // A null selection means no filter, so no WarehouseFilter table is added. The picker's
            // table is copied rather than added directly.
            if (this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true) != null)
            {
                dt = this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true).Copy();
                dt.TableName = "WarehouseFilter";
                ds.Tables.Add(dt);
            }
            if (this.bmsGoods.SelectProperties.GetSelectedDataTable(true) != null)
            {
                dt = this.bmsGoods.SelectProperties.GetSelectedDataTable(true).Copy();
                dt.TableName = "GoodsFilter";
                ds.Tables.Add(dt);
            }
            
            // Shelf filters are appended only for non-empty text. The text is not trimmed, so a
            // value of only spaces is still sent.
            if (!string.IsNullOrEmpty(this.txtShelfID.Text)) ConditionGeneric.AppendOtherFilterTable(ds,"ShelfID",this.txtShelfID.Text);
            if (!string.IsNullOrEmpty(this.txtShelfNo.Text)) ConditionGeneric.AppendOtherFilterTable(ds, "ShelfNo", this.txtShelfNo.Text);

            // The cast relies on QueryClick having already checked that ResultValue is non-null
            // and has rows.
            dt = ((DataTable)this.popupEditE1.ResultValue).Copy();
            dt.TableName = "OutItem";
            ds.Tables.Add(dt);
            ds.AcceptChanges();
            return ds;
        }
        private void QueryButtonPanel_QueryClick(object sender, EventArgs e)
        {
            WaitDialogForm wfs = null;
            try
            {
                // A null result and an empty table get the same prompt, and focus returns to the
                // column picker.
                if (this.popupEditE1.ResultValue == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请选择输出项目", ReportHelper.Generic_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.popupEditE1.Focus();
                    return;
                }
                if (((DataTable)this.popupEditE1.ResultValue).Rows.Count == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请选择输出项目", ReportHelper.Generic_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.popupEditE1.Focus();
                    return;
                }
                wfs = new WaitDialogForm();
                wfs.Caption = "正在统计数据......";

                System.Data.DataSet ds = getConditonDataSet();
                System.Data.DataSet queryDs = Fgs.Agent.Report.GetRptData(Module_Name, ds, Regent.Report.Define.ReportHelper.Operator);
                this.queryPanel1.GridControl.XlsHeader.Clear();
                // The export header is rebuilt on every query from the current filter texts,
                // separated by tabs.
                this.queryPanel1.GridControl.XlsHeader.Add(string.Format("仓库:{0}\t货号:{1}\t货架编号:{2}\t货架手工编号:{3}\t", this.bmsWarehouse.Text, this.bmsGoods.Text, this.txtShelfID.Text, this.txtShelfNo.Text));
                // When the service returns no ReportData table, the grid keeps its previous data
                // source.
                if (queryDs.Tables["ReportData"] != null)
                {
                    this.queryPanel1.GridControl.SizeClassFieldName = "__SizeClass__";
                    this.queryPanel1.GridControl.AlwaysHidenColumns.Add("__SizeClass__");

                    // The size table is set only when the service returned a SizeClass table.
                    if (queryDs.Tables.Contains("SizeClass")) this.queryPanel1.GridControl.SizeTable = queryDs.Tables["SizeClass"];
                    this.queryPanel1.GridControl.DataSource = queryDs.Tables["ReportData"];
                }
                wfs.Caption = "完成";
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ReportHelper.Generic_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // wfs is still null if validation returned early, so the dialog is closed only if
                // it was created.
                if (wfs != null) wfs.Close();
            }
        }
        #endregion
        private void RptShelfStock_Load(object sender, EventArgs e)
        {
            initialize();
        }
    }
}
