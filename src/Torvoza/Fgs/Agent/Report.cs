using System;
using System.Collections.Generic;
using System.Data;
using Torvoza.Core;

namespace Torvoza.Fgs.Agent
{
    /// <summary>The report agent: the operators' saved output columns and the report data.</summary>
    public static class Report
    {
        /// <summary>The output columns the operator saved for the module, in order (column Caption).</summary>
        public static DataTable GetSavedOutItem(string operatorId, string module) =>
            DataAccess.Query("SELECT Caption FROM SavedOutItem WHERE UserID = @p0 AND Module = @p1 ORDER BY Seq", operatorId, module);

        /// <summary>Replaces the operator's saved output columns for the module.</summary>
        public static void SaveOutItem(string operatorId, string module, IEnumerable<string> captions)
        {
            DataAccess.Execute("DELETE FROM SavedOutItem WHERE UserID = @p0 AND Module = @p1", operatorId, module);
            int seq = 0;
            foreach (var caption in captions)
                DataAccess.Execute("INSERT INTO SavedOutItem (UserID, Module, Seq, Caption) VALUES (@p0, @p1, @p2, @p3)",
                    operatorId, module, seq++, caption);
        }

        /// <summary>Runs the module's report on the conditions a form sends; see ReportEngine.</summary>
        public static DataSet GetRptData(string module, DataSet conditions, string operatorId) =>
            module == "RptWMS_ShelfAccounts" ? ShelfAccounts.Run(conditions) : ReportEngine.Run(ReportModules.Get(module), conditions);

        /// <summary>The detail rows behind a cell of a module's report (six string arguments).</summary>
        public static DataTable GetRptDetailData(string module, string arg1, string arg2, string arg3, string arg4, string arg5, string arg6) =>
            ReportModules.Detail(module, arg1, arg2, arg3, arg4, arg5, arg6);

        /// <summary>The detail rows of a delivery advice from one source, with sizes across when withSizes.</summary>
        public static DataTable GetRptDetailData(string module, string adviceId, string source, bool withSizes) =>
            ReportModules.Detail(module, adviceId, source, withSizes ? "0" : "1");
    }

    public static class Generic
    {
        /// <summary>The size slot (S1..Sn) that holds this size in the goods' size class.</summary>
        public static string GetGoodsSizeField(string goodsNo, string size) =>
            ConvertService.ConvertToString(DataAccess.Scalar(
                "SELECT sc.FieldName FROM Goods g JOIN SizeClass sc ON sc.SizeClass = g.SizeClass WHERE g.Goods_No = @p0 AND sc.Size = @p1",
                goodsNo, size));

        /// <summary>The column returnColumn of the rows of table whose keyColumn is keyValue.</summary>
        public static DataTable SelectTableDataByID(string table, string returnColumn, string keyColumn, string keyValue) =>
            DataAccess.Query(string.Format("SELECT \"{0}\" FROM \"{1}\" WHERE \"{2}\" = @p0",
                returnColumn.Replace("\"", ""), table.Replace("\"", ""), keyColumn.Replace("\"", "")), keyValue);
    }
}
