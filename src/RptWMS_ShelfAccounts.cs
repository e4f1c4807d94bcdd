/*
 * A report form that lets the user choose a warehouse, a goods item, a date range and a shelf
 * code, then shows the matching report rows in the query panel's grid. On load, initialize sets
 * default dates, sets up the two single-select pickers and hooks the panel's query button. A query
 * click checks the required filters, builds a condition DataSet from them with getConditonDataSet,
 * and binds the tables returned by Report.GetRptData. Shelf text boxes are checked when validated
 * against the shelves of the selected warehouse.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Torvoza.Fgs.Agent;
using Torvoza.Wms.Agent;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Torvoza.Eip;
using Regent.Generic;
using Regent.Report.Define;
using Torvoza.Core;
using Regent.Report.Component;
using System.Data.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
namespace Torvoza.Wms
{
    /// <summary>
    /// 货架账卡 
    /// </summary>
    public class RptWMS_ShelfAccounts : XtraForm
    {
        #region 声明
        /// <summary>
        /// Names both the condition DataSet and the report requested from Report.GetRptData, so the
        /// two stay matched.
        /// </summary>
        private const string Module_Name = "RptWMS_ShelfAccounts";
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private RegentControls.ReportQueryPanel queryPanel1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.LabelControl lblOutput;
        private DevExpress.XtraEditors.TextEdit txtShelfID;
        private DevExpress.XtraEditors.LabelControl lblGoods;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private Regent.Report.Component.DateEdit dateEnd;
        private Regent.Report.Component.DateEdit dateBegin;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.LabelControl lblBeginDate;
        private DevExpress.XtraEditors.TextEdit txtShelfNo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Torvoza.Controls.ButtonEditSingleSelect bssGoods;
        private Torvoza.Controls.ButtonEditSingleSelect bssWarehouse;
        /// <summary>
        /// 尺码段数
        /// </summary>
        private int _SizeCount = 0;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造
        /// <summary>
        /// 货架账卡  构造函数
        /// </summary>
        public RptWMS_ShelfAccounts()
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();
            // Runs after InitializeComponent, so the AllowToExcel right overrides the designer's
            // ExportButtonVisible = true.
            queryPanel1.ExportButtonVisible = RightAddList.IsHaveModuleRightStatic("AllowToExcel");
        }
        #endregion

        #region Init
        /// <summary>
        /// 多语言包
        /// </summary>
        private void locale()
        {
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void initialize()
        {
            _SizeCount = new WebServiceRegentGeneric().GetMaxSizeCount();
            locale();

            // The default range runs from one month back to today; AddMonths clamps the day, so
            // the 31st becomes the last day of a shorter previous month.
            dateBegin.DateTime = DateTime.Today.AddMonths(-1);
            // getConditonDataSet only sends checked dates, so this makes the begin date part of
            // every default query.
            dateBegin.Checked = true;
            dateEnd.DateTime = DateTime.Today;

            //初始化控件
            BusinessControlComm.InitGoodsSingleSelectControl(bssGoods, true, null, false);
            BusinessControlComm.InitWarehouseSingleSelectControl(bssWarehouse, true, null);

            // Queries can only run after Load has called initialize, because the button is wired
            // here.
            queryPanel1.QueryClick += new EventHandler(QueryButtonPanel_QueryClick);

            initializeExportItem();
        }
        /// <summary>
        /// 初始化导出按钮的菜单项
        /// </summary>
        private void initializeExportItem()
        {
        }
        /// <summary>
        /// 获取过滤条件集合
        /// </summary>
        /// <returns>过滤条件集合</returns>
        private DataSet getConditonDataSet()
        {
            // Each filter is added as its own entry only when it has a value, so blank filters are
            // left out rather than sent empty.
            DataSet ds = new DataSet(Module_Name);
            if (dateBegin.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "DateBegin", dateBegin.Text);
            if (dateEnd.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "DateEnd", dateEnd.Text);
            // The selected value is trimmed, so a whitespace-only value counts as no warehouse.
            string warehouse_no = ConvertService.ConvertToString(bssWarehouse.SelectProperties.SelectedValue).Trim();
            if (!string.IsNullOrEmpty(warehouse_no))
                ConditionGeneric.AppendOtherFilterTable(ds, "Warehouse_No", warehouse_no);

            string goods_no = ConvertService.ConvertToString(bssGoods.SelectProperties.SelectedValue).Trim();
            if (!string.IsNullOrEmpty(goods_no))
                ConditionGeneric.AppendOtherFilterTable(ds, "Goods_No", goods_no);

            if (!string.IsNullOrEmpty(txtShelfID.Text))
                ConditionGeneric.AppendOtherFilterTable(ds, "ShelfID", txtShelfID.Text.Trim());
            if (!string.IsNullOrEmpty(txtShelfNo.Text))
                ConditionGeneric.AppendOtherFilterTable(ds, "ShelfNo", txtShelfNo.Text.Trim());

            // AcceptChanges marks the appended filter rows as unchanged before the set is handed
            // on.
            ds.AcceptChanges();

            return ds;
        }

        #endregion

        #region ButtonQueryClick
        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void QueryButtonPanel_QueryClick(object sender, EventArgs e)
        {
            // Stays null while validation runs, so finally closes only a dialog that was actually
            // created.
            WaitDialogForm wcf = null;
            try
            {
                // Checks run in order; the first one that fails shows a message, focuses its
                // control and stops the query.
                if (string.IsNullOrEmpty(ConvertService.ConvertToString(bssWarehouse.SelectProperties.SelectedValue)))
                {
                    BusinessCommon.ShowMessage("请选择仓库", "");
                    bssWarehouse.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(ConvertService.ConvertToString(bssGoods.SelectProperties.SelectedValue).Trim()))
                {
                    BusinessCommon.ShowMessage("请选择货号", "");
                    bssGoods.Focus();
                    return;
                }

                // Either shelf field is enough; both may be sent together.
                if (string.IsNullOrEmpty(txtShelfID.Text) && string.IsNullOrEmpty(txtShelfNo.Text))
                {
                    BusinessCommon.ShowMessage("请输入货架内部编号或货架编号", "");
                    txtShelfID.Focus();
                    return;
                }

                wcf = new WaitDialogForm();
                wcf.Caption = "正在统计数据......";

                DataSet dsCondiction = getConditonDataSet();
                DataSet dsReport = Report.GetRptData(Module_Name, dsCondiction, ReportHelper.Operator);
                // When no ReportData table comes back, the grid keeps whatever it showed before.
                if (dsReport.Tables["ReportData"] != null)
                {
                    // The size table is assigned before the data is bound.
                    queryPanel1.GridControl.SizeTable = dsReport.Tables["SizeClass"];
                    queryPanel1.GridControl.DataSource = dsReport.Tables["ReportData"];

                }
                wcf.Caption = "完成";
            }
            finally
            {
                if (wcf != null)
                    wcf.Close();

            }

        }

        #endregion

        /// <summary>
        /// 加载事件
        /// </summary>
        private void RptShelfStockReport_Load(object sender, EventArgs e)
        {
            initialize();
            // Runs after initialize so the grid hides its summary footer.
            queryPanel1.GridControl.GridView.OptionsView.ShowFooter = false;
        }

        /// <summary>
        /// Looks up shelves by code and keeps only those in the selected warehouse; with no match
        /// it warns and clears the text. An empty box is skipped.
        /// </summary>
        private void txtShelfID_Validated(object sender, EventArgs e)
        {
            string shelfid = txtShelfID.Text.Trim();
            if (string.IsNullOrEmpty(shelfid))
                return;
            DataTable dtShelf = WMS_Shelf.SelectByCode(shelfid);

            // Single quotes are doubled so the warehouse code can sit inside the Select filter
            // literal, e.g. A'B becomes 'A''B'.
            DataRow[] rowsShelf = dtShelf.Select("Warehouse_No = '" + GenericObject.ConvertToString(bssWarehouse.SelectProperties.SelectedValue).Trim().Replace("'", "''") + "'");
            if (rowsShelf.Length <= 0)
            {
                BusinessCommon.ShowMessage("该货架编号不存在", "");
                txtShelfID.Text = "";

                return;
            }

        }

        /// <summary>
        /// Releases the designer's components container along with the form.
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
        /// Builds the layout: a filter panel docked at the top that cannot float or close, and the
        /// query panel filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.bssWarehouse = new Torvoza.Controls.ButtonEditSingleSelect();
            this.bssGoods = new Torvoza.Controls.ButtonEditSingleSelect();
            this.dateEnd = new Regent.Report.Component.DateEdit();
            this.txtShelfNo = new DevExpress.XtraEditors.TextEdit();
            this.txtShelfID = new DevExpress.XtraEditors.TextEdit();
            this.dateBegin = new Regent.Report.Component.DateEdit();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblBeginDate = new DevExpress.XtraEditors.LabelControl();
            this.lblOutput = new DevExpress.XtraEditors.LabelControl();
            this.lblGoods = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.queryPanel1 = new RegentControls.ReportQueryPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bssWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bssGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShelfNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShelfID.Properties)).BeginInit();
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
            this.dockPanel1.FloatVertical = true;
            this.dockPanel1.ID = new System.Guid("f77d181a-6c5c-453f-991a-7932d7d90deb");
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Options.AllowDockBottom = false;
            this.dockPanel1.Options.AllowDockLeft = false;
            this.dockPanel1.Options.AllowDockRight = false;
            this.dockPanel1.Options.AllowFloating = false;
            this.dockPanel1.Options.ShowCloseButton = false;
            this.dockPanel1.Options.ShowMaximizeButton = false;
            this.dockPanel1.OriginalSize = new System.Drawing.Size(730, 121);
            this.dockPanel1.Size = new System.Drawing.Size(730, 121);
            this.dockPanel1.Text = "过滤条件";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.bssWarehouse);
            this.dockPanel1_Container.Controls.Add(this.bssGoods);
            this.dockPanel1_Container.Controls.Add(this.dateEnd);
            this.dockPanel1_Container.Controls.Add(this.txtShelfNo);
            this.dockPanel1_Container.Controls.Add(this.txtShelfID);
            this.dockPanel1_Container.Controls.Add(this.dateBegin);
            this.dockPanel1_Container.Controls.Add(this.lblEndDate);
            this.dockPanel1_Container.Controls.Add(this.labelControl1);
            this.dockPanel1_Container.Controls.Add(this.lblBeginDate);
            this.dockPanel1_Container.Controls.Add(this.lblOutput);
            this.dockPanel1_Container.Controls.Add(this.lblGoods);
            this.dockPanel1_Container.Controls.Add(this.lblWarehouse);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(722, 94);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // bssWarehouse
            // 
            this.bssWarehouse.Caption = "单选控件";
            this.bssWarehouse.Location = new System.Drawing.Point(82, 13);
            this.bssWarehouse.Name = "bssWarehouse";
            this.bssWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bssWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bssWarehouse.Size = new System.Drawing.Size(143, 20);
            this.bssWarehouse.TabIndex = 17;
            // 
            // bssGoods
            // 
            this.bssGoods.Caption = "单选控件";
            this.bssGoods.Location = new System.Drawing.Point(307, 12);
            this.bssGoods.Name = "bssGoods";
            this.bssGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bssGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bssGoods.Size = new System.Drawing.Size(143, 20);
            this.bssGoods.TabIndex = 12;
            // 
            // dateEnd
            // 
            this.dateEnd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.dateEnd.Checked = true;
            this.dateEnd.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateEnd.Location = new System.Drawing.Point(307, 44);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(143, 27);
            this.dateEnd.TabIndex = 9;
            // 
            // txtShelfNo
            // 
            this.txtShelfNo.Location = new System.Drawing.Point(574, 47);
            this.txtShelfNo.Name = "txtShelfNo";
            this.txtShelfNo.Size = new System.Drawing.Size(141, 20);
            this.txtShelfNo.TabIndex = 16;
            this.txtShelfNo.Validated += new System.EventHandler(this.txtShelfID_Validated);
            // 
            // txtShelfID
            // 
            this.txtShelfID.Location = new System.Drawing.Point(574, 12);
            this.txtShelfID.Name = "txtShelfID";
            this.txtShelfID.Size = new System.Drawing.Size(141, 20);
            this.txtShelfID.TabIndex = 16;
            this.txtShelfID.Validated += new System.EventHandler(this.txtShelfID_Validated);
            // 
            // dateBegin
            // 
            this.dateBegin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.dateBegin.Checked = true;
            this.dateBegin.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateBegin.Location = new System.Drawing.Point(81, 44);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(143, 27);
            this.dateBegin.TabIndex = 10;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEndDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEndDate.Location = new System.Drawing.Point(229, 45);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(71, 24);
            this.lblEndDate.TabIndex = 7;
            this.lblEndDate.Text = "截止日期";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(496, 45);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(71, 24);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "货架编号";
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBeginDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBeginDate.Location = new System.Drawing.Point(2, 45);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(71, 24);
            this.lblBeginDate.TabIndex = 8;
            this.lblBeginDate.Text = "开始日期";
            // 
            // lblOutput
            // 
            this.lblOutput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOutput.Location = new System.Drawing.Point(496, 10);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(71, 24);
            this.lblOutput.TabIndex = 12;
            this.lblOutput.Text = "货架内部编号";
            // 
            // lblGoods
            // 
            this.lblGoods.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoods.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblGoods.Location = new System.Drawing.Point(229, 10);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size(71, 24);
            this.lblGoods.TabIndex = 13;
            this.lblGoods.Text = "货号";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarehouse.Location = new System.Drawing.Point(2, 10);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(71, 24);
            this.lblWarehouse.TabIndex = 12;
            this.lblWarehouse.Text = "仓库";
            // 
            // queryPanel1
            // 
            this.queryPanel1.CloseButtonVisible = true;
            this.queryPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPanel1.ExportButtonVisible = true;
            this.queryPanel1.Locale = null;
            this.queryPanel1.Location = new System.Drawing.Point(0, 121);
            this.queryPanel1.Name = "queryPanel1";
            this.queryPanel1.PrintButtonVisible = false;
            this.queryPanel1.QueryButtonVisible = true;
            this.queryPanel1.Size = new System.Drawing.Size(730, 333);
            this.queryPanel1.TabIndex = 1;
            // 
            // RptWMS_ShelfAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 454);
            this.Controls.Add(this.queryPanel1);
            this.Controls.Add(this.dockPanel1);
            this.Name = "RptWMS_ShelfAccounts";
            this.Text = "货架库存报表";
            this.Load += new System.EventHandler(this.RptShelfStockReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bssWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bssGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShelfNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShelfID.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }



}
