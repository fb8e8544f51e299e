// Stand-in for DevExpress.XtraBars.BarEditItem (DevExpress WinForms): an item hosting an editor (the speed slider and
// speed field of the quick toolbar). Drawn as a ToolStripControlHost around a panel holding the editor its repository
// item makes; the editor is made anew when Edit changes (the designer sets it after adding the item's links), so the
// repository item's key, leave and mouse events come from the editor shown.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        private object editValue;
        private int editWidth = 100;

        private RepositoryItem edit;

        public RepositoryItem Edit { get => edit; set { edit = value; UpdateLinks(); } }
        public int EditWidth { get => editWidth; set { editWidth = value; UpdateLinks(); } }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                UpdateLinks();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu, bool large)
        {
            return new Host(new Panel()) { AutoSize = false, Size = new System.Drawing.Size(editWidth, 22) };
        }

        /// <summary>Keeps the size given (the edit width), whatever the panel's own preferred size.</summary>
        private class Host : ToolStripControlHost
        {
            public Host(Control c) : base(c) { }

            public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize) => Size;
        }

        private Control CreateEditor()
        {
            // The editor comes from the repository item (a TrackBarControl, a TextEdit, ...), as in a grid cell.
            Control editor;
            if (Edit != null)
            {
                BaseEdit edit = Edit.CreateEditor();
                edit.EditValue = editValue;
                edit.EditValueChanged += (s, e) => EditValue = edit.EditValue;
                if (!Edit.AllowFocused) edit.TabStop = false;
                editor = edit;
            }
            else
            {
                var box = new TextBox();
                box.Leave += (s, e) => EditValue = box.Text;
                box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) EditValue = box.Text; };
                editor = box;
            }
            // Tab leaves the editor for the form's next control, as it leaves a bar editor.
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Tab) return;
                Control bar = editor;
                while (bar.Parent != null && !(bar.Parent is Form)) bar = bar.Parent;
                bar.Parent?.SelectNextControl(bar, !e.Shift, true, true, true);
            };
            editor.Dock = DockStyle.Fill;
            return editor;
        }

        internal override void UpdateToolStripItem(BarItemLink link, ToolStripItem t)
        {
            t.Name = Name;
            t.Enabled = Enabled;
            t.Visible = IsVisibleAtRuntime && link.Visible;
            t.ToolTipText = Caption;
            if (!(t is ToolStripControlHost host)) return;
            host.Control.Width = editWidth;
            host.Width = editWidth;
            Control editor = host.Control.Controls.Count > 0 ? host.Control.Controls[0] : null;
            if (editor == null || (editor as BaseEdit)?.Properties != Edit)
            {
                host.Control.Controls.Clear();
                editor?.Dispose();
                editor = CreateEditor();
                host.Control.Controls.Add(editor);
            }
            if (editor is BaseEdit be)
            {
                if (!Equals(be.EditValue, editValue)) be.EditValue = editValue;
            }
            else if (!editor.Focused)
            {
                editor.Text = Convert.ToString(editValue);
            }
        }
    }
}
