using System;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using Regent.Report.Define;
using Torvoza.Core;

namespace Regent.Generic
{
    public static class GenericObject
    {
        /// <summary>The value as text; null and DBNull give "".</summary>
        public static string ConvertToString(this object value) =>
            value == null || value == DBNull.Value ? "" : value.ToString();
    }

    public static class GlobalRegent
    {
        /// <summary>The signed-in operator's user ID.</summary>
        public static string StaticUserID => ReportHelper.Operator;
    }

    public static class RightAddList
    {
        /// <summary>True when the operator holds the named right.</summary>
        public static bool IsHaveModuleRightStatic(string right) =>
            Convert.ToInt64(DataAccess.Scalar("SELECT COUNT(*) FROM UserRights WHERE UserID = @p0 AND RightName = @p1",
                ReportHelper.Operator, right)) > 0;
    }

    public class WebServiceRegentGeneric
    {
        /// <summary>The largest number of sizes in any size class (the size slots S1..Sn).</summary>
        public int GetMaxSizeCount() =>
            Convert.ToInt32(DataAccess.Scalar("SELECT IFNULL(MAX(CAST(SUBSTR(FieldName, 2) AS INTEGER)), 0) FROM SizeClass"));
    }

    public static class LanguageManager
    {
        /// <summary>Gives the view's columns named in fieldNames the captions at the same place.</summary>
        public static void GridViewSetCaption(GridView view, string module, string[] fieldNames, string[] captions)
        {
            for (int i = 0; i < fieldNames.Length; i++)
            {
                var column = view.Columns[fieldNames[i]];
                if (column != null)
                    column.Caption = captions[i];
            }
        }
    }
}
