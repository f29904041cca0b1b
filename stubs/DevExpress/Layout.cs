// Stand-in for DevExpress.XtraLayout (the DevExpress suite is not served here), written from the program's callers:
// a container that places the controls of its items in rows, as the designer's item locations and sizes say.
// Rows whose items have a fixed height (a MaxSize height, or a one-line editor or progress bar) keep it; the other
// rows share the rest of the height. Hidden items give their room to the others.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;
        public Utils.Padding Spacing { get; set; }

        /// <summary>The group the item was added to.</summary>
        internal LayoutControlGroup Group { get; set; }

        internal virtual LayoutControl Owner { get { return Group?.Owner; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public SizeConstraintsType SizeConstraintsType { get; set; }

        internal bool Hidden { get; private set; }

        /// <summary>Hides the item (and its control); the layout closes the gap.</summary>
        public void HideToCustomization()
        {
            // Only flags and hides the item in this stub. DevExpress also moves the item into the
            // hidden-items list of the customization form.
            Hidden = true;
            if (Control != null) Control.Visible = false;
            Owner?.PerformLayout();
        }

        public void RestoreFromCustomization()
        {
            Hidden = false;
            if (Control != null) Control.Visible = true;
            Owner?.PerformLayout();
        }
    }

    public class LayoutGroupItemCollection : CollectionBase
    {
        readonly LayoutControlGroup group;

        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
            {
                item.Group = group;
                List.Add(item);
            }
            group.Owner?.PerformLayout();
        }

        internal IEnumerable<LayoutControlItem> ControlItems
        {
            get
            {
                foreach (BaseLayoutItem item in List)
                {
                    LayoutControlGroup inner = item as LayoutControlGroup;
                    if (inner != null)
                        foreach (LayoutControlItem i in inner.Items.ControlItems) yield return i;
                    else if (item is LayoutControlItem) yield return (LayoutControlItem)item;
                }
            }
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        LayoutControl owner;

        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; private set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// Kept but not used in this stub: groups draw no border or caption, and a nested group's
        /// items are placed in rows with the root's items by their own locations. DevExpress draws
        /// a captioned frame around a group when this is true.
        /// </summary>
        public bool GroupBordersVisible { get; set; } = true;

        internal override LayoutControl Owner { get { return owner ?? base.Owner; } }

        internal void SetOwner(LayoutControl control) { owner = control; }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        const int Edge = 10, ItemPadding = 2;
        readonly Dictionary<LayoutControlItem, Label> captions = new Dictionary<LayoutControlItem, Label>();
        LayoutControlGroup root;
        int initCount;

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                root?.SetOwner(this);
                PerformLayout();
            }
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        /// <summary>Places the items again.</summary>
        public void BestFit()
        {
            // Only runs the layout again in this stub. In DevExpress, BestFit sizes the layout
            // items to fit their controls.
            PerformLayout();
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0) PerformLayout();
        }

        static bool FixedHeight(LayoutControlItem item)
        {
            // MaxSize counts here whatever SizeConstraintsType is, and a fixed row keeps its
            // designed Size height rather than the MaxSize value. DevExpress applies MaxSize and
            // MinSize only when SizeConstraintsType is Custom.
            Control c = item.Control;
            TextBoxBase text = c as TextBoxBase;
            return item.MaxSize.Height > 0 || c is ProgressBar || c is ComboBox || c is CheckBox || c is ButtonBase || (text != null && !text.Multiline);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null || initCount > 0) return;
            List<LayoutControlItem> items = root.Items.ControlItems.Where(i => !i.Hidden && i.Control != null).ToList();
            foreach (KeyValuePair<LayoutControlItem, Label> c in captions) c.Value.Visible = items.Contains(c.Key) && c.Key.TextVisible;
            List<List<LayoutControlItem>> rows = items.GroupBy(i => i.Location.Y).OrderBy(g => g.Key).Select(g => g.OrderBy(i => i.Location.X).ToList()).ToList();
            Rectangle area = Rectangle.Inflate(DisplayRectangle, -Edge, -Edge);
            int fixedHeight = rows.Where(r => r.Any(FixedHeight)).Sum(r => r.Max(i => i.Size.Height));
            int growing = rows.Where(r => !r.Any(FixedHeight)).Sum(r => r.Max(i => i.Size.Height));
            int spare = Math.Max(0, area.Height - fixedHeight), y = area.Top, given = 0;
            foreach (List<LayoutControlItem> row in rows)
            {
                int height = row.Max(i => i.Size.Height);
                if (!row.Any(FixedHeight) && growing > 0)
                {
                    given += height;
                    height = given == growing ? area.Top + fixedHeight + spare - y - FixedBelow(rows, row) : height * spare / growing;
                    height = Math.Max(height, row.Max(i => i.MinSize.Height));
                }
                PlaceRow(row, area.Left, y, area.Width, height);
                y += height;
            }
        }

        static int FixedBelow(List<List<LayoutControlItem>> rows, List<LayoutControlItem> row)
        {
            return rows.Skip(rows.IndexOf(row) + 1).Where(r => r.Any(FixedHeight)).Sum(r => r.Max(i => i.Size.Height));
        }

        /// <summary>Items with a MaxSize width keep their width; the others share the rest by their designed widths.</summary>
        void PlaceRow(List<LayoutControlItem> row, int left, int top, int width, int height)
        {
            int fixedWidth = row.Where(i => i.MaxSize.Width > 0).Sum(i => i.Size.Width);
            int shared = row.Where(i => i.MaxSize.Width <= 0).Sum(i => i.Size.Width);
            int x = left;
            for (int n = 0; n < row.Count; n++)
            {
                LayoutControlItem item = row[n];
                int w = item.MaxSize.Width > 0 || shared == 0 ? item.Size.Width : item.Size.Width * (width - fixedWidth) / shared;
                if (n == row.Count - 1) w = left + width - x;
                Rectangle cell = Rectangle.Inflate(new Rectangle(x, top, w, height), -ItemPadding, -ItemPadding);
                if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
                {
                    Label caption = Caption(item);
                    int textWidth = item.TextSize.Width > 0 ? item.TextSize.Width : caption.PreferredWidth;
                    caption.Bounds = new Rectangle(cell.Left, cell.Top + 3, textWidth, Math.Min(cell.Height, caption.PreferredHeight));
                    cell = new Rectangle(cell.Left + textWidth + item.TextToControlDistance, cell.Top, Math.Max(0, cell.Width - textWidth - item.TextToControlDistance), cell.Height);
                }
                if (item.Control.Parent == this) item.Control.Bounds = cell;
                x += w;
            }
        }

        Label Caption(LayoutControlItem item)
        {
            Label caption;
            if (!captions.TryGetValue(item, out caption))
            {
                caption = new Label { Text = item.Text, AutoSize = false };
                captions[item] = caption;
                Controls.Add(caption);
            }
            caption.Visible = true;
            return caption;
        }
    }
}
