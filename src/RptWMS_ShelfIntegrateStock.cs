/*
 * Shows a report form that collects warehouse, goods and output-column filters, sends them to a
 * report service and shows the returned table in a query grid. On load, initialize reads the
 * maximum size count, applies localized captions, wires the query and double-click handlers, and
 * fills the output-column picker with the operator's saved choices. A query packs the filters into
 * a DataSet, fetches the "ReportData" table and binds it to the grid. Double-clicking one of four
 * box-stock columns fetches detail rows for the focused row and shows them in a modal DetailForm.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using Torvoza.Eip.AccessRightManager;
using Regent.Generic;

namespace Torvoza.Wms 
{
	/// <summary>
	/// 货架综合库存报表
	/// </summary>
	public class RptWMS_ShelfIntegrateStock :DevExpress.XtraEditors.XtraForm
	{
		#region 变量

		/// <summary>
		/// One key shared by the locale lookup, the saved output items, the report query and the
		/// detail query.
		/// </summary>
		private const string Module_Name = "RptWMS_ShelfIntegrateStock";

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private RegentControls.ReportQueryPanel queryPanel1;
        DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.LabelControl lblOutput;
        private Regent.Report.Component.PopupEditE popupEditE1;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Torvoza.Controls.ButtonEditMultiSelect bmsWarehouse;
        private Torvoza.Controls.ButtonEditMultiSelect bmsGoods;

		/// <summary>
		/// Set once in initialize from the service's maximum size count.
		/// </summary>
		int _SizeCount = 0;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion


		#region 建构子和析构子

		public RptWMS_ShelfIntegrateStock()
		{
			InitializeComponent();
            // Overrides the designer's true value, so the export button shows only when the
            // operator holds the AllowToExcel module right.
            queryPanel1.ExportButtonVisible = Regent.Generic.RightAddList.IsHaveModuleRightStatic("AllowToExcel");
		}
		
		#endregion

		#region 私有方法

		/// <summary>
		/// Each caption passes its current text as the default, so a caption with no localized
		/// entry keeps its designer text.
		/// </summary>
		private void locale()
		{
			PropertyCollection ps = Regent.Report.Generic.Util.GetLocaleStrings(Module_Name);
			this.Text = Regent.Report.Generic.Util.GetItem(ps,"Title",this.Text);

			lblCustomer.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Warehouse,lblCustomer.Text);
			bmsGoods.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Goods, bmsGoods.Caption);
            bmsWarehouse.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Warehouse, bmsWarehouse.Caption);
			dockPanel1.Text = ConditionGeneric.GetCaption(ConditionGeneric.Module.Condition,dockPanel1.Text);
            lblOutput.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Output, lblOutput.Text);
            popupEditE1.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Output, popupEditE1.Caption);
		}

		private void initialize()
		{
		    // 取得最大尺码数
            _SizeCount = (new Regent.Generic.WebServiceRegentGeneric().GetMaxSizeCount());

			// 多国语言设置
			locale();
			// Subscribed on Load, not in the constructor.
			queryPanel1.QueryClick += new EventHandler(this.QueryButtonPanel_QueryClick);
			queryPanel1.GridControl.GridView.DoubleClick += new EventHandler(this.GridView_DoubleClick);
			popupEditE1.Module = Module_Name;
			initializeExportItem();
            //初始化多选框
		    Torvoza.Eip.BusinessControlComm.InitGoodsMultiSelectControl(bmsGoods, false, null, false);
            Torvoza.Eip.BusinessControlComm.InitWarehouseMultiSelectControl(bmsWarehouse, false, null);
		}

		/// <summary>
		/// Splits the output columns into available (tbl) and selected tables, restoring the
		/// operator's saved selection.
		/// </summary>
		private void initializeExportItem()
		{
			DataTable tbl = ConditionGeneric.CreateOutItemTable();
			ConditionGeneric.OutItemAddGoodsItem(tbl,"g.","货品资料");
			ConditionGeneric.OutItemAddWarehouseItem(tbl,"w.","仓库资料");
			// Clone copies only the schema, so selected starts empty with the same columns.
			DataTable selected = tbl.Clone();

			DataTable saved = Torvoza.Fgs.Agent.Report.GetSavedOutItem(Regent.Report.Define.ReportHelper.Operator,Module_Name);
			foreach (DataRow row in saved.Rows)
			{
				// Saved rows are matched by their Caption against the ID column. Single quotes are
				// doubled so a quote in a caption cannot break the Select filter expression.
				DataRow[] rows = tbl.Select(string.Format("ID = '{0}'",row["Caption"].ToString().Replace("'", "''")));
				// Saved captions with no matching ID are skipped. For example, if A and B are
				// saved and only A exists, only A moves.
				if (rows.Length == 0) continue;
				DataRow thisrow = rows[0];
				selected.ImportRow(thisrow);
				// Removing the row keeps a column from appearing in both lists.
				tbl.Rows.Remove(thisrow);
			}
			
			popupEditE1.DataTable1 = tbl;
			popupEditE1.DataTable2 = selected;
		}

        /// <summary>
        /// Filter tables are added only when the multi-select controls return non-null. The
        /// output-column table is always added.
        /// </summary>
        private DataSet getConditonDataSet()
        {
            DataSet ds = new DataSet(Module_Name);

            #region 仓库条件
            if (this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true) != null)
            {
                // Copy is needed because a DataTable can belong to only one DataSet, and renaming
                // a copy leaves the control's own table untouched.
                DataTable dt = this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true).Copy();
                dt.TableName = "WarehouseFilter";
                ds.Tables.Add(dt);
            }
            #endregion

            #region 货品

            if (this.bmsGoods.SelectProperties.GetSelectedDataTable(true) != null)
            {
                DataTable dt = this.bmsGoods.SelectProperties.GetSelectedDataTable(true).Copy();
                dt.TableName = "GoodsFilter";
                ds.Tables.Add(dt);
            }
            #endregion

            #region 输出栏位
            // The cast requires ResultValue to hold a DataTable.
            DataTable dtOut = ((DataTable)popupEditE1.ResultValue).Copy();
            dtOut.TableName = "OutItem";
            ds.Tables.Add(dtOut);
            #endregion

            // Marks every row as unchanged before the set is sent to the service.
            ds.AcceptChanges();
            return ds;
        }

        #endregion
		#region 事件处理

		/// <summary>
		/// The finally block closes the wait dialog even if the service call throws. The exception
		/// still propagates.
		/// </summary>
		private void QueryButtonPanel_QueryClick(object sender, EventArgs e)
		{
		    WaitDialogForm waitDialog = null;
			try
			{
                // 弹出框
                waitDialog = new WaitDialogForm();
                waitDialog.Caption = "正在统计数据......";

			    //获取查询条件
                DataSet conditonDS = getConditonDataSet();
				
			    // 为了报表获取表数据
                DataSet repDs = Torvoza.Fgs.Agent.Report.GetRptData(Module_Name, conditonDS, Regent.Report.Define.ReportHelper.Operator);
                // If the service returns no ReportData table, the grid keeps its previous data.
                if (repDs.Tables["ReportData"] != null)
                {
                    queryPanel1.GridControl.DataSource = repDs.Tables["ReportData"];
                }
                waitDialog.Caption = "完成";
			}
			finally
			{
                // 收尾工作
                if (waitDialog != null) waitDialog.Close(); 
			}
		}
        
		private void RptShelfStockReport_Load(object sender, EventArgs e)
		{
			initialize();
		}

        private void GridView_DoubleClick(object sender, EventArgs e)
        {
            // With no row focused (before a query, or on an empty result) there is nothing to open.
            if (queryPanel1.GridControl.GridView.FocusedRowHandle < 0) return;
            // The values are read by field names taken from the ReportData table's columns.
            string warehouseSid = queryPanel1.GridControl.GridView.GetFocusedRowCellValue("仓库编号").ConvertToString();
            string goodsSid = queryPanel1.GridControl.GridView.GetFocusedRowCellValue("货号").ConvertToString();
            string colorSid = queryPanel1.GridControl.GridView.GetFocusedRowCellValue("颜色编号").ConvertToString();
            string innerL = queryPanel1.GridControl.GridView.GetFocusedRowCellValue("内长").ConvertToString();
            string sizeName = queryPanel1.GridControl.GridView.GetFocusedRowCellValue("尺码").ConvertToString();

            // Takes the DataSet that owns the bound table, which must contain a SizeClass table.
            // The copy gives the detail form its own instance.
            DataSet ds = queryPanel1.GridControl.DataSource.DataSet;
            DataTable sizeClassDtbl = ds.Tables["SizeClass"].Copy();
            
            string functionName = "";
            // Converts the displayed size name into the size field for this goods item, which the
            // detail query needs.
            string goodsSizeField = Torvoza.Fgs.Agent.Generic.GetGoodsSizeField(goodsSid, sizeName);

            // The focused column chooses the detail query. Any other column leaves functionName
            // empty, and nothing opens.
            if (queryPanel1.GridControl.GridView.FocusedColumn.FieldName == "总库存$箱")
            {
                functionName = "GetBoxStockDetail";
            }
            else if (queryPanel1.GridControl.GridView.FocusedColumn.FieldName == "货架库存$箱")
            {
                functionName = "GetShelfStockBoxDetail";
            }
            else if (queryPanel1.GridControl.GridView.FocusedColumn.FieldName == "自由库存$箱")
            {
                functionName = "GetFreeBoxStockDetail";
            }
            else if (queryPanel1.GridControl.GridView.FocusedColumn.FieldName == "下架待发$箱")
            {
                functionName = "GetShelfDownCommittedBoxDetail";
            }

            if (functionName != "")
            {
                DataTable dt = Torvoza.Fgs.Agent.Report.GetRptDetailData(Module_Name, functionName, warehouseSid, goodsSid, colorSid, innerL, goodsSizeField);
                DetailForm from = new DetailForm(dt, sizeClassDtbl);
                from.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                from.Dispose();
            }
        }
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        /// <summary>
        /// Lays out the form: the filter panel is docked at the top and can dock only there, with
        /// no floating or close button. The query panel fills the rest, and Load is wired to
        /// RptShelfStockReport_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.bmsWarehouse = new Torvoza.Controls.ButtonEditMultiSelect();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bmsGoods = new Torvoza.Controls.ButtonEditMultiSelect();
            this.lblOutput = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.popupEditE1 = new Regent.Report.Component.PopupEditE();
            this.queryPanel1 = new RegentControls.ReportQueryPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).BeginInit();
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
            this.dockPanel1.OriginalSize = new System.Drawing.Size(730, 117);
            this.dockPanel1.Size = new System.Drawing.Size(730, 117);
            this.dockPanel1.Text = "过滤条件";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.bmsWarehouse);
            this.dockPanel1_Container.Controls.Add(this.labelControl1);
            this.dockPanel1_Container.Controls.Add(this.bmsGoods);
            this.dockPanel1_Container.Controls.Add(this.lblOutput);
            this.dockPanel1_Container.Controls.Add(this.lblCustomer);
            this.dockPanel1_Container.Controls.Add(this.popupEditE1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(722, 90);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // bmsWarehouse
            // 
            this.bmsWarehouse.Caption = "多选控件";
            this.bmsWarehouse.EnterMoveNextControl = true;
            this.bmsWarehouse.Location = new System.Drawing.Point(78, 19);
            this.bmsWarehouse.Name = "bmsWarehouse";
            this.bmsWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsWarehouse.Size = new System.Drawing.Size(172, 20);
            this.bmsWarehouse.TabIndex = 53;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(290, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(71, 24);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "货号";
            // 
            // bmsGoods
            // 
            this.bmsGoods.Caption = "多选控件";
            this.bmsGoods.EnterMoveNextControl = true;
            this.bmsGoods.Location = new System.Drawing.Point(367, 19);
            this.bmsGoods.Name = "bmsGoods";
            this.bmsGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsGoods.Size = new System.Drawing.Size(187, 20);
            this.bmsGoods.TabIndex = 52;
            // 
            // lblOutput
            // 
            this.lblOutput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOutput.Location = new System.Drawing.Point(3, 49);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(71, 24);
            this.lblOutput.TabIndex = 12;
            this.lblOutput.Text = "输出";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCustomer.Location = new System.Drawing.Point(3, 17);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(71, 24);
            this.lblCustomer.TabIndex = 10;
            this.lblCustomer.Text = "仓库编号";
            // 
            // popupEditE1
            // 
            this.popupEditE1.Caption = "输出栏位";
            this.popupEditE1.DataTable1 = null;
            this.popupEditE1.DataTable2 = null;
            this.popupEditE1.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.e_string;
            this.popupEditE1.KeyName = "";
            this.popupEditE1.Location = new System.Drawing.Point(78, 49);
            this.popupEditE1.Module = null;
            this.popupEditE1.Name = "popupEditE1";
            this.popupEditE1.ReadOnly = true;
            this.popupEditE1.Size = new System.Drawing.Size(476, 24);
            this.popupEditE1.TabIndex = 15;
            // 
            // queryPanel1
            // 
            this.queryPanel1.CloseButtonVisible = true;
            this.queryPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPanel1.ExportButtonVisible = true;
            this.queryPanel1.Locale = null;
            this.queryPanel1.Location = new System.Drawing.Point(0, 117);
            this.queryPanel1.Name = "queryPanel1";
            this.queryPanel1.PrintButtonVisible = false;
            this.queryPanel1.QueryButtonVisible = true;
            this.queryPanel1.Size = new System.Drawing.Size(730, 337);
            this.queryPanel1.TabIndex = 1;
            // 
            // RptWMS_ShelfIntegrateStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 454);
            this.Controls.Add(this.queryPanel1);
            this.Controls.Add(this.dockPanel1);
            this.Name = "RptWMS_ShelfIntegrateStock";
            this.Text = "货架综合库存报表";
            this.Load += new System.EventHandler(this.RptShelfStockReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
