/*
 * Binds a toggle switch to the presenter's ToggleIsOn byte. Initial must be called with a
 * presenter before ViewShowRefresh runs or the switch is toggled, because both dereference
 * _presenter.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;
namespace Braneza.DralaRaLab.UI.View
{
    public partial class TorqueProtectionSubview : XtraUserControl
    {
        #region 变量

        public Braneza.DralaRaLab.UI.Presenter.TorqueProtectionPresenter _presenter = null;
        #endregion


        #region 初始化





        public TorqueProtectionSubview()
        {
            InitializeComponent();
        }

        public void Initial(TorqueProtectionPresenter presenter)
        {
            _presenter = presenter;
            IntialForm();

        }
        private void IntialForm()
        {
            Dock = DockStyle.Fill;
        }
        public void ViewShowRefresh()
        {
            // Only the value 1 shows On; for example, 0 or 2 shows Off.
            toggleSwitch_TorqueProtection.IsOn = _presenter.ToggleIsOn == 1;
        }
        #endregion

        private void toggleSwitch_TorqueProtection_Toggled(object sender, EventArgs e)
        {
            // Writes 1 for On and 0 for Off.
            _presenter.ToggleIsOn = toggleSwitch_TorqueProtection.IsOn ? (byte)1 : (byte)0;
        }
    }
}
