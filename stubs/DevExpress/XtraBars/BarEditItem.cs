// Stand-in for DevExpress.XtraBars.BarEditItem (DevExpress WinForms): an item hosting an editor (the speed slider and
// speed field of the quick toolbar). Drawn as a ToolStripControlHost around the editor its repository item makes.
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

        public RepositoryItem Edit { get; set; }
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
            editor.Height = 22;
            return new ToolStripControlHost(editor) { AutoSize = false, Size = new System.Drawing.Size(editWidth, 22) };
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
            if (host.Control is BaseEdit edit)
            {
                if (!Equals(edit.EditValue, editValue)) edit.EditValue = editValue;
            }
            else if (!host.Control.Focused)
            {
                host.Control.Text = Convert.ToString(editValue);
            }
        }
    }
}
