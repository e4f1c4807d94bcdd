using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Report.Define;

namespace Regent.Report.Component
{
    /// <summary>Picks rows of the Module's table (Warehouse, Goods or Customer).</summary>
    public class PopupEditM2 : ButtonEdit
    {
        private DataTable picked;

        public string Caption { get; set; }
        public DataTable DataTable1 { get; set; }
        public DataTable DataTable2 { get; set; }
        public ReportHelper.DataValueType DataValueType { get; set; }
        public string ExtWhere { get; set; }
        public bool IsExcludeShutout { get; set; }
        public bool IsUseEditRight { get; set; }
        public bool IsUseRight { get; set; }
        public string KeyName { get; set; }
        public string Module { get; set; }
        public bool ShowFilterPanel { get; set; }

        /// <summary>The codes of the picked rows.</summary>
        public string EditText { get { return Text; } set { Text = value; } }

        /// <summary>The picked rows as a new DataTable each call, or null when none is picked.</summary>
        public object ResultValue => picked?.Copy();

        /// <summary>Picks the rows of the Module's table with these codes, as the list's OK does.</summary>
        public void Pick(IEnumerable<string> codes)
        {
            var table = ModuleTable();
            var set = new HashSet<string>(codes);
            picked = table.Clone();
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => set.Contains(r[0].ToString())))
                picked.ImportRow(row);
            if (picked.Rows.Count == 0)
                picked = null;
            EditText = string.Join(",", PickedCodes());
        }

        protected override void OnButtonClick(System.EventArgs e)
        {
            base.OnButtonClick(e);
            using (var dialog = new PickDialog(Caption, ModuleTable(), null, PickedCodes().ToList(), true))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Pick(dialog.Picked);
        }

        private IEnumerable<string> PickedCodes() =>
            picked == null ? Enumerable.Empty<string>() : picked.Rows.Cast<DataRow>().Select(r => r[0].ToString());

        private DataTable ModuleTable() => Torvoza.Eip.BusinessControlComm.SelectList(Module);
    }
}
