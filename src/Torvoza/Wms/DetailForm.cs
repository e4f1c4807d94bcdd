using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RegentControls;

namespace Torvoza.Wms
{
    /// <summary>Shows the detail rows behind a report cell; sizes are captioned from the size table.</summary>
    public class DetailForm : Form
    {
        public BaseGridControl dgDetail = new BaseGridControl { Dock = DockStyle.Fill, Name = "dgDetail" };

        public DetailForm(DataTable rows, DataTable sizeTable)
        {
            Text = "明细";
            Size = new Size(800, 400);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(dgDetail);
            dgDetail.SizeTable = sizeTable;
            dgDetail.DataSource = rows;
        }
    }
}
