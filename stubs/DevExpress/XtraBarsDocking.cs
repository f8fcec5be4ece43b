// Stand-in for DevExpress (DevExpress.XtraBars.Docking): a dock panel is a captioned Panel docked to a side of
// its form; a floating panel is shown in a small tool window of its own (dragging a caption floats its panel);
// an auto-hidden panel stays in its hide container until shown; a hidden panel shown docks on its manager's form.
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
        /// <summary>
        /// Of these options only AllowFloating is read in this stub, by the caption drag;
        /// AllowDockBottom, AllowDockFill and AllowDockTop restrict nothing here, unlike
        /// DevExpress, where they limit the sides a panel can be docked to.
        /// </summary>
        public bool AllowDockBottom { get; set; } = true;
        public bool AllowDockFill { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowFloating { get; set; } = true;
    }

    /// <summary>A caption button of a dock panel; a click raises the panel's CustomButtonClick.</summary>
    public class CustomHeaderButton : DevExpress.XtraBars.Docking2010.IButton
    {
        public CustomHeaderButton(string caption, Image image, int imageIndex, DevExpress.XtraBars.Docking2010.HorizontalImageLocation imageLocation, DevExpress.XtraBars.Docking2010.ButtonStyle style, string toolTip, bool isChecked, int groupIndex, bool enabled, DevExpress.Utils.SuperToolTip superTip, bool visible, bool useCaption, bool useImage, DevExpress.Utils.AppearanceObject appearance, object imageUri, object tag, int visibleIndex)
        {
            // Only the caption, image, tooltip, tag, enabled and visible arguments are kept; the
            // style, checked state, group, super tip, appearance and image location are ignored,
            // so a check button here never toggles, unlike in DevExpress.
            Properties = new DevExpress.XtraBars.Docking2010.ButtonProperties { Caption = useCaption ? caption : "", Image = useImage ? image : null, ToolTip = toolTip, Tag = tag, Enabled = enabled, Visible = visible };
        }
        public DevExpress.XtraBars.Docking2010.ButtonProperties Properties { get; }
        public int Index { get; internal set; }
    }

    public class CustomHeaderButtonCollection : List<DevExpress.XtraBars.Docking2010.IButton>
    {
        readonly Action changed;
        internal CustomHeaderButtonCollection(Action changed) { this.changed = changed; }
        public void AddRange(DevExpress.XtraBars.Docking2010.IButton[] buttons) { base.AddRange(buttons); changed(); }
    }

    public class ActivePanelChangedEventArgs : EventArgs
    {
        public ActivePanelChangedEventArgs(DockPanel panel, DockPanel oldPanel) { Panel = panel; OldPanel = oldPanel; }
        public DockPanel Panel { get; }
        public DockPanel OldPanel { get; }
    }
    public delegate void ActivePanelChangedEventHandler(object sender, ActivePanelChangedEventArgs e);

    /// <summary>
    /// In this stub the container draws nothing of its own, so an auto-hidden panel comes out only
    /// through Show; DevExpress draws a tab for each hidden panel on the container's edge, and the
    /// tab slides its panel out.
    /// </summary>
    public class AutoHideContainer : Panel { }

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
            caption.Controls.Add(headerButtons);
            CustomHeaderButtons = new CustomHeaderButtonCollection(ShowHeaderButtons);
            Point down = Point.Empty;
            caption.MouseDown += (s, e) => down = e.Location;
            // Only a release after the pointer has moved at least the system drag width floats the
            // panel at the cursor; the panel does not follow the pointer, and a drag cannot dock
            // it to another side as it can in DevExpress.
            caption.MouseUp += (s, e) =>
            {
                if (dock == DockingStyle.Float || !Options.AllowFloating || Math.Abs(e.X - down.X) + Math.Abs(e.Y - down.Y) < SystemInformation.DragSize.Width) return;
                FloatLocation = Cursor.Position;
                Dock = DockingStyle.Float;
            };
            Leave += (s, e) => { if (slidFrom != null) Visibility = DockVisibility.AutoHide; };
        }
        Control dockParent; // where a floating panel docks again
        int dockIndex;
        AutoHideContainer slidFrom;

        /// <summary>An auto-hidden panel shown slides out of its hide container at its full size beside the container's edge, over the form, until it loses the focus.</summary>
        void SlideOut(AutoHideContainer container)
        {
            slidFrom = container;
            container.Parent.Controls.Add(this);
            base.Dock = DockStyle.None;
            SetBounds(container.Dock == DockStyle.Left ? container.Right : container.Left - Width, container.Top, Width, container.Height);
            Visible = true;
            BringToFront();
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control != caption) e.Control.BringToFront(); }
        /// <summary>Dock panels inside a dock panel split its height, each by the share of its OriginalSize.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var children = new List<DockPanel>();
            foreach (Control c in Controls) if (c is DockPanel p && p.Visible) children.Insert(0, p); // in the order added
            if (children.Count < 2) return;
            int top = caption.Bottom, height = ClientSize.Height - top, total = 0, y = top;
            foreach (var p in children) total += Math.Max(1, p.OriginalSize.Height);
            foreach (var p in children)
            {
                ((Control)p).Dock = DockStyle.None;
                int h = p == children[children.Count - 1] ? ClientSize.Height - y : height * Math.Max(1, p.OriginalSize.Height) / total;
                p.SetBounds(0, y, ClientSize.Width, h);
                y += h;
            }
        }
        readonly FlowLayoutPanel headerButtons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = new Padding(0), Padding = new Padding(0) };
        public CustomHeaderButtonCollection CustomHeaderButtons { get; }
        public event DevExpress.XtraBars.Docking2010.ButtonEventHandler CustomButtonClick;
        public string Hint { get; set; }
        public string TabText { get; set; }
        public bool TabsScroll { get; set; }
        public Size OriginalSize { get; set; }
        public Size FloatSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        /// <summary>The child dock panel shown in a tab container; null for a panel that holds no dock panels.</summary>
        public DockPanel ActiveChild { get { foreach (Control c in Controls) if (c is DockPanel p && p.Visible) return p; return null; } }
        void ShowHeaderButtons()
        {
            headerButtons.Controls.Clear();
            int i = 0;
            foreach (var button in CustomHeaderButtons)
            {
                var b = button;
                if (b is CustomHeaderButton chb) chb.Index = i++;
                var c = new Button { Text = b.Properties.Caption, Image = b.Properties.Image, AutoSize = true, Height = 18, FlatStyle = FlatStyle.Flat, Margin = new Padding(0), Enabled = b.Properties.Enabled, Visible = b.Properties.Visible };
                if (!string.IsNullOrEmpty(b.Properties.ToolTip)) new ToolTip().SetToolTip(c, b.Properties.ToolTip);
                c.Click += (s, e) => CustomButtonClick?.Invoke(this, new DevExpress.XtraBars.Docking2010.ButtonEventArgs(b));
                headerButtons.Controls.Add(c);
            }
        }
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
                if (value == dock && dockParent == null) { Visibility = visibility; return; } // docked as it is: its container keeps its place
                if (value == DockingStyle.Float && Parent != null) { dockParent = Parent; dockIndex = Parent.Controls.GetChildIndex(this); if (FloatSize.IsEmpty) FloatSize = Size; }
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
                if (value != DockingStyle.Float && dockParent != null) { dockParent.Controls.Add(this); dockParent.Controls.SetChildIndex(this, dockIndex); dockParent = null; }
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
                        floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = FloatLocation, ClientSize = FloatSize.IsEmpty ? Size : FloatSize, Text = Text };
                        floatForm.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Visibility = DockVisibility.Hidden; } };
                    }
                    floatForm.Controls.Add(this);
                    Visible = true;
                    floatForm.Show(Manager?.Form as Form ?? dockParent?.FindForm());
                }
                else if (value == DockVisibility.AutoHide && (slidFrom != null || Parent is AutoHideContainer))
                {
                    if (slidFrom != null) { slidFrom.Controls.Add(this); slidFrom = null; }
                    Visible = false; // its container holds it until it is shown
                }
                else if (show && Parent == null && Manager?.HiddenPanels.Contains(this) == true && !Manager.Initializing) DockAgain();
                else
                {
                    floatForm?.Hide();
                    Visible = show;
                }
            }
        }
        /// <summary>A hidden panel shown docks again on its manager's form at its saved side and size, inside the
        /// first SavedIndex root panels (as a floating panel docks again).</summary>
        void DockAgain()
        {
            var form = Manager.Form;
            int i = Math.Min(SavedIndex, Manager.RootPanels.Count) - 1;
            dockParent = form;
            dockIndex = Math.Max(0, i >= 0 ? form.Controls.GetChildIndex(Manager.RootPanels[i], false) : 0);
            Size = OriginalSize;
            Dock = SavedDock;
        }
        public void Show() { if (visibility == DockVisibility.AutoHide && Parent is AutoHideContainer c) SlideOut(c); else Visibility = DockVisibility.Visible; }
        public new void Hide() { Visibility = DockVisibility.Hidden; }
        internal DockManager Manager;
    }

    public class DockPanelCollection : List<DockPanel>
    {
        readonly DockManager manager;
        internal DockPanelCollection(DockManager manager) { this.manager = manager; }
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) { p.Manager = manager; p.Enter += (s, e) => manager.OnPanelEntered(p); Add(p); } }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { HiddenPanels = new DockPanelCollection(this); RootPanels = new DockPanelCollection(this); }
        public DockManager(IContainer container) : this() { container?.Add(this); }
        public List<AutoHideContainer> AutoHideContainers { get; } = new List<AutoHideContainer>();
        public event ActivePanelChangedEventHandler ActivePanelChanged;
        DockPanel activePanel;
        internal void OnPanelEntered(DockPanel panel) { if (panel == activePanel) return; var old = activePanel; activePanel = panel; ActivePanelChanged?.Invoke(this, new ActivePanelChangedEventArgs(panel, old)); }
        /// <summary>
        /// Does nothing in this stub; each panel is placed when it is added or changed.
        /// </summary>
        public void ForceInitialize() { }
        IEnumerable<DockPanel> AllPanels()
        {
            var seen = new List<DockPanel>();
            Action<Control> walk = null;
            walk = c => { foreach (Control child in c.Controls) { if (child is DockPanel p && !seen.Contains(p)) seen.Add(p); walk(child); } };
            foreach (var p in RootPanels) { if (!seen.Contains(p)) seen.Add(p); walk(p); }
            foreach (var p in HiddenPanels) { if (!seen.Contains(p)) seen.Add(p); walk(p); }
            foreach (var h in AutoHideContainers) walk(h);
            if (Form != null) walk(Form);
            if (Form is Form f) foreach (var floating in f.OwnedForms) walk(floating);
            return seen;
        }
        /// <summary>Writes each panel's name, dock side, visibility, size and floating location.</summary>
        public void SaveLayoutToXml(string path)
        {
            // The file uses this stub's own DockLayout format, not the DevExpress layout XML, so a
            // layout saved by one is not read by the other.
            var root = new System.Xml.Linq.XElement("DockLayout");
            foreach (var p in AllPanels())
                root.Add(new System.Xml.Linq.XElement("Panel", new System.Xml.Linq.XAttribute("Name", p.Name ?? ""), new System.Xml.Linq.XAttribute("Dock", p.Dock), new System.Xml.Linq.XAttribute("Visibility", p.Visibility), new System.Xml.Linq.XAttribute("Width", p.Width), new System.Xml.Linq.XAttribute("Height", p.Height), new System.Xml.Linq.XAttribute("FloatX", p.FloatLocation.X), new System.Xml.Linq.XAttribute("FloatY", p.FloatLocation.Y)));
            root.Save(path);
        }
        /// <summary>Puts back what SaveLayoutToXml wrote for the panels that still exist.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            var panels = new List<DockPanel>(AllPanels());
            foreach (var e in System.Xml.Linq.XElement.Load(path).Elements("Panel"))
            {
                var p = panels.Find(x => x.Name == (string)e.Attribute("Name"));
                if (p == null) continue;
                p.Size = new Size((int)e.Attribute("Width"), (int)e.Attribute("Height"));
                if (e.Attribute("FloatX") != null) p.FloatLocation = new Point((int)e.Attribute("FloatX"), (int)e.Attribute("FloatY"));
                p.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)e.Attribute("Dock"));
                p.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), (string)e.Attribute("Visibility"));
            }
        }
        public ContainerControl Form { get; set; }
        public DockPanelCollection HiddenPanels { get; }
        public DockPanelCollection RootPanels { get; }
        /// <summary>
        /// Never read in this stub; DevExpress keeps the named controls above the docked panels in
        /// the z-order.
        /// </summary>
        public List<string> TopZIndexControls { get; } = new List<string>();
        internal bool Initializing; // a hidden panel docks when shown after its manager is initialized
        public void BeginInit() { Initializing = true; }
        public void EndInit() { Initializing = false; foreach (var p in HiddenPanels) if (p.Dock != DockingStyle.Float) p.Visibility = DockVisibility.Hidden; }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum HorizontalImageLocation { Default, AfterText, BeforeText }
    public enum ButtonStyle { Default, PushButton, CheckButton }

    public class ButtonProperties
    {
        public string Caption { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public interface IButton
    {
        ButtonProperties Properties { get; }
    }

    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(IButton button) { Button = button; }
        public IButton Button { get; }
    }
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);
}
