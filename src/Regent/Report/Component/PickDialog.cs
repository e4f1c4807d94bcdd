/*
 * Shows each row of a table as one checkable line of its values joined by " | ", under a header of
 * column captions. On OK it hands back the first-column codes of the ticked lines. In
 * single-select mode, ticking a line unticks the others. AddOkCancel is shared with other dialogs
 * to give them the same OK and Cancel buttons.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Regent.Report.Component
{
    /// <summary>Lists the rows of a table to tick; the first column is each row's code.</summary>
    public class PickDialog : Form
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly DataTable source;
        private readonly bool multiSelect;

        public PickDialog(string caption, DataTable source, IDictionary<string, string> captions, ICollection<string> picked, bool multiSelect)
        {
            this.source = source;
            this.multiSelect = multiSelect;
            Text = caption;
            Size = new Size(420, 360);
            StartPosition = FormStartPosition.CenterParent;
            var columns = source.Columns.Cast<DataColumn>()
                .Select(c => captions != null && captions.ContainsKey(c.ColumnName) ? captions[c.ColumnName] : c.ColumnName);
            var header = new Label { Dock = DockStyle.Top, Text = string.Join(" | ", columns) };
            foreach (DataRow row in source.Rows)
                list.Items.Add(string.Join(" | ", row.ItemArray.Select(v => v.ToString())), picked.Contains(row[0].ToString()));
            list.ItemCheck += (s, e) =>
            {
                // ItemCheck fires before the new tick applies, so in single-select the old ticks
                // are cleared first; the indices are copied to a list because unticking changes
                // CheckedIndices while it is being walked.
                if (!this.multiSelect && e.NewValue == CheckState.Checked)
                    foreach (int i in list.CheckedIndices.Cast<int>().ToList())
                        list.SetItemChecked(i, false);
            };
            Controls.AddRange(new Control[] { list, header });
            AddOkCancel(this);
        }

        /// <summary>Puts OK and Cancel at the bottom of a dialog.</summary>
        internal static void AddOkCancel(Form dialog)
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            // With right-to-left flow, Cancel is added first and sits rightmost, with OK to its
            // left.
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            dialog.Controls.Add(buttons);
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;
        }

        /// <summary>The codes of the ticked rows.</summary>
        public List<string> Picked =>
            list.CheckedIndices.Cast<int>().Select(i => source.Rows[i][0].ToString()).ToList();
    }
}
