using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Regent.Generic;

namespace RegentControls
{
    /// <summary>
    /// The report grid. Its first band holds the leading columns at child 0, the size columns
    /// S1..Sn at children 1..n and the rest after them; with a SizeTable the size bands take the
    /// sizes of the focused row's size class.
    /// </summary>
    public class BaseGridControl : GridControl
    {
        public BaseGridControl()
        {
            GridView.FocusedRowChanged += (s, e) => CaptionSizes();
        }

        public BandedGridView GridView => (BandedGridView)MainView;

        /// <summary>The lines written above the columns in an export.</summary>
        public List<string> XlsHeader { get; } = new List<string>();

        public List<string> AlwaysHidenColumns { get; } = new List<string>();

        private DataTable sizeTable;

        /// <summary>Size captions: SizeClass, FieldName (S1..Sn), Size.</summary>
        public DataTable SizeTable
        {
            get { return sizeTable; }
            set
            {
                sizeTable = value;
                CaptionSizes();
            }
        }

        /// <summary>The column of each row's size class; it drives the size captions and is never shown.</summary>
        public string SizeClassFieldName { get; set; } = "__SizeClass__";

        public new DataTable DataSource
        {
            get { return (DataTable)base.DataSource; }
            set
            {
                base.DataSource = value;
                CaptionSizes();
            }
        }

        protected override void OnColumnsPopulated()
        {
            foreach (var column in GridView.Columns.Where(c => c.FieldName == SizeClassFieldName || AlwaysHidenColumns.Contains(c.FieldName)))
                column.Visible = false;
            BuildBands();
        }

        /// <summary>Writes the header lines, then the visible columns and rows, tab-separated.</summary>
        public void Export(string fileName)
        {
            var columns = GridView.Columns.Where(c => c.Visible).ToList();
            var text = new StringBuilder();
            XlsHeader.ForEach(line => text.AppendLine(line));
            text.AppendLine(string.Join("\t", columns.Select(c => c.Caption)));
            if (DataSource != null)
                foreach (DataRow row in DataSource.Rows)
                    text.AppendLine(string.Join("\t", columns.Select(c => row[c.FieldName].ConvertToString())));
            File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
        }

        private void BuildBands()
        {
            GridView.Bands.Clear();
            var band = new GridBand("");
            GridView.Bands.Add(band);
            var leading = new GridBand("");
            band.Children.Add(leading);
            GridBand trailing = null;
            foreach (var column in GridView.Columns)
            {
                if (trailing == null && column.FieldName == "S" + band.Children.Count)
                {
                    var size = new GridBand(column.FieldName);
                    size.Columns.Add(column);
                    band.Children.Add(size);
                }
                else if (band.Children.Count == 1)
                    leading.Columns.Add(column);
                else
                {
                    if (trailing == null)
                        band.Children.Add(trailing = new GridBand(""));
                    trailing.Columns.Add(column);
                }
            }
        }

        private void CaptionSizes()
        {
            if (SizeTable == null || GridView.Bands.Count == 0)
                return;
            string sizeClass = GridView.GetFocusedRowCellValue(SizeClassFieldName).ConvertToString().Replace("'", "''");
            Func<string, string> size = field =>
            {
                var rows = SizeTable.Select(string.Format("SizeClass = '{0}' AND FieldName = '{1}'", sizeClass, field));
                return rows.Length > 0 ? rows[0]["Size"].ConvertToString() : " ";
            };
            var children = GridView.Bands[0].Children;
            for (int i = 1; i < children.Count && children[i].Columns.Count == 1 && children[i].Columns[0].FieldName == "S" + i; i++)
                children[i].Caption = size("S" + i);
            // A quantity spread over the sizes as name$S1..name$Sn is captioned name$size.
            foreach (var column in GridView.Columns)
            {
                var match = Regex.Match(column.FieldName, @"^(.+\$)(S\d+)$");
                if (match.Success)
                    column.Caption = match.Groups[1].Value + size(match.Groups[2].Value);
            }
        }
    }
}
