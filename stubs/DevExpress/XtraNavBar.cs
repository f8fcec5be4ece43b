// Stand-in for DevExpress (DevExpress.XtraNavBar): a column of groups, each a caption button over its
// control container; a click on the caption shows or hides the container.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public class NavBarGroupControlContainer : Panel { }

    public class NavBarGroup : Component
    {
        bool expanded;
        internal NavBarControl NavBar;
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Expanded { get { return expanded; } set { expanded = value; NavBar?.PerformLayout(); } }
        public int GroupClientHeight { get; set; } = 100;
        public NavBarGroupStyle GroupStyle { get; set; }
        public Image SmallImage { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        readonly NavBarControl navBar;
        internal NavBarGroupCollection(NavBarControl navBar) { this.navBar = navBar; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) { g.NavBar = navBar; Add(g); } navBar.PerformLayout(); }
    }

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        readonly Dictionary<NavBarGroup, Button> headers = new Dictionary<NavBarGroup, Button>();
        public NavBarControl() { Groups = new NavBarGroupCollection(this); AutoScroll = true; }
        public NavBarGroupCollection Groups { get; }
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int y = 0, w = ClientSize.Width;
            foreach (var g in Groups)
            {
                if (!headers.TryGetValue(g, out var h))
                {
                    var group = g;
                    h = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText };
                    h.Click += (s, a) => { group.Expanded = !group.Expanded; ActiveGroup = group; };
                    headers[g] = h;
                    Controls.Add(h);
                }
                h.Text = g.Caption;
                h.Image = g.SmallImage;
                h.SetBounds(0, y, w, 24);
                y += 24;
                var c = g.ControlContainer;
                if (c == null) continue;
                if (c.Parent != this) Controls.Add(c);
                c.Visible = g.Expanded;
                if (g.Expanded) { c.SetBounds(0, y, w, g.GroupClientHeight); y += g.GroupClientHeight; }
            }
        }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
    }
}
