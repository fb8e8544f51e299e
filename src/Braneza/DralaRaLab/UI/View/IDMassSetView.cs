/*
 * User control wrapping the load mass question and entry panel.
 */
namespace Braneza.DralaRaLab.UI.View
{
    public partial class IDMassSetView : DevExpress.XtraEditors.XtraUserControl
    {
        public IDMassSetView()
        {
            // Creates the designer controls; the public control fields stay null without it.
            InitializeComponent();
        }
    }
}
