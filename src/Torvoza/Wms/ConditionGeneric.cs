using System.Data;
using System.Linq;
using Regent.Report.Generic;

namespace Torvoza.Wms
{
    /// <summary>Builds what a report form sends: its output columns, named filter values and captions.</summary>
    public static class ConditionGeneric
    {
        public enum Module { Warehouse, Goods, Customer, Supply, Condition, Output }

        /// <summary>The descriptive columns of the warehouse table, (caption, column).</summary>
        private static readonly string[,] WarehouseItems =
        {
            { "仓库名称", "Warehouse_Na" }, { "仓库地址", "Address" }, { "联系人", "Linkman" }, { "电话", "Tel" },
        };

        /// <summary>The descriptive columns of the goods table, (caption, column).</summary>
        private static readonly string[,] GoodsItems =
        {
            { "货品名称", "Goods_Name" }, { "品牌", "Brand" }, { "类别", "Kind" }, { "尺码类别", "SizeClass" },
        };

        /// <summary>
        /// The output-column table: ID the caption, Field the expression, IsSql whether Field is
        /// SQL, IsGroup whether the report groups by it, GroupName the group it is offered under.
        /// </summary>
        public static DataTable CreateOutItemTable()
        {
            var table = new DataTable("OutItem");
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Field", typeof(string));
            table.Columns.Add("IsSql", typeof(bool));
            table.Columns.Add("IsGroup", typeof(bool));
            table.Columns.Add("GroupName", typeof(string));
            return table;
        }

        public static void OutItemAdd(DataTable table, string caption, string field, bool isSql, bool isGroup)
        {
            OutItemAdd(table, caption, field, isSql, isGroup, "");
        }

        public static void OutItemAddWarehouseItem(DataTable table, string alias, string groupName)
        {
            AddItems(table, WarehouseItems, alias, groupName);
        }

        public static void OutItemAddGoodsItem(DataTable table, string alias, string groupName)
        {
            AddItems(table, GoodsItems, alias, groupName);
        }

        /// <summary>Adds a named filter value as a row (Name, Value) of the table "OtherFilter".</summary>
        public static void AppendOtherFilterTable(DataSet ds, string name, string value)
        {
            if (!ds.Tables.Contains("OtherFilter"))
            {
                var table = ds.Tables.Add("OtherFilter");
                table.Columns.Add("Name", typeof(string));
                table.Columns.Add("Value", typeof(string));
            }
            ds.Tables["OtherFilter"].Rows.Add(name, value);
        }

        public static string GetLabelCaption(Module module, string defaultCaption) => Caption("Label", module, defaultCaption);

        public static string GetPemCaption(Module module, string defaultCaption) => Caption("Pem", module, defaultCaption);

        public static string GetCaption(Module module, string defaultCaption) => Caption("Caption", module, defaultCaption);

        private static string Caption(string kind, Module module, string defaultCaption) =>
            Util.GetItem(Util.GetLocaleStrings("ConditionGeneric." + kind), module.ToString(), defaultCaption);

        private static void AddItems(DataTable table, string[,] items, string alias, string groupName)
        {
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // IDs stay unique: a caption the form has already added is not added again.
                if (table.Rows.Cast<DataRow>().All(row => (string)row["ID"] != items[i, 0]))
                    OutItemAdd(table, items[i, 0], alias + items[i, 1], true, true, groupName);
            }
        }

        private static void OutItemAdd(DataTable table, string caption, string field, bool isSql, bool isGroup, string groupName)
        {
            table.Rows.Add(caption, field, isSql, isGroup, groupName);
        }
    }
}
