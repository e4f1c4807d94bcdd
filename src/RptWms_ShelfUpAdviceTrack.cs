/*
 * Shows a report form for tracking shelving advice: the user sets filters, the form packs them
 * into a DataSet, sends them to the report service, and binds the returned rows to the grid. The
 * constructor builds the designer controls first, then Initialize sets captions and default dates,
 * fills the output-column picker and hooks the query button. On each query, GetConditonDataSet
 * gathers the filters, Report.GetRptData runs the report, and the "ReportData" table is bound,
 * plus "SizeClass" when present.
 */
#region Auto generated

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.ComponentModel; 
using Regent.Report.Define;
using Torvoza.Fgs.Agent;
using Torvoza.Controls;
using Torvoza.Eip.BusinessControl;
using Regent.GenericBusiness;
namespace Torvoza.Wms
{
	/// <summary>
	/// 上架建议跟踪报表。
	/// </summary>
	public class RptWMS_ShelfUpAdviceTrack : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Report key, set first in Initialize; it names the report for data, export items and
		/// saved output items, and names the condition DataSet.
		/// </summary>
		string Module_Name;
		/// <summary>
		/// Holds the latest query result and is replaced on each query.
		/// </summary>
		DataSet dsResult;
		
		#region 构造方法
		/// <summary>
		/// 构造函数
		/// </summary>
		public RptWMS_ShelfUpAdviceTrack()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Must follow InitializeComponent, since it reads and changes the designer-created
			// controls.
			Initialize();
		}

		private void Initialize()
		{
			Module_Name="RptWMS_ShelfUpAdviceTrack";
			lblWarehouse.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Warehouse, lblWarehouse.Text);
			bmsWarehouse.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Warehouse, bmsWarehouse.Caption);
			lblGoods.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Goods, lblGoods.Text);
			bmsGoods.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Goods, bmsGoods.Caption);

			dateBegin.DateTime = DateTime.Today.AddMonths(-1);
			dateBegin.Checked = true;
			dateBegin.DateTime = Utility.GetFromDateByOptions(dateBegin.DateTime);
			// The designer leaves dateEnd unchecked, so EndDate is sent only after the user checks
			// it.
			dateEnd.DateTime = DateTime.Today;
			
			initializeExportItem();
			// The export button shows only when the operator has the "AllowToExcel" right.
			queryPanel1.ExportButtonVisible=Regent.Generic.RightAddList.IsHaveModuleRightStatic("AllowToExcel");
			queryPanel1.QueryClick += new System.EventHandler(queryPanel1_QueryClick);

            Torvoza.Eip.BusinessControlComm.InitGoodsMultiSelectControl(bmsGoods, false, null, false);

            Torvoza.Eip.BusinessControlComm.InitWarehouseMultiSelectControl(bmsWarehouse, false, null);

		}

		#endregion 构造方法

		#region 业务过程
		private void queryPanel1_QueryClick(object sender, EventArgs e)
		{
			try
			{
				DateTime dtFrom;
				if (dateBegin.Checked)
					dtFrom = Utility.GetFromDateByOptions(dateBegin.DateTime);
				else
					dtFrom = Utility.GetFromDateByOptions(DateTime.MinValue);
				// Even with the begin date unchecked, a non-minimum value from
				// GetFromDateByOptions is forced into the control and checked, so it is also sent
				// as BeginDate.
				if (dtFrom.Equals(DateTime.MinValue) == false)
				{
					dateBegin.Checked = true;
                    dateBegin.DateTime = dtFrom;

				}

				// Built after the date adjustment so dateBegin.Text carries the adjusted value.
				DataSet dsCondition = GetConditonDataSet();
				dsResult = Torvoza.Fgs.Agent.Report.GetRptData(Module_Name, dsCondition, Regent.Report.Define.ReportHelper.Operator);
				// With no tables returned, the grid keeps its previous data.
				if (dsResult.Tables.Count > 0)
				{
					this.queryPanel1.GridControl.DataSource = this.dsResult.Tables["ReportData"];
					if(dsResult.Tables.Contains("SizeClass"))
						this.queryPanel1.GridControl.SizeTable=this.dsResult.Tables["SizeClass"];
				}
			}
			catch (Exception caught)
			{
				// Any failure while building conditions or fetching data is shown as a message,
				// and the grid is left unchanged.
				XtraMessageBox.Show(caught.Message, Regent.Report.Define.ReportHelper.Generic_Tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void initializeExportItem()
		{
			DataSet dsExpItem=Regent.Report.Generic.ReportBusiness.GetExportItemDataSet(Module_Name,false,true);
			this.popupEditE1.DataTable1=dsExpItem.Tables[0];
			if(dsExpItem.Tables.Count>=2)
				this.popupEditE1.DataTable2=dsExpItem.Tables[1];

			DataTable dtAllOutItem=ConditionGeneric.CreateOutItemTable();
			ConditionGeneric.OutItemAddWarehouseItem(dtAllOutItem,"Warehouse.","仓库资料");
			ConditionGeneric.OutItemAddGoodsItem(dtAllOutItem,"Goods.","货品资料");

			// Clone copies only the schema, so the selected list starts empty with the same
			// columns.
			DataTable dtResult=dtAllOutItem.Clone();
			DataTable dtSavedOutItem =Torvoza.Fgs.Agent.Report.GetSavedOutItem(Regent.Report.Define.ReportHelper.Operator, Module_Name);
			foreach(DataRow drSaved in dtSavedOutItem.Rows)
			{	
				// Saved Caption is matched against ID; single quotes are doubled so they stay
				// literal inside the Select filter.
				DataRow [] drFounds=dtAllOutItem.Select(String.Format("ID = '{0}'",drSaved["Caption"].ToString().Replace("'", "''")));
				if(drFounds.Length==0)
					continue;
				DataRow drFound=drFounds[0];
				dtResult.ImportRow(drFound);
				// Moving each found row keeps it out of the available list and keeps selected
				// items in saved order; saved items with no match are skipped.
				dtAllOutItem.Rows.Remove(drFound);
			}
			// Available items go to DataTable1 and selected ones to DataTable2, replacing the
			// values set above.
			this.popupEditE1.DataTable1=dtAllOutItem;
			this.popupEditE1.DataTable2=dtResult;
		}

		/// <summary>
		/// 组织查询条件数据集
		/// </summary>
		/// <returns></returns>
		private DataSet GetConditonDataSet()
		{
			DataSet dsParameter =new DataSet(Module_Name);
			if(this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true)!=null)
			{
				// A copy is needed because a DataTable already owned by another DataSet cannot be
				// added to this one.
				DataTable dtWarehouse=this.bmsWarehouse.SelectProperties.GetSelectedDataTable(true).Copy();
				dtWarehouse.TableName="WarehouseFilter";
				dsParameter.Tables.Add(dtWarehouse);
			}

			if(this.bmsGoods.SelectProperties.GetSelectedDataTable(true)!=null)
			{
				DataTable dtGoods=this.bmsGoods.SelectProperties.GetSelectedDataTable(true).Copy();
				dtGoods.TableName="GoodsFilter";
				dsParameter.Tables.Add(dtGoods);
			}

			// Dates are sent as their displayed text, and only when checked.
			if(dateBegin.Checked)
				ConditionGeneric.AppendOtherFilterTable(dsParameter,"BeginDate",this.dateBegin.Text);
			if(dateEnd.Checked)
				ConditionGeneric.AppendOtherFilterTable(dsParameter,"EndDate",this.dateEnd.Text);
			// Bill numbers are always sent, even when empty.
			ConditionGeneric.AppendOtherFilterTable(dsParameter,"BillID",this.TxtBillID.Text);
			ConditionGeneric.AppendOtherFilterTable(dsParameter,"Manual_ID",this.TxtManual_ID.Text);
			// Sends the index: 0 all, 1 completed, 2 not completed.
			ConditionGeneric.AppendOtherFilterTable(dsParameter,"Status",this.rdoStatus.SelectedIndex.ToString());

			// "1" when vertical size layout is checked, otherwise "0".
			ConditionGeneric.AppendOtherFilterTable(dsParameter,"SizeVertical",this.chkSize.Checked?"1":"0");
			// The picker's chosen output items, copied and renamed so the report finds them as
			// "OutItem".
			DataTable dt=((DataTable)popupEditE1.ResultValue).Copy();
			dt.TableName="OutItem";
			dsParameter.Tables.Add(dt);
			
			dsParameter.AcceptChanges();
			return dsParameter;
		}
		#endregion 业务过程

		#region Dispose
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose
    
		#region Windows 窗体设计器生成的代码
		private DevExpress.XtraBars.Docking.DockManager dockManager1;
		private RegentControls.ReportQueryPanel queryPanel1;
		private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		/// <summary>
		/// Output-column picker, filled by initializeExportItem and read by GetConditonDataSet.
		/// </summary>
		private Regent.Report.Component.PopupEditE popupEditE1;
		private DevExpress.XtraEditors.LabelControl lblOutput;
		private DevExpress.XtraEditors.RadioGroup rdoStatus;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private Regent.Report.Component.DateEdit dateEnd;
		private Regent.Report.Component.DateEdit dateBegin;
		private DevExpress.XtraEditors.LabelControl lblBeginDate;
		private DevExpress.XtraEditors.LabelControl lblEndDate;
		private DevExpress.XtraEditors.LabelControl lblBillID;
		private DevExpress.XtraEditors.TextEdit TxtBillID;
		private DevExpress.XtraEditors.LabelControl lblGoods;
		private DevExpress.XtraEditors.LabelControl lblWarehouse;
		private DevExpress.XtraEditors.TextEdit TxtManual_ID;
		private DevExpress.XtraEditors.LabelControl lblManual_ID;
		private DevExpress.XtraEditors.CheckEdit chkSize;
		/// <summary>
		/// Multi-select pickers set up in Initialize; their selections become the goods and
		/// warehouse filter tables.
		/// </summary>
		private Torvoza.Controls.ButtonEditMultiSelect bmsGoods;
		private Torvoza.Controls.ButtonEditMultiSelect bmsWarehouse;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.bmsGoods = new Torvoza.Controls.ButtonEditMultiSelect();
			this.bmsWarehouse = new Torvoza.Controls.ButtonEditMultiSelect();
			this.chkSize = new DevExpress.XtraEditors.CheckEdit();
			this.TxtManual_ID = new DevExpress.XtraEditors.TextEdit();
			this.lblManual_ID = new DevExpress.XtraEditors.LabelControl();
			this.lblGoods = new DevExpress.XtraEditors.LabelControl();
			this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
			this.TxtBillID = new DevExpress.XtraEditors.TextEdit();
			this.popupEditE1 = new Regent.Report.Component.PopupEditE();
			this.lblOutput = new DevExpress.XtraEditors.LabelControl();
			this.rdoStatus = new DevExpress.XtraEditors.RadioGroup();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.dateEnd = new Regent.Report.Component.DateEdit();
			this.dateBegin = new Regent.Report.Component.DateEdit();
			this.lblBeginDate = new DevExpress.XtraEditors.LabelControl();
			this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
			this.lblBillID = new DevExpress.XtraEditors.LabelControl();
			this.queryPanel1 = new RegentControls.ReportQueryPanel();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.dockPanel1.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtManual_ID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtBillID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdoStatus.Properties)).BeginInit();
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
			this.dockPanel1.ID = new System.Guid("1862fb40-f436-4085-be42-a1c7c77f2084");
			this.dockPanel1.Location = new System.Drawing.Point(0, 0);
			this.dockPanel1.Name = "dockPanel1";
			this.dockPanel1.OriginalSize = new System.Drawing.Size(815, 172);
			this.dockPanel1.Size = new System.Drawing.Size(815, 172);
			this.dockPanel1.Text = "过滤条件";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.bmsGoods);
			this.dockPanel1_Container.Controls.Add(this.bmsWarehouse);
			this.dockPanel1_Container.Controls.Add(this.chkSize);
			this.dockPanel1_Container.Controls.Add(this.TxtManual_ID);
			this.dockPanel1_Container.Controls.Add(this.lblManual_ID);
			this.dockPanel1_Container.Controls.Add(this.lblGoods);
			this.dockPanel1_Container.Controls.Add(this.lblWarehouse);
			this.dockPanel1_Container.Controls.Add(this.TxtBillID);
			this.dockPanel1_Container.Controls.Add(this.popupEditE1);
			this.dockPanel1_Container.Controls.Add(this.lblOutput);
			this.dockPanel1_Container.Controls.Add(this.rdoStatus);
			this.dockPanel1_Container.Controls.Add(this.labelControl1);
			this.dockPanel1_Container.Controls.Add(this.dateEnd);
			this.dockPanel1_Container.Controls.Add(this.dateBegin);
			this.dockPanel1_Container.Controls.Add(this.lblBeginDate);
			this.dockPanel1_Container.Controls.Add(this.lblEndDate);
			this.dockPanel1_Container.Controls.Add(this.lblBillID);
			this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(807, 145);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// bmsGoods
			// 
			this.bmsGoods.Caption = "多选控件";
			this.bmsGoods.EnterMoveNextControl = true;
			this.bmsGoods.Location = new System.Drawing.Point(644, 9);
			this.bmsGoods.Name = "bmsGoods";
			this.bmsGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bmsGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.bmsGoods.Size = new System.Drawing.Size(161, 20);
			this.bmsGoods.TabIndex = 52;
			// 
			// bmsWarehouse
			// 
			this.bmsWarehouse.Caption = "多选控件";
			this.bmsWarehouse.EnterMoveNextControl = true;
			this.bmsWarehouse.Location = new System.Drawing.Point(380, 8);
			this.bmsWarehouse.Name = "bmsWarehouse";
			this.bmsWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bmsWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.bmsWarehouse.Size = new System.Drawing.Size(153, 20);
			this.bmsWarehouse.TabIndex = 53;
			// 
			// chkSize
			// 
			this.chkSize.Location = new System.Drawing.Point(305, 77);
			this.chkSize.Name = "chkSize";
			this.chkSize.Properties.Caption = "尺码竖排";
			this.chkSize.Size = new System.Drawing.Size(80, 19);
			this.chkSize.TabIndex = 81;
			// 
			// TxtManual_ID
			// 
			this.TxtManual_ID.Location = new System.Drawing.Point(85, 42);
			this.TxtManual_ID.Name = "TxtManual_ID";
			this.TxtManual_ID.Size = new System.Drawing.Size(184, 20);
			this.TxtManual_ID.TabIndex = 80;
			// 
			// lblManual_ID
			// 
			this.lblManual_ID.Location = new System.Drawing.Point(11, 46);
			this.lblManual_ID.Name = "lblManual_ID";
			this.lblManual_ID.Size = new System.Drawing.Size(52, 14);
			this.lblManual_ID.TabIndex = 79;
			this.lblManual_ID.Text = "手工单号:";
			// 
			// lblGoods
			// 
			this.lblGoods.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblGoods.Location = new System.Drawing.Point(601, 11);
			this.lblGoods.Name = "lblGoods";
			this.lblGoods.Size = new System.Drawing.Size(28, 14);
			this.lblGoods.TabIndex = 75;
			this.lblGoods.Text = "货号:";
			// 
			// lblWarehouse
			// 
			this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblWarehouse.Location = new System.Drawing.Point(307, 11);
			this.lblWarehouse.Name = "lblWarehouse";
			this.lblWarehouse.Size = new System.Drawing.Size(52, 14);
			this.lblWarehouse.TabIndex = 76;
			this.lblWarehouse.Text = "仓库编号:";
			// 
			// TxtBillID
			// 
			this.TxtBillID.Location = new System.Drawing.Point(85, 9);
			this.TxtBillID.Name = "TxtBillID";
			this.TxtBillID.Size = new System.Drawing.Size(184, 20);
			this.TxtBillID.TabIndex = 74;
			// 
			// popupEditE1
			// 
			this.popupEditE1.Caption = "";
			this.popupEditE1.DataTable1 = null;
			this.popupEditE1.DataTable2 = null;
			this.popupEditE1.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.DictionaryEntry;
			this.popupEditE1.KeyName = "";
			this.popupEditE1.Location = new System.Drawing.Point(86, 105);
			this.popupEditE1.Module = "RptWMS_ShelfUpAdviceTrack";
			this.popupEditE1.Name = "popupEditE1";
			this.popupEditE1.ReadOnly = true;
			this.popupEditE1.Size = new System.Drawing.Size(719, 21);
			this.popupEditE1.TabIndex = 72;
			// 
			// lblOutput
			// 
			this.lblOutput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lblOutput.Location = new System.Drawing.Point(35, 107);
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(28, 16);
			this.lblOutput.TabIndex = 73;
			this.lblOutput.Text = "输出:";
			// 
			// rdoStatus
			// 
			this.rdoStatus.EditValue = 0;
			this.rdoStatus.Location = new System.Drawing.Point(86, 71);
			this.rdoStatus.Name = "rdoStatus";
			this.rdoStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "全部"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "已完成"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "未完成")});
			this.rdoStatus.Size = new System.Drawing.Size(183, 25);
			this.rdoStatus.TabIndex = 71;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(35, 75);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(28, 14);
			this.labelControl1.TabIndex = 70;
			this.labelControl1.Text = "状态:";
			// 
			// dateEnd
			// 
			this.dateEnd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.dateEnd.Checked = false;
			this.dateEnd.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
			this.dateEnd.Location = new System.Drawing.Point(644, 42);
			this.dateEnd.Name = "dateEnd";
			this.dateEnd.Size = new System.Drawing.Size(161, 23);
			this.dateEnd.TabIndex = 68;
			// 
			// dateBegin
			// 
			this.dateBegin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.dateBegin.Checked = false;
			this.dateBegin.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
			this.dateBegin.Location = new System.Drawing.Point(380, 42);
			this.dateBegin.Name = "dateBegin";
			this.dateBegin.Size = new System.Drawing.Size(153, 23);
			this.dateBegin.TabIndex = 69;
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblBeginDate.Location = new System.Drawing.Point(307, 46);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(52, 14);
			this.lblBeginDate.TabIndex = 66;
			this.lblBeginDate.Text = "开始日期:";
			// 
			// lblEndDate
			// 
			this.lblEndDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblEndDate.Location = new System.Drawing.Point(577, 46);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(52, 14);
			this.lblEndDate.TabIndex = 67;
			this.lblEndDate.Text = "截止日期:";
			// 
			// lblBillID
			// 
			this.lblBillID.Location = new System.Drawing.Point(35, 11);
			this.lblBillID.Name = "lblBillID";
			this.lblBillID.Size = new System.Drawing.Size(28, 14);
			this.lblBillID.TabIndex = 65;
			this.lblBillID.Text = "单号:";
			// 
			// queryPanel1
			// 
			this.queryPanel1.CloseButtonVisible = true;
			this.queryPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queryPanel1.ExportButtonVisible = true;
			this.queryPanel1.Locale = null;
			this.queryPanel1.Location = new System.Drawing.Point(0, 172);
			this.queryPanel1.Name = "queryPanel1";
			this.queryPanel1.PrintButtonVisible = false;
			this.queryPanel1.QueryButtonVisible = true;
			this.queryPanel1.Size = new System.Drawing.Size(815, 369);
			this.queryPanel1.TabIndex = 1;
			// 
			// RptWMS_ShelfUpAdviceTrack
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(815, 541);
			this.Controls.Add(this.queryPanel1);
			this.Controls.Add(this.dockPanel1);
			this.Name = "RptWMS_ShelfUpAdviceTrack";
			this.Text = "上架建议跟踪报表";
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.dockPanel1.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			this.dockPanel1_Container.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtManual_ID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtBillID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdoStatus.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Windows 窗体设计器生成的代码
	}
}
#endregion Auto generated
