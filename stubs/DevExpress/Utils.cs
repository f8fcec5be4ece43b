// Stand-in for DevExpress (DevExpress.Utils): a plain replacement built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public object SelectedObject { get; set; }
        public string Title { get; set; }
        public string ToolTip { get; set; }
        public ToolTipIconType IconType { get; set; }
    }
    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>Shows tool tips for the controls it serves; before each one BeforeShow may fill in its title and text.
    /// ActiveObject is what the tip is about (set by the control that asks for it).</summary>
    public class ToolTipController : System.ComponentModel.Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(System.ComponentModel.IContainer container) : this() { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        /// <summary>
        /// Rounded, like Appearance and AppearanceTitle, only stores a value here: tips come from a
        /// plain WinForms ToolTip in the system style, while the DevExpress controller paints its
        /// tips with these settings.
        /// </summary>
        public bool Rounded { get; set; }
        public object ActiveObject { get; private set; }
        public void SetToolTip(Control control, string text) { tip.SetToolTip(control, text); }
        /// <summary>
        /// A super tip becomes plain text here, one line per item, with no title styling, images or
        /// separators, whereas DevExpress draws each item of the super tip with its own formatting.
        /// </summary>
        public void SetSuperTip(Control control, SuperToolTip superTip) { tip.SetToolTip(control, superTip?.ToString()); }
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        /// <summary>Shows the tip about an object over a control, after BeforeShow has had its say.</summary>
        public void ShowHint(Control control, object activeObject, string text, Point location)
        {
            ActiveObject = activeObject;
            var e = new ToolTipControllerShowEventArgs { SelectedObject = activeObject, ToolTip = text };
            BeforeShow?.Invoke(this, e);
            tip.ToolTipTitle = e.Title ?? "";
            if (!string.IsNullOrEmpty(e.ToolTip)) tip.Show(e.ToolTip, control, location); else tip.Hide(control);
        }
    }

    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public VertAlignment VAlignment { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Image Image { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        /// <summary>Puts the colours and font that were set on a WinForms control.</summary>
        internal void ApplyTo(Control c)
        {
            if (Font != null) c.Font = Font;
            if (!ForeColor.IsEmpty) c.ForeColor = ForeColor;
            if (!BackColor.IsEmpty) try { c.BackColor = BackColor; } catch (ArgumentException) { }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class BaseToolTipItem { }
    public class ToolTipItem : BaseToolTipItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Text { get; set; }
        public Image Image { get; set; }
        public int LeftIndent { get; set; }
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    /// <summary>Shows a SuperToolTip's text as a plain WinForms tooltip.</summary>
    internal static class SuperTips
    {
        static readonly ToolTip tip = new ToolTip();
        internal static void Set(Control c, SuperToolTip t) { tip.SetToolTip(c, t?.ToString()); }
    }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text) { var t = new ToolTipTitleItem { Text = text }; Add(t); return t; }
        public ToolTipItem Add(string text) { var t = new ToolTipItem { Text = text }; Add(t); return t; }
    }

    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        // the plain text of the tip, shown by the stand-in's ToolTip
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (i is ToolTipItem t && !string.IsNullOrEmpty(t.Text)) parts.Add(t.Text);
            return string.Join("\n", parts);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }

    public class StyleObjectInfoArgs
    {
        public StyleObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; set; }
    }

    /// <summary>Draws one kind of element of a skin into the bounds it is given.</summary>
    public class ObjectPainter
    {
        readonly Action<Graphics, Rectangle> draw;
        public ObjectPainter(Action<Graphics, Rectangle> draw) { this.draw = draw; }
        public void DrawObject(StyleObjectInfoArgs info) { draw(info.Cache.Graphics, info.Bounds); }
    }

    public enum ImageLayoutMode { Default, Stretch, ZoomInside, Squeeze, MiddleCenter }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu entry; a click calls its handler.</summary>
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
        /// <summary>The WinForms entry that shows this item.</summary>
        public virtual ToolStripItem CreateToolStripItem()
        {
            var mi = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            mi.Click += (s, e) => PerformClick();
            return mi;
        }
    }

    public class DXMenuItemCollection : List<DXMenuItem> { }

    /// <summary>A menu of items; Show puts it on screen as a context menu.</summary>
    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public override ToolStripItem CreateToolStripItem()
        {
            var mi = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            // Items of a submenu get no separator where BeginGroup is set, unlike DevExpress,
            // which draws a group line before such an item at any menu level.
            foreach (var item in Items) mi.DropDownItems.Add(item.CreateToolStripItem());
            return mi;
        }
        public void Show(Control control, Point location)
        {
            var menu = new ContextMenuStrip();
            foreach (var item in Items) { if (item.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator()); menu.Items.Add(item.CreateToolStripItem()); }
            menu.Show(control, location);
        }
    }
}
