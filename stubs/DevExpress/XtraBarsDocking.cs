// Stand-in for DevExpress (DevExpress.XtraBars.Docking): a dock panel is a captioned Panel docked to a side of
// its form; a floating panel is shown in a small tool window of its own.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelOptions
    {
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
    }

    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    public class DockPanel : Panel
    {
        DockingStyle dock = DockingStyle.Left;
        DockVisibility visibility;
        Form floatForm;
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };

        public DockPanel()
        {
            base.Dock = DockStyle.Left;
            Controls.Add(caption);
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control != caption) e.Control.BringToFront(); }
        public Guid ID { get; set; }
        public int SavedIndex { get; set; }
        public Point FloatLocation { get; set; }
        public bool FloatVertical { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public override string Text { get { return base.Text; } set { base.Text = value; caption.Text = value; } }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                switch (value)
                {
                    case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                    case DockingStyle.Left: base.Dock = DockStyle.Left; break;
                    case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                    default: base.Dock = DockStyle.Fill; break;
                }
                Visibility = visibility;
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                bool show = value != DockVisibility.Hidden;
                if (dock == DockingStyle.Float && show)
                {
                    if (floatForm == null || floatForm.IsDisposed)
                    {
                        floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = FloatLocation, ClientSize = Size, Text = Text };
                        floatForm.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Visibility = DockVisibility.Hidden; } };
                    }
                    floatForm.Controls.Add(this);
                    Visible = true;
                    floatForm.Show(Manager?.Form as Form);
                }
                else
                {
                    floatForm?.Hide();
                    Visible = show;
                }
            }
        }
        public void Show() { Visibility = DockVisibility.Visible; }
        public new void Hide() { Visibility = DockVisibility.Hidden; }
        internal DockManager Manager;
    }

    public class DockPanelCollection : List<DockPanel>
    {
        readonly DockManager manager;
        internal DockPanelCollection(DockManager manager) { this.manager = manager; }
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) { p.Manager = manager; Add(p); } }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { HiddenPanels = new DockPanelCollection(this); RootPanels = new DockPanelCollection(this); }
        public DockManager(IContainer container) : this() { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public DockPanelCollection HiddenPanels { get; }
        public DockPanelCollection RootPanels { get; }
        public List<string> TopZIndexControls { get; } = new List<string>();
        public void BeginInit() { }
        public void EndInit() { foreach (var p in HiddenPanels) if (p.Dock != DockingStyle.Float) p.Visibility = DockVisibility.Hidden; }
    }
}
