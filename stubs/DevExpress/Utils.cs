// Stand-in for DevExpress.Utils and the docking library (not the maker's code): only the types and
// members the report forms call, written from their callers on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceObject
    {
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class TextOptions
    {
        private HorzAlignment hAlignment;

        internal event EventHandler Changed;

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>A small "please wait" window, shown from construction until Close.</summary>
    public class WaitDialogForm : Form
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WaitDialogForm()
        {
            Text = "";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(260, 80);
            Controls.Add(label);
            Show();
            Application.DoEvents();
        }

        public string Caption
        {
            get { return label.Text; }
            set { label.Text = value; Application.DoEvents(); }
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// Form and RootPanels are only stored. Unlike the DevExpress DockManager, which lays out
        /// its panels in the form, this stub arranges nothing; each DockPanel docks itself through
        /// its Dock setter.
        /// </summary>
        public ContainerControl Form { get; set; }

        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();

        public StringCollection TopZIndexControls { get; } = new StringCollection();

        public DockingOptions DockingOptions { get; } = new DockingOptions();

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>
    /// The options here and in DockPanelOptions are only stored, and nothing in this stub reads
    /// them. DevExpress uses them to allow docking sides and floating and to show the close and
    /// maximize buttons.
    /// </summary>
    public class DockingOptions
    {
        public bool ShowCloseButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
    }

    public class DockPanelOptions : DockingOptions
    {
        public bool AllowDockBottom { get; set; }
        public bool AllowDockFill { get; set; }
        public bool AllowDockLeft { get; set; }
        public bool AllowDockRight { get; set; }
        public bool AllowFloating { get; set; }
        public bool FloatOnDblClick { get; set; }
    }

    /// <summary>A panel docked in its form that shows its Text as a header; a tabbed panel shows
    /// its child panels as tabs.</summary>
    public class DockPanel : Panel
    {
        private readonly Label header = new Label { Dock = DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        private DockingStyle dock;

        public DockPanel()
        {
            Controls.Add(header);
        }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                base.Dock = value == DockingStyle.Fill ? DockStyle.Fill : value == DockingStyle.Top ? DockStyle.Top
                    : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left
                    : value == DockingStyle.Right ? DockStyle.Right : DockStyle.None;
            }
        }

        public override string Text
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        public DockPanel ActiveChild { get; set; }
        public bool FloatVertical { get; set; }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public bool Tabbed { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            var children = Controls.OfType<DockPanel>().ToList();
            if (!Tabbed || children.Count == 0)
                return;
            header.Visible = false;
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (var child in children)
            {
                var page = new TabPage(child.Text);
                child.header.Visible = false;
                page.Controls.Add(child);
                tabs.TabPages.Add(page);
            }
            Controls.Add(tabs);
            if (ActiveChild != null && children.Contains(ActiveChild))
                tabs.SelectedIndex = children.IndexOf(ActiveChild);
        }
    }

    public class ControlContainer : Panel
    {
    }
}

namespace DevExpress.XtraBars.Alerter
{
    // The forms import this namespace but call nothing in it; this type only makes it exist.
    internal static class AlerterNamespace { }
}

namespace DevExpress.Data
{
    // The forms import this namespace but call nothing in it; this type only makes it exist.
    internal static class DataNamespace { }
}
