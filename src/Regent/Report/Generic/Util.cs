using System.Data;
using Torvoza.Core;

namespace Regent.Report.Generic
{
    public static class Util
    {
        /// <summary>The locale captions (Key, Value) saved for a module.</summary>
        public static PropertyCollection GetLocaleStrings(string module)
        {
            var properties = new PropertyCollection();
            foreach (DataRow row in DataAccess.Query("SELECT Key, Value FROM LocaleStrings WHERE Module = @p0", module).Rows)
                properties[row["Key"].ToString()] = row["Value"].ToString();
            return properties;
        }

        public static string GetItem(PropertyCollection properties, string key, string defaultValue) =>
            properties.ContainsKey(key) ? (string)properties[key] : defaultValue;
    }

    public static class ReportBusiness
    {
        /// <summary>
        /// The module's export items: Tables[0] the available output columns (the forms add their
        /// own), Tables[1] with withSaved the IDs the operator saved. withHidden is not used here.
        /// </summary>
        public static DataSet GetExportItemDataSet(string module, bool withHidden, bool withSaved)
        {
            var ds = new DataSet(module);
            ds.Tables.Add(Torvoza.Wms.ConditionGeneric.CreateOutItemTable());
            if (withSaved)
            {
                var saved = Torvoza.Fgs.Agent.Report.GetSavedOutItem(Define.ReportHelper.Operator, module);
                saved.Columns["Caption"].ColumnName = "ID";   // a saved caption is its output column's ID
                ds.Tables.Add(saved);
            }
            return ds;
        }
    }
}
