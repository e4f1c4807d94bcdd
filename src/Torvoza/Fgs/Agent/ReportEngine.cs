using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Regent.Generic;
using Torvoza.Core;

namespace Torvoza.Fgs.Agent
{
    /// <summary>
    /// What the engine needs to know of one report module: its joins, the conditions of the
    /// filters its form sends, the columns it always returns and where its sizes come from.
    /// </summary>
    public class ReportModule
    {
        /// <summary>The FROM clause with its joins, under the aliases the form's fields use.</summary>
        public string From;

        /// <summary>
        /// Filter name to condition. A filter table's picked codes (its first column) fill {0} as
        /// a list; a named value fills {0} once. A condition of null restricts nothing.
        /// </summary>
        public Dictionary<string, Func<string, string>> Filters = new Dictionary<string, Func<string, string>>();

        /// <summary>Columns always returned, before the chosen ones: (caption, SQL, group by it).</summary>
        public List<Tuple<string, string, bool>> Fixed = new List<Tuple<string, string, bool>>();

        /// <summary>Columns always returned after the chosen ones: (caption, SQL, group by it).</summary>
        public List<Tuple<string, string, bool>> Measures = new List<Tuple<string, string, bool>>();

        /// <summary>The goods' size class, the size and the quantity to spread over S1..Sn; null when the module has no sizes.</summary>
        public string SizeClass, Size, Quantity;

        /// <summary>Sizes go across whatever SizeVertical says.</summary>
        public bool AlwaysAcross;

        /// <summary>The result carries the SizeClass table even without sizes across.</summary>
        public bool WithSizeClass;

        /// <summary>Extra WHERE condition that always applies (no values).</summary>
        public string Where;

        public ReportModule Column(string caption, string sql, bool group = true)
        {
            Fixed.Add(Tuple.Create(caption, sql, group));
            return this;
        }

        public ReportModule Measure(string caption, string sql)
        {
            Measures.Add(Tuple.Create(caption, sql, false));
            return this;
        }

        public ReportModule Filter(string name, Func<string, string> condition)
        {
            Filters[name] = condition;
            return this;
        }

        public ReportModule Filter(string name, string condition) => Filter(name, v => condition);
    }

    /// <summary>The one engine behind every report module: SELECT the columns, FROM the joins, WHERE the filters sent, GROUP BY.</summary>
    public static class ReportEngine
    {
        public const string SizePlaceholder = "#尺码#";

        public static DataSet Run(ReportModule module, DataSet conditions)
        {
            var values = new List<object>();
            var select = new List<string>();
            var groupBy = new List<string>();
            bool across = module.SizeClass != null && (module.AlwaysAcross || OtherValue(conditions, "SizeVertical") != "1");
            bool sizes = module.AlwaysAcross;

            Action<string, string, bool> add = (caption, sql, group) =>
            {
                select.Add(sql + " AS [" + caption.Replace("]", "]]") + "]");
                if (group)
                    groupBy.Add(sql);
            };
            module.Fixed.ForEach(c => add(c.Item1, c.Item2, c.Item3));
            if (conditions.Tables.Contains("OutItem"))
            {
                foreach (DataRow item in conditions.Tables["OutItem"].Rows)
                {
                    if ((bool)item["IsSql"])
                        add((string)item["ID"], (string)item["Field"], (bool)item["IsGroup"]);
                    else if ((string)item["Field"] == SizePlaceholder)
                        sizes = true;
                }
            }
            if (sizes && module.SizeClass != null)
            {
                if (across)
                {
                    add("__SizeClass__", module.SizeClass, true);
                    int count = new WebServiceRegentGeneric().GetMaxSizeCount();
                    for (int i = 1; i <= count; i++)
                        add("S" + i, string.Format("SUM(CASE WHEN sc.FieldName = 'S{0}' THEN {1} ELSE 0 END)", i, module.Quantity), false);
                }
                else
                    add("尺码", module.Size, true);
            }
            module.Measures.ForEach(c => add(c.Item1, c.Item2, c.Item3));

            var where = new List<string>();
            if (module.Where != null)
                where.Add(module.Where);
            foreach (var filter in module.Filters)
            {
                var condition = Condition(conditions, filter.Key, filter.Value, values);
                if (condition != null)
                    where.Add(condition);
            }

            string from = module.From;
            if (sizes && across && module.SizeClass != null)
                from += string.Format(" LEFT JOIN SizeClass sc ON sc.SizeClass = {0} AND sc.Size = {1}", module.SizeClass, module.Size);
            string sql = "SELECT " + string.Join(", ", select) + " FROM " + from
                + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "")
                + (groupBy.Count > 0 ? " GROUP BY " + string.Join(", ", groupBy) : "");

            var result = new DataSet("Result");
            var data = DataAccess.Query(sql, values.ToArray());
            data.TableName = "ReportData";
            result.Tables.Add(data);
            if (module.WithSizeClass || sizes && across && module.SizeClass != null)
                result.Tables.Add(SizeClassTable());
            return result;
        }

        /// <summary>The size captions: SizeClass, FieldName (S1..Sn), Size.</summary>
        public static DataTable SizeClassTable()
        {
            var table = DataAccess.Query("SELECT SizeClass, FieldName, Size FROM SizeClass ORDER BY SizeClass, FieldName");
            table.TableName = "SizeClass";
            return table;
        }

        /// <summary>A named value the form sent with AppendOtherFilterTable, or null.</summary>
        public static string OtherValue(DataSet conditions, string name)
        {
            if (!conditions.Tables.Contains("OtherFilter"))
                return null;
            return conditions.Tables["OtherFilter"].Rows.Cast<DataRow>()
                .Where(r => (string)r["Name"] == name).Select(r => r["Value"].ConvertToString()).LastOrDefault();
        }

        private static string Condition(DataSet conditions, string name, Func<string, string> make, List<object> values)
        {
            string parameters;
            if (conditions.Tables.Contains(name))
            {
                var table = conditions.Tables[name];
                if (table.Rows.Count == 0 || table.Columns.Count == 0)
                    return null;
                var codes = table.Rows.Cast<DataRow>().Select(r => r[0].ConvertToString()).Distinct().ToList();
                var condition = make(string.Join(",", codes));
                if (condition == null)
                    return null;
                parameters = string.Join(", ", codes.Select(c => { values.Add(c); return "@p" + (values.Count - 1); }));
                return string.Format(condition, parameters);
            }
            string value = OtherValue(conditions, name);
            if (string.IsNullOrEmpty(value))
                return null;
            var made = make(value);
            if (made == null || !made.Contains("{0}"))
                return made;
            values.Add(value);
            return string.Format(made, "@p" + (values.Count - 1));
        }
    }
}
