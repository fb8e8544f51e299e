/*
 * Builds a user control that pairs a content panel with a step-guide column.
 */
namespace Braneza.DralaRaLab.UI.View
{
    public partial class ToolSettingsLoadIdetifyView : DevExpress.XtraEditors.XtraUserControl
    {
        public ToolSettingsLoadIdetifyView()
        {
            InitializeComponent();
        }
    }
}
