using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Report.Component;

namespace Torvoza.Controls
{
    /// <summary>
    /// What a picker lists and what is picked: the rows of DataSource, each known by the code in
    /// its first column.
    /// </summary>
    public class SelectProperties
    {
        private readonly List<string> picked = new List<string>();

        internal event EventHandler Changed;

        public DataTable DataSource { get; set; }

        public Dictionary<string, string> DataSourceCaptions { get; set; }

        /// <summary>The code of the single picked row, or null.</summary>
        public object SelectedValue => PickedRows().Select(r => r[0]).FirstOrDefault();

        internal IList<string> Picked => picked.AsReadOnly();

        /// <summary>The picked rows as a new table: with nothing picked, null when nullIfNone, else an empty table.</summary>
        public DataTable GetSelectedDataTable(bool nullIfNone)
        {
            if (DataSource == null)
                return nullIfNone ? null : new DataTable();
            var table = DataSource.Clone();
            foreach (var row in PickedRows())
                table.ImportRow(row);
            return table.Rows.Count == 0 && nullIfNone ? null : table;
        }

        /// <summary>Picks the rows with these codes, as the picker's OK does.</summary>
        public void Select(params string[] codes)
        {
            picked.Clear();
            picked.AddRange(codes);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal IEnumerable<DataRow> PickedRows() =>
            DataSource == null ? Enumerable.Empty<DataRow>()
                : DataSource.Rows.Cast<DataRow>().Where(r => picked.Contains(r[0].ToString()));
    }

    /// <summary>A button edit whose button opens its SelectProperties' list to pick from; its text shows the picked codes.</summary>
    public abstract class ButtonEditSelect : ButtonEdit
    {
        private readonly bool multiSelect;

        protected ButtonEditSelect(bool multiSelect)
        {
            this.multiSelect = multiSelect;
            SelectProperties.Changed += (s, e) => ResetDisplayText();
        }

        public string Caption { get; set; }

        public bool EnterMoveNextControl { get; set; }

        public SelectProperties SelectProperties { get; } = new SelectProperties();

        /// <summary>Shows the codes of the picked rows that the list still holds.</summary>
        public void ResetDisplayText()
        {
            Text = string.Join(",", SelectProperties.PickedRows().Select(r => r[0].ToString()));
        }

        protected override void OnButtonClick(EventArgs e)
        {
            base.OnButtonClick(e);
            if (SelectProperties.DataSource == null)
                return;
            using (var dialog = new PickDialog(Caption, SelectProperties.DataSource, SelectProperties.DataSourceCaptions, SelectProperties.Picked.ToList(), multiSelect))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SelectProperties.Select(dialog.Picked.ToArray());
        }
    }

    public class ButtonEditMultiSelect : ButtonEditSelect
    {
        public ButtonEditMultiSelect() : base(true) { }
    }

    public class ButtonEditSingleSelect : ButtonEditSelect
    {
        public ButtonEditSingleSelect() : base(false) { }
    }

    /// <summary>A multi-select whose list its form loads on Click, before the list opens.</summary>
    public class ButtonEditCheckedMultiSelect : ButtonEditSelect
    {
        public ButtonEditCheckedMultiSelect() : base(true) { }

        protected override void OnButtonClick(EventArgs e)
        {
            OnClick(e);
            base.OnButtonClick(e);
        }
    }
}
