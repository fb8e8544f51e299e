/*
 * User control wrapping the load identification panel with points P1 and P2.
 */
namespace Braneza.DralaRaLab.UI.View
{
    public partial class IDidentifyView : DevExpress.XtraEditors.XtraUserControl
    {
        public IDidentifyView()
        {
            // Creates the designer controls; the public control fields stay null without it.
            InitializeComponent();
        }
    }
}
