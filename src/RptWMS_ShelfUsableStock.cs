/*
 * Collects warehouse, goods, storage-area and shelf filters, packs them with the chosen output
 * columns into a DataSet, and shows the report rows in the query panel grid. The constructor
 * builds the designer controls, then Initialize sets captions, output items and event handlers.
 * The storage-area and shelf pickers are filled only when clicked, from the warehouse selected at
 * that moment, and the shelf list is narrowed by the chosen storage areas. Choosing a warehouse
 * clears both pickers. Double-clicking a cell in a column whose field name contains "占用" opens a
 * detail dialog for that row.
 */
namespace Torvoza.Wms
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using Regent.Report.Define;
	using Regent.Report.Generic;
	using RegentControls;
    using Torvoza.Wms.Agent;
    using Torvoza.Eip;
    using Torvoza.Core;
    using Torvoza.Fgs.Agent;
	using DevExpress.XtraGrid.Views.Base;

    public partial class RptWMS_ShelfUsableStock : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Report key set first in Initialize; initializeExportItem, the query and the detail
        /// lookup all pass it, so it must be set before any of them runs.
        /// </summary>
        private string Module_Name;
        /// <summary>
        /// Last query result; its "ReportData" table is the grid's data source.
        /// </summary>
        private DataSet dsResult;

        #region 自动初始化

        public RptWMS_ShelfUsableStock()
        {
            // Must run before Initialize, which reads the designer captions and attaches handlers
            // to these controls.
            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
            this.Module_Name = "RptWMS_ShelfUsableStock";

            // The designer text is passed in and replaced by the returned caption.
            lblWarehouse.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Warehouse, lblWarehouse.Text);
            this.bssWarehouse.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Warehouse, this.bssWarehouse.Caption);

            lblGoods_No.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Goods, lblGoods_No.Text);
            this.bmsGoods.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Goods, this.bmsGoods.Caption);

            //自定义控件事件
            this.bssWarehouse.Validated += new EventHandler(this.bssWarehouse_Validated);

            //导出项
            this.initializeExportItem();

            //绑定按钮
            this.queryPanel1.ExportButtonVisible = (Boolean)(Regent.Generic.RightAddList.IsHaveModuleRightStatic("AllowToExcel"));

            //查询按钮事件
            this.queryPanel1.QueryClick += new EventHandler(this.queryPanel1_QueryClick);
            this.queryPanel1.GridControl.GridView.DoubleClick += new EventHandler(this.GridView_DoubleClick);

            BusinessControlComm.InitGoodsMultiSelectControl(this.bmsGoods, false, null, false);
            BusinessControlComm.InitWarehouseSingleSelectControl(this.bssWarehouse, true, null);
            
        }
        void GridView_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = queryPanel1.GridControl.GridView;

            // A negative FocusedRowHandle means no data row is focused, for example a group row,
            // so there is nothing to drill into.
            if (view == null || view.FocusedRowHandle < 0)
            {
                return;
            }

            string fieldName = view.FocusedColumn.FieldName;
            // Only occupied-quantity columns drill down; double-clicks on any other column do
            // nothing.
            if (!fieldName.Contains("占用"))
            {
                return;
            }

            // Values are read by column caption and ToString is called at once, so the report data
            // must contain all six columns.
            string warehouseNo = view.GetFocusedRowCellValue("仓库编号").ToString().Trim();
            string goods_no = view.GetFocusedRowCellValue("货号").ToString().Trim();
            string color = view.GetFocusedRowCellValue("颜色").ToString().Trim();
            string innerLength = view.GetFocusedRowCellValue("内长").ToString().Trim();
            string size = view.GetFocusedRowCellValue("尺码").ToString().Trim();
            string shelfNo = view.GetFocusedRowCellValue("货架号").ToString().Trim();

            // The six trimmed row keys, together with the module key, select the detail rows.
            DataTable dtNext = Report.GetRptDetailData(Module_Name, warehouseNo, goods_no, color, innerLength, size, shelfNo);
            DetailForm fm = new DetailForm(dtNext, null);

            // Modal dialog; ShowDialog does not dispose the form, so it is disposed here once it
            // closes.
            fm.ShowDialog();
            fm.Dispose();
        }

        private void queryPanel1_QueryClick(object sender, EventArgs e)
        {
            try
            {
                string warehouse = string.Empty;
                if (bssWarehouse.SelectProperties.SelectedValue != null) warehouse = bssWarehouse.SelectProperties.SelectedValue.ToString();
                // The double negation is true when no warehouse is chosen, so a query always needs
                // a warehouse.
                if (!string.IsNullOrEmpty(warehouse) == false)
                {
                    MessageBox.Show("请选择仓库!", "提示", MessageBoxButtons.OK);
                    return;
                }

                DataSet dsCondition = GetConditonDataSet();

                dsResult = Report.GetRptData(Module_Name, dsCondition, ReportHelper.Operator);
                // An empty result set leaves the grid showing the previous data.
                if (dsResult.Tables.Count > 0)
                {
                    queryPanel1.GridControl.DataSource = dsResult.Tables["ReportData"];
                    // The size table is optional and is set only when the server returns one.
                    if (dsResult.Tables.Contains("SizeClass"))
                        queryPanel1.GridControl.SizeTable = dsResult.Tables["SizeClass"];
                }
            }
            catch (Exception ex)
            {
                // Any failure while building conditions or querying is shown as a message, and the
                // grid keeps its previous data.
                XtraMessageBox.Show(ex.Message, ReportHelper.Generic_Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

        }
        
        //初始化导出输出项
        private void initializeExportItem()
        {
            // Table 0 holds the export items and table 1 the saved ones, but both picker tables
            // are replaced at the end of this method.
            DataSet ds = ReportBusiness.GetExportItemDataSet(Module_Name, false, true);

            //导出项
            popupEditE1.DataTable1 = ds.Tables[0];

            //已保存导出项
            if (ds.Tables.Count > 1) popupEditE1.DataTable2 = ds.Tables[1];

            // The list of available output items starts with the goods fields, prefixed "Goods.".
            DataTable dtUnSelected = ConditionGeneric.CreateOutItemTable();
            ConditionGeneric.OutItemAddGoodsItem(dtUnSelected, "Goods.", "货品资料");

            //我方货品库位
            Dictionary<string, string> chkGoodsStorageAreasDataSourceCaptions = new Dictionary<string, string>();
            // Keys match the three columns requested in GetStorageAreasDataSet, so each column
            // gets a display caption.
            chkGoodsStorageAreasDataSourceCaptions.Add("StorageAreasNo", "库位编号");
            chkGoodsStorageAreasDataSourceCaptions.Add("StorageAreasName", "库位名称");
            chkGoodsStorageAreasDataSourceCaptions.Add("StorageAreasType", "库位类型");
            chkGoodsStorageAreas.SelectProperties.DataSourceCaptions = chkGoodsStorageAreasDataSourceCaptions;

            //货架
            Dictionary<string, string> chkShelfDataSourceCaptions = new Dictionary<string, string>();
            // Keys match the seven columns that GetShelfDataSet builds.
            chkShelfDataSourceCaptions.Add("ShelfID", "货架编号");
            chkShelfDataSourceCaptions.Add("ShelfNo", "内部编号");
            chkShelfDataSourceCaptions.Add("ShelfName", "货架名称");
            chkShelfDataSourceCaptions.Add("Warehouse_No", "仓库");
            chkShelfDataSourceCaptions.Add("StorageAreasNo", "库位编号");
            chkShelfDataSourceCaptions.Add("StorageAreasName", "库位名称");
            chkShelfDataSourceCaptions.Add("StorageAreasType", "库位类别");
            chkShelf.SelectProperties.DataSourceCaptions = chkShelfDataSourceCaptions;
            
            //已经保存的输出项
            DataTable dtSelected = dtUnSelected.Clone();
            DataTable dtSavedOutItem = Report.GetSavedOutItem(ReportHelper.Operator, Module_Name);
            foreach (DataRow dr in dtSavedOutItem.Rows)
            {
                // The saved Caption is matched against the ID column, with single quotes doubled
                // for the Select expression: O'Neil becomes 'O''Neil'.
                DataRow[] currentRows = dtUnSelected.Select(string.Format("ID = '{0}'", dr["Caption"].ToString().Replace("'", "''")));
                if (currentRows.Length == 0)
                {
                    //如果存在 用户已保存 但在初始数据表中不存在的字段时 忽略该字段设置
                    continue;
                }
                DataRow currentRow = currentRows[0];
                // Importing into the selected list and then removing from the available list keeps
                // each item in exactly one list, and the selected list follows the saved order.
                dtSelected.ImportRow(currentRow);
                dtUnSelected.Rows.Remove(currentRow);
            }

            popupEditE1.DataTable1 = dtUnSelected;
            popupEditE1.DataTable2 = dtSelected;
        }

        #endregion

        #region 自定义控件事件（个性化事件）
        //库位
        private DataTable GetStorageAreasDataSet(string warehouse_no)
        {
            // An empty warehouse number is passed through unchanged when no warehouse is chosen.
            DataTable dtreturn = WMS_StorageAreas.SelectStorageAreas(warehouse_no, "StorageAreasNo,StorageAreasName,StorageAreasType");
            return dtreturn;
        }
        private DataTable GetShelfDataSet(string warehouse_no, DataTable dtStorageAreas)
        {
            // Fixed schema, so the picker gets the same columns even when no storage-area table is
            // given and an empty table comes back.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ShelfID", typeof(string));
            dt1.Columns.Add("ShelfNo", typeof(string));
            dt1.Columns.Add("ShelfName", typeof(string));
            dt1.Columns.Add("Warehouse_No", typeof(string));
            dt1.Columns.Add("StorageAreasNo", typeof(string));
            dt1.Columns.Add("StorageAreasName", typeof(string));
            dt1.Columns.Add("StorageAreasType", typeof(string));
            if (dtStorageAreas == null) return dt1;

            DataSet dsFilter = BusinessCommon.GetFilterDataSet();
            DataTable dt = dsFilter.Tables[0];
            // The filter holds the warehouse plus one m_StorageAreasNo entry for each selected
            // storage area.
            BusinessCommon.AddFilter("Warehouse_No", warehouse_no, dt);
            foreach (DataRow dr in dtStorageAreas.Rows)
            {
                BusinessCommon.AddFilter("m_StorageAreasNo", dr["StorageAreasNo"], dt);
            }
            dt.AcceptChanges();
            DataTable dtreturn = WMS_Shelf.Find(dt);
            // Only the seven captioned columns are copied out of the Find result.
            foreach (DataRow dr in dtreturn.Rows)
            {
                DataRow _newRow = dt1.NewRow();
                _newRow["ShelfID"] = dr["ShelfID"];
                _newRow["ShelfNo"] = dr["ShelfNo"];
                _newRow["ShelfName"] = dr["ShelfName"];
                _newRow["Warehouse_No"] = dr["Warehouse_No"];
                _newRow["StorageAreasNo"] = dr["StorageAreasNo"];
                _newRow["StorageAreasName"] = dr["StorageAreasName"];
                _newRow["StorageAreasType"] = dr["StorageAreasType"];
                dt1.Rows.Add(_newRow);
            }
            dt1.AcceptChanges();

            return dt1;
        }

        //获取查询条件DataSet
        private DataSet GetConditonDataSet()
        {
            DataSet ds = new DataSet(Module_Name);

            #region 查询条件
            // 单选
            if (bssWarehouse.SelectProperties.SelectedValue != null)
            {
                // The cast assumes the selected value is a string.
                string warehouse_no = (string)bssWarehouse.SelectProperties.SelectedValue;

                ConditionGeneric.AppendOtherFilterTable(ds, "Warehouse_No", warehouse_no);
            }

            // 多选货品编号
            if (bmsGoods.SelectProperties.GetSelectedDataTable(true) != null)
            {
                // Copied so that renaming it and adding it to this DataSet leave the picker's own
                // table untouched.
                DataTable dt = bmsGoods.SelectProperties.GetSelectedDataTable(true).Copy();
                dt.TableName = "GoodsFilter";
                ds.Tables.Add(dt);
            }

            // 多选库位
            if (chkGoodsStorageAreas.SelectProperties.DataSource != null)
            {
                // Added only after the picker has been opened, since its DataSource is set on
                // click and cleared when the warehouse changes.
                DataTable dt = chkGoodsStorageAreas.SelectProperties.GetSelectedDataTable(false);
                dt.TableName = "GoodsStorageAreasFilter";
                ds.Tables.Add(dt);
            }

            #region 货架
            if (chkShelf.SelectProperties.DataSource != null)
            {
                DataTable dt = chkShelf.SelectProperties.GetSelectedDataTable(false);
                dt.TableName = "ShelfFilter";
                ds.Tables.Add(dt);
            }
            #endregion
            
            #endregion

            // The output column choice is sent as the "OutItem" table.
            DataTable dsOutItem = ((DataTable)(object)popupEditE1.ResultValue).Copy();
            dsOutItem.TableName = "OutItem";
            ds.Tables.Add(dsOutItem);
            ds.AcceptChanges();
            return ds;
        }
        //选择库位过滤
        private void chkGoodsStorageAreas_Click(object sender, EventArgs e)
        {
            string warehouse_no = string.Empty;
            //单选仓库获取值
            if (bssWarehouse.SelectProperties.SelectedValue != null) warehouse_no = (string)bssWarehouse.SelectProperties.SelectedValue;
            chkGoodsStorageAreas.SelectProperties.DataSource = null;  //先解除绑定
            // Reloaded on every click, so the list always matches the currently selected
            // warehouse.
            chkGoodsStorageAreas.SelectProperties.DataSource = GetStorageAreasDataSet(warehouse_no);
            chkGoodsStorageAreas.ResetDisplayText();

            //库位被改变后货架应做出的改变
            chkShelf.SelectProperties.DataSource = null;
            chkShelf.ResetDisplayText();
            chkShelf.Text = "";

        }
        //选择货架过滤
        private void chkShelf_Click(object sender, EventArgs e)
        {
            string warehouse_no = string.Empty;
            //单选仓库获取值
            if (bssWarehouse.SelectProperties.SelectedValue != null) warehouse_no = (string)bssWarehouse.SelectProperties.SelectedValue;

            DataTable dtStorageAreas = null;
            // A null selection makes GetShelfDataSet return an empty table with the shelf columns.
            if (chkGoodsStorageAreas != null) dtStorageAreas = chkGoodsStorageAreas.SelectProperties.GetSelectedDataTable(true);
            chkShelf.SelectProperties.DataSource = null;
            chkShelf.SelectProperties.DataSource = GetShelfDataSet(warehouse_no, dtStorageAreas);
            chkShelf.ResetDisplayText();
        }

        #endregion

        #region 仓库名称

        private void bssWarehouse_Validated(object sender, EventArgs e)
        {
            string warehouse_no = string.Empty;
            if (bssWarehouse.SelectProperties.SelectedValue != null) warehouse_no = (string)bssWarehouse.SelectProperties.SelectedValue;
            // Cleared first, so no stale name remains when the lookup finds no row.
            txtWarehouse_Name.Text = string.Empty;
            if(string.IsNullOrEmpty(warehouse_no) == false)
            {
                // Reads the Warehouse_Na value for the chosen Warehouse_No; the first column of
                // the first row is shown.
                DataTable dt = Generic.SelectTableDataByID("Warehouse", "Warehouse_Na", "Warehouse_No", warehouse_no);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                        txtWarehouse_Name.Text = ConvertService.ConvertToString(dt.Rows[0][0]);
                }
                // The pickers are cleared only when a warehouse is chosen; clearing the warehouse
                // leaves them as they are.
                chkGoodsStorageAreas.SelectProperties.DataSource = null;
                chkGoodsStorageAreas.ResetDisplayText();
                chkGoodsStorageAreas.Text = "";
                //库位被改变后货架应做出的改变
                chkShelf.SelectProperties.DataSource = null;
                chkShelf.ResetDisplayText();
                chkShelf.Text = "";
            }
        }

        #endregion
    }
}
