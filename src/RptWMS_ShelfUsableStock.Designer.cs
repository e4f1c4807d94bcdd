namespace Torvoza.Wms
{
    partial class RptWMS_ShelfUsableStock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	    protected override void Dispose(bool disposing)
	    {
	        if (disposing && (components != null))
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.bssWarehouse = new Torvoza.Controls.ButtonEditSingleSelect();
            this.chkShelf = new Torvoza.Controls.ButtonEditCheckedMultiSelect();
            this.bmsGoods = new Torvoza.Controls.ButtonEditMultiSelect();
            this.chkGoodsStorageAreas = new Torvoza.Controls.ButtonEditCheckedMultiSelect();
            this.popupEditE1 = new Regent.Report.Component.PopupEditE();
            this.lblOutput = new DevExpress.XtraEditors.LabelControl();
            this.lblShelf = new DevExpress.XtraEditors.LabelControl();
            this.lblGoodsStorageAreas = new DevExpress.XtraEditors.LabelControl();
            this.lblGoods_No = new DevExpress.XtraEditors.LabelControl();
            this.txtWarehouse_Name = new DevExpress.XtraEditors.TextEdit();
            this.lblWarehouse_Name = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.queryPanel1 = new RegentControls.ReportQueryPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bssWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShelf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGoodsStorageAreas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse_Name.Properties)).BeginInit();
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
            this.dockPanel1.ID = new System.Guid("676a29fe-ae33-4dc1-aa30-c1002b4d99a7");
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(765, 142);
            this.dockPanel1.Size = new System.Drawing.Size(765, 142);
            this.dockPanel1.Text = "过滤条件";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.bssWarehouse);
            this.dockPanel1_Container.Controls.Add(this.chkShelf);
            this.dockPanel1_Container.Controls.Add(this.bmsGoods);
            this.dockPanel1_Container.Controls.Add(this.chkGoodsStorageAreas);
            this.dockPanel1_Container.Controls.Add(this.popupEditE1);
            this.dockPanel1_Container.Controls.Add(this.lblOutput);
            this.dockPanel1_Container.Controls.Add(this.lblShelf);
            this.dockPanel1_Container.Controls.Add(this.lblGoodsStorageAreas);
            this.dockPanel1_Container.Controls.Add(this.lblGoods_No);
            this.dockPanel1_Container.Controls.Add(this.txtWarehouse_Name);
            this.dockPanel1_Container.Controls.Add(this.lblWarehouse_Name);
            this.dockPanel1_Container.Controls.Add(this.lblWarehouse);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(757, 115);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // bssWarehouse
            // 
            this.bssWarehouse.Caption = "单选控件";
            this.bssWarehouse.Location = new System.Drawing.Point(65, 8);
            this.bssWarehouse.Name = "bssWarehouse";
            this.bssWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bssWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bssWarehouse.Size = new System.Drawing.Size(163, 20);
            this.bssWarehouse.TabIndex = 15;
            // 
            // chkShelf
            // 
            this.chkShelf.Caption = "";
            this.chkShelf.Location = new System.Drawing.Point(582, 40);
            this.chkShelf.Name = "chkShelf";
            this.chkShelf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.chkShelf.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.chkShelf.Size = new System.Drawing.Size(174, 20);
            this.chkShelf.TabIndex = 64;
            this.chkShelf.Click += new System.EventHandler(this.chkShelf_Click);
            // 
            // bmsGoods
            // 
            this.bmsGoods.Caption = "多选控件";
            this.bmsGoods.EnterMoveNextControl = true;
            this.bmsGoods.Location = new System.Drawing.Point(65, 40);
            this.bmsGoods.Name = "bmsGoods";
            this.bmsGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsGoods.Size = new System.Drawing.Size(163, 20);
            this.bmsGoods.TabIndex = 55;
            // 
            // chkGoodsStorageAreas
            // 
            this.chkGoodsStorageAreas.Caption = "";
            this.chkGoodsStorageAreas.Location = new System.Drawing.Point(328, 40);
            this.chkGoodsStorageAreas.Name = "chkGoodsStorageAreas";
            this.chkGoodsStorageAreas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.chkGoodsStorageAreas.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.chkGoodsStorageAreas.Size = new System.Drawing.Size(174, 20);
            this.chkGoodsStorageAreas.TabIndex = 62;
            this.chkGoodsStorageAreas.Click += new System.EventHandler(this.chkGoodsStorageAreas_Click);
            // 
            // popupEditE1
            // 
            this.popupEditE1.Caption = "";
            this.popupEditE1.DataTable1 = null;
            this.popupEditE1.DataTable2 = null;
            this.popupEditE1.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.String;
            this.popupEditE1.KeyName = "";
            this.popupEditE1.Location = new System.Drawing.Point(65, 73);
            this.popupEditE1.Module = "RptWMS_ShelfUsableStock";
            this.popupEditE1.Name = "popupEditE1";
            this.popupEditE1.ReadOnly = true;
            this.popupEditE1.Size = new System.Drawing.Size(686, 21);
            this.popupEditE1.TabIndex = 59;
            // 
            // lblOutput
            // 
            this.lblOutput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOutput.Location = new System.Drawing.Point(11, 78);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(32, 16);
            this.lblOutput.TabIndex = 60;
            this.lblOutput.Text = "输出:";
            // 
            // lblShelf
            // 
            this.lblShelf.Location = new System.Drawing.Point(534, 43);
            this.lblShelf.Name = "lblShelf";
            this.lblShelf.Size = new System.Drawing.Size(28, 14);
            this.lblShelf.TabIndex = 28;
            this.lblShelf.Text = "货架:";
            // 
            // lblGoodsStorageAreas
            // 
            this.lblGoodsStorageAreas.Location = new System.Drawing.Point(277, 43);
            this.lblGoodsStorageAreas.Name = "lblGoodsStorageAreas";
            this.lblGoodsStorageAreas.Size = new System.Drawing.Size(28, 14);
            this.lblGoodsStorageAreas.TabIndex = 24;
            this.lblGoodsStorageAreas.Text = "库位:";
            // 
            // lblGoods_No
            // 
            this.lblGoods_No.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoods_No.Location = new System.Drawing.Point(15, 43);
            this.lblGoods_No.Name = "lblGoods_No";
            this.lblGoods_No.Size = new System.Drawing.Size(28, 14);
            this.lblGoods_No.TabIndex = 22;
            this.lblGoods_No.Text = "货号:";
            // 
            // txtWarehouse_Name
            // 
            this.txtWarehouse_Name.Location = new System.Drawing.Point(328, 8);
            this.txtWarehouse_Name.Name = "txtWarehouse_Name";
            this.txtWarehouse_Name.Properties.ReadOnly = true;
            this.txtWarehouse_Name.Size = new System.Drawing.Size(174, 20);
            this.txtWarehouse_Name.TabIndex = 21;
            // 
            // lblWarehouse_Name
            // 
            this.lblWarehouse_Name.Location = new System.Drawing.Point(253, 12);
            this.lblWarehouse_Name.Name = "lblWarehouse_Name";
            this.lblWarehouse_Name.Size = new System.Drawing.Size(52, 14);
            this.lblWarehouse_Name.TabIndex = 20;
            this.lblWarehouse_Name.Text = "仓库名称:";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(15, 12);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(28, 14);
            this.lblWarehouse.TabIndex = 18;
            this.lblWarehouse.Text = "仓库:";
            // 
            // queryPanel1
            // 
            this.queryPanel1.CloseButtonVisible = true;
            this.queryPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPanel1.ExportButtonVisible = true;
            this.queryPanel1.Locale = null;
            this.queryPanel1.Location = new System.Drawing.Point(0, 142);
            this.queryPanel1.Name = "queryPanel1";
            this.queryPanel1.PrintButtonVisible = false;
            this.queryPanel1.QueryButtonVisible = true;
            this.queryPanel1.Size = new System.Drawing.Size(765, 270);
            this.queryPanel1.TabIndex = 5;
            // 
            // RptWMS_ShelfUsableStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 412);
            this.Controls.Add(this.queryPanel1);
            this.Controls.Add(this.dockPanel1);
            this.Name = "RptWMS_ShelfUsableStock";
            this.Text = "货架可用库存报表";
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bssWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShelf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGoodsStorageAreas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse_Name.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private RegentControls.ReportQueryPanel queryPanel1;
        private DevExpress.XtraEditors.TextEdit txtWarehouse_Name;
        private DevExpress.XtraEditors.LabelControl lblWarehouse_Name;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblGoods_No;
        private DevExpress.XtraEditors.LabelControl lblShelf;
        private DevExpress.XtraEditors.LabelControl lblGoodsStorageAreas;
        private Regent.Report.Component.PopupEditE popupEditE1;
        private DevExpress.XtraEditors.LabelControl lblOutput;
        private Controls.ButtonEditCheckedMultiSelect chkGoodsStorageAreas;
        private Controls.ButtonEditMultiSelect bmsGoods;
        private Controls.ButtonEditSingleSelect bssWarehouse;
        private Controls.ButtonEditCheckedMultiSelect chkShelf;
    }
}
