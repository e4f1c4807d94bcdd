/*
 * A button edit for choosing and ordering output columns. Its button opens a two-list dialog. OK,
 * like a direct call to Choose, splits the pooled rows of DataTable1 and DataTable2 into chosen
 * and remaining rows, then saves the chosen IDs for the operator. Setting DataTable2 also rewrites
 * the edit's text as the chosen IDs joined by commas.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Report.Define;

namespace Regent.Report.Component
{
    /// <summary>
    /// Picks the output columns: DataTable1 the available ones, DataTable2 the chosen ones in
    /// order. OK keeps the choice and saves it for the operator under Module.
    /// </summary>
    public class PopupEditE : ButtonEdit
    {
        private DataTable dataTable2;

        public string Caption { get; set; }
        public DataTable DataTable1 { get; set; }
        public ReportHelper.DataValueType DataValueType { get; set; }
        public string KeyName { get; set; }
        public string Module { get; set; }

        public DataTable DataTable2
        {
            get { return dataTable2; }
            set
            {
                dataTable2 = value;
                Text = value == null ? "" : string.Join(",", value.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            }
        }

        /// <summary>The chosen output columns (DataTable2).</summary>
        public object ResultValue => DataTable2;

        /// <summary>Keeps these output columns (IDs, in order) as the choice, as OK does.</summary>
        public void Choose(params string[] ids)
        {
            // Pools both tables so an ID can be chosen whether it was available or already chosen;
            // for example, with DataTable1 holding A, B, C and DataTable2 holding D, Choose("C",
            // "D") gives DataTable2 C, D in that order and DataTable1 A, B.
            var all = DataTable1.Copy();
            if (DataTable2 != null)
                all.Merge(DataTable2);
            var chosen = all.Clone();
            foreach (var id in ids)
            {
                var row = all.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["ID"] == id);
                // An ID found in neither table is skipped; removing the row keeps the remaining
                // ones as the new available list.
                if (row != null)
                {
                    chosen.ImportRow(row);
                    all.Rows.Remove(row);
                }
            }
            DataTable1 = all;
            DataTable2 = chosen;
            // Saving is skipped when no Module is set; the chosen IDs are saved in their chosen
            // order.
            if (Module != null)
                Torvoza.Fgs.Agent.Report.SaveOutItem(ReportHelper.Operator, Module, chosen.Rows.Cast<DataRow>().Select(r => (string)r["ID"]));
        }

        protected override void OnButtonClick(System.EventArgs e)
        {
            base.OnButtonClick(e);
            var available = new ListBox { Dock = DockStyle.Fill };
            var chosen = new ListBox { Dock = DockStyle.Fill };
            // Either table may be null, which gives an empty list.
            available.Items.AddRange((DataTable1?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>()).Select(r => r["ID"]).ToArray());
            chosen.Items.AddRange((DataTable2?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>()).Select(r => r["ID"]).ToArray());
            available.DoubleClick += (s, a) => MoveSelected(available, chosen);
            chosen.DoubleClick += (s, a) => MoveSelected(chosen, available);
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.Controls.Add(available, 0, 0);
            layout.Controls.Add(chosen, 1, 0);
            using (var dialog = new Form { Text = Caption + " (双击移动)", Size = new Size(480, 400), StartPosition = FormStartPosition.CenterParent })
            {
                dialog.Controls.Add(layout);
                PickDialog.AddOkCancel(dialog);
                // Cancel leaves both tables untouched; OK passes the chosen list in its on-screen
                // order.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Choose(chosen.Items.Cast<object>().Select(i => i.ToString()).ToArray());
            }
        }

        private static void MoveSelected(ListBox from, ListBox to)
        {
            // Nothing happens when no item is selected; the moved item goes to the end of the
            // other list.
            if (from.SelectedItem == null)
                return;
            to.Items.Add(from.SelectedItem);
            from.Items.Remove(from.SelectedItem);
        }
    }
}
