using System.Collections.Generic;
using System.Data;
using System.Linq;
using Torvoza.Core;

namespace Torvoza.Wms.Agent
{
    public static class WMS_Shelf
    {
        private const string ShelfColumns =
            "SELECT s.ShelfID, s.ShelfNo, s.ShelfName, s.Warehouse_No, s.StorageAreasNo, gsa.StorageAreasName, gsa.StorageAreasType " +
            "FROM Shelf s LEFT JOIN GoodsStorageAreas gsa ON gsa.Warehouse_No = s.Warehouse_No AND gsa.StorageAreasNo = s.StorageAreasNo";

        /// <summary>The filter IDs Find reads and the shelf column each restricts; an "m_" ID may come many times (any of).</summary>
        private static readonly Dictionary<string, string> FilterColumns = new Dictionary<string, string>
        {
            { "Warehouse_No", "s.Warehouse_No" },
            { "m_w_warehouse_no", "s.Warehouse_No" },
            { "m_StorageAreasNo", "s.StorageAreasNo" },
        };

        /// <summary>The shelves that match every filter ID of the filter table (ID, Value).</summary>
        public static DataTable Find(DataTable filter)
        {
            var values = new List<object>();
            var conditions = new List<string>();
            foreach (var group in filter.Rows.Cast<DataRow>().GroupBy(r => (string)r["ID"]))
            {
                var names = group.Select(r => { values.Add(r["Value"]); return "@p" + (values.Count - 1); }).ToList();
                conditions.Add(FilterColumns[group.Key] + " IN (" + string.Join(", ", names) + ")");
            }
            string where = conditions.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conditions);
            return DataAccess.Query(ShelfColumns + where + " ORDER BY s.ShelfID", values.ToArray());
        }

        /// <summary>The shelves whose internal number (ShelfID) is this code, with their Warehouse_No.</summary>
        public static DataTable SelectByCode(string shelfCode) =>
            DataAccess.Query(ShelfColumns + " WHERE s.ShelfID = @p0", shelfCode);
    }

    public static class WMS_StorageAreas
    {
        /// <summary>The warehouse's storage areas with the listed columns.</summary>
        public static DataTable SelectStorageAreas(string warehouseNo, string columns) =>
            DataAccess.Query(string.Format("SELECT {0} FROM GoodsStorageAreas WHERE Warehouse_No = @p0 ORDER BY StorageAreasNo",
                string.Join(", ", columns.Split(',').Select(c => "\"" + c.Trim().Replace("\"", "") + "\""))), warehouseNo);
    }
}
