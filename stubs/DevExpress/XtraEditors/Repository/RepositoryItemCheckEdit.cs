// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit (DevExpress WinForms): the settings of a
// check box editor (caption, style, radio grouping, pictures) and its check events.
using System;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public string Caption
        {
            get => caption;
            set { caption = value ?? ""; OnPropertiesChanged(); }
        }

        public CheckStyles CheckStyle { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();

        /// <summary>Check editors of one parent with the same index (>= 0) act as radio buttons.</summary>
        public int RadioGroupIndex { get; set; } = -1;

        public bool AutoWidth { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }

        public override BaseEdit CreateEditor() => new CheckEdit(this);

        internal void RaiseCheckedChanged(object sender, EventArgs e) => CheckedChanged?.Invoke(sender, e);
        internal void RaiseCheckStateChanged(object sender, EventArgs e) => CheckStateChanged?.Invoke(sender, e);
    }

    /// <summary>Stand-in for the CheckBoxOptions of a check editor (DevExpress WinForms): how the check box is drawn.</summary>
    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }
}
