using SyvaTia.Model;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Shows the controller's device information from its description file; nothing here is
    /// editable.
    /// </summary>
    public partial class ControllerInfoView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Without device information (no description file found) the values stay empty.
        /// </summary>
        public ControllerInfoView(CANopenDeviceInfo deviceInfo)
        {
            InitializeComponent();
            if (deviceInfo == null)
                return;
            labelProductName.Text = deviceInfo.ProductName;
            labelVendorName.Text = deviceInfo.VendorName;
            labelVendorNumber.Text = deviceInfo.VendorNumber;
            labelProductNumber.Text = deviceInfo.ProductNumber;
            labelRevisionNumber.Text = deviceInfo.RevisionNumber;
            labelDescription.Text = deviceInfo.Description;
        }
    }
}
