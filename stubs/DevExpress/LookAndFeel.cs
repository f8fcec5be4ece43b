// Stand-in for DevExpress (DevExpress.LookAndFeel): a look-and-feel names its skin; a control's look-and-feel
// falls back to its parent's (or the application default's) skin when it has none of its own.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        string skinName;
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel { skinName = "DevExpress Style" };
        public event EventHandler StyleChanged;
        public UserLookAndFeel ParentLookAndFeel { get; set; }
        /// <summary>False: the control keeps its own skin instead of the application's default one.</summary>
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get { return skinName ?? (ParentLookAndFeel ?? (this == Default ? null : Default))?.SkinName; } set { skinName = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }
        public string ActiveSkinName { get { return SkinName; } }
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
        /// <summary>Paints the elements of the active skin (colours from SkinManager).</summary>
        public SkinPainters Painter { get { return new SkinPainters(SkinManager.Default.GetColor(ActiveSkinName)); } }
    }

    public class SkinPainters
    {
        public SkinPainters(Color color)
        {
            GroupPanel = new ObjectPainter((g, r) => { using (var b = new SolidBrush(ControlPaint.LightLight(color))) g.FillRectangle(b, r); });
            Border = new ObjectPainter((g, r) => { using (var p = new Pen(ControlPaint.Dark(color))) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1); });
            Button = new ObjectPainter((g, r) => { using (var b = new SolidBrush(color)) g.FillRectangle(b, r); using (var p = new Pen(ControlPaint.DarkDark(color))) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1); });
        }
        public ObjectPainter GroupPanel { get; }
        public ObjectPainter Border { get; }
        public ObjectPainter Button { get; }
    }

    static class ControlPaint
    {
        public static Color LightLight(Color c) { return System.Windows.Forms.ControlPaint.LightLight(c); }
        public static Color Dark(Color c) { return System.Windows.Forms.ControlPaint.Dark(c); }
        public static Color DarkDark(Color c) { return System.Windows.Forms.ControlPaint.DarkDark(c); }
    }

    /// <summary>Sets the application's default look-and-feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
