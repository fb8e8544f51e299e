/*
 * Presenter for the tilted-line boundary page. It loads four boundary points, a pick boundary
 * offset and a stop length from CraftFollow into the view. Edits are tracked with a dirty flag,
 * and the values are validated before they are written to the settings file and the controller
 * page. The teach handlers let CraftFollow capture the current position into a chosen point and
 * then echo the stored value back to the view. OnViewLoad must run before any other handler
 * because it fetches CraftFollow from the Controller.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    public class TiltBoundarySettingForLinePresenter : Presenter<ITiltBoundarySettingForLinePage>
    {
        public TiltBoundarySettingForLinePresenter(ITiltBoundarySettingForLinePage view)
            : base(view)
        {
        }


        public Controller Controller { get; set; }
        private CraftFollow CraftFollow { get; set; }
        /// <summary>
        /// Kept false while OnRefreshData fills the view, so the view's change events do not mark
        /// the page unsaved.
        /// </summary>
        private bool _isInitlized = false;
        private bool _isSave = true;


        public void OnViewLoad(object sender, EventArgs e)
        {

            View.SetImage(ImageHelper.CraftFollowTiltBoundarySettingForLine);
            CraftFollow = Controller.CraftManager.CraftFollow;
        }

        public void OnRefreshData(object sender, EventArgs e)
        {
            _isInitlized = false;
            CraftFollow.ReadFollowCraftCfgFromFile();
            View.Point1 = CraftFollow.TiltBoundaryWorkUpEdgeP1;
            View.Point2 = CraftFollow.TiltBoundaryWorkUpEdgeP2;
            View.Point3 = CraftFollow.TiltBoundaryWorkDownEdgeP3;
            View.Point4 = CraftFollow.TiltBoundaryWorkDownEdgeP4;
            View.Point5 = CraftFollow.TiltBoundaryAcptEdge;
            View.StopDist = CraftFollow.TiltBoundaryStopLength;
            _isInitlized = true;
        }

        /// <summary>
        /// 切换页面时，备份数据
        /// </summary>
        public void OnSaveData(object sender, EventArgs e)
        {
            // sender is a bool array: element 0 marks a menu save command, and element 1 requests
            // a confirmation prompt when there are unsaved edits.
            bool isMenuSaveCmd = ((bool[])sender)[0];

            if (((bool[])sender)[1] && !_isSave)
            {
                var dr =
                XtraMessageBox.Show("当前页面数据存在修改，是否保存？".GTR(), "提示".GTR(),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (dr == System.Windows.Forms.DialogResult.No)
                {
                    // Declining marks the page as saved without writing, so later save calls will
                    // not prompt again for these edits.
                    _isSave = true;
                    return;
                }
            }

            if (_isSave && !isMenuSaveCmd) return;//与原值相同则退出

            // A failed check prints its reason and also clears the dirty flag, leaving the stored
            // values unchanged.
            if (!CheckBoundary())
            {
                _isSave = true;
                return;
            }
            CraftFollow.TiltBoundaryWorkUpEdgeP1 = View.Point1;
            CraftFollow.TiltBoundaryWorkUpEdgeP2 = View.Point2;
            CraftFollow.TiltBoundaryWorkDownEdgeP3 = View.Point3;
            CraftFollow.TiltBoundaryWorkDownEdgeP4 = View.Point4;
            CraftFollow.TiltBoundaryAcptEdge = View.Point5;
            CraftFollow.TiltBoundaryStopLength = View.StopDist;

            CraftFollow.WriteFollowCraftCfgToFile(true);
            CraftFollow.WriteParaPageEdgeSettingForTiltLine();

            _isSave = true;
        }

        /// <summary>
        /// 判断:1.工作上界点P1<=工作下界点P3,2.工作上界点P2<=工作下界点P4,3.拾取下界点P5确保在工作区域内的边界上
        /// </summary>
        /// <returns></returns>
        private bool CheckBoundary()
        {
            if (View.Point5 < 0)
            {
                Logger.PrintError("参数不符合，需要[拾取下界偏移值L>=0]".GTR());
                return false;
            }
            if (View.Point1[0] > View.Point3[0])
            {
                Logger.PrintError("参数不符合，需要[工作上界点P1<=工作下界点P3]".GTR());
                return false;
            }
            if (View.Point2[0] > View.Point4[0])
            {
                Logger.PrintError("参数不符合，需要[工作上界点P2<=工作下界点P4]".GTR());
                return false;
            }
            // Coordinate 0 is treated as x and coordinate 1 as y. Each boundary line's x value at
            // y = 0 is computed, and their gap must exceed Point5. For example, P1=(0,0) and
            // P2=(10,10) give ktop=1 and btop=0, while P3=(20,0) and P4=(30,10) give bbottom=20,
            // so Point5 must be below 20. A result that is NaN or infinite fails the check.
            double ktop = (View.Point2[1] - View.Point1[1]) / (View.Point2[0] - View.Point1[0]);
            double kbottom = (View.Point4[1] - View.Point3[1]) / (View.Point4[0] - View.Point3[0]);
            double btop = View.Point2[0] - View.Point2[1] / ktop;
            double bbottom = View.Point4[0] - View.Point4[1] / kbottom;
            if (double.IsNaN(bbottom - btop) || double.IsInfinity(bbottom - btop) || bbottom - btop <= View.Point5)
            {
                Logger.PrintError("参数不符合，拾取下界未在工作区域内".GTR());
                return false;
            }
            return true;
        }

        public void OnGetWorkUpBoundaryP1(object sender, EventArgs e)
        {
            // The argument 1 to 4 selects which boundary point receives the current position.
            CraftFollow.SetCurPosToTiltBoundary(1);
            View.Point1 = CraftFollow.TiltBoundaryWorkUpEdgeP1;
        }
        public void OnGetWorkUpBoundaryP2(object sender, EventArgs e)
        {
            CraftFollow.SetCurPosToTiltBoundary(2);
            View.Point2 = CraftFollow.TiltBoundaryWorkUpEdgeP2;
        }

        public void OnGetWorkDownBoundaryP3(object sender, EventArgs e)
        {
            CraftFollow.SetCurPosToTiltBoundary(3);
            View.Point3 = CraftFollow.TiltBoundaryWorkDownEdgeP3;
        }
        public void OnGetWorkDownBoundaryP4(object sender, EventArgs e)
        {
            CraftFollow.SetCurPosToTiltBoundary(4);
            View.Point4 = CraftFollow.TiltBoundaryWorkDownEdgeP4;
        }


        public void OnGetPickDownBoundary(object sender, EventArgs e)
        {
            // P3 and P4 are pushed into the model first because P5 is taken relative to the lower
            // work boundary as currently shown in the view.
            CraftFollow.TiltBoundaryWorkDownEdgeP3 = View.Point3;
            CraftFollow.TiltBoundaryWorkDownEdgeP4 = View.Point4;
            CraftFollow.SetCurPosToTiltBoundaryP5();
            View.Point5 = CraftFollow.TiltBoundaryAcptEdge;
        }

        public void OnSettingChanged(object sender, EventArgs e)
        {
            if (_isInitlized)
                _isSave = false;
        }

        public bool Authority => Controller.CraftManager.CraftFollow.CheckAuthority();

    }
}
