// Stand-in for DevExpress (DevExpress.XtraLayout): a panel that places each item's control (and its caption)
// in the rectangle the item was given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public Padding(int all) : this(all, all, all, all) { }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInGroups }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
        public Utils.Padding Spacing { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeItem TextAlignMode { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Image Image { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class LayoutItemCollection : List<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items) { base.AddRange(items); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        readonly Dictionary<BaseLayoutItem, Label> captions = new Dictionary<BaseLayoutItem, Label>();
        public LayoutControlGroup Root { get; set; }
        public LayoutItemCollection HiddenItems { get; } = new LayoutItemCollection();

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Root == null) return;
            // The items were laid out for the root group's size; they stretch with the control.
            float sx = Root.Size.Width > 0 ? (float)ClientSize.Width / Root.Size.Width : 1, sy = Root.Size.Height > 0 ? (float)ClientSize.Height / Root.Size.Height : 1;
            Place(Root, PointF.Empty, sx, sy);
            foreach (var item in HiddenItems) if (item is LayoutControlItem h && h.Control != null) h.Control.Visible = false;
        }

        void Place(LayoutControlGroup group, PointF offset, float sx, float sy)
        {
            foreach (var item in group.Items)
            {
                var at = new PointF(offset.X + item.Location.X * sx, offset.Y + item.Location.Y * sy);
                if (item is LayoutControlGroup g) { Place(g, at, sx, sy); continue; }
                var c = (item as LayoutControlItem)?.Control;
                if (c == null) continue;
                int left = (int)at.X + item.Padding.Left, top = (int)at.Y + item.Padding.Top;
                // Only Padding narrows the item's rectangle here; Spacing, MinSize and MaxSize are
                // ignored, unlike DevExpress, which applies all of them when it sizes items.
                int right = (int)(at.X + item.Size.Width * sx) - item.Padding.Right, bottom = (int)(at.Y + item.Size.Height * sy) - item.Padding.Bottom;
                if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
                {
                    if (!captions.TryGetValue(item, out var label))
                    {
                        label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
                        // The caption appearance is copied only once, when the label is first
                        // made, so later changes to AppearanceItemCaption do not show, and labels
                        // are never removed.
                        item.AppearanceItemCaption.ApplyTo(label);
                        captions[item] = label;
                        Controls.Add(label);
                    }
                    label.Text = item.Text;
                    int textWidth = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, Font).Width;
                    if (item.TextLocation == Locations.Top)
                    {
                        // A caption on top always takes a fixed 18-pixel strip, whatever
                        // TextSize.Height is.
                        label.Bounds = new Rectangle(left, top, right - left, 18);
                        top += 18;
                    }
                    else
                    {
                        label.Bounds = new Rectangle(left, top, textWidth, Math.Min(bottom - top, c.Height));
                        left += textWidth + item.TextToControlDistance;
                    }
                }
                if (right > left && bottom > top) c.SetBounds(left, top, right - left, bottom - top);
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so layout is not held off during
        /// initialization as it is in DevExpress.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
