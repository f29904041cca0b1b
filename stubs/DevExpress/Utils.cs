// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.LookAndFeel (the DevExpress suite is not served
// here): enums, appearance bags and helpers, written from the program's callers on plain Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours and font of a control or grid part; a control that owns one applies them when they are set.</summary>
    public class AppearanceObject
    {
        Color foreColor, backColor;
        Font font;
        internal event EventHandler Changed;

        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Font Font { get { return font; } set { font = value; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Copies the colours and font that were set onto a control (colours it can't take are left).</summary>
        internal void ApplyTo(Control control)
        {
            if (!foreColor.IsEmpty) control.ForeColor = foreColor;
            if (!backColor.IsEmpty)
            {
                try { control.BackColor = backColor; }
                catch (ArgumentException) { }
            }
            if (font != null) control.Font = font;
        }

        internal void Bind(Control control)
        {
            Changed += delegate { ApplyTo(control); };
        }
    }

    /// <summary>Loads embedded images into an image list.</summary>
    public static class ResourceImageHelper
    {
        const int BlankCount = 100;

        /// <summary>
        /// Every manifest resource of <paramref name="asm"/> whose name is <paramref name="name"/> or starts with it
        /// (ordered by the number after the name, if any) is split into tiles of <paramref name="size"/>. The list is
        /// padded with blank images, so an index into a missing or short strip gives a blank image, not an error.
        /// </summary>
        public static ImageList CreateImageListFromResources(string name, Assembly asm, Size size)
        {
            ImageList list = new ImageList { ImageSize = size, ColorDepth = ColorDepth.Depth32Bit };
            IEnumerable<string> names = asm == null ? new string[0] : asm.GetManifestResourceNames().Where(n => n.StartsWith(name, StringComparison.Ordinal));
            foreach (string resource in names.OrderBy(n => NumberAfter(n, name.Length)).ThenBy(n => n, StringComparer.Ordinal))
            {
                try
                {
                    using (Stream stream = asm.GetManifestResourceStream(resource))
                    using (Bitmap strip = new Bitmap(stream))
                    {
                        for (int y = 0; y + size.Height <= strip.Height; y += size.Height)
                            for (int x = 0; x + size.Width <= strip.Width; x += size.Width)
                                list.Images.Add(strip.Clone(new Rectangle(x, y, size.Width, size.Height), strip.PixelFormat));
                    }
                }
                catch (ArgumentException)
                {
                    // not an image: skipped
                }
            }
            while (list.Images.Count < BlankCount) list.Images.Add(new Bitmap(size.Width, size.Height));
            return list;
        }

        static int NumberAfter(string resource, int start)
        {
            Match m = Regex.Match(resource.Substring(start), @"^\d+");
            return m.Success ? int.Parse(m.Value) : int.MaxValue;
        }
    }

    /// <summary>Helpers the stand-in's controls share.</summary>
    internal static class Ui
    {
        /// <summary>The text of a DevExpress "HTML" string without its tags (line breaks kept).</summary>
        public static string StripTags(string text)
        {
            if (string.IsNullOrEmpty(text)) return text ?? "";
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            return Regex.Replace(text, "<[^>]*>", "").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }

        /// <summary>Runs the action on the UI thread: that of <paramref name="anchor"/> or of the first open form.</summary>
        public static void Post(Control anchor, Action action)
        {
            Control target = UsableControl(anchor) ?? OpenForm();
            if (target != null && target.InvokeRequired)
            {
                try { target.BeginInvoke(action); return; }
                catch (InvalidOperationException) { }
            }
            action();
        }

        /// <summary>Runs the function on the UI thread and returns its result (waits for it).</summary>
        public static T Call<T>(Func<T> func)
        {
            Form form = OpenForm();
            if (form != null && form.InvokeRequired)
            {
                try { return (T)form.Invoke(func); }
                catch (InvalidOperationException) { }
            }
            return func();
        }

        /// <summary>
        /// Mono may stack a child window created later over an earlier sibling that should cover it (a panel docked
        /// over a form's fields); bringing each child to the front once, from the back, restores the designer's order.
        /// </summary>
        public static void Restack(Control parent)
        {
            int count = parent.Controls.Count;
            for (int i = 0; i < count && count > 1; i++) parent.Controls[count - 1].BringToFront();
            foreach (Control child in parent.Controls) Restack(child);
        }

        static Control UsableControl(Control control)
        {
            return control != null && !control.IsDisposed && control.IsHandleCreated ? control : null;
        }

        public static Form OpenForm()
        {
            try
            {
                foreach (Form form in Application.OpenForms)
                    if (UsableControl(form) != null) return form;
            }
            catch (InvalidOperationException)
            {
                // the collection changed while it was read on another thread
            }
            return null;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The skin choice. Its name is kept; no skins are drawn.</summary>
    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
    }

    public class DefaultLookAndFeel : Component
    {
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public enum ColumnSortOrder { None, Ascending, Descending }
}

// A namespace a file imports without using a type from it; a namespace of a referenced assembly exists only
// through a type in it.
namespace DevExpress.XtraGrid.Repository
{
    internal static class NamespaceMarker { }
}
