// Stand-in for DevExpress.XtraEditors.BaseEdit (DevExpress WinForms): the base of all editors. A control that hosts
// one inner WinForms control (text box, combo box, check box, ...) filling it, passes the inner control's keyboard
// and mouse events on as its own, and holds the edited value (EditValue) with its Changing/Changed events and the
// settings object (Properties, a RepositoryItem).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control, ISupportInitialize
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private object oldEditValue;
        private bool isModified;
        private string toolTip;
        private ToolTip toolTipComponent;
        private int lockUpdate;

        public BaseEdit() : this(null) { }

        /// <summary>Makes an editor over the given settings (shared with a container), or its own settings.</summary>
        protected internal BaseEdit(RepositoryItem item)
        {
            properties = item ?? CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += PropertiesChangedHandler;
            InnerControl = CreateInnerControl();
            InnerControl.Dock = DockStyle.Fill;
            HookInner(InnerControl);
            Controls.Add(InnerControl);
            Size = new Size(100, 20);
            // The inner control takes the focus and the tab stop; the editor itself is not selectable. It is validated
            // as the editor (HookInner): a refusal then keeps the focus there and holds the click that would leave it,
            // which Mono forgets when the refused control is the editor, whose focus goes on to the inner control.
            SetStyle(ControlStyles.Selectable, false);
            CausesValidation = false;
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event InvalidValueExceptionEventHandler InvalidValue;

        /// <summary>The WinForms control that does the work.</summary>
        protected Control InnerControl { get; }

        public RepositoryItem Properties => properties;

        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(value, false);
        }

        public object OldEditValue => oldEditValue;

        /// <summary>True once the user changed the value, until EditValue is set by code again.</summary>
        public bool IsModified
        {
            get => isModified;
            set => isModified = value;
        }

        /// <summary>True while the user edits in the editor (it holds the focus).</summary>
        public bool IsEditorActive => ContainsFocus;

        public new bool Focused => ContainsFocus;

        public new bool Focus() => properties.AllowFocused && InnerControl.Focus();

        public new void Select() => InnerControl.Select();

        public new bool TabStop
        {
            get => base.TabStop;
            set
            {
                base.TabStop = value;
                InnerControl.TabStop = value && properties.AllowFocused;
            }
        }

        public bool ReadOnly
        {
            get => properties.ReadOnly;
            set => properties.ReadOnly = value;
        }

        public string ErrorText { get; set; }

        public object StyleController { get; set; }

        public bool AutoSizeInLayoutControl { get; set; }

        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                if (toolTipComponent == null) toolTipComponent = new ToolTip();
                toolTipComponent.SetToolTip(InnerControl, value);
            }
        }

        public override string Text
        {
            get => InnerControl.Text;
            set => InnerControl.Text = value;
        }

        public virtual void BeginInit() => properties.BeginInit();

        public virtual void EndInit() => properties.EndInit();

        /// <summary>Clears the value.</summary>
        public virtual void Reset() => EditValue = null;

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        protected virtual Control CreateInnerControl() => new Label { AutoSize = false };

        /// <summary>Shows the settings on the inner control (read-only state, colours, ...).</summary>
        protected virtual void OnPropertiesChanged()
        {
            InnerControl.TabStop = properties.AllowFocused && base.TabStop;
            properties.Appearance.ApplyTo(InnerControl);
            if (properties.ReadOnly) properties.AppearanceReadOnly.ApplyTo(InnerControl);
        }

        /// <summary>Shows a value on the inner control.</summary>
        protected virtual void ShowValue(object value) => InnerControl.Text = value?.ToString() ?? "";

        /// <summary>True while the editor itself writes to the inner control (so its events are not user input).</summary>
        protected bool IsUpdatingInner => lockUpdate > 0;

        protected void UpdateInner(Action action)
        {
            lockUpdate++;
            try { action(); }
            finally { lockUpdate--; }
        }

        /// <summary>Takes a value: asks EditValueChanging (may cancel), stores it, shows it, raises EditValueChanged.
        /// Returns false when the change was cancelled.</summary>
        protected bool SetEditValue(object value, bool byUser)
        {
            if (Equals(value, editValue))
            {
                if (!byUser) isModified = false;
                return true;
            }
            var changing = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(changing);
            if (changing.Cancel)
            {
                UpdateInner(() => ShowValue(editValue));
                return false;
            }
            oldEditValue = editValue;
            editValue = changing.NewValue;
            isModified = byUser;
            if (byUser) typed = this;
            if (!byUser) UpdateInner(() => ShowValue(editValue));
            OnEditValueChanged(EventArgs.Empty);
            return true;
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            EditValueChanging?.Invoke(this, e);
            properties.RaiseEditValueChanging(this, e);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
            properties.RaiseEditValueChanged(this, e);
        }

        /// <summary>Raises InvalidValue; returns what the handlers chose to do.</summary>
        protected ExceptionMode OnInvalidValue(string errorText, object value)
        {
            var e = new InvalidValueExceptionEventArgs(errorText, value);
            InvalidValue?.Invoke(this, e);
            // An editor already taken off its form (a grid's closed cell editor, a view being swapped out) shows nothing.
            if (e.ExceptionMode == ExceptionMode.DisplayError && !string.IsNullOrEmpty(e.ErrorText) && FindForm() != null && !IsDisposed)
            {
                if (toolTipComponent == null) toolTipComponent = new ToolTip();
                toolTipComponent.Show(e.ErrorText, this, 0, Height, 3000);
            }
            return e.ExceptionMode;
        }

        /// <summary>The text the Validating handlers refused last (null once one passed).</summary>
        private string refusedText;

        /// <summary>The editor typed into last, until it is validated, and the one whose text was refused last.</summary>
        private static BaseEdit typed, refused;

        /// <summary>Before a button of this form acts: validates the editor typed into (as the focus leaving it for the
        /// button would; Mono does not always do it within one container); false, with the focus back in the editor,
        /// while an editor's text stands refused.</summary>
        internal static bool ValidateForClick(Form form)
        {
            BaseEdit edit = typed;
            if (Shown(edit, form))
            {
                var e = new CancelEventArgs();
                edit.OnValidating(e);
                if (!e.Cancel) edit.OnValidated(EventArgs.Empty);
            }
            if (!Shown(refused, form) || refused.refusedText != refused.Text) return true;
            refused.Focus();
            return false;
        }

        private static bool Shown(BaseEdit edit, Form form) => edit != null && !edit.IsDisposed && edit.Visible && edit.FindForm() == form;

        /// <summary>Notes the outcome of a validation.</summary>
        protected void NoteValidation(bool refuse)
        {
            refusedText = refuse ? Text : null;
            if (typed == this) typed = null;
            if (refuse) refused = this;
            else if (refused == this) refused = null;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Mono validates the editor again when its form comes back after the message box a handler showed for the
            // refusal (its activation selects the first controls, and the editor is "left" once more), and the box showed
            // again without end: the text refused stays refused without asking the handlers again.
            if (refusedText != null && Text == refusedText) { e.Cancel = true; return; }
            base.OnValidating(e);
            if (!e.Cancel) properties.RaiseValidating(this, e);
            NoteValidation(e.Cancel);
            // A value the handlers refused raises InvalidValue, whose error text shows at the editor.
            if (e.Cancel) OnInvalidValue(string.IsNullOrEmpty(ErrorText) ? "Invalid value" : ErrorText, EditValue);
            // A refused editor takes the focus back (the activation after the box gives it to the form's first control),
            // and a control whose press left it lets the mouse go (the box took the release, and the next click anywhere
            // in the window went to that control).
            if (e.Cancel && IsHandleCreated) BeginInvoke((Action)(() => { ReleaseMouse(FindForm()); Focus(); }));
        }

        private static void ReleaseMouse(Control control)
        {
            if (control == null) return;
            if (control.Capture) control.Capture = false;
            foreach (Control child in control.Controls) ReleaseMouse(child);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (properties.AllowFocused) InnerControl.Focus();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            properties.RaiseClick(this, e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            properties.RaiseDoubleClick(this, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            properties.RaiseMouseWheel(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            properties.RaiseMouseDown(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            properties.RaiseMouseUp(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            properties.RaiseLeave(this, e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            InnerControl.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            InnerControl.ForeColor = ForeColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTipComponent?.Dispose();
                // Settings shared with a container outlive the in-place editors made from them.
                properties.PropertiesChanged -= PropertiesChangedHandler;
                if (properties.OwnerEdit == this) properties.OwnerEdit = null;
            }
            base.Dispose(disposing);
        }

        private void PropertiesChangedHandler(object sender, EventArgs e) => OnPropertiesChanged();

        private void HookInner(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.MouseClick += (s, e) => OnMouseClick(TranslateMouse(c, e));
            c.MouseDoubleClick += (s, e) => OnMouseDoubleClick(TranslateMouse(c, e));
            c.MouseDown += (s, e) => OnMouseDown(TranslateMouse(c, e));
            c.MouseUp += (s, e) => OnMouseUp(TranslateMouse(c, e));
            c.MouseMove += (s, e) => OnMouseMove(TranslateMouse(c, e));
            c.MouseWheel += (s, e) => OnMouseWheel(TranslateMouse(c, e));
            c.MouseEnter += (s, e) => OnMouseEnter(e);
            c.MouseLeave += (s, e) => OnMouseLeave(e);
            c.MouseHover += (s, e) => OnMouseHover(e);
            c.TextChanged += (s, e) => OnTextChanged(e);
            c.DragEnter += (s, e) => OnDragEnter(e);
            c.DragOver += (s, e) => OnDragOver(e);
            c.DragDrop += (s, e) => OnDragDrop(e);
            // Only while it has the focus: Mono's form close validates every child, where the product's editors
            // that are not being left are not asked.
            c.Validating += (s, e) => { if (c.Focused) OnValidating(e); };
            c.Validated += (s, e) => OnValidated(e);
        }

        private MouseEventArgs TranslateMouse(Control c, MouseEventArgs e) =>
            new MouseEventArgs(e.Button, e.Clicks, e.X + c.Left, e.Y + c.Top, e.Delta);

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set { base.AllowDrop = value; InnerControl.AllowDrop = value; }
        }
    }
}
