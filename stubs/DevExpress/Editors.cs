// Stand-in for the DevExpress editors (DevExpress.XtraEditors; the suite is not served here). Each editor is the
// matching Windows Forms control with the DevExpress members the program's files use: EditValue kept in step with
// what is shown, EditValueChanged, and the Properties object applied to the control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor's value, as the validation provider reads it.</summary>
    internal interface IEditValue
    {
        object EditValue { get; }
    }

    /// <summary>The grey NullValuePrompt shown over an empty editor that doesn't have the focus.</summary>
    internal sealed class PromptLabel : Label
    {
        readonly Control host;
        bool focused;

        public PromptLabel(Control host, Action<EventArgs> hostClick)
        {
            this.host = host;
            AutoSize = true;
            ForeColor = Color.Gray;
            Location = new Point(2, 2);
            Cursor = Cursors.IBeam;
            host.Controls.Add(this);
            BringToFront();
            host.TextChanged += delegate { UpdateShown(); };
            host.Enter += delegate { focused = true; UpdateShown(); };
            host.Leave += delegate { focused = false; UpdateShown(); };
            host.BackColorChanged += delegate { BackColor = host.BackColor; };
            BackColor = host.BackColor;
            Click += (s, e) =>
            {
                host.Focus();
                hostClick(e);
            };
        }

        public string Prompt { get; set; } = "";

        public void UpdateShown()
        {
            Visible = Prompt.Length > 0 && host.Text.Length == 0 && !focused;
        }

        /// <summary>Sets the prompt, making the label when first needed; a click on it is the editor's click.</summary>
        public static PromptLabel Apply(PromptLabel label, Control host, string prompt, Action<EventArgs> hostClick)
        {
            if (label == null && string.IsNullOrEmpty(prompt)) return null;
            label = label ?? new PromptLabel(host, hostClick);
            label.Text = label.Prompt = prompt ?? "";
            label.UpdateShown();
            return label;
        }
    }

    public class TextEdit : TextBox, IPropertiesOwner, IEditValue
    {
        readonly RepositoryItemTextEdit properties;
        PromptLabel prompt;

        public TextEdit()
        {
            BorderStyle = BorderStyle.FixedSingle;
            properties = CreateProperties();
            properties.Attach(this);
        }

        internal virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        /// <summary>The text (null clears it).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            // This always reads back as the text: a null set reads as "" and a number set reads as
            // its string. DevExpress keeps the assigned object, so null stays null, until the user
            // edits.
            get { return Text; }
            set { Text = value == null ? "" : Convert.ToString(value); }
        }

        public event EventHandler EditValueChanged;

        public object StyleController { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void IPropertiesOwner.OnPropertiesChanged() { ApplyProperties(); }

        internal virtual void ApplyProperties()
        {
            // A MaxLength of 0 means no limit in DevExpress; in this stub it gives the TextBox
            // default of 32767 characters.
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            PasswordChar = properties.PasswordChar;
            ReadOnly = properties.TextEditStyle != TextEditStyles.Standard;
            BorderStyle = properties.WinFormsBorder(BorderStyle.FixedSingle);
            prompt = PromptLabel.Apply(prompt, this, properties.NullValuePrompt, OnClick);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }

        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        /// <summary>The text's lines; none when the text is empty.</summary>
        public new string[] Lines
        {
            get { return Text.Length == 0 ? new string[0] : Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None); }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            WordWrap = Properties.WordWrap;
            ScrollBars = WordWrap ? ScrollBars.Vertical : ScrollBars.Both;
        }
    }

    /// <summary>A text editor that looks like a link; its Click is the program's.</summary>
    public class HyperLinkEdit : TextEdit
    {
        /// <summary>
        /// This stub gives only the look of a link, and a click opens nothing. DevExpress starts
        /// the address itself.
        /// </summary>
        public HyperLinkEdit()
        {
            ForeColor = Color.Blue;
            Font = new Font(Font, FontStyle.Underline);
            Cursor = Cursors.Hand;
        }
    }

    /// <summary>An editor with a drop-down list (typing is blocked when its TextEditStyle says so).</summary>
    public class PopupBaseEdit : ComboBox, IPropertiesOwner, IEditValue
    {
        readonly RepositoryItemPopupBase properties;
        PromptLabel prompt;
        int quiet;

        public PopupBaseEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            properties = CreateProperties();
            properties.Attach(this);
        }

        internal virtual RepositoryItemPopupBase CreateProperties() { return new RepositoryItemPopupBase(); }

        internal RepositoryItemPopupBase PopupProperties { get { return properties; } }

        public event EventHandler EditValueChanged;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            // This returns the chosen item itself, so a LookUpEdit gives the whole bound row;
            // DevExpress gives its ValueMember field. With no item chosen, the typed text is
            // returned.
            get { return SelectedIndex >= 0 ? SelectedItem : Text; }
            set { SetEditText(value); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { SetEditText(value); }
        }

        /// <summary>Shows the value: selects the matching item if there is one, else shows it as text.</summary>
        void SetEditText(object value)
        {
            string text = value == null ? "" : Convert.ToString(value);
            int index = value == null ? -1 : Items.IndexOf(value);
            if (index < 0 && text.Length > 0) index = FindStringExact(text);
            if (index >= 0)
            {
                SelectedIndex = index;
                return;
            }
            if (SelectedIndex < 0)
            {
                base.Text = text;
                return;
            }
            quiet++;
            SelectedIndex = -1;
            base.Text = text;
            quiet--;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        public void ShowPopup()
        {
            if (Items.Count > 0) DroppedDown = true;
        }

        bool TextEditable { get { return properties.TextEditStyle == TextEditStyles.Standard; } }

        /// <summary>While the items change: the shown value stays, and no change is reported.</summary>
        internal void BeginItemsChange() { quiet++; }

        internal void EndItemsChange(string text)
        {
            if (SelectedIndex < 0 && text.Length > 0)
            {
                int index = FindStringExact(text);
                if (index >= 0) SelectedIndex = index;
                else if (base.Text != text) base.Text = text;
            }
            quiet--;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (quiet == 0) EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (quiet > 0) return;
            base.OnSelectedIndexChanged(e);
            OnItemSelected(e);
        }

        internal virtual void OnItemSelected(EventArgs e) { }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!TextEditable) e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!TextEditable && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)) e.Handled = e.SuppressKeyPress = true;
        }

        /// <summary>A click opens the list of an editor that can't be typed into.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!TextEditable && !DroppedDown) BeginInvoke((Action)ShowPopup);
        }

        void IPropertiesOwner.OnPropertiesChanged() { ApplyProperties(); }

        internal virtual void ApplyProperties()
        {
            MaxLength = properties.MaxLength;
            prompt = PromptLabel.Apply(prompt, this, properties.NullValuePrompt, OnClick);
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Properties.Items.Attach(this);
        }

        internal override RepositoryItemPopupBase CreateProperties() { return new RepositoryItemComboBox(); }

        public RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)PopupProperties; } }

        internal override void OnItemSelected(EventArgs e)
        {
            Properties.RaiseSelectedIndexChanged(this, e);
        }
    }

    /// <summary>A drop-down list bound to Properties.DataSource / DisplayMember / ValueMember.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        internal override RepositoryItemPopupBase CreateProperties() { return new RepositoryItemLookUpEdit(); }

        public RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)PopupProperties; } }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (DataSource != Properties.DataSource) DataSource = Properties.DataSource;
            if (DisplayMember != Properties.DisplayMember) DisplayMember = Properties.DisplayMember;
            if (ValueMember != Properties.ValueMember) ValueMember = Properties.ValueMember;
        }
    }

    public class CheckEdit : CheckBox, IPropertiesOwner, IEditValue
    {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        bool applying;

        public CheckEdit()
        {
            properties.Attach(this);
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return Checked; }
            set { bool b; Checked = value is bool ? (bool)value : value != null && bool.TryParse(value.ToString(), out b) && b; }
        }

        /// <summary>The caption (the same as Properties.Caption).</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; if (!applying) properties.Caption = value; }
        }

        /// <summary>The hover hint: shown through ToolTipController (a default one if none is set).</summary>
        public string ToolTip { get; set; } = "";
        public string ToolTipTitle { get; set; } = "";
        public ToolTipIconType ToolTipIconType { get; set; }
        public ToolTipController ToolTipController { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!string.IsNullOrEmpty(ToolTip))
                (ToolTipController ?? new ToolTipController()).ShowHint(new ToolTipControllerShowEventArgs { ToolTip = ToolTip, Title = ToolTipTitle, IconType = ToolTipIconType }, this);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!string.IsNullOrEmpty(ToolTip)) (ToolTipController ?? new ToolTipController()).HideHint();
        }

        bool InRadioGroup { get { return properties.CheckStyle == CheckStyles.Radio && properties.RadioGroupIndex >= 0; } }

        /// <summary>A checked radio-style box stays checked when clicked.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (InRadioGroup && Checked)
            {
                AutoCheck = false;
                base.OnClick(e);
                AutoCheck = true;
                return;
            }
            base.OnClick(e);
        }

        /// <summary>Checking a radio-style box unchecks the others of its RadioGroupIndex in the same parent.</summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked && InRadioGroup && Parent != null)
                foreach (Control c in Parent.Controls)
                {
                    CheckEdit other = c as CheckEdit;
                    if (other != null && other != this && other.InRadioGroup && other.properties.RadioGroupIndex == properties.RadioGroupIndex)
                        other.Checked = false;
                }
        }

        void IPropertiesOwner.OnPropertiesChanged()
        {
            applying = true;
            if (base.Text != properties.Caption) base.Text = properties.Caption;
            applying = false;
        }
    }

    /// <summary>Shows the image given as EditValue.</summary>
    public class PictureEdit : PictureBox, IPropertiesOwner, IEditValue
    {
        readonly RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();

        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
            properties.Attach(this);
        }

        public RepositoryItemPictureEdit Properties { get { return properties; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return Image; }
            // Only an Image is shown in this stub. Any other value, such as the byte array
            // DevExpress also accepts, clears the picture.
            set { Image = value as Image; }
        }

        void IPropertiesOwner.OnPropertiesChanged()
        {
            BorderStyle = properties.WinFormsBorder(BorderStyle.FixedSingle);
        }
    }

    /// <summary>A progress bar whose range and step are its Properties; EditValue is its value.</summary>
    public class ProgressBarControl : ProgressBar, IPropertiesOwner, IEditValue
    {
        readonly RepositoryItemProgressBar properties = new RepositoryItemProgressBar();

        public ProgressBarControl()
        {
            properties.Attach(this);
            ((IPropertiesOwner)this).OnPropertiesChanged();
        }

        public RepositoryItemProgressBar Properties { get { return properties; } }

        public new int Maximum { get { return properties.Maximum; } set { properties.Maximum = value; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(base.Minimum, Math.Min(base.Maximum, value == null ? 0 : Convert.ToInt32(value))); }
        }

        public object StyleController { get; set; }

        void IPropertiesOwner.OnPropertiesChanged()
        {
            base.Minimum = Math.Max(0, properties.Minimum);
            base.Maximum = Math.Max(base.Minimum, properties.Maximum);
            Step = properties.Step;
        }
    }

    /// <summary>A number editor; EditValue is its value.</summary>
    public class SpinEdit : NumericUpDown, IEditValue
    {
        public SpinEdit()
        {
            Maximum = int.MaxValue;
            Minimum = int.MinValue;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value == null ? 0 : Convert.ToDecimal(value))); }
        }
    }

    /// <summary>One radio button per Properties.Items entry, side by side; EditValue is the chosen entry's Value.</summary>
    public class RadioGroup : Panel, IPropertiesOwner, IEditValue, ISupportInitialize
    {
        readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        int selectedIndex = -1;

        public RadioGroup()
        {
            properties.Attach(this);
        }

        public RepositoryItemRadioGroup Properties { get { return properties; } }

        int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return selectedIndex >= 0 && selectedIndex < properties.Items.Count ? properties.Items[selectedIndex].Value : null; }
            set
            {
                int found = -1;
                for (int i = 0; i < properties.Items.Count; i++)
                    if (Equals(properties.Items[i].Value, value)) found = i;
                SelectedIndex = found;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        void IPropertiesOwner.OnPropertiesChanged()
        {
            Controls.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int index = i;
                RadioButton button = new RadioButton { Text = properties.Items[i].Description, AutoCheck = false, Checked = i == selectedIndex };
                button.Click += delegate { SelectedIndex = index; };
                Controls.Add(button);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int count = Controls.Count;
            for (int i = 0; i < count; i++)
                Controls[i].Bounds = new Rectangle(i * ClientSize.Width / count, 0, ClientSize.Width / count, ClientSize.Height);
        }
    }
}
