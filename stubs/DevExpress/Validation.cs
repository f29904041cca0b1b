// Stand-in for DevExpress.XtraEditors.DXErrorProvider (the DevExpress suite is not served here): validation rules
// checked against the editors' values, written from the program's callers on plain Windows Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>A check of one editor's value; the program derives its own rules from it.</summary>
    public class ValidationRule
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; }

        public virtual bool Validate(Control control, object value)
        {
            return true;
        }
    }

    /// <summary>Runs the rules set for each editor; an editor that fails gets an error mark with the rule's text.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        readonly List<KeyValuePair<Control, ValidationRule>> rules = new List<KeyValuePair<Control, ValidationRule>>();
        readonly ErrorProvider marks = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public void SetValidationRule(Control control, ValidationRule rule)
        {
            rules.RemoveAll(r => r.Key == control);
            if (rule != null) rules.Add(new KeyValuePair<Control, ValidationRule>(control, rule));
        }

        /// <summary>Checks every editor (in the order their rules were set); true when all pass.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (KeyValuePair<Control, ValidationRule> r in rules)
            {
                IEditValue edit = r.Key as IEditValue;
                object value = edit != null ? edit.EditValue : r.Key.Text;
                bool ok = r.Value.Validate(r.Key, value);
                marks.SetError(r.Key, ok ? "" : r.Value.ErrorText);
                valid &= ok;
            }
            return valid;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) marks.Dispose();
            base.Dispose(disposing);
        }
    }
}
