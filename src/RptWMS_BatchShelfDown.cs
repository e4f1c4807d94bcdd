/*
 * Builds the filter screen for a report and runs its query. The constructor sets default dates,
 * wires the query button and fills the output-column picker, which is split into the columns still
 * available and the columns the operator saved earlier. On query, the handler checks that at least
 * one output column is chosen. It then packs every active filter into a DataSet of named tables
 * and sends it, with the operator, to the report agent. Finally it writes export header lines and
 * binds the returned "ReportData" table to the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Report.Define;
using Regent.Generic;

namespace Torvoza.Wms
{
    /// <summary>
    /// 批量下架
    /// </summary>
    public partial class RptWMS_BatchShelfDown : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One key used in several places: the DataSet name, the lookup key for saved output
        /// columns, the report identifier passed to the agent, and the picker's Module.
        /// </summary>
        private const string Module_Name = "RptWMS_BatchShelfDown";
       
        /// <summary>
        /// initialize must run after InitializeComponent, because it reads and sets controls that
        /// only exist once the designer code has created them.
        /// </summary>
        public RptWMS_BatchShelfDown()
        {
            InitializeComponent();
            initialize();
        }

        private void locale()
        {
        }

        private void initialize()
        {
            // 本地化处理
            locale();
            // 初始化界面控件
            // dateBegin默认为最近一个月,end为当前系统日期
            dateBegin.DateTime = DateTime.Today.AddMonths(-1);
            // Only checked date editors become filters, so the main range is active by default.
            dateBegin.Checked = true;
            dateEnd.DateTime = DateTime.Today;

            // These four editors start unchecked in the designer, so setting their dates alone
            // adds no filter until the user ticks them.
            postDateBegin.DateTime = DateTime.Today;
            postDateEnd.DateTime = DateTime.Today;

            inputDateBegin.DateTime = DateTime.Today;
            inputDateEnd.DateTime = DateTime.Today;

            // 订阅事件
            queryPanel1.QueryClick += new EventHandler(QueryButtonPanel_QueryClick);

            // 用户设置交给用户本身
            popupEditE1.Module = Module_Name;
            initializeExportItem();

            // Overrides the designer's visible export button; it stays visible only when the
            // operator holds the "AllowToExcel" right.
            queryPanel1.ExportButtonVisible = RightAddList.IsHaveModuleRightStatic("AllowToExcel");
        }

        /// <summary>
        /// 初始化输出项目
        /// </summary>
        private void initializeExportItem()
        {
            // This is set through the type name, so the value is not held by this form instance.
            DecimalPalces.Discount_DecimalPlaces = 2;
            //  输出项目
            DataTable dt = ConditionGeneric.CreateOutItemTable();
            ConditionGeneric.OutItemAdd(dt, "单号", "a.BatchShelfDownID", true, true);
            ConditionGeneric.OutItemAdd(dt, "手工单号", "a.Manual_ID", true, true);
            ConditionGeneric.OutItemAdd(dt, "仓库编号", "a.Warehouse_No", true, true);
            ConditionGeneric.OutItemAdd(dt, "仓库名称", "wt.Warehouse_Na", true, true);
            ConditionGeneric.OutItemAdd(dt, "单据日期", "a.BatchShelfDownDate", true, true);
            ConditionGeneric.OutItemAdd(dt, "货号", "b.Goods_no", true, true);
            ConditionGeneric.OutItemAdd(dt, "货品名称", "g.Goods_Name", true, true);

            ConditionGeneric.OutItemAdd(dt, "颜色编号", "b.ColorID", true, true);
            ConditionGeneric.OutItemAdd(dt, "颜色说明", "clr.Color", true, true);
            ConditionGeneric.OutItemAdd(dt, "内长", "b.Long", true, true);
            ConditionGeneric.OutItemAdd(dt, "尺码", "b.Size", true, true);

            ConditionGeneric.OutItemAdd(dt, "库位编号", "gsa.StorageAreasNo", true, true);
            ConditionGeneric.OutItemAdd(dt, "库位名称", "gsa.StorageAreasName", true, true);
            ConditionGeneric.OutItemAdd(dt, "货架内部编号", "s.ShelfID", true, true);
            ConditionGeneric.OutItemAdd(dt, "货架编号", "s.ShelfNo", true, true);
            ConditionGeneric.OutItemAdd(dt, "货架名称", "s.ShelfName", true, true);

            // Aggregate expressions pass false as the last argument, unlike the plain columns
            // above.
            ConditionGeneric.OutItemAdd(dt, "数量", "SUM(b.Quantity)", true, false);
            // The tag-price columns are offered only to operators with the "BrowseDpPrice" right.
            if (RightAddList.IsHaveModuleRightStatic("BrowseDpPrice")) {
                ConditionGeneric.OutItemAdd(dt, "吊牌价", "g.UnitPrice", true, true);
                ConditionGeneric.OutItemAdd(dt, "吊牌金额", "SUM(b.Quantity * ISNULL(g.[UnitPrice],0) )", true, false);
            }

            ConditionGeneric.OutItemAdd(dt, "制单日期", "a.Input_Date", true, true);
            ConditionGeneric.OutItemAdd(dt, "制单人", "a.Operator", true, true);
            ConditionGeneric.OutItemAdd(dt, "制单人姓名", "ro.UserName", true, true);
            ConditionGeneric.OutItemAdd(dt, "审核日期", "a.PostedDate", true, true);
            ConditionGeneric.OutItemAdd(dt, "审核人", "a.Postuser", true, true);
            ConditionGeneric.OutItemAdd(dt, "审核人姓名", "rp.UserName", true, true);
            ConditionGeneric.OutItemAdd(dt, "备注", "CAST(a.Remark AS VARCHAR(255))", true, true);

            // 添加表连接来的字段
            ConditionGeneric.OutItemAddWarehouseItem(dt, "wt.", "仓库资料");
            ConditionGeneric.OutItemAddGoodsItem(dt, "g.", "货品资料");
           
            // 个人设置用的数据表
            DataTable dtUserSetting = dt.Clone();
            // 从个人设置中读取
            DataTable dtUser = Torvoza.Fgs.Agent.Report.GetSavedOutItem(
                ReportHelper.Operator, Module_Name);
            // Moves each saved column out of the available list into the user list. Because a
            // moved row is removed from dt, the two lists never overlap. Saved captions are
            // matched against the ID column, and captions with no match are skipped.
            foreach (DataRow dr in dtUser.Rows)
            {
                // 获取用户各项中是否存在,如果存在则复制和删除
                DataRow[] founds = dt.Select(String.Format("ID = '{0}'",
                    dr["Caption"].ToString()));
                if (founds.Length == 0)
                {
                    continue;
                }
                // Only the first match is moved. A caption saved twice finds nothing on its second
                // pass, because its row has already been removed, so it is skipped.
                DataRow find = founds[0];
                dtUserSetting.ImportRow(find);
                // 用户定义的缺省项可以存在多个,不过权限已经控制
                dt.Rows.Remove(find);
            }

            popupEditE1.DataTable1 = dt;
            popupEditE1.DataTable2 = dtUserSetting;
        }

        /// <summary>
        /// 根据界面条件得到条件的DataSet
        /// </summary>
        /// <returns></returns>
        private DataSet getConditonDataSet()
        {
            // Each filter table is added only when its filter is set, so an empty condition holds
            // just the OutItem table.
            DataSet ds = new DataSet(Module_Name);

            if (pemWarehouse.ResultValue != null)
            {
                // The code copies the table before renaming it, so the picker's own table keeps
                // its name. A DataTable that already belongs to another DataSet cannot be added to
                // this one.
                DataTable dt = ((DataTable)pemWarehouse.ResultValue).Copy();
                dt.TableName = "WarehouseFilter";
                ds.Tables.Add(dt);
            }
            if (pemGoods.ResultValue != null)
            {
                DataTable dt = ((DataTable)pemGoods.ResultValue).Copy();
                dt.TableName = "GoodsFilter";
                ds.Tables.Add(dt);
            }
            // The editor's display text is sent, not its DateTime value.
            if (dateBegin.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "DateBegin", dateBegin.Text);
            if (dateEnd.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "DateEnd", dateEnd.Text);

            if (postDateBegin.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "PostedDateBegin", postDateBegin.Text);
            if (postDateEnd.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "PostedDateEnd", postDateEnd.Text);

            if (inputDateBegin.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "InputDateBegin", inputDateBegin.Text);
            if (inputDateEnd.Checked)
                ConditionGeneric.AppendOtherFilterTable(ds, "InputDateEnd", inputDateEnd.Text);

            // Blank or whitespace-only input adds no filter, but non-blank input is sent
            // untrimmed.
            if (!txtBillID.Text.Trim().Equals(""))
                ConditionGeneric.AppendOtherFilterTable(ds, "BillID", txtBillID.Text);

            if (!txtMaker.Text.Trim().Equals(""))
                ConditionGeneric.AppendOtherFilterTable(ds, "Operator", txtMaker.Text);


            // Index 0 and any other index add no Posted filter. Index 1 sends "1" and index 2
            // sends "0".
            if (rgPost.SelectedIndex == 1)
                ConditionGeneric.AppendOtherFilterTable(ds, "Posted", "1");
            else if (rgPost.SelectedIndex == 2)
                ConditionGeneric.AppendOtherFilterTable(ds, "Posted", "0");

            // 当前条件
            DataTable tableOut = ((DataTable)popupEditE1.ResultValue).Copy();
            // The cast assumes ResultValue is non-null; the query handler checks this before
            // calling.
            tableOut.TableName = "OutItem";
            ds.Tables.Add(tableOut);

            ds.AcceptChanges();

            return ds;
        }

        #region 事件处理

        private void QueryButtonPanel_QueryClick(object sender, System.EventArgs e)
        {
            try
            {
                // Null and empty selections get the same prompt and return focus to the picker.
                // Past both checks, getConditonDataSet can cast and copy ResultValue.
                if (popupEditE1.ResultValue == null)
                {
                    XtraMessageBox.Show("请选择输出项目", ReportHelper.Generic_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    popupEditE1.Focus();
                    return;
                }
                if (((DataTable)popupEditE1.ResultValue).Rows.Count == 0)
                {
                    XtraMessageBox.Show("请选择输出项目", ReportHelper.Generic_Tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    popupEditE1.Focus();
                    return;
                }
                DataSet condition = getConditonDataSet();
                DataSet dsReturn = Torvoza.Fgs.Agent.Report.GetRptData(Module_Name,
                    condition, ReportHelper.Operator);

                // 输出头格式已经重新定义
                queryPanel1.GridControl.XlsHeader.Clear();
                // The header list is cleared first so lines do not pile up across queries. Only
                // the warehouse, goods and main dates appear in it; the other filters do not.
                queryPanel1.GridControl.XlsHeader.Add(
                    String.Format("仓库:{0} 货号:{1}",
                    pemWarehouse.EditText, pemGoods.EditText));

                queryPanel1.GridControl.XlsHeader.Add(
                    String.Format("开始日期:{0} 截止日期:{1}",
                    dateBegin.Text, dateEnd.Text));

                // With no tables returned, the grid keeps its previous data. If tables come back
                // but none is named "ReportData", the indexer yields null and the grid is bound to
                // null.
                if (dsReturn.Tables.Count > 0)
                {
                    queryPanel1.GridControl.DataSource = dsReturn.Tables["ReportData"];
                }

            }
            catch (Exception ex)
            {
                // Any exception on the query path is shown as a message, including one from the
                // agent call. The grid is left as it was.
                XtraMessageBox.Show(ex.Message, ReportHelper.Generic_Tip,
                        System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion
    }
}
