// Stand-in for DevExpress.XtraEditors.ImageListBoxControl (DevExpress WinForms): a list box whose items may carry
// images and be laid out by item templates (Templates: kept; items are drawn as text).
using System.Collections.Generic;
using DevExpress.XtraEditors.TableLayout;

namespace DevExpress.XtraEditors
{
    public class ImageListBoxControl : ListBoxControl
    {
        public List<ItemTemplateBase> Templates { get; } = new List<ItemTemplateBase>();
    }
}
