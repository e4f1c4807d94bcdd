namespace Torvoza.Wms
{
    partial class RptWMS_ShelfDownAdviceTrack
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.bmsGoods = new Torvoza.Controls.ButtonEditMultiSelect();
            this.chkSize = new DevExpress.XtraEditors.CheckEdit();
            this.bmsWarehouse = new Torvoza.Controls.ButtonEditMultiSelect();
            this.TxtMunual_ID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMunual_ID.Properties)).BeginInit();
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
            this.dockPanel1.ID = new System.Guid("e175619a-bf78-4f63-810e-68379248ad2a");
            this.dockPanel1.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(821, 173);
            this.dockPanel1.Size = new System.Drawing.Size(821, 173);
            this.dockPanel1.Text = "过滤条件";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.bmsGoods);
            this.dockPanel1_Container.Controls.Add(this.chkSize);
            this.dockPanel1_Container.Controls.Add(this.bmsWarehouse);
            this.dockPanel1_Container.Controls.Add(this.TxtMunual_ID);
            this.dockPanel1_Container.Controls.Add(this.labelControl3);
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
            this.dockPanel1_Container.Size = new System.Drawing.Size(813, 146);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // bmsGoods
            // 
            this.bmsGoods.Caption = "多选控件";
            this.bmsGoods.EnterMoveNextControl = true;
            this.bmsGoods.Location = new System.Drawing.Point(646, 8);
            this.bmsGoods.Name = "bmsGoods";
            this.bmsGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsGoods.Size = new System.Drawing.Size(161, 20);
            this.bmsGoods.TabIndex = 54;
            // 
            // chkSize
            // 
            this.chkSize.Location = new System.Drawing.Point(307, 74);
            this.chkSize.Name = "chkSize";
            this.chkSize.Properties.Caption = "尺码竖排";
            this.chkSize.Size = new System.Drawing.Size(80, 19);
            this.chkSize.TabIndex = 97;
            // 
            // bmsWarehouse
            // 
            this.bmsWarehouse.Caption = "多选控件";
            this.bmsWarehouse.EnterMoveNextControl = true;
            this.bmsWarehouse.Location = new System.Drawing.Point(382, 7);
            this.bmsWarehouse.Name = "bmsWarehouse";
            this.bmsWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsWarehouse.Size = new System.Drawing.Size(153, 20);
            this.bmsWarehouse.TabIndex = 55;
            // 
            // TxtMunual_ID
            // 
            this.TxtMunual_ID.Location = new System.Drawing.Point(87, 40);
            this.TxtMunual_ID.Name = "TxtMunual_ID";
            this.TxtMunual_ID.Size = new System.Drawing.Size(184, 20);
            this.TxtMunual_ID.TabIndex = 96;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 44);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 14);
            this.labelControl3.TabIndex = 95;
            this.labelControl3.Text = "手工单号:";
            // 
            // lblGoods
            // 
            this.lblGoods.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGoods.Location = new System.Drawing.Point(603, 9);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size(28, 14);
            this.lblGoods.TabIndex = 91;
            this.lblGoods.Text = "货号:";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouse.Location = new System.Drawing.Point(309, 9);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(52, 14);
            this.lblWarehouse.TabIndex = 92;
            this.lblWarehouse.Text = "仓库编号:";
            // 
            // TxtBillID
            // 
            this.TxtBillID.Location = new System.Drawing.Point(87, 7);
            this.TxtBillID.Name = "TxtBillID";
            this.TxtBillID.Size = new System.Drawing.Size(184, 20);
            this.TxtBillID.TabIndex = 90;
            // 
            // popupEditE1
            // 
            this.popupEditE1.Caption = "";
            this.popupEditE1.DataTable1 = null;
            this.popupEditE1.DataTable2 = null;
            this.popupEditE1.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.String;
            this.popupEditE1.KeyName = "";
            this.popupEditE1.Location = new System.Drawing.Point(88, 103);
            this.popupEditE1.Module = "RptWMS_ShelfDownAdviceTrack";
            this.popupEditE1.Name = "popupEditE1";
            this.popupEditE1.ReadOnly = true;
            this.popupEditE1.Size = new System.Drawing.Size(719, 21);
            this.popupEditE1.TabIndex = 88;
            // 
            // lblOutput
            // 
            this.lblOutput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOutput.Location = new System.Drawing.Point(37, 105);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(28, 16);
            this.lblOutput.TabIndex = 89;
            this.lblOutput.Text = "输出:";
            // 
            // rdoStatus
            // 
            this.rdoStatus.Location = new System.Drawing.Point(88, 69);
            this.rdoStatus.Name = "rdoStatus";
            this.rdoStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "全部"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "已完成"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "未完成")});
            this.rdoStatus.Size = new System.Drawing.Size(183, 25);
            this.rdoStatus.TabIndex = 87;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(37, 73);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 14);
            this.labelControl1.TabIndex = 86;
            this.labelControl1.Text = "状态:";
            // 
            // dateEnd
            // 
            this.dateEnd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.dateEnd.Checked = false;
            this.dateEnd.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateEnd.Location = new System.Drawing.Point(646, 40);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(161, 23);
            this.dateEnd.TabIndex = 84;
            // 
            // dateBegin
            // 
            this.dateBegin.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.dateBegin.Checked = false;
            this.dateBegin.DateTime = new System.DateTime(2008, 3, 10, 0, 0, 0, 0);
            this.dateBegin.Location = new System.Drawing.Point(382, 40);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Size = new System.Drawing.Size(153, 23);
            this.dateBegin.TabIndex = 85;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBeginDate.Location = new System.Drawing.Point(309, 44);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(52, 14);
            this.lblBeginDate.TabIndex = 82;
            this.lblBeginDate.Text = "开始日期:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEndDate.Location = new System.Drawing.Point(579, 44);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(52, 14);
            this.lblEndDate.TabIndex = 83;
            this.lblEndDate.Text = "截止日期:";
            // 
            // lblBillID
            // 
            this.lblBillID.Location = new System.Drawing.Point(37, 9);
            this.lblBillID.Name = "lblBillID";
            this.lblBillID.Size = new System.Drawing.Size(28, 14);
            this.lblBillID.TabIndex = 81;
            this.lblBillID.Text = "单号:";
            // 
            // queryPanel1
            // 
            this.queryPanel1.CloseButtonVisible = true;
            this.queryPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPanel1.ExportButtonVisible = true;
            this.queryPanel1.Locale = null;
            this.queryPanel1.Location = new System.Drawing.Point(0, 173);
            this.queryPanel1.Name = "queryPanel1";
            this.queryPanel1.PrintButtonVisible = false;
            this.queryPanel1.QueryButtonVisible = true;
            this.queryPanel1.Size = new System.Drawing.Size(821, 367);
            this.queryPanel1.TabIndex = 1;
            // 
            // RptWMS_ShelfDownAdviceTrack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 540);
            this.Controls.Add(this.queryPanel1);
            this.Controls.Add(this.dockPanel1);
            this.Name = "RptWMS_ShelfDownAdviceTrack";
            this.Text = "下架建议跟踪报表";
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel1_Container.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMunual_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBillID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoStatus.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private RegentControls.ReportQueryPanel queryPanel1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.TextEdit TxtMunual_ID;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblGoods;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.TextEdit TxtBillID;
        private Regent.Report.Component.PopupEditE popupEditE1;
        private DevExpress.XtraEditors.LabelControl lblOutput;
        private DevExpress.XtraEditors.RadioGroup rdoStatus;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Regent.Report.Component.DateEdit dateEnd;
        private Regent.Report.Component.DateEdit dateBegin;
        private DevExpress.XtraEditors.LabelControl lblBeginDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.LabelControl lblBillID;
        private DevExpress.XtraEditors.CheckEdit chkSize;
        private Torvoza.Controls.ButtonEditMultiSelect bmsGoods;
        private Torvoza.Controls.ButtonEditMultiSelect bmsWarehouse;
    }
}
