/*
 * Shows the calibration notes and an image; the button first checks the owning view's presenter
 * for operation permission, then tells that view to switch to the page after this one's index.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ZeroPointRepairHomeView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Position of this page in the host's view sequence, used to pick the next page.
        /// </summary>
        int _currentViewIndex;
        ZeroPointRepairView _baseView;
        public ZeroPointRepairHomeView(
            ZeroPointRepairView baseView,
            int currentViewIndex)
        {
            InitializeComponent();
            _baseView = baseView;

            _currentViewIndex = currentViewIndex;

            // These run after InitializeComponent and replace the designer's label texts.
            labelControl2.Text = DTOTools.GTR("1. 执行零点标定前需要保存原先零点数据");
            labelControl3.Text = DTOTools.GTR("2. 标定需要人工对点，对点的准确性将影响着零点的标定精度");
            labelControl4.Text = DTOTools.GTR("3. 标定点位的姿态相差尽量大，有利于提高标定精度");

            SetImage(ImageHelper.ZeroPointRepairHome);

        }

        public void SetImage(string imageName)
        {
            // A load failure is logged, not thrown, so the page still opens with an empty picture.
            try
            {
                pictureEdit1.Image = Image.FromFile(imageName);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void btnCalib_Click(object sender, EventArgs e)
        {
            try
            {
                ZeroPointRepairPresenter presenter = _baseView.Presenter as ZeroPointRepairPresenter;

                // If permission is refused, the page stays where it is.
                if (!presenter.CheckOpPermission(presenter.Controller, false))
                    return;

                // For example, a page built with index 0 switches the host to index 1.
                int nextViewIndex = _currentViewIndex + 1;
                _baseView.SwitchView(nextViewIndex);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }
    }
}
