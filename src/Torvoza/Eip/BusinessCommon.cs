/*
 * Helpers the report forms call for filters, messages and picker lists. GetFilterDataSet and
 * AddFilter build an ID/Value table of filter values stored as text. BusinessControlComm maps each
 * picker module to a query whose first column is the row's code, loads that query into a picker's
 * SelectProperties and captions its first two columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torvoza.Controls;
using Torvoza.Core;

namespace Torvoza.Eip
{
    public static class BusinessCommon
    {
        /// <summary>A DataSet whose Tables[0] is an empty filter table (ID, Value).</summary>
        public static DataSet GetFilterDataSet()
        {
            // The table is named Filter and both columns are strings, so each filter value is held
            // as text.
            var ds = new DataSet();
            var table = ds.Tables.Add("Filter");
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Value", typeof(string));
            return ds;
        }

        public static void AddFilter(string id, object value, DataTable filterTable)
        {
            // The value goes through ConvertToString, so null and DBNull are stored as an empty
            // string and anything else as its ToString text.
            filterTable.Rows.Add(id, ConvertService.ConvertToString(value));
        }

        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>Fills the pickers with the warehouse, goods and supplier lists.</summary>
    public static class BusinessControlComm
    {
        /// <summary>The list each picker module shows: code first, then name.</summary>
        private static readonly Dictionary<string, string> Lists = new Dictionary<string, string>
        {
            { "Warehouse", "SELECT Warehouse_No, Warehouse_Na FROM Warehouse ORDER BY Warehouse_No" },
            { "Goods", "SELECT Goods_No, Goods_Name FROM Goods ORDER BY Goods_No" },
            { "Customer", "SELECT Customer_ID, Customer_Na FROM Customer ORDER BY Customer_ID" },
            { "Supply", "SELECT Supply_ID, Supply_Na FROM Supply ORDER BY Supply_ID" },
        };

        /// <summary>The rows of a picker module's list (Warehouse, Goods, Customer or Supply).</summary>
        public static DataTable SelectList(string module) => DataAccess.Query(Lists[module]);

        /// <summary>
        /// Each of these methods ends in the same Init call for its module, so the multi- and
        /// single-select warehouse pickers get the same list and captions.
        /// </summary>
        public static void InitWarehouseMultiSelectControl(ButtonEditMultiSelect control, bool useRight, object filter) =>
            Init(control, "Warehouse", "仓库编号", "仓库名称");

        public static void InitWarehouseSingleSelectControl(ButtonEditSingleSelect control, bool useRight, object filter) =>
            Init(control, "Warehouse", "仓库编号", "仓库名称");

        public static void InitGoodsMultiSelectControl(ButtonEditMultiSelect control, bool useRight, object filter, bool withShutout) =>
            Init(control, "Goods", "货号", "货品名称");

        public static void InitGoodsSingleSelectControl(ButtonEditSingleSelect control, bool useRight, object filter, bool withShutout) =>
            Init(control, "Goods", "货号", "货品名称");

        public static void InitSupplyMultiSelectControl(ButtonEditMultiSelect control, bool useRight, object filter) =>
            Init(control, "Supply", "供应商编号", "供应商名称");

        private static void Init(ButtonEditSelect control, string module, string codeCaption, string nameCaption)
        {
            // The query runs once, when the picker is set up, and is not rerun when the button is
            // clicked; a module missing from Lists throws KeyNotFoundException.
            var table = SelectList(module);
            control.SelectProperties.DataSource = table;
            // Captions are keyed by the query's own column names, so for Warehouse the columns
            // Warehouse_No and Warehouse_Na get the two captions; PickDialog shows any other
            // column under its plain name.
            control.SelectProperties.DataSourceCaptions = new Dictionary<string, string>
            {
                { table.Columns[0].ColumnName, codeCaption }, { table.Columns[1].ColumnName, nameCaption },
            };
        }
    }
}

// Namespaces the forms import but take nothing from.
namespace Torvoza.Eip.AccessRightManager { }
namespace Torvoza.Eip.BusinessControl { }
namespace Torvoza.Eip.LanguageManager { }
namespace Regent.Controls { }
