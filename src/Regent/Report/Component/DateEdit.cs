/*
 * Pairs a left-docked check box with a yyyy-MM-dd date picker; Checked, DateTime and Text read
 * straight through to these two children.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Regent.Report.Component
{
    /// <summary>A date with a check box that says whether the date is used.</summary>
    public class DateEdit : UserControl
    {
        private readonly CheckBox check = new CheckBox { Dock = DockStyle.Left, Width = 18 };
        private readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" };

        public DateEdit()
        {
            // The Fill picker goes in before the Left check box, so the check box claims its edge
            // first and the picker fills the rest.
            Controls.Add(picker);
            Controls.Add(check);
            Size = new Size(120, 21);
        }

        public bool Checked { get { return check.Checked; } set { check.Checked = value; } }

        /// <summary>
        /// Reads back the date only, at midnight.
        /// </summary>
        public DateTime DateTime { get { return picker.Value.Date; } set { picker.Value = value; } }

        /// <summary>The date as yyyy-MM-dd.</summary>
        public override string Text { get { return DateTime.ToString("yyyy-MM-dd"); } set { } }

        public new BorderStyles BorderStyle { get; set; }
    }
}
