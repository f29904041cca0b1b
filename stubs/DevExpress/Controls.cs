// Stand-in for the DevExpress plain controls, forms, tabs and message box (DevExpress.XtraEditors, .XtraTab; the suite
// is not served here): the matching Windows Forms controls with the DevExpress members the program's files use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            Ui.Restack(this);
            base.OnLoad(e);
        }
    }

    public class XtraUserControl : UserControl
    {
        protected override void OnLoad(EventArgs e)
        {
            Ui.Restack(this);
            base.OnLoad(e);
        }
    }

    /// <summary>A label that sizes itself to its text; with AllowHtmlString its tags are not shown.</summary>
    public class LabelControl : Label
    {
        string rawText = "";
        bool allowHtml;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Tags are removed and the rest is shown as plain text in this stub, where DevExpress
        /// renders the formatting they ask for, such as bold.
        /// </summary>
        public bool AllowHtmlString
        {
            get { return allowHtml; }
            set { allowHtml = value; Text = rawText; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                rawText = value ?? "";
                base.Text = allowHtml ? Ui.StripTags(rawText) : rawText;
            }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A panel, with a thin border unless BorderStyle says otherwise.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Two panels with a splitter; Panel1 keeps its width (SplitterPosition) when the control is resized.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        int splitterPosition = -1;

        public SplitContainerControl()
        {
            FixedPanel = FixedPanel.Panel1;
            SplitterMoved += delegate { if (splitterPosition >= 0) splitterPosition = SplitterDistance; };
        }

        public int SplitterPosition
        {
            get { return splitterPosition < 0 ? SplitterDistance : splitterPosition; }
            set { splitterPosition = value; ApplySplitter(); }
        }

        void ApplySplitter()
        {
            if (splitterPosition < 0) return;
            int room = (Orientation == Orientation.Vertical ? Width : Height) - SplitterWidth - Panel2MinSize;
            if (splitterPosition >= Panel1MinSize && splitterPosition <= room) SplitterDistance = splitterPosition;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (splitterPosition >= 0 && SplitterDistance != splitterPosition) ApplySplitter();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Message boxes; a call from a worker thread is shown on the UI thread and waits for the answer.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Ui.Call(() => MessageBox.Show(text, caption, buttons, icon));
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl
    {
        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }
}
