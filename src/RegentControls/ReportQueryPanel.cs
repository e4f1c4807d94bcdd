/*
 * Puts a tool strip of Query, Export and Close over a report grid that fills the rest of the
 * panel. Query only raises QueryClick for the form to run its query. Export asks for a file and
 * writes the grid to it. Close closes the form holding the panel.
 */
using System;
using System.Windows.Forms;

namespace RegentControls
{
    /// <summary>A tool strip with Query, Export and Close above the report grid.</summary>
    public class ReportQueryPanel : UserControl
    {
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripButton queryButton = new ToolStripButton("查询") { Name = "queryButton" };
        private readonly ToolStripButton exportButton = new ToolStripButton("导出") { Name = "exportButton" };
        private readonly ToolStripButton closeButton = new ToolStripButton("关闭") { Name = "closeButton" };

        public ReportQueryPanel()
        {
            GridControl = new BaseGridControl { Dock = DockStyle.Fill };
            strip.Items.AddRange(new ToolStripItem[] { queryButton, exportButton, closeButton });
            Controls.Add(GridControl);
            Controls.Add(strip);
            queryButton.Click += (s, e) => QueryClick?.Invoke(this, e);
            exportButton.Click += (s, e) => AskAndExport();
            // Does nothing when the panel sits on no form.
            closeButton.Click += (s, e) => FindForm()?.Close();
        }

        public event EventHandler QueryClick;

        public BaseGridControl GridControl { get; }

        /// <summary>The panel's locale captions; none is set by the forms.</summary>
        public object Locale { get; set; }

        /// <summary>
        /// Available is used instead of Visible because Visible reads false while the strip is not
        /// yet shown, whereas Available returns the value that was set.
        /// </summary>
        public bool QueryButtonVisible { get { return queryButton.Available; } set { queryButton.Available = value; } }
        public bool ExportButtonVisible { get { return exportButton.Available; } set { exportButton.Available = value; } }
        /// <summary>No form shows Print; the setting is only kept.</summary>
        public bool PrintButtonVisible { get; set; }
        public bool CloseButtonVisible { get { return closeButton.Available; } set { closeButton.Available = value; } }

        private void AskAndExport()
        {
            // The form's title is offered as the file name; the grid's tab-separated text is
            // written whichever filter is picked.
            using (var dialog = new SaveFileDialog { Filter = "Excel (*.xls)|*.xls|Text (*.txt)|*.txt", FileName = FindForm()?.Text })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    GridControl.Export(dialog.FileName);
        }
    }
}
