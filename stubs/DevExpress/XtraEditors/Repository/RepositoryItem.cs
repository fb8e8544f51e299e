// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem (DevExpress WinForms): the settings and events
// of an editor, kept apart from the control so that a grid or tree can make in-place editors from it
// (CreateEditor). The editor that uses the item raises the item's events too.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private int initCount;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            AppearanceFocused = new AppearanceObject();
            Appearance.Changed += (s, e) => OnPropertiesChanged();
            AppearanceReadOnly.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>Raised when a setting that the editor shows changed.</summary>
        internal event EventHandler PropertiesChanged;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CancelEventHandler Validating;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseWheel;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event KeyEventHandler KeyDown;
        public event EventHandler Leave;

        /// <summary>The editor that uses these settings (the last one made for a container).</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public string Name { get; set; }
        public string AccessibleName { get; set; }
        private bool allowFocused = true;

        public bool AllowFocused
        {
            get => allowFocused;
            set { allowFocused = value; OnPropertiesChanged(); }
        }
        public bool AllowMouseWheel { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
        public ContextMenu ContextMenu { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceReadOnly { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public AppearanceObject AppearanceFocused { get; }

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; OnPropertiesChanged(); }
        }

        /// <summary>True between BeginInit and EndInit.</summary>
        public bool IsLoading => initCount > 0;

        public void BeginInit() => initCount++;

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0) OnPropertiesChanged();
        }

        /// <summary>Makes a new editor of the kind these settings belong to, sharing them.</summary>
        public virtual BaseEdit CreateEditor() => new BaseEdit(this);

        /// <summary>Copies the common settings of another item onto this one.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            AllowFocused = item.AllowFocused;
            AllowMouseWheel = item.AllowMouseWheel;
            AutoHeight = item.AutoHeight;
            BorderStyle = item.BorderStyle;
            ReadOnly = item.ReadOnly;
        }

        protected internal void OnPropertiesChanged()
        {
            if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);
        internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);
        internal void RaiseDoubleClick(object sender, EventArgs e) => DoubleClick?.Invoke(sender, e);
        internal void RaiseMouseWheel(object sender, MouseEventArgs e) => MouseWheel?.Invoke(sender, e);
        internal void RaiseMouseDown(object sender, MouseEventArgs e) => MouseDown?.Invoke(sender, e);
        internal void RaiseMouseUp(object sender, MouseEventArgs e) => MouseUp?.Invoke(sender, e);
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseLeave(object sender, EventArgs e) => Leave?.Invoke(sender, e);
    }
}
