// Stand-in for DevExpress (DevExpress.XtraNavBar): a column of groups, each a caption button over its
// control container or its item links; a click on the caption shows or hides them, a click on a link raises
// the item's LinkClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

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
        public List<NavBarItemLink> ItemLinks { get; } = new List<NavBarItemLink>();
    }

    public class NavBarItem : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public Image LargeImage { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AppearanceHotTracked and AppearancePressed are never applied in this stub, unlike
        /// DevExpress, which uses them while a link is hovered or pressed.
        /// </summary>
        public AppearanceObject AppearanceHotTracked { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public event NavBarLinkEventHandler LinkClicked;
        internal void OnLinkClicked(NavBarItemLink link) { LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        readonly NavBarControl navBar;
        internal NavBarGroupCollection(NavBarControl navBar) { this.navBar = navBar; }
        /// <summary>
        /// Only AddRange links a group to its NavBarControl and relays out; a group added with the
        /// inherited Add gets no NavBar, so toggling Expanded on it does not redraw, which
        /// DevExpress does.
        /// </summary>
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) { g.NavBar = navBar; Add(g); } navBar.PerformLayout(); }
    }

    public class NavPaneOptions
    {
        /// <summary>
        /// ExpandedWidth, ContentButtonHint and GroupStyle are kept but never read here, so every
        /// group shows as plain text links or a container.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        readonly Dictionary<NavBarGroup, Button> headers = new Dictionary<NavBarGroup, Button>();
        readonly Dictionary<NavBarItemLink, Button> links = new Dictionary<NavBarItemLink, Button>();
        public NavBarControl() { Groups = new NavBarGroupCollection(this); AutoScroll = true; }
        public NavBarGroupCollection Groups { get; }
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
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
                    // A header click only flips Expanded and records ActiveGroup; setting
                    // ActiveGroup in code does not expand anything in this stub.
                    h.Click += (s, a) => { group.Expanded = !group.Expanded; ActiveGroup = group; };
                    headers[g] = h;
                    Controls.Add(h);
                }
                h.Text = g.Caption;
                h.Image = g.SmallImage;
                h.SetBounds(0, y, w, 24);
                y += 24;
                foreach (var link in g.ItemLinks)
                {
                    if (!links.TryGetValue(link, out var b))
                    {
                        var l = link;
                        b = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
                        b.FlatAppearance.BorderSize = 0;
                        b.Click += (s, a) => l.Item.OnLinkClicked(l);
                        links[link] = b;
                        Controls.Add(b);
                    }
                    b.Text = link.Item.Caption;
                    link.Item.Appearance.ApplyTo(b);
                    b.Visible = g.Expanded;
                    // Links show only their caption, never the item's LargeImage, as flat text
                    // buttons indented by 8 pixels.
                    if (g.Expanded) { b.SetBounds(8, y, w - 8, 24); y += 24; }
                }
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
