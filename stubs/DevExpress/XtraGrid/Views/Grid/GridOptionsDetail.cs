// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsDetail (DevExpress WinForms): master-detail options of a grid view. The values are kept; the view
// reads the ones it can apply to its WinForms control.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsDetail
    {
        public DetailMode DetailMode { get; set; } = DetailMode.Default;
        public bool ShowDetailTabs { get; set; } = true;
        public DefaultBoolean ShowEmbeddedDetailIndent { get; set; } = DefaultBoolean.Default;
    }
}
