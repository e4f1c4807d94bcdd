/*
 * A DevExpress WinForms report form for shelf stock-take records. The user sets filters for
 * warehouses, goods, shelves, a date range, audit status and a stock-take number, and picks output
 * columns. Pressing the query button packs all of these into one DataSet of named tables, sends it
 * to Report.GetRptData under Module_Name, and binds the returned ReportData and SizeClass tables
 * to the grid. The shelf list is loaded on demand when its editor is clicked, limited to the
 * warehouses selected at that moment. Saved output choices for the current operator are restored
 * when the form is initialized.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Regent.Report.Define;
using Regent.Report.Component;
using Torvoza.Fgs.Agent;

using DevExpress.Data;

namespace Torvoza.Wms
{
    /// <summary>
    /// Module_Name is the key for both the saved output items and the report request, so it must be
    /// set before initializeExportItem runs.
    /// </summary>
    public class RptWMS_PdStock : DevExpress.XtraEditors.XtraForm
    {
        private string Module_Name;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private Torvoza.Controls.ButtonEditMultiSelect bmsGoods;
        private Torvoza.Controls.ButtonEditMultiSelect bmsWarehouse;
        private DevExpress.XtraEditors.LabelControl lblGoods;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblOutput;
        private DevExpress.XtraEditors.RadioGroup rdoStatus;      
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private  DateEdit dateEnd;
        private DateEdit dateBegin;
        private DevExpress.XtraEditors.LabelControl lblBeginDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
    
     
        /// <summary>
        /// Holds the most recent result from GetRptData. It is replaced on each successful query.
        /// </summary>
        private DataSet dsResult;

        private DevExpress.XtraEditors.LabelControl lblPdStockID;

        private DevExpress.XtraEditors.TextEdit TxtPdStockID;
        private Torvoza.Controls.ButtonEditCheckedMultiSelect chkShelf;
        private DevExpress.XtraEditors.LabelControl lblShelf;
        private RegentControls.ReportQueryPanel queryPanel1;
        private DevExpress.XtraEditors.CheckEdit chkSize;

        private Regent.Report.Component.PopupEditE popupEditE1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initialize also runs again from the Load handler, so every step in it must tolerate
        /// being run twice.
        /// </summary>
        public RptWMS_PdStock()
        {
            InitializeComponent();
            this.Initialize();
        }

        private void locale()
        {
        }


        /// <summary>
        /// 初始化，设定模块权限
        /// </summary>
        private void Initialize()
        {
            // Must be assigned before initializeExportItem, which uses it to fetch the operator's
            // saved output items.
            Module_Name = "RptWMS_PdStock";
            //----设置 lable caption
            lblWarehouse.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Warehouse, lblWarehouse.Text);
            bmsWarehouse.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Warehouse, bmsWarehouse.Caption);

            lblGoods.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Goods, lblGoods.Text);
            bmsGoods.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Goods, bmsGoods.Caption);
            //----日期
            this.dateBegin.DateTime = System.DateTime.Today.AddMonths(-1);
            dateBegin.Checked = true;
            // GetFromDateByOptions may move the default start of one month back to a date taken
            // from system options.
            dateBegin.DateTime=Regent.GenericBusiness.Utility.GetFromDateByOptions(dateBegin.DateTime);
            this.dateEnd.DateTime = System.DateTime.Today;
            //-- 输出项目
            this.initializeExportItem();
            // The export button is shown only when the operator has the AllowToExcel right.
            queryPanel1.ExportButtonVisible = Regent.Generic.RightAddList.IsHaveModuleRightStatic("AllowToExcel");
            // The handler is removed before it is added, so a second call to Initialize, from the
            // Load handler, still leaves exactly one subscription and one query per click.
            queryPanel1.QueryClick-=new EventHandler(queryPanel1_QueryClick);
            queryPanel1.QueryClick+=new EventHandler(queryPanel1_QueryClick);
            //========= 初始化 多选控件
            Torvoza.Eip.BusinessControlComm.InitGoodsMultiSelectControl(this.bmsGoods, false, null, false);
            Torvoza.Eip.BusinessControlComm.InitWarehouseMultiSelectControl(bmsWarehouse, false, null);
        }


        /// <summary>
        /// 初始化报表要输出的项目
        /// </summary>
        private void initializeExportItem()
        {
            // Builds the full table of available output items. Each row pairs a caption with an
            // SQL expression or column, which is sent to the server as the OutItem table.
            DataTable table = ConditionGeneric.CreateOutItemTable();

            // This sets a static shared value, so the change applies beyond this form.
            DecimalPalces.Discount_DecimalPlaces =2;

            ConditionGeneric.OutItemAdd(table, "盘点单号", "a.PdStockID", true, true);
            ConditionGeneric.OutItemAdd(table, "盘点日期", "a.PdStock_Date", true, true);
            ConditionGeneric.OutItemAdd(table, "仓库编号", "a.Warehouse_No", true, true);
            ConditionGeneric.OutItemAdd(table, "仓库名称", "w.Warehouse_Na", true, true);
            ConditionGeneric.OutItemAdd(table, "货架手工编号", "a.Manual_ID", true, true);
            ConditionGeneric.OutItemAdd(table, "库位编号", "a.StorageAreasNo", true, true);
            ConditionGeneric.OutItemAdd(table, "库位名称", "a.StorageAreasName", true, true);
            ConditionGeneric.OutItemAdd(table, "货架编号", "a.ShelfID", true, true);
            ConditionGeneric.OutItemAdd(table, "货架名称", "a.ShelfName", true, true);
            ConditionGeneric.OutItemAdd(table, "盘次", "a.PdTimes", true, true); 
            ConditionGeneric.OutItemAdd(table, "货品", "a.Goods_No", true, true);
            ConditionGeneric.OutItemAdd(table, "货品名称", "g.Goods_Name", true, true);
            ConditionGeneric.OutItemAdd(table, "颜色编号", "a.ColorID", true, true);
            ConditionGeneric.OutItemAdd(table, "颜色说明", "vgc.Color", true, true);
            ConditionGeneric.OutItemAdd(table, "内长", "a.Long", true, true);  
            // The size item carries a placeholder token instead of a column expression, and unlike
            // the other items it passes false for both flags.
            ConditionGeneric.OutItemAdd(table, "尺码", "#尺码#", false, false);
            // Quantity and tag amount are SUM aggregates, and these are the items whose last flag
            // is false.
            ConditionGeneric.OutItemAdd(table, "数量", "SUM(ISNULL(a.Quantity,0))", true, false);
            ConditionGeneric.OutItemAdd(table, "吊牌价", "ISNULL(g.UnitPrice,0)", true, true);
            ConditionGeneric.OutItemAdd(table, "吊牌额", "SUM(ISNULL(g.UnitPrice,0)*ISNULL(a.Quantity,0))", true, false);
            ConditionGeneric.OutItemAdd(table, "操作人", "a.Operator", true, true); 
            ConditionGeneric.OutItemAdd(table, "审核人", "a.PostUser", true, true);
            ConditionGeneric.OutItemAddWarehouseItem(table, "w.", "仓库资料");           
            ConditionGeneric.OutItemAddGoodsItem(table, "g.", "货品资料");
            
            // Column captions for the shelf picker. The keys must match the column names that
            // GetShelfDataSet builds.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("ShelfID", "货架编号");
            dic.Add("ShelfNo", "内部编号");
            dic.Add("ShelfName", "货架名称");
            dic.Add("Warehouse_No", "仓库");
            dic.Add("StorageAreasNo", "库位编号");
            dic.Add("StorageAreasName", "库位名称");
            dic.Add("StorageAreasType", "库位类别");
            this.chkShelf.SelectProperties.DataSourceCaptions = dic;

            // Clone copies only the schema, so the selected list starts empty with the same
            // columns.
            DataTable tableSelected = table.Clone();

            DataTable tableSavedOutPut = Torvoza.Fgs.Agent.Report.GetSavedOutItem(ReportHelper.Operator, Module_Name);
            // Each saved row is matched by its Caption value against the ID column of the
            // available items. A row with no match is skipped. A matched row is moved from the
            // available table to the selected table, so no item appears in both.
            foreach (DataRow tempRow in tableSavedOutPut.Rows)
            {
                DataRow[] tempDr = table.Select(string.Format("ID = '{0}'", tempRow["Caption"].ToString() ));
                if (tempDr.Length == 0)
                {
                    continue;
                }   

                DataRow saveRow = tempDr[0];
                tableSelected.ImportRow(saveRow);
                table.Rows.Remove(saveRow);
            }

            this.popupEditE1.DataTable1 = table;
            this.popupEditE1.DataTable2 = tableSelected;
            
        }
        
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void queryPanel1_QueryClick(object sender, EventArgs e)
        {
            try
            {
                // A null result and an empty selection both produce the same prompt, and no
                // request is sent.
                if (popupEditE1.ResultValue == null)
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

                DateTime begin;
                // An unchecked start date is passed as DateTime.MinValue so that the options can
                // supply a floor. If the options return MinValue, the editor stays unchecked and
                // no BeginDate filter is sent. Any other result checks the editor and sets it to
                // that date.
                if (this.dateBegin.Checked == false)
                {
                    begin = Regent.GenericBusiness.Utility.GetFromDateByOptions(DateTime.MinValue);
                }
                else
                {
                    begin = Regent.GenericBusiness.Utility.GetFromDateByOptions(dateBegin.DateTime);
                }
                if (!begin.Equals(DateTime.MinValue))
                {
                    dateBegin.Checked = true;
                    dateBegin.DateTime = begin;
                }

                // This must come after the date adjustment above, because GetConditonDataSet reads
                // dateBegin.Checked and its Text.
                DataSet set = GetConditonDataSet();
                this.dsResult = Torvoza.Fgs.Agent.Report.GetRptData(this.Module_Name, set, ReportHelper.Operator);

                // The grid is rebound only when the server returns at least one table. Otherwise
                // it keeps its previous data.
                if (dsResult.Tables.Count > 0)
                {
                    queryPanel1.GridControl.DataSource = dsResult.Tables["ReportData"];
                    queryPanel1.GridControl.SizeTable = dsResult.Tables["SizeClass"];
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ReportHelper.Generic_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 获取查询条件集合
        /// </summary>
        /// <returns></returns>
        private DataSet GetConditonDataSet()
        {
            // The DataSet is named after Module_Name. Each condition becomes a table with a fixed
            // name, such as WarehouseFilter, GoodsFilter, ShelfFilter or OutItem, or a value
            // appended through AppendOtherFilterTable.
            DataSet dataSet = new DataSet(this.Module_Name);

            if (this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true) != null)
            {
                // The selection is copied so that renaming the table does not rename the control's
                // own table.
                DataTable table2 = this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true).Copy();
                table2.TableName = "WarehouseFilter";
                dataSet.Tables.Add(table2);
            }

            if (this.bmsGoods.SelectProperties.GetSelectedDataTable(true) != null)
            {
                DataTable table3 = this.bmsGoods.SelectProperties.GetSelectedDataTable(true).Copy();
                table3.TableName = "GoodsFilter";
                dataSet.Tables.Add(table3);
            }
            // ShelfFilter is added only after the shelf editor has been clicked at least once,
            // because only chkShelf_Click assigns its data source.
            if (this.chkShelf.SelectProperties.DataSource !=null)
            {
                DataTable tbl4 = this.chkShelf.SelectProperties.GetSelectedDataTable(false);
                tbl4.TableName = "ShelfFilter";
                dataSet.Tables.Add(tbl4);
            }

            //----- 日期过滤
            if (this.dateBegin.Checked)
                ConditionGeneric.AppendOtherFilterTable(dataSet, "BeginDate", this.dateBegin.Text);
            // The dates are sent as the editors' display Text, not as DateTime values, and only
            // when the editor is checked.
            if (this.dateEnd.Checked)
                ConditionGeneric.AppendOtherFilterTable(dataSet, "EndDate", this.dateEnd.Text);

            //-- 输出项
            ConditionGeneric.AppendOtherFilterTable(dataSet, "SizeVertical", chkSize.Checked ? "1":"0");
            // The stock-take number is always sent, even when the box is empty.
            ConditionGeneric.AppendOtherFilterTable(dataSet, "PdStockID", this.TxtPdStockID.Text );
            // The radio index maps 0 to all, 1 to audited and 2 to unaudited, following the item
            // order set in InitializeComponent.
            ConditionGeneric.AppendOtherFilterTable(dataSet, "Status", this.rdoStatus.SelectedIndex.ToString ());
            //-- 输出项目
            DataTable table = ((DataTable)this.popupEditE1.ResultValue).Copy();
            table.TableName = "OutItem";
            dataSet.Tables.Add(table);

            dataSet.AcceptChanges();
            return dataSet;
        }

        
        /// <summary>
        /// Rebuilds the shelf list on every click from the warehouses selected at that moment. With
        /// no warehouse selected, no warehouse filter row is added.
        /// </summary>
        private void chkShelf_Click(object sender, EventArgs e)
        {
            DataTable tblWarehouse = null;
            if (this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true) != null)
                tblWarehouse = this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true).Copy();
            // The data source is cleared before the new table is assigned, and the display text is
            // then reset to match the new list.
            this.chkShelf.SelectProperties.DataSource = null;
            this.chkShelf.SelectProperties.DataSource = this.GetShelfDataSet(tblWarehouse);
            this.chkShelf.ResetDisplayText();
        }

        /// <summary>
        /// Adds one filter entry under id for each row of dtSelect, taking the value from column
        /// type. A null table adds nothing.
        /// </summary>
        private void AddFilter(System.Data.DataTable dtFilter, string id, string type, DataTable dtSelect)
        {
            if (dtSelect == null)
            {
                return;
            }
            foreach (DataRow row in dtSelect.Rows)
            {
                Torvoza.Eip.BusinessCommon.AddFilter(id, row[type], dtFilter);
            }
        }

        /// <summary>
        /// Projects the WMS_Shelf.Find result onto seven string columns whose names match the
        /// caption keys set in initializeExportItem.
        /// </summary>
        private DataTable GetShelfDataSet(DataTable warehouse_no)
        {
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("ShelfID", typeof(string));
            dtResult.Columns.Add("ShelfNo", typeof(string));
            dtResult.Columns.Add("ShelfName", typeof(string));
            dtResult.Columns.Add("Warehouse_No", typeof(string));          
            dtResult.Columns.Add("StorageAreasNo", typeof(string));
            dtResult.Columns.Add("StorageAreasName", typeof(string));
            dtResult.Columns.Add("StorageAreasType", typeof(string));

            DataSet filterData = Torvoza.Eip.BusinessCommon.GetFilterDataSet();
            // Only the first table of the filter set is filled and passed to Find.
            DataTable fltTable = filterData.Tables[0];

            this.AddFilter(fltTable, "m_w_warehouse_no", "warehouse_no", warehouse_no);
            DataTable sourceTbl = Torvoza.Wms.Agent.WMS_Shelf.Find(fltTable);

            foreach (DataRow dr in sourceTbl.Rows)
            {
                DataRow drNew = dtResult.NewRow();
                drNew["ShelfID"] = dr["ShelfID"];
                drNew["ShelfNo"] = dr["ShelfNo"];
                drNew["ShelfName"] = dr["ShelfName"];
                drNew["Warehouse_No"] = dr["Warehouse_No"];
                drNew["StorageAreasNo"] = dr["StorageAreasNo"];
                drNew["StorageAreasName"] = dr["StorageAreasName"];
                drNew["StorageAreasType"] = dr["StorageAreasType"];
                dtResult.Rows.Add(drNew);
            }
            // AcceptChanges marks the new rows as unchanged, so the picker receives a table with
            // no pending additions.
            dtResult.AcceptChanges();
            return dtResult;
        }

        /// <summary>
        /// Runs Initialize a second time, which resets the default dates and output items after
        /// construction.
        /// </summary>
        private void RptWMS_PdStock_Load(object sender, EventArgs e)
        {
            this.Initialize();
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, before base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The status radio items are given values 0 to 2, and the shelf Click and
        /// form Load handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.popupEditE1 = new Regent.Report.Component.PopupEditE();
            this.chkSize = new DevExpress.XtraEditors.CheckEdit();
            this.lblPdStockID = new DevExpress.XtraEditors.LabelControl();
            this.TxtPdStockID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bmsGoods = new Torvoza.Controls.ButtonEditMultiSelect();
            this.bmsWarehouse = new Torvoza.Controls.ButtonEditMultiSelect();
            this.lblGoods = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblOutput = new DevExpress.XtraEditors.LabelControl();
            this.rdoStatus = new DevExpress.XtraEditors.RadioGroup();
            this.dateEnd = new Regent.Report.Component.DateEdit();
            this.dateBegin = new Regent.Report.Component.DateEdit();
            this.lblBeginDate = new DevExpress.XtraEditors.LabelControl();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.chkShelf = new Torvoza.Controls.ButtonEditCheckedMultiSelect();
            this.lblShelf = new DevExpress.XtraEditors.LabelControl();
            this.queryPanel1 = new RegentControls.ReportQueryPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPdStockID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShelf.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.dockPanel1.ID = new System.Guid("8fb96f23-6236-4ce3-94a3-8cac523dfc40");
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(815, 194);
            this.dockPanel1.Size = new System.Drawing.Size(815, 194);
            this.dockPanel1.Text = "过滤条件";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.popupEditE1);
            this.dockPanel1_Container.Controls.Add(this.chkSize);
            this.dockPanel1_Container.Controls.Add(this.lblPdStockID);
            this.dockPanel1_Container.Controls.Add(this.TxtPdStockID);
            this.dockPanel1_Container.Controls.Add(this.labelControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(807, 167);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // popupEditE1
            // 
            this.popupEditE1.Caption = "";
            this.popupEditE1.DataTable1 = null;
            this.popupEditE1.DataTable2 = null;
            this.popupEditE1.DataValueType = default(Regent.Report.Define.ReportHelper.DataValueType);
            this.popupEditE1.KeyName = "";
            this.popupEditE1.Location = new System.Drawing.Point(76, 125);
            this.popupEditE1.Module = null;
            this.popupEditE1.Name = "popupEditE1";
            this.popupEditE1.ReadOnly = true;
            this.popupEditE1.Size = new System.Drawing.Size(709, 24);
            this.popupEditE1.TabIndex = 93;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(541, 90);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码竖排";
            this.chkSize.Size = new System.Drawing.Size(80, 19);
            this.chkSize.TabIndex = 92;
            // 
            // lblPdStockID
            // 
            this.lblPdStockID.Location = new System.Drawing.Point(273, 93);
            this.lblPdStockID.Name = "lblPdStockID";
            this.lblPdStockID.Size = new System.Drawing.Size(52, 14);
            this.lblPdStockID.TabIndex = 89;
            this.lblPdStockID.Text = "盘点单号:";
            // 
            // TxtPdStockID
            // 
            this.TxtPdStockID.Location = new System.Drawing.Point(340, 90);
            this.TxtPdStockID.Name = "TxtPdStockID";
            this.TxtPdStockID.Size = new System.Drawing.Size(184, 20);
            this.TxtPdStockID.TabIndex = 90;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 92);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 83;
            this.labelControl1.Text = "审核状态:";
            // 
            // bmsGoods
            // 
            this.bmsGoods.Caption = "多选控件";
            this.bmsGoods.EnterMoveNextControl = true;
            this.bmsGoods.Location = new System.Drawing.Point(343, 47);
            this.bmsGoods.Name = "bmsGoods";
            this.bmsGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsGoods.Size = new System.Drawing.Size(161, 20);
            this.bmsGoods.TabIndex = 77;
            // 
            // bmsWarehouse
            // 
            this.bmsWarehouse.Caption = "多选控件";
            this.bmsWarehouse.EnterMoveNextControl = true;
            this.bmsWarehouse.Location = new System.Drawing.Point(79, 46);
            this.bmsWarehouse.Name = "bmsWarehouse";
            this.bmsWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsWarehouse.Size = new System.Drawing.Size(153, 20);
            this.bmsWarehouse.TabIndex = 78;
            // 
            // lblGoods
            // 
            this.lblGoods.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoods.Location = new System.Drawing.Point(300, 49);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size(28, 14);
            this.lblGoods.TabIndex = 87;
            this.lblGoods.Text = "货号:";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.Location = new System.Drawing.Point(6, 49);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(52, 14);
            this.lblWarehouse.TabIndex = 88;
            this.lblWarehouse.Text = "仓库编号:";
            // 
            // lblOutput
            // 
            this.lblOutput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblOutput.Location = new System.Drawing.Point(28, 150);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(28, 16);
            this.lblOutput.TabIndex = 86;
            this.lblOutput.Text = "输出:";
            // 
            // rdoStatus
            // 
            this.rdoStatus.EditValue = 0;
            this.rdoStatus.Location = new System.Drawing.Point(79, 114);
            this.rdoStatus.Name = "rdoStatus";
            this.rdoStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "全部"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "已审核"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "未审核")});
            this.rdoStatus.Size = new System.Drawing.Size(183, 25);
            this.rdoStatus.TabIndex = 84;
            // 
            // dateEnd
            // 
            this.dateEnd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.dateEnd.Checked = false;
            this.dateEnd.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateEnd.Location = new System.Drawing.Point(343, 80);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(161, 23);
            this.dateEnd.TabIndex = 81;
            // 
            // dateBegin
            // 
            this.dateBegin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.dateBegin.Checked = false;
            this.dateBegin.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateBegin.Location = new System.Drawing.Point(79, 80);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(153, 23);
            this.dateBegin.TabIndex = 82;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBeginDate.Location = new System.Drawing.Point(6, 84);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(52, 14);
            this.lblBeginDate.TabIndex = 79;
            this.lblBeginDate.Text = "开始日期:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEndDate.Location = new System.Drawing.Point(276, 84);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(52, 14);
            this.lblEndDate.TabIndex = 80;
            this.lblEndDate.Text = "截止日期:";
            // 
            // chkShelf
            // 
            this.chkShelf.Caption = "";
            this.chkShelf.Location = new System.Drawing.Point(614, 46);
            this.chkShelf.Name = "chkShelf";
            this.chkShelf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.chkShelf.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.chkShelf.Size = new System.Drawing.Size(174, 20);
            this.chkShelf.TabIndex = 90;
            this.chkShelf.Click += new System.EventHandler(this.chkShelf_Click);
            // 
            // lblShelf
            // 
            this.lblShelf.Location = new System.Drawing.Point(546, 49);
            this.lblShelf.Name = "lblShelf";
            this.lblShelf.Size = new System.Drawing.Size(52, 14);
            this.lblShelf.TabIndex = 89;
            this.lblShelf.Text = "货架编号:";
            // 
            // queryPanel1
            // 
            this.queryPanel1.CloseButtonVisible = true;
            this.queryPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPanel1.ExportButtonVisible = true;
            this.queryPanel1.Locale = null;
            this.queryPanel1.Location = new System.Drawing.Point(0, 194);
            this.queryPanel1.Name = "queryPanel1";
            this.queryPanel1.PrintButtonVisible = false;
            this.queryPanel1.QueryButtonVisible = true;
            this.queryPanel1.Size = new System.Drawing.Size(815, 347);
            this.queryPanel1.TabIndex = 91;
            // 
            // RptWMS_PdStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 541);
            this.Controls.Add(this.queryPanel1);
            this.Controls.Add(this.chkShelf);
            this.Controls.Add(this.lblShelf);
            this.Controls.Add(this.bmsGoods);
            this.Controls.Add(this.bmsWarehouse);
            this.Controls.Add(this.lblGoods);
            this.Controls.Add(this.lblWarehouse);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.rdoStatus);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.dateBegin);
            this.Controls.Add(this.lblBeginDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.dockPanel1);
            this.Name = "RptWMS_PdStock";
            this.Text = "货架盘点报表";
            this.Load += new System.EventHandler(this.RptWMS_PdStock_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPdStockID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShelf.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
