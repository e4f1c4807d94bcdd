using System;
using System.Data;

namespace Torvoza.Wms.Agent
{
    public static class WMS_Boxes
    {
        /// <summary>The boxes that match the Condition rows (User, Goods_No, ColorID, BoxStatus) and the optional Warehouse table.</summary>
        public static DataTable GetDetail(DataSet conditions)
        {
            throw new NotImplementedException("WMS_Boxes.GetDetail");
        }
    }
}
