using System.Configuration;

namespace Regent.Report.Define
{
    public static class ReportHelper
    {
        /// <summary>The signed-in operator's user ID; at start the appSetting "Operator".</summary>
        public static string Operator { get; set; } = ConfigurationManager.AppSettings["Operator"] ?? "";

        public static string Generic_Tip => "提示";

        /// <summary>How a picker hands on its value; every picker here hands on a DataTable.</summary>
        public enum DataValueType
        {
            String,
            StringType,
            e_string,
            Form,
            DataTable_E,
            SelectTable,
            DictionaryEntry,
            区间,
            Nonsuch,
        }
    }

    public static class DecimalPalces
    {
        public static int Discount_DecimalPlaces { get; set; }
    }
}
