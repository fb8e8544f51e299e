// Stand-in for DevExpress.XtraEditors.ColorEdit (DevExpress WinForms): a colour editor; EditValue is a Color, the
// button opens the colour dialog.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ColorEdit : ButtonEdit
    {
        public ColorEdit() : this(null) { }

        protected internal ColorEdit(RepositoryItem item) : base(item)
        {
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public Color Color
        {
            get => EditValue is Color c ? c : Color.Empty;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();

        protected override void ShowValue(object value)
        {
            Color c = value is Color col ? col : Color.Empty;
            InnerControl.Text = c.IsEmpty ? "" : (c.IsNamedColor ? c.Name : $"{c.R}, {c.G}, {c.B}");
            InnerControl.BackColor = c.IsEmpty ? SystemColors.Window : c;
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) EditValue = dialog.Color;
            }
        }
    }
}
