// Stand-in for DevExpress.XtraEditors.TextEdit (DevExpress WinForms): a one-line text editor over a TextBox.
// EditValue follows what is typed; the mask of Properties filters keys (a RegEx mask refuses a character after which
// the text can no longer match) and is checked when the editor is left (InvalidValue is raised for text that does
// not fit).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        public TextEdit() : this(null) { }

        protected internal TextEdit(RepositoryItem item) : base(item)
        {
            InnerControl.TextChanged += InnerTextChanged;
            InnerControl.KeyPress += InnerKeyPress;
            OnPropertiesChanged();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected TextBoxBase TextBox => InnerControl as TextBoxBase;

        public override string Text
        {
            get => InnerControl.Text;
            set
            {
                UpdateInner(() => InnerControl.Text = value ?? "");
                SetEditValue(value, false);
            }
        }

        public int SelectionStart
        {
            get => TextBox?.SelectionStart ?? 0;
            set { if (TextBox != null) TextBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get => TextBox?.SelectionLength ?? 0;
            set { if (TextBox != null) TextBox.SelectionLength = value; }
        }

        public string SelectedText
        {
            get => TextBox?.SelectedText ?? "";
            set { if (TextBox != null) TextBox.SelectedText = value; }
        }

        public virtual void SelectAll() => TextBox?.SelectAll();
        public void Copy() => TextBox?.Copy();
        public void Cut() => TextBox?.Cut();
        public void Paste() => TextBox?.Paste();
        public void Undo() => TextBox?.Undo();
        public void DeselectAll() => TextBox?.DeselectAll();

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        protected override Control CreateInnerControl() => new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl is TextBox tb)
            {
                tb.ReadOnly = Properties.ReadOnly;
                tb.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                tb.PasswordChar = Properties.PasswordChar;
                tb.TextAlign = Properties.Appearance.Options.UseTextOptions
                    ? ToHorizontal(Properties.Appearance.TextOptions.HAlignment)
                    : HorizontalAlignment.Left;
            }
        }

        protected override void ShowValue(object value)
        {
            InnerControl.Text = ContainsFocus ? FormatForEdit(value) : Properties.GetDisplayText(value);
        }

        private string FormatForEdit(object value)
        {
            if (value == null || value is DBNull) return "";
            return Properties.EditFormat.FormatType != DevExpress.Utils.FormatType.None && !string.IsNullOrEmpty(Properties.EditFormat.FormatString)
                ? Properties.EditFormat.GetDisplayText(value)
                : value.ToString();
        }

        private void InnerTextChanged(object sender, EventArgs e)
        {
            if (!IsUpdatingInner) OnTextTyped(InnerControl.Text);
        }

        /// <summary>The user changed the text: it becomes the value.</summary>
        protected virtual void OnTextTyped(string text) => SetEditValue(text, true);

        private void InnerKeyPress(object sender, KeyPressEventArgs e)
        {
            if (Properties.ReadOnly || e.Handled) return;
            if (Properties.Mask.MaskType == MaskType.Numeric && !Properties.Mask.AcceptsNumericChar(e.KeyChar))
            {
                e.Handled = true;
                if (Properties.Mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
            }
            else if (!char.IsControl(e.KeyChar) && TextBox != null && Properties.Mask.CanGrowToMatch(Text)
                     && !Properties.Mask.CanGrowToMatch(Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString())))
                e.Handled = true;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            string text = InnerControl.Text;
            if (TakesTypedText && !Properties.Mask.IsMatch(text))
            {
                ExceptionMode mode = OnInvalidValue(string.IsNullOrEmpty(ErrorText) ? "Invalid value" : ErrorText, text);
                if (mode != ExceptionMode.Ignore)
                {
                    // DisplayError / NoAction keep the focus in the editor until the text fits.
                    e.Cancel = true;
                    NoteValidation(true);
                    return;
                }
                SetEditValue(valueOnEnter, false);
            }
            base.OnValidating(e);
        }

        /// <summary>Whether text is typed into the editor: the mask applies to it (a list-only combo takes its items as
        /// they are).</summary>
        protected virtual bool TakesTypedText => true;

        private object valueOnEnter;

        protected override void OnEnter(EventArgs e)
        {
            valueOnEnter = EditValue;
            base.OnEnter(e);
            if (Properties.DisplayFormat.FormatType != DevExpress.Utils.FormatType.None)
                UpdateInner(() => InnerControl.Text = FormatForEdit(EditValue));
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (Properties.DisplayFormat.FormatType != DevExpress.Utils.FormatType.None)
                UpdateInner(() => InnerControl.Text = Properties.GetDisplayText(EditValue));
        }

        private static HorizontalAlignment ToHorizontal(DevExpress.Utils.HorzAlignment a) =>
            a == DevExpress.Utils.HorzAlignment.Center ? HorizontalAlignment.Center
            : a == DevExpress.Utils.HorzAlignment.Far ? HorizontalAlignment.Right
            : HorizontalAlignment.Left;
    }
}
