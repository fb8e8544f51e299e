/*
 * DevExpress user control whose constructor builds the designer-defined load-identification
 * trajectory layout.
 */
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class LoadIDidentifyV4R24C3View : XtraUserControl
    {
        public LoadIDidentifyV4R24C3View()
        {
            InitializeComponent();
        }
    }
}
