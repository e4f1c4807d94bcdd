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
        /// Filter name to condition. A filter table's picked codes (its first column), or a
        /// named value that is a list, fill {0} as a list; another named value fills {0} once.
        /// A condition of null restricts nothing.
        /// </summary>
        public Dictionary<string, Func<string, string>> Filters = new Dictionary<string, Func<string, string>>();

        /// <summary>Named values that are lists separated by ",".</summary>
        public HashSet<string> ListFilters = new HashSet<string>();

        /// <summary>Columns always returned, before the chosen ones, and grouped by: (caption, SQL).</summary>
        public List<Tuple<string, string>> Fixed = new List<Tuple<string, string>>();

        /// <summary>Aggregates always returned after the chosen ones and the sizes: (caption, SQL).</summary>
        public List<Tuple<string, string>> Measures = new List<Tuple<string, string>>();

        /// <summary>Quantities spread over the sizes as caption$S1..caption$Sn, each with its total caption$合计.</summary>
        public List<Tuple<string, string>> SizedMeasures = new List<Tuple<string, string>>();

        /// <summary>The goods' size class, the size and the quantity spread over S1..Sn; SizeClass null when the module has no sizes.</summary>
        public string SizeClass, Size, Quantity;

        /// <summary>Sizes go across whatever SizeVertical says.</summary>
        public bool AlwaysAcross;

        /// <summary>Sizes are always returned, across or down as SizeVertical says.</summary>
        public bool AlwaysSized;

        /// <summary>The result carries the SizeClass table even without sizes across.</summary>
        public bool WithSizeClass;

        public ReportModule Column(string caption, string sql)
        {
            Fixed.Add(Tuple.Create(caption, sql));
            return this;
        }

        public ReportModule Measure(string caption, string sql)
        {
            Measures.Add(Tuple.Create(caption, sql));
            return this;
        }

        public ReportModule SizedMeasure(string caption, string quantity)
        {
            SizedMeasures.Add(Tuple.Create(caption, quantity));
            return this;
        }

        public ReportModule Filter(string name, Func<string, string> condition)
        {
            Filters[name] = condition;
            return this;
        }

        public ReportModule Filter(string name, string condition) => Filter(name, v => condition);

        public ReportModule ListFilter(string name, string condition)
        {
            ListFilters.Add(name);
            return Filter(name, condition);
        }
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
            Action<string, string, bool> add = (caption, sql, group) =>
            {
                select.Add(sql + " AS [" + caption.Replace("]", "]]") + "]");
                if (group)
                    groupBy.Add(sql);
            };

            module.Fixed.ForEach(c => add(c.Item1, c.Item2, true));
            bool sizes = module.AlwaysAcross || module.AlwaysSized;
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
            sizes = sizes && module.SizeClass != null;
            bool across = sizes && (module.AlwaysAcross || OtherValue(conditions, "SizeVertical") != "1");
            if (across)
            {
                add("__SizeClass__", module.SizeClass, true);
                int count = new WebServiceRegentGeneric().GetMaxSizeCount();
                var spread = module.SizedMeasures.Select(m => Tuple.Create(m.Item1 + "$", m.Item2)).ToList();
                if (module.Quantity != null)
                    spread.Insert(0, Tuple.Create("", module.Quantity));
                foreach (var measure in spread)
                    for (int i = 1; i <= count; i++)
                        add(measure.Item1 + "S" + i, string.Format("SUM(CASE WHEN sc.FieldName = 'S{0}' THEN {1} ELSE 0 END)", i, measure.Item2), false);
            }
            else if (sizes)
                add("尺码", module.Size, true);
            module.SizedMeasures.ForEach(m => add(m.Item1 + "$合计", "SUM(" + m.Item2 + ")", false));
            module.Measures.ForEach(c => add(c.Item1, c.Item2, false));

            var where = new List<string>();
            foreach (var filter in module.Filters)
            {
                var condition = Condition(conditions, filter.Key, filter.Value, module.ListFilters.Contains(filter.Key), values);
                if (condition != null)
                    where.Add(condition);
            }

            string from = module.From;
            if (across)
                from += string.Format(" LEFT JOIN SizeClass sc ON sc.SizeClass = {0} AND sc.Size = {1}", module.SizeClass, module.Size);
            string sql = "SELECT " + string.Join(", ", select) + " FROM " + from
                + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "")
                + (groupBy.Count > 0 ? " GROUP BY " + string.Join(", ", groupBy) : "");

            var result = new DataSet("Result");
            var data = DataAccess.Query(sql, values.ToArray());
            data.TableName = "ReportData";
            result.Tables.Add(data);
            if (across || module.WithSizeClass)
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

        /// <summary>The condition of one filter with its values as parameters, or null when the filter restricts nothing.</summary>
        private static string Condition(DataSet conditions, string name, Func<string, string> make, bool isList, List<object> values)
        {
            string value = OtherValue(conditions, name);
            List<string> codes;
            if (conditions.Tables.Contains(name) && conditions.Tables[name].Columns.Count > 0)
                codes = conditions.Tables[name].Rows.Cast<DataRow>().Select(r => r[0].ConvertToString()).ToList();
            else if (isList && value != null)
                codes = value.Split(',').Select(v => v.Trim()).Where(v => v != "").ToList();
            else
                codes = string.IsNullOrEmpty(value) ? new List<string>() : new List<string> { value };
            if (codes.Count == 0)
                return null;
            var condition = make(string.Join(",", codes));
            if (condition == null || !condition.Contains("{0}"))
                return condition;
            return string.Format(condition, string.Join(", ", codes.Distinct().Select(c => { values.Add(c); return "@p" + (values.Count - 1); })));
        }
    }
}
