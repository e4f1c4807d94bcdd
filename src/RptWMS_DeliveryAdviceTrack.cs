/*
 * Runs a delivery-plan tracking report form: the user sets filters in a docked panel, a report
 * agent runs the query, and the result is shown in a grid. The constructor runs Initialize once.
 * Initialize fills the bill-type list, captions, default dates and output items, and wires the
 * query and double-click handlers. A query click normalizes the start date, builds a condition
 * DataSet in GetConditonDataSet, sends it to GetRptData and keeps the reply in dsResult. The
 * double-click handler reads that stored reply and fetches detail rows for the clicked quantity
 * column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RegentControls;
using DevExpress.XtraEditors;
using Regent.Report.Define;
using Torvoza.Fgs.Agent;
using Regent.Report.Generic;
using System.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Regent.Report.Component;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using Regent.Generic;
using Regent.GenericBusiness;

namespace Torvoza.Wms
{
    /// <summary>
    /// 发货计划跟踪报表
    /// </summary>
    public class RptWMS_DeliveryAdviceTrack : DevExpress.XtraEditors.XtraForm
    {
        #region 属性声明

        /// <summary>
        /// Last query result, which stays null until the first successful query.
        /// GridView_DoubleClick reads its SizeClass table. The locals named dsResult in
        /// initializeExportItem and GetConditonDataSet hide this field and never change it.
        /// </summary>
        private DataSet dsResult;
        /// <summary>
        /// Report key passed to every report agent call in this form. Initialize sets it before
        /// initializeExportItem, which already needs it.
        /// </summary>
        private string Module_Name;
        #endregion
        #region 内部状态声明
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private RegentControls.ReportQueryPanel queryPanel1;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblBillType;
        private PopupEditM2 pemCustomer;
        private PopupEditM2 pemReceiveWarehouse;
        private DevExpress.XtraEditors.LabelControl lblSupply;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl lblReceiveWarehouse;
        private Regent.Report.Component.DateEdit dateEnd;
        private Regent.Report.Component.DateEdit dateBegin;
        private DevExpress.XtraEditors.LabelControl lblBeginDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.TextEdit txtDeliveryAdviceID;
        private DevExpress.XtraEditors.LabelControl lblDeliveryAdviceID;
        private PopupEditE popupEditE1;
        private DevExpress.XtraEditors.LabelControl lblOutput;
        private DevExpress.XtraEditors.CheckedComboBoxEdit billType;
        private DevExpress.XtraEditors.CheckEdit chkSize;
        private Torvoza.Controls.ButtonEditMultiSelect bmsSupply;
        private Torvoza.Controls.ButtonEditMultiSelect bmsWarehouse;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region 窗体构造和析构

        /// <summary>
        /// InitializeComponent must come first, because Initialize writes to the designer-created
        /// controls.
        /// </summary>
        public RptWMS_DeliveryAdviceTrack()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Fills the filter controls and attaches the query and double-click handlers. Until
            // this runs, the Query button does nothing.
            Initialize();
        }
        #endregion
        #region 类初始化
        private void Initialize()
        {
            Module_Name = "RptWMS_DeliveryAdviceTrack"; //设置报表名称

            #region 单据类型 标签 以及 复选控件 初始化
            // When these entries are checked, their texts are joined into billType.Text, and that
            // text is what GetConditonDataSet sends as the BillType filter.
            billType.Properties.Items.Add("配货单");
            billType.Properties.Items.Add("调出通知单");
            billType.Properties.Items.Add("采购退货通知单");
            #endregion

            #region 抬头 标签 以及筛选面板 初始化
            // Each label and popup caption goes through ConditionGeneric, with the designer text
            // passed as the second argument.
            lblCustomer.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Customer, lblCustomer.Text);   //客户 / 渠道 资料 标签
            pemCustomer.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Customer, pemCustomer.Caption);    // 客户 / 渠道 资料 控件

            lblWarehouse.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Warehouse, lblWarehouse.Text);    //出货方(仓库) 资料 标签
            bmsWarehouse.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Warehouse, bmsWarehouse.Caption);    // 出货方(仓库) 资料 控件

            // The receiving-warehouse pair uses the same Warehouse module as the
            // shipping-warehouse pair, so both get their captions from one source.
            lblReceiveWarehouse.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Warehouse, lblReceiveWarehouse.Text);    //收货方(仓库) 资料 标签
            pemReceiveWarehouse.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Warehouse, pemReceiveWarehouse.Caption);    // 收货方(仓库) 资料 控件

            lblSupply.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Supply, lblSupply.Text);    //收货方(供应商) 资料 标签
            bmsSupply.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Supply, bmsSupply.Caption);    // 收货方(供应商) 资料 控件
            #endregion

            #region 动日期初始化
            // The default start is one month back, then adjusted by GetFromDateByOptions. For
            // example, today 15 May gives 15 April before that adjustment. dateEnd stays unchecked
            // from the designer, so no EndDate filter is sent unless the user checks it.
            dateBegin.DateTime = System.DateTime.Today.AddMonths(-1);
            dateBegin.Checked = true;
            dateBegin.DateTime = Utility.GetFromDateByOptions(dateBegin.DateTime);
            dateEnd.DateTime = System.DateTime.Today;
            #endregion

            // Output items need Module_Name, which is set above, to load the export list and the
            // user's saved items.
            initializeExportItem();     // 输出项目 初始化
            // Replaces the designer's ExportButtonVisible = true with the user's AllowToExcel
            // right.
            queryPanel1.ExportButtonVisible = RightAddList.IsHaveModuleRightStatic("AllowToExcel");     //设置导出Excel的权限;
            queryPanel1.QueryClick += new EventHandler(queryPanel1_QueryClick);   // 查询按钮事件
            // Detail drill-down depends on dsResult, so it only does something after a query has
            // filled it.
            queryPanel1.GridControl.GridView.DoubleClick += new EventHandler(GridView_DoubleClick);

            // 初始化多选控件默认加载参数
            Torvoza.Eip.BusinessControlComm.InitWarehouseMultiSelectControl(bmsWarehouse, false, null);
            // The shipping warehouse and the supplier use multi-select controls, unlike the single
            // popup used for the receiving warehouse.
            Torvoza.Eip.BusinessControlComm.InitSupplyMultiSelectControl(bmsSupply, false, null);
        }
        #endregion

        #region 查询 双击明细事件
        /// <summary>
        /// 双击查看明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_DoubleClick(object sender, EventArgs e)
        {
            // Stays null when the last result has no SizeClass table, and DetailForm then receives
            // null.
            DataTable dtSize = null;
            GridView gridView = queryPanel1.GridControl.GridView;
            // dsResult stays null until the first query runs, and no row is focused on an empty
            // result, so double-clicking then does nothing.
            if (gridView == null || dsResult == null || gridView.FocusedRowHandle < 0) return;
            // The same flag asks the detail query for size data and decides whether the size table
            // goes to DetailForm.
            bool isContains = dsResult.Tables.Contains("SizeClass");
            if (isContains)
                dtSize = dsResult.Tables["SizeClass"];
            // The clicked cell's column decides which detail query runs. Columns with none of the
            // four prefixes do nothing.
            string FieldName = gridView.FocusedColumn.FieldName;
            // The delivery-plan number is read from the focused row's "发货计划" column and passed as
            // the detail key.
            string id = gridView.GetFocusedRowCellValue("发货计划").ToString().Trim();
            // Report columns carry a prefix and a "$" suffix part. For example, a field starting
            // "计划数$" loads WMS_DeliveryAdvice detail, and "装箱数$", "发货数$" and "收货数$" map to Boxes,
            // Delivery and ShopTin.
            if (FieldName.StartsWith("计划数$"))
            {
                DataTable dtDetail = Torvoza.Fgs.Agent.Report.GetRptDetailData(Module_Name, id, "WMS_DeliveryAdvice", isContains);
                DetailForm frmDetail = new DetailForm(dtDetail, dtSize);
                // ShowDialog blocks until the detail window closes. A form shown modally is not
                // disposed on close, so Dispose follows.
                frmDetail.ShowDialog();
                frmDetail.Dispose();
            }
            else if (FieldName.StartsWith("装箱数$"))
            {
                DataTable dtDetail = Torvoza.Fgs.Agent.Report.GetRptDetailData(Module_Name, id, "Boxes", isContains);
                DetailForm frmDetail = new DetailForm(dtDetail, dtSize);
                frmDetail.ShowDialog();
                frmDetail.Dispose();
            }
            else if (FieldName.StartsWith("发货数$"))
            {
                DataTable dtDetail = Torvoza.Fgs.Agent.Report.GetRptDetailData(Module_Name, id, "Delivery", isContains);
                DetailForm frmDetail = new DetailForm(dtDetail, dtSize);
                frmDetail.ShowDialog();
                frmDetail.Dispose();
            }
            else if (FieldName.StartsWith("收货数$"))
            {
                DataTable dtDetail = Torvoza.Fgs.Agent.Report.GetRptDetailData(Module_Name, id, "ShopTin", isContains);
                DetailForm frmDetail = new DetailForm(dtDetail, dtSize);
                frmDetail.ShowDialog();
                frmDetail.Dispose();
            }
        } 
        #endregion

        #region 查询事件
        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void queryPanel1_QueryClick(object sender, EventArgs e)
        {
            try
            {
                DateTime BeginTime;
                if (dateBegin.Checked)
                {
                    // A checked start date is passed through the same option rule used in
                    // Initialize.
                    BeginTime = Utility.GetFromDateByOptions(dateBegin.DateTime);
                }
                else
                {
                    // Even with the date unchecked, the rule may return a start date. Passing
                    // DateTime.MinValue lets it signal "no limit" by returning MinValue unchanged.
                    BeginTime = Utility.GetFromDateByOptions(DateTime.MinValue);
                }
                // A non-minimum result turns the checkbox on and writes the date back, so the
                // forced start date appears in the control and is sent.
                if (!BeginTime.Equals(DateTime.MinValue))
                {
                    dateBegin.Checked = true;
                    dateBegin.DateTime = BeginTime;
                }
                // Must come after the date fix-up, because GetConditonDataSet reads dateBegin.Text
                // and dateBegin.Checked.
                DataSet dsCondition = GetConditonDataSet();
                // Replaces the stored result before the table check, so a reply with no tables
                // still clears the drill-down data.
                dsResult = Torvoza.Fgs.Agent.Report.GetRptData(Module_Name, dsCondition, ReportHelper.Operator);
                if (dsResult.Tables.Count > 0)
                {
                    // Only the "ReportData" table is bound. The grid keeps its old data when the
                    // reply has no tables.
                    queryPanel1.GridControl.DataSource = dsResult.Tables["ReportData"];
                    if (dsResult.Tables.Contains("SizeClass"))
                        queryPanel1.GridControl.SizeTable = dsResult.Tables["SizeClass"];
                }
            }
            catch (Exception ex)
            {
                // Any failure, from building the conditions to the agent call, ends here as a
                // message box. If GetRptData throws, dsResult keeps its previous value.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message,
                     ReportHelper.Generic_Tip, MessageBoxButtons.OK,
                     MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 输出项目初始化
        /// <summary>
        /// 输出项目初始化
        /// </summary>
        private void initializeExportItem()
        {
            // Loads the module's export item list through ReportBusiness.
            DataSet dsResult = ReportBusiness.GetExportItemDataSet(Module_Name, false, true);
            popupEditE1.DataTable1 = dsResult.Tables[0];
            if (dsResult.Tables.Count >= 2)
                popupEditE1.DataTable2 = dsResult.Tables[1];

            #region 限制输出全部的项目，用其他项目替换掉不让输出的
            // Builds the full list of selectable output items: three amount columns plus the
            // warehouse and goods fields.
            DataTable dtAllOutItem = ConditionGeneric.CreateOutItemTable();

            // 以下加入附加的输出项目
            ConditionGeneric.OutItemAdd(dtAllOutItem, "吊牌金额", "吊牌金额", true, true);
            ConditionGeneric.OutItemAdd(dtAllOutItem, "零售金额", "零售金额", true, true);
            ConditionGeneric.OutItemAdd(dtAllOutItem, "结算金额", "结算金额", true, true);

            //加入仓库资料里的输出项目
            ConditionGeneric.OutItemAddWarehouseItem(dtAllOutItem, "Warehouse.", "仓库资料"); 

            //加入货品资料里的输出项目
            ConditionGeneric.OutItemAddGoodsItem(dtAllOutItem, "Goods.", "货品资料"); 

            // 复制可以输出的项目
            DataTable dtCanOutItem = dtAllOutItem.Clone();
            // 用户保存的输出项目
            DataTable dtOutItemSaved = Torvoza.Fgs.Agent.Report.GetSavedOutItem(ReportHelper.Operator, Module_Name);

            // 替换掉已经保存的不让输出的项目，让用户重新选择
            foreach (DataRow dr in dtOutItemSaved.Rows)
            {
                // Each saved item is matched by caption against the ID column. Quotes are doubled
                // for DataTable.Select syntax, so O'Neil becomes 'O''Neil'.
                DataRow[] drs = dtAllOutItem.Select(string.Format("ID = '{0}'", dr["Caption"].ToString().Replace("'", "''")));
                // Saved items that are no longer in the full list are dropped.
                if (drs.Length == 0) continue;   //让输出的项目
                // Each matched item is moved, not copied: imported into the chosen table and then
                // removed from the full list, so it never appears in both.
                DataRow drResult = drs[0];
                // 复制到可以输出的项目
                dtCanOutItem.ImportRow(drResult);

                // 从原始项目表里删除
                dtAllOutItem.Rows.Remove(drResult);
            }
            // DataTable1 ends up with the items still available and DataTable2 with the restored
            // saved choices.
            popupEditE1.DataTable1 = dtAllOutItem;
            popupEditE1.DataTable2 = dtCanOutItem;
            #endregion
        }
        #endregion

        #region 获取条件数据集
        /// <summary>
        /// Builds a DataSet named after the report. Each filter that has a value is added as a
        /// named table copy. Copies are needed because a DataTable can belong to only one DataSet.
        /// </summary>
        private DataSet GetConditonDataSet()
        {
            //主数据集
            DataSet dsResult = new DataSet(Module_Name);

            // 出货方 仓库 数据集
            if (this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true) != null)
            {
                //储存过滤表
                DataTable dtWarehouse = this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true).Copy();
                // The table name tells the report side which filter the rows belong to. The
                // receiving warehouse, customer and supplier tables below follow the same pattern.
                dtWarehouse.TableName = "WarehouseFilter";
                dsResult.Tables.Add(dtWarehouse);
            }

            // 收货方 仓库 数据集
            if (this.pemReceiveWarehouse.ResultValue != null)
            {
                //储存过滤表
                DataTable dtHouse = ((DataTable)this.pemReceiveWarehouse.ResultValue).Copy();
                dtHouse.TableName = "ReceiveWarehouseFilter";
                dsResult.Tables.Add(dtHouse);
            }

            // 收货方 客户 数据集
            if (this.pemCustomer.ResultValue != null)
            {
                //储存过滤表
                DataTable dtCustomer = ((DataTable)this.pemCustomer.ResultValue).Copy();
                dtCustomer.TableName = "CustomerFilter";
                dsResult.Tables.Add(dtCustomer);
            }

            // 收货方 供应商 数据集
            if (this.bmsSupply.SelectProperties.GetSelectedDataTable(true) != null)
            {
                //储存过滤表
                DataTable dtSupply = this.bmsSupply.SelectProperties.GetSelectedDataTable(true).Copy();
                dtSupply.TableName = "SupplyFilter";
                dsResult.Tables.Add(dtSupply);
            }

            // 开始日期
            if (dateBegin.Checked)
                ConditionGeneric.AppendOtherFilterTable(dsResult, "BeginDate", dateBegin.Text);

            // 截止日期
            if (dateEnd.Checked)
                ConditionGeneric.AppendOtherFilterTable(dsResult, "EndDate", dateEnd.Text);

            // 单据类型
            if (string.IsNullOrEmpty(this.billType.Text))
            {
                // An empty selection checks all three types. The full list is then sent and is
                // also shown to the user.
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in this.billType.Properties.Items)
                    item.CheckState = CheckState.Checked;
                // Refreshes billType.Text from the newly checked items before it is read.
                this.billType.RefreshEditValue();
                ConditionGeneric.AppendOtherFilterTable(dsResult, "BillType", this.billType.Text);
            }
            else ConditionGeneric.AppendOtherFilterTable(dsResult, "BillType", this.billType.Text);

            // 发货计划编号
            ConditionGeneric.AppendOtherFilterTable(dsResult, "DeliveryAdviceID", this.txtDeliveryAdviceID.Text);

            // 尺码竖排
            ConditionGeneric.AppendOtherFilterTable(dsResult, "SizeVertical", (chkSize.Checked ? "1" : "0"));

            // 输出项
            DataTable dtOutItem = ((DataTable)this.popupEditE1.ResultValue).Copy();
            // The output-item table is added on every call, unlike the optional filter tables
            // above.
            dtOutItem.TableName = "OutItem";
            dsResult.Tables.Add(dtOutItem);
            // Marks every row unchanged before the DataSet is handed to the agent.
            dsResult.AcceptChanges();
            return dsResult;
        }
        #endregion
        #region 窗体状态管理
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns dockManager1, so it is disposed here along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal releases the child controls of the form itself.
            base.Dispose(disposing);
        }
        #endregion
        #region 自动生成状态变量
        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.bmsSupply = new Torvoza.Controls.ButtonEditMultiSelect();
            this.bmsWarehouse = new Torvoza.Controls.ButtonEditMultiSelect();
            this.chkSize = new DevExpress.XtraEditors.CheckEdit();
            this.billType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.popupEditE1 = new Regent.Report.Component.PopupEditE();
            this.lblOutput = new DevExpress.XtraEditors.LabelControl();
            this.txtDeliveryAdviceID = new DevExpress.XtraEditors.TextEdit();
            this.lblDeliveryAdviceID = new DevExpress.XtraEditors.LabelControl();
            this.dateEnd = new Regent.Report.Component.DateEdit();
            this.dateBegin = new Regent.Report.Component.DateEdit();
            this.lblBeginDate = new DevExpress.XtraEditors.LabelControl();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.pemCustomer = new Regent.Report.Component.PopupEditM2();
            this.pemReceiveWarehouse = new Regent.Report.Component.PopupEditM2();
            this.lblSupply = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.lblReceiveWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblBillType = new DevExpress.XtraEditors.LabelControl();
            this.queryPanel1 = new RegentControls.ReportQueryPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmsSupply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryAdviceID.Properties)).BeginInit();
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
            this.dockPanel1.ID = new System.Guid("3ad5d65b-23cd-474e-8115-b96f1882c5ef");
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(888, 162);
            this.dockPanel1.Size = new System.Drawing.Size(888, 162);
            this.dockPanel1.Text = "过滤条件";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.bmsSupply);
            this.dockPanel1_Container.Controls.Add(this.bmsWarehouse);
            this.dockPanel1_Container.Controls.Add(this.chkSize);
            this.dockPanel1_Container.Controls.Add(this.billType);
            this.dockPanel1_Container.Controls.Add(this.popupEditE1);
            this.dockPanel1_Container.Controls.Add(this.lblOutput);
            this.dockPanel1_Container.Controls.Add(this.txtDeliveryAdviceID);
            this.dockPanel1_Container.Controls.Add(this.lblDeliveryAdviceID);
            this.dockPanel1_Container.Controls.Add(this.dateEnd);
            this.dockPanel1_Container.Controls.Add(this.dateBegin);
            this.dockPanel1_Container.Controls.Add(this.lblBeginDate);
            this.dockPanel1_Container.Controls.Add(this.lblEndDate);
            this.dockPanel1_Container.Controls.Add(this.pemCustomer);
            this.dockPanel1_Container.Controls.Add(this.pemReceiveWarehouse);
            this.dockPanel1_Container.Controls.Add(this.lblSupply);
            this.dockPanel1_Container.Controls.Add(this.lblCustomer);
            this.dockPanel1_Container.Controls.Add(this.lblReceiveWarehouse);
            this.dockPanel1_Container.Controls.Add(this.lblWarehouse);
            this.dockPanel1_Container.Controls.Add(this.lblBillType);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(880, 135);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // bmsSupply
            // 
            this.bmsSupply.Caption = "多选控件";
            this.bmsSupply.EnterMoveNextControl = true;
            this.bmsSupply.Location = new System.Drawing.Point(692, 4);
            this.bmsSupply.Name = "bmsSupply";
            this.bmsSupply.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsSupply.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsSupply.Size = new System.Drawing.Size(163, 20);
            this.bmsSupply.TabIndex = 60;
            // 
            // bmsWarehouse
            // 
            this.bmsWarehouse.Caption = "多选控件";
            this.bmsWarehouse.EnterMoveNextControl = true;
            this.bmsWarehouse.Location = new System.Drawing.Point(396, 5);
            this.bmsWarehouse.Name = "bmsWarehouse";
            this.bmsWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsWarehouse.Size = new System.Drawing.Size(163, 20);
            this.bmsWarehouse.TabIndex = 59;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(690, 64);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码竖排";
            this.chkSize.Size = new System.Drawing.Size(80, 19);
            this.chkSize.TabIndex = 58;
            // 
            // billType
            // 
            this.billType.Location = new System.Drawing.Point(103, 5);
            this.billType.Name = "billType";
            this.billType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.billType.Size = new System.Drawing.Size(171, 20);
            this.billType.TabIndex = 57;
            // 
            // popupEditE1
            // 
            this.popupEditE1.Caption = "";
            this.popupEditE1.DataTable1 = null;
            this.popupEditE1.DataTable2 = null;
            this.popupEditE1.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.区间;
            this.popupEditE1.KeyName = "";
            this.popupEditE1.Location = new System.Drawing.Point(102, 93);
            this.popupEditE1.Module = "RptWMS_DeliveryAdviceTrack";
            this.popupEditE1.Name = "popupEditE1";
            this.popupEditE1.ReadOnly = true;
            this.popupEditE1.Size = new System.Drawing.Size(753, 21);
            this.popupEditE1.TabIndex = 55;
            // 
            // lblOutput
            // 
            this.lblOutput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblOutput.Location = new System.Drawing.Point(48, 98);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(39, 16);
            this.lblOutput.TabIndex = 56;
            this.lblOutput.Text = "输出:";
            // 
            // txtDeliveryAdviceID
            // 
            this.txtDeliveryAdviceID.Location = new System.Drawing.Point(692, 33);
            this.txtDeliveryAdviceID.Name = "txtDeliveryAdviceID";
            this.txtDeliveryAdviceID.Size = new System.Drawing.Size(163, 20);
            this.txtDeliveryAdviceID.TabIndex = 54;
            // 
            // lblDeliveryAdviceID
            // 
            this.lblDeliveryAdviceID.Location = new System.Drawing.Point(600, 37);
            this.lblDeliveryAdviceID.Name = "lblDeliveryAdviceID";
            this.lblDeliveryAdviceID.Size = new System.Drawing.Size(76, 14);
            this.lblDeliveryAdviceID.TabIndex = 53;
            this.lblDeliveryAdviceID.Text = "发货计划单号:";
            // 
            // dateEnd
            // 
            this.dateEnd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dateEnd.Checked = false;
            this.dateEnd.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateEnd.Location = new System.Drawing.Point(396, 62);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(163, 23);
            this.dateEnd.TabIndex = 51;
            // 
            // dateBegin
            // 
            this.dateBegin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dateBegin.Checked = false;
            this.dateBegin.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateBegin.Location = new System.Drawing.Point(102, 62);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(173, 23);
            this.dateBegin.TabIndex = 52;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBeginDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblBeginDate.Location = new System.Drawing.Point(34, 61);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(53, 24);
            this.lblBeginDate.TabIndex = 49;
            this.lblBeginDate.Text = "开始日期:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEndDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEndDate.Location = new System.Drawing.Point(327, 61);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(53, 24);
            this.lblEndDate.TabIndex = 50;
            this.lblEndDate.Text = "截止日期:";
            // 
            // pemCustomer
            // 
            this.pemCustomer.Caption = "";
            this.pemCustomer.DataTable1 = null;
            this.pemCustomer.DataTable2 = null;
            this.pemCustomer.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.区间;
            this.pemCustomer.EditText = "";
            this.pemCustomer.ExtWhere = "";
            this.pemCustomer.IsExcludeShutout = false;
            this.pemCustomer.IsUseEditRight = false;
            this.pemCustomer.IsUseRight = true;
            this.pemCustomer.KeyName = "";
            this.pemCustomer.Location = new System.Drawing.Point(396, 33);
            this.pemCustomer.Module = "Customer";
            this.pemCustomer.Name = "pemCustomer";
            this.pemCustomer.ReadOnly = true;
            this.pemCustomer.ShowFilterPanel = true;
            this.pemCustomer.Size = new System.Drawing.Size(163, 21);
            this.pemCustomer.TabIndex = 20;
            // 
            // pemReceiveWarehouse
            // 
            this.pemReceiveWarehouse.Caption = "";
            this.pemReceiveWarehouse.DataTable1 = null;
            this.pemReceiveWarehouse.DataTable2 = null;
            this.pemReceiveWarehouse.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.区间;
            this.pemReceiveWarehouse.EditText = "";
            this.pemReceiveWarehouse.ExtWhere = "";
            this.pemReceiveWarehouse.IsExcludeShutout = false;
            this.pemReceiveWarehouse.IsUseEditRight = false;
            this.pemReceiveWarehouse.IsUseRight = true;
            this.pemReceiveWarehouse.KeyName = "";
            this.pemReceiveWarehouse.Location = new System.Drawing.Point(102, 33);
            this.pemReceiveWarehouse.Module = "Warehouse";
            this.pemReceiveWarehouse.Name = "pemReceiveWarehouse";
            this.pemReceiveWarehouse.ReadOnly = true;
            this.pemReceiveWarehouse.ShowFilterPanel = true;
            this.pemReceiveWarehouse.Size = new System.Drawing.Size(173, 21);
            this.pemReceiveWarehouse.TabIndex = 19;
            // 
            // lblSupply
            // 
            this.lblSupply.Location = new System.Drawing.Point(590, 7);
            this.lblSupply.Name = "lblSupply";
            this.lblSupply.Size = new System.Drawing.Size(86, 14);
            this.lblSupply.TabIndex = 18;
            this.lblSupply.Text = "收货方(供应商):";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Location = new System.Drawing.Point(306, 37);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(74, 14);
            this.lblCustomer.TabIndex = 17;
            this.lblCustomer.Text = "收货方(渠道):";
            // 
            // lblReceiveWarehouse
            // 
            this.lblReceiveWarehouse.Location = new System.Drawing.Point(13, 37);
            this.lblReceiveWarehouse.Name = "lblReceiveWarehouse";
            this.lblReceiveWarehouse.Size = new System.Drawing.Size(74, 14);
            this.lblReceiveWarehouse.TabIndex = 16;
            this.lblReceiveWarehouse.Text = "收货方(仓库):";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(306, 7);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(74, 14);
            this.lblWarehouse.TabIndex = 2;
            this.lblWarehouse.Text = "出货方(仓库):";
            // 
            // lblBillType
            // 
            this.lblBillType.Location = new System.Drawing.Point(35, 7);
            this.lblBillType.Name = "lblBillType";
            this.lblBillType.Size = new System.Drawing.Size(52, 14);
            this.lblBillType.TabIndex = 1;
            this.lblBillType.Text = "单据类型:";
            // 
            // queryPanel1
            // 
            this.queryPanel1.CloseButtonVisible = true;
            this.queryPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPanel1.ExportButtonVisible = true;
            this.queryPanel1.Locale = null;
            this.queryPanel1.Location = new System.Drawing.Point(0, 162);
            this.queryPanel1.Name = "queryPanel1";
            this.queryPanel1.PrintButtonVisible = false;
            this.queryPanel1.QueryButtonVisible = true;
            this.queryPanel1.Size = new System.Drawing.Size(888, 369);
            this.queryPanel1.TabIndex = 4;
            // 
            // RptWMS_DeliveryAdviceTrack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 531);
            this.Controls.Add(this.queryPanel1);
            this.Controls.Add(this.dockPanel1);
            this.Name = "RptWMS_DeliveryAdviceTrack";
            this.Text = "发货计划跟踪报表";
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmsSupply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeliveryAdviceID.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
