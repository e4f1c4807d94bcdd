/*
 * A WinForms report screen that queries shelf stock by warehouse and goods filters and shows the
 * result in a banded grid whose size columns are relabelled per row. Loading the form reads the
 * maximum size count, localizes captions, wires the grid and query handlers, and fills the
 * output-column picker with the operator's saved choices. A query packs the picker selections into
 * a DataSet, sends it to Report.GetRptData, and binds the returned ReportData table.
 * Double-clicking a box-stock or unshelved column opens a modal list of matching boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Generic;
using Regent.Report.Define;
using Torvoza.Fgs.Agent;
using DevExpress.XtraGrid.Columns;
using Torvoza.Wms.Agent;
using DevExpress.XtraGrid.Views.BandedGrid;
using Torvoza.Eip;

namespace Torvoza.Wms
{
    public class RptShelfStockReport : DevExpress.XtraEditors.XtraForm
    {
        #region Private Varants
        /// <summary>
        /// Shared key for locale strings, saved output items, the report request, the output
        /// picker's Module and the form's Name.
        /// </summary>
        private const string Module_Name = "RptShelfStockReport";

        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private RegentControls.ReportQueryPanel queryPanel1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.LabelControl lblOutput;
        private Regent.Report.Component.PopupEditE popupEditE1;
        private DevExpress.XtraEditors.LabelControl lblCustomer;
        private Regent.Report.Component.PopupEditM2 pemWarehouse;
        private Regent.Report.Component.PopupEditM2 pemGoods;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Number of size columns S1..Sn whose headers are relabelled. It stays 0 until Load, so
        /// the focus handler loops zero times before initialize runs.
        /// </summary>
        private int _SizeCount = 0;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construction
        public RptShelfStockReport()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates queryPanel1 and sets the export
            // button visible. This line replaces that default with the "AllowToExcel" right check.
            queryPanel1.ExportButtonVisible = RightAddList.IsHaveModuleRightStatic("AllowToExcel");
        }

        #region Initialize
        /// <summary>
        /// Each lookup is given the designer's current caption as its last argument. The warehouse
        /// label and picker both take the Warehouse module caption.
        /// </summary>
        private void locale()
        {
            PropertyCollection properties = Regent.Report.Generic.Util.GetLocaleStrings(Module_Name);
            this.Text = Regent.Report.Generic.Util.GetItem(properties, "Title", this.Text);
            lblCustomer.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Warehouse, lblCustomer.Text);
            pemGoods.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Goods, pemGoods.Caption);
            pemWarehouse.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Warehouse, pemWarehouse.Caption);
            dockPanel1.Text = ConditionGeneric.GetCaption(ConditionGeneric.Module.Condition, dockPanel1.Text);
            lblOutput.Text = ConditionGeneric.GetLabelCaption(ConditionGeneric.Module.Output, lblOutput.Text);
            popupEditE1.Caption = ConditionGeneric.GetPemCaption(ConditionGeneric.Module.Output, popupEditE1.Caption);
        }

        private void initialize()
        {
            // Read before any handler is wired, so the first focus change already knows how many
            // size headers to relabel.
            _SizeCount = new Regent.Generic.WebServiceRegentGeneric().GetMaxSizeCount();

            locale();

            // Handlers are attached in Load rather than the constructor, so nothing fires during
            // InitializeComponent.
            queryPanel1.QueryClick += new EventHandler(QueryButtonPanel_QueryClick);
            queryPanel1.GridControl.GridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(GridView_FocusedRowChanged);
            queryPanel1.GridControl.GridView.DoubleClick += new EventHandler(GridView_DoubleClick);

            popupEditE1.Module = Module_Name;

            initializeExportItem();
        }

        /// <summary>
        /// Splits the goods output columns into available (dataSource1) and chosen (dataSource2)
        /// for the picker. Clone copies only the schema, so dataSource2 starts empty.
        /// </summary>
        private void initializeExportItem()
        {
            DataTable dataSource1 = ConditionGeneric.CreateOutItemTable();

            ConditionGeneric.OutItemAddGoodsItem(dataSource1, "g.", "货品资料");

            DataTable dataSource2 = dataSource1.Clone();

            DataTable dtItemSave = Report.GetSavedOutItem(ReportHelper.Operator, Module_Name);


            DataRow[] drItem;

            // Each saved row whose Caption matches an available ID moves that row to the chosen
            // table, and unmatched saved rows are skipped. Example: saved captions A, X and A,
            // with A available, move A once; X and the second A find nothing and are skipped.
            foreach (DataRow dr in dtItemSave.Rows)
            {
                drItem = dataSource1.Select(string.Format("ID = '{0}'", dr["Caption"].ToString()));

                if (drItem.Length == 0)
                {
                    continue;
                }
                else
                {
                    DataRow row = drItem[0];
                    // The row is imported into dataSource2 before it is removed from dataSource1.
                    dataSource2.ImportRow(row);
                    dataSource1.Rows.Remove(row);
                }
            }

            popupEditE1.DataTable1 = dataSource1;
            popupEditE1.DataTable2 = dataSource2;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Warehouse and goods tables are added only when something is selected, under the names
        /// WarehouseFilter and GoodsFilter. The output-column table is always added as OutItem.
        /// Copy lets the tables be renamed without touching the pickers' own tables.
        /// </summary>
        private DataSet getConditonDataSet()
        {
            DataSet conditionDs = new DataSet(Module_Name);

            if (pemWarehouse.ResultValue != null)
            {
                DataTable dt = ((DataTable)pemWarehouse.ResultValue).Copy();
                dt.TableName = "WarehouseFilter";
                conditionDs.Tables.Add(dt);
            }

            if (pemGoods.ResultValue != null)
            {
                DataTable dt = ((DataTable)pemGoods.ResultValue).Copy();
                dt.TableName = "GoodsFilter";
                conditionDs.Tables.Add(dt);
            }

            DataTable dt1 = ((DataTable)popupEditE1.ResultValue).Copy();
            dt1.TableName = "OutItem";
            conditionDs.Tables.Add(dt1);

            // Marks every row as unchanged before the set is sent.
            conditionDs.AcceptChanges();

            return conditionDs;
        }

        #endregion

        #region Private Event
        /// <summary>
        /// The finally block closes the wait dialog even when the fetch throws. The exception
        /// itself still propagates.
        /// </summary>
        private void QueryButtonPanel_QueryClick(object sender, EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm waitDiag = null;

            try
            {
                waitDiag = new DevExpress.Utils.WaitDialogForm();
                waitDiag.Caption = "正在统计数据......";

                DataSet conditionDs = getConditonDataSet();


                DataSet ds = Report.GetRptData(Module_Name, conditionDs, ReportHelper.Operator);

                // Without a ReportData table the grid keeps its previous data source.
                if (ds.Tables["ReportData"] != null)
                {
                    queryPanel1.GridControl.DataSource = ds.Tables["ReportData"];
                    // Relabels the size headers for the newly bound data. The handler ignores both
                    // arguments, so nulls are accepted.
                    GridView_FocusedRowChanged(null, null);
                }

                waitDiag.Caption = "完成";
            }
            finally
            {
                if (waitDiag != null)
                    waitDiag.Close();
            }
        }


        #endregion
        #endregion

        #region System Form Event

        private void RptShelfStockReport_Load(object sender, EventArgs e)
        {
            initialize();
        }

        /// <summary>
        /// Reads the focused row's __SizeClass__ value from the SizeClass table of the bound
        /// DataSet. For i from 1 to _SizeCount it looks for the row with that class and FieldName
        /// "S"+i, then sets child band i of the first band to its Size. If there is no match or the
        /// Size is empty, the caption is a single space. Example: class A with i = 2 looks up
        /// FieldName S2. Child band 0 is never changed.
        /// </summary>
        private void GridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataSet ds = queryPanel1.GridControl.DataSource.DataSet;
            DataTable dt;

            dt = ds.Tables["SizeClass"];
            #region  //第一大组的码表头
            for (int i = 1; i <= _SizeCount; i++)
            {
                DataRow[] drs = dt.Select(string.Format("SizeClass = '{0}' and FieldName = '{1}'", GenericObject.ConvertToString(queryPanel1.GridControl.GridView.GetRowCellValue(queryPanel1.GridControl.GridView.FocusedRowHandle, "__SizeClass__")), "S" + i.ToString()));
                if (drs.Length > 0)
                {
                    if ((queryPanel1.GridControl.GridView as BandedGridView).Bands[0].Children.Count >= 1)
                    {
                        string sizecaption = GenericObject.ConvertToString(drs[0]["Size"]);
                        (queryPanel1.GridControl.GridView as BandedGridView).Bands[0].Children[i].Caption = string.IsNullOrEmpty(sizecaption) ? " " : sizecaption;
                    }
                }
                else
                {
                    if ((queryPanel1.GridControl.GridView as BandedGridView).Bands[0].Children.Count >= 1)
                    {
                        (queryPanel1.GridControl.GridView as BandedGridView).Bands[0].Children[i].Caption = " ";
                    }
                }

            }
            #endregion
        }

        private void GridView_DoubleClick(object sender, EventArgs e)
        {
            // With no row focused (before a query, or on an empty result) there is nothing to open.
            if (queryPanel1.GridControl.GridView.FocusedRowHandle < 0) return;
            // Goods number and colour ID of the focused row become filters for the box detail
            // query.
            string goodsNo = GenericObject.ConvertToString(queryPanel1.GridControl.GridView.GetFocusedRowCellValue("货号"));
            string colorId = GenericObject.ConvertToString(queryPanel1.GridControl.GridView.GetFocusedRowCellValue("颜色编号"));

            DataSet ds = queryPanel1.GridControl.DataSource.DataSet;
            // A copy of SizeClass is passed to the detail form together with the box rows.
            DataTable dt = ds.Tables["SizeClass"].Copy();

            //查询条件构造
            DataTable conditionDt = BusinessCommon.GetFilterDataSet().Tables[0];
            // The condition table is sent under the name Condition, alongside the optional
            // Warehouse table.
            conditionDt.TableName = "Condition";
            //用户
            BusinessCommon.AddFilter("User", GlobalRegent.StaticUserID, conditionDt);
            //货号
            BusinessCommon.AddFilter("Goods_No", goodsNo, conditionDt);
            //颜色编号
            BusinessCommon.AddFilter("ColorID", colorId, conditionDt);
            DataSet newds = new DataSet();
            if (pemWarehouse.ResultValue != null)
            {
                DataTable dt1 = ((DataTable)pemWarehouse.ResultValue).Copy();
                dt1.TableName = "Warehouse";
                newds.Tables.Add(dt1);
            }

            // Only columns whose field name contains "箱库存" or "未上架" open a detail form.
            // Double-clicking any other column does nothing.
            if (queryPanel1.GridControl.GridView.FocusedColumn.FieldName.Contains("箱库存"))
            {
                BusinessCommon.AddFilter("BoxStatus", "11", conditionDt);
                //箱状态
                newds.Tables.Add(conditionDt.Copy());
                // The condition table is added as a copy only after its BoxStatus filter is set,
                // so each branch sends its own status.
                DataTable sourceTable = WMS_Boxes.GetDetail(newds);
                DetailForm df = new DetailForm(sourceTable, dt);
                // The two arrays pair field names with captions by position, so their order must
                // match.
                LanguageManager.GridViewSetCaption(df.dgDetail.GridView,""
                    , new string[] { "BoxNo", "ShelfID","ShelfNo", "ShelfName", "Goods_No", "Goods_Name", "ColorID", "Color", "Total", "Long" }
                    , new string[] { "箱号", "货架内部编号","货架编号", "货架名称", "货号", "货品名称", "颜色编号", "颜色说明", "总计", "内长" });
                df.dgDetail.GridView.BestFitColumns();
                df.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here explicitly.
                df.Dispose();
            }

            else if (queryPanel1.GridControl.GridView.FocusedColumn.FieldName.Contains("未上架"))
            {
                BusinessCommon.AddFilter("BoxStatus", "3", conditionDt);
                //箱状态
                newds.Tables.Add(conditionDt.Copy());
                DataTable sourceTable = WMS_Boxes.GetDetail(newds);
                DetailForm df = new DetailForm(sourceTable, dt);
                // The unshelved list omits shelf fields from the captions, and the lines below
                // hide those shelf columns.
                LanguageManager.GridViewSetCaption(df.dgDetail.GridView,""
                    , new string[] { "BoxNo", "Goods_No", "Goods_Name", "ColorID", "Color", "Total", "Long" }
                    , new string[] { "箱号", "货号", "货品名称", "颜色编号", "颜色说明", "总计", "内长" });
                (df.dgDetail.GridView as BandedGridView).Columns["ShelfID"].Visible = false;
                (df.dgDetail.GridView as BandedGridView).Columns["ShelfNo"].Visible = false;
                (df.dgDetail.GridView as BandedGridView).Columns["ShelfName"].Visible = false;
                (df.dgDetail.GridView as BandedGridView).Columns["ShelfNo"].Visible = false;
                df.dgDetail.GridView.BestFitColumns();
                df.ShowDialog(); 
                df.Dispose();

            }
           
           
        }

        #endregion

        #region Designer generated code
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns dockManager1, so disposing it releases the dock manager together
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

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
            this.pemGoods = new Regent.Report.Component.PopupEditM2();
            this.pemWarehouse = new Regent.Report.Component.PopupEditM2();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblOutput = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
            this.popupEditE1 = new Regent.Report.Component.PopupEditE();
            this.queryPanel1 = new RegentControls.ReportQueryPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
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
            this.dockPanel1_Container.Controls.Add(this.pemGoods);
            this.dockPanel1_Container.Controls.Add(this.pemWarehouse);
            this.dockPanel1_Container.Controls.Add(this.labelControl1);
            this.dockPanel1_Container.Controls.Add(this.lblOutput);
            this.dockPanel1_Container.Controls.Add(this.lblCustomer);
            this.dockPanel1_Container.Controls.Add(this.popupEditE1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(722, 94);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // pemGoods
            // 
            this.pemGoods.Caption = "";
            this.pemGoods.DataTable1 = null;
            this.pemGoods.DataTable2 = null;
            this.pemGoods.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.Form;
            this.pemGoods.EditText = "";
            this.pemGoods.ExtWhere = "";
            this.pemGoods.IsExcludeShutout = false;
            this.pemGoods.IsUseEditRight = false;
            this.pemGoods.IsUseRight = true;
            this.pemGoods.KeyName = "";
            this.pemGoods.Location = new System.Drawing.Point(365, 17);
            this.pemGoods.Module = "Goods";
            this.pemGoods.Name = "pemGoods";
            this.pemGoods.ReadOnly = true;
            this.pemGoods.ShowFilterPanel = true;
            this.pemGoods.Size = new System.Drawing.Size(189, 24);
            this.pemGoods.TabIndex = 16;
            // 
            // pemWarehouse
            // 
            this.pemWarehouse.Caption = "";
            this.pemWarehouse.DataTable1 = null;
            this.pemWarehouse.DataTable2 = null;
            this.pemWarehouse.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.Form;
            this.pemWarehouse.EditText = "";
            this.pemWarehouse.ExtWhere = "";
            this.pemWarehouse.IsExcludeShutout = false;
            this.pemWarehouse.IsUseEditRight = false;
            this.pemWarehouse.IsUseRight = true;
            this.pemWarehouse.KeyName = "";
            this.pemWarehouse.Location = new System.Drawing.Point(78, 17);
            this.pemWarehouse.Module = "Warehouse";
            this.pemWarehouse.Name = "pemWarehouse";
            this.pemWarehouse.ReadOnly = true;
            this.pemWarehouse.ShowFilterPanel = true;
            this.pemWarehouse.Size = new System.Drawing.Size(189, 24);
            this.pemWarehouse.TabIndex = 16;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(290, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(71, 24);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "货号";
            // 
            // lblOutput
            // 
            this.lblOutput.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblOutput.Location = new System.Drawing.Point(3, 49);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(71, 24);
            this.lblOutput.TabIndex = 12;
            this.lblOutput.Text = "输出";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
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
            this.popupEditE1.DataValueType = Regent.Report.Define.ReportHelper.DataValueType.Form;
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
            this.queryPanel1.Location = new System.Drawing.Point(0, 121);
            this.queryPanel1.Name = "queryPanel1";
            this.queryPanel1.PrintButtonVisible = false;
            this.queryPanel1.QueryButtonVisible = true;
            this.queryPanel1.Size = new System.Drawing.Size(730, 333);
            this.queryPanel1.TabIndex = 1;
            // 
            // RptShelfStockReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 454);
            this.Controls.Add(this.queryPanel1);
            this.Controls.Add(this.dockPanel1);
            this.Name = Module_Name;
            this.Text = "货架库存报表";
            this.Load += new System.EventHandler(this.RptShelfStockReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
