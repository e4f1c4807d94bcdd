// Stand-in for the DevExpress WinForms editors (not the maker's code): only the types and members
// the report forms call, written from their callers on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public enum LabelAutoSizeMode { None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSizeMode = LabelAutoSizeMode.Horizontal;
            // Only Far aligns right here; Near, Default and Center all align left, whereas
            // DevExpress centres the text for Center.
            Appearance.TextOptions.Changed += (s, e) =>
                TextAlign = Appearance.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>A label sizes itself to its text unless this says otherwise: None and Vertical keep its width.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Horizontal;
            }
        }
    }

    /// <summary>A text box whose Properties.ReadOnly makes it read-only.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties.Changed += (s, e) => ReadOnly = Properties.ReadOnly;
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
    }

    /// <summary>A text edit with a button at its right end; a click on it calls OnButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        /// <summary>
        /// One fixed "..." button is shown whatever Properties.Buttons holds, and a click only
        /// reaches OnButtonClick. DevExpress draws a button for each item of Buttons and raises a
        /// ButtonClick event.
        /// </summary>
        private readonly Button button = new Button { Text = "...", Dock = DockStyle.Right, Width = 22, Cursor = Cursors.Default };

        public ButtonEdit()
        {
            Controls.Add(button);
            button.Click += (s, e) => OnButtonClick(EventArgs.Empty);
            Properties.Changed += (s, e) => ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
        }

        protected virtual void OnButtonClick(EventArgs e) { }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.Changed += (s, e) => Text = Properties.Caption;
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
    }

    /// <summary>Radio buttons made from Properties.Items; SelectedIndex and EditValue are kept in step.</summary>
    public class RadioGroup : Panel
    {
        private int selectedIndex = -1;
        private object editValue;

        public RadioGroup()
        {
            Properties.Items.Changed += (s, e) => Rebuild();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value >= 0 && value < Properties.Items.Count ? value : -1;
                editValue = selectedIndex >= 0 ? Properties.Items[selectedIndex].Value : null;
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == selectedIndex;
            }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                SelectedIndex = Properties.Items.FindIndex(item => Equals(item.Value, value));
                editValue = value;
            }
        }

        private void Rebuild()
        {
            Controls.Clear();
            int width = Math.Max(60, Width / Math.Max(1, Properties.Items.Count));
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var radio = new RadioButton { Text = Properties.Items[i].Description, Left = i * width, Width = width, Top = 2, AutoCheck = false };
                radio.Click += (s, e) => SelectedIndex = index;
                Controls.Add(radio);
            }
            EditValue = editValue;
        }
    }

    /// <summary>A drop-down of check items; Text, which the box shows, lists the checked ones, separated by ", ".</summary>
    public class CheckedComboBoxEdit : Label
    {
        public CheckedComboBoxEdit()
        {
            BorderStyle = BorderStyle.Fixed3D;
            BackColor = SystemColors.Window;
            Click += (s, e) => ShowPopup();
        }

        public RepositoryItemCheckedComboBoxEdit Properties { get; } = new RepositoryItemCheckedComboBoxEdit(); 

        private string editValue = "";

        /// <summary>The ticked items as the popup or RefreshEditValue last left them, not as Items holds them now.</summary>
        public override string Text
        {
            get { return editValue; }
            set { }
        }

        public void RefreshEditValue()
        {
            editValue = string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
            Invalidate();
        }

        private void ShowPopup()
        {
            // The check list opens as a modal dialog, and its ticks are written back only after it
            // closes; DevExpress shows a drop-down under the editor.
            using (var form = new Form { Text = "", FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, Size = new Size(Math.Max(Width, 160), 160) })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (var item in Properties.Items)
                    list.Items.Add(item.Value, item.CheckState == CheckState.Checked);
                form.Controls.Add(list);
                form.ShowDialog(this);
                for (int i = 0; i < Properties.Items.Count; i++)
                    Properties.Items[i].CheckState = list.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
                RefreshEditValue();
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The Properties object of an editor.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private bool readOnly;
        private string caption;
        private TextEditStyles textEditStyle;

        internal event EventHandler Changed;

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }

        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }

        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public void BeginInit() { }

        public void EndInit() { OnChanged(); }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItem
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Ellipsis, DropDown }

    public class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        internal event EventHandler Changed;

        /// <summary>
        /// Only AddRange rebuilds the radio buttons; Add, Insert, Remove or Clear change the list
        /// without updating the group, unlike DevExpress, where any change to the items updates the
        /// control.
        /// </summary>
        public new void AddRange(IEnumerable<RadioGroupItem> items)
        {
            base.AddRange(items);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value) { Value = value; }

        public object Value { get; set; }

        public CheckState CheckState { get; set; }
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        public int Add(object value)
        {
            base.Add(new CheckedListBoxItem(value));
            return Count - 1;
        }
    }
}
