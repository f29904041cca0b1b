// Stand-in for DevExpress.XtraEditors.Repository, .Controls and .Mask (the DevExpress suite is not served here):
// the editors' "Properties" objects, the grid's in-place editor kinds, and the enums and small classes the designer
// code sets. Written from the program's callers on plain Windows Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Combo, DropDown, Glyph }

    public enum CheckStyles { Standard, Radio }

    public enum StyleIndeterminate { Grayed, Unchecked, Inactive }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) List.Add(b); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>A combo's items. Once an editor owns them they are the live items of its drop-down list; changing
    /// them leaves the editor's shown value as it was (selected again if it is among the new items).</summary>
    public class ComboBoxItemCollection
    {
        readonly ArrayList own = new ArrayList();
        PopupBaseEdit box;

        IList Items { get { return box != null ? (IList)box.Items : own; } }

        internal void Attach(PopupBaseEdit owner)
        {
            box = owner;
            foreach (object item in own) box.Items.Add(item);
            own.Clear();
        }

        void Change(Action change)
        {
            if (box == null)
            {
                change();
                return;
            }
            string text = box.Text;
            box.BeginItemsChange();
            try { change(); }
            finally { box.EndItemsChange(text); }
        }

        public int Add(object item) { int i = -1; Change(() => i = Items.Add(item)); return i; }
        public void AddRange(IEnumerable items) { Change(() => { foreach (object item in items) Items.Add(item); }); }
        public void Clear() { Change(Items.Clear); }
        public bool Contains(object item) { return Items.Contains(item); }
        public int Count { get { return Items.Count; } }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>Input masks: kept, not enforced (the program's masks are empty or checked again by its handlers).</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool BeepOnError { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Implemented by an editor that applies its Properties when they change.</summary>
    internal interface IPropertiesOwner
    {
        void OnPropertiesChanged();
    }

    /// <summary>The settings of an editor, or of a grid column's cells when it is a column's ColumnEdit.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        BorderStyles borderStyle;
        string nullText = "";

        public RepositoryItem() { }

        /// <summary>The editor these settings belong to (null for a grid column's editor).</summary>
        internal Control OwnerEdit { get; private set; }

        internal void Attach(Control owner)
        {
            OwnerEdit = owner;
            Appearance.Bind(owner);
        }

        protected void OnChanged() { (OwnerEdit as IPropertiesOwner)?.OnPropertiesChanged(); }

        public string Name { get; set; } = "";
        /// <summary>
        /// Kept only: nothing in this stub sizes an editor by it. In DevExpress, a true value lets
        /// the editor take its height from its font and content.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnChanged(); } }

        public void BeginInit() { }
        public void EndInit() { }

        internal BorderStyle WinFormsBorder(BorderStyle byDefault)
        {
            switch (borderStyle)
            {
                case BorderStyles.Default: return byDefault;
                case BorderStyles.NoBorder: return System.Windows.Forms.BorderStyle.None;
                case BorderStyles.Style3D: return System.Windows.Forms.BorderStyle.Fixed3D;
                // Simple, Flat, HotFlat, UltraFlat and Office2003 all become a single line in this
                // stub, while DevExpress draws each of these styles in its own way.
                default: return System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemTextEdit : RepositoryItemButtonEdit
    {
        int maxLength;
        char passwordChar;
        string nullValuePrompt = "";
        TextEditStyles textEditStyle;

        public DefaultBoolean AllowNullInput { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public string NullValuePrompt { get { return nullValuePrompt; } set { nullValuePrompt = value ?? ""; OnChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        bool wordWrap = true;
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemPopupBase : RepositoryItemTextEdit
    {
        public bool PopupSizeable { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) { SelectedIndexChanged?.Invoke(sender, e); }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) List.Add(c); }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public HorzAlignment GlyphAlignment { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10;
        public int Minimum { get { return minimum; } set { minimum = value; OnChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnChanged(); } }
        public int Step { get { return step; } set { step = value; OnChanged(); } }
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem i in items) List.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += delegate { OnChanged(); }; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) List.Add(i); }
    }
}
