using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// Presenter for the resolution verification page: two new points give a measured resolution
    /// that is compared with the saved one. Nothing is saved from this page.
    /// </summary>
    public class EncoderResolutionVerificationPresenter : Presenter<IEncoderResolutionVerificationPage>
    {
        public Controller Controller { get; set; }

        private CraftFollow CraftFollow => Controller.CraftManager.CraftFollow;

        public EncoderResolutionVerificationPresenter(IEncoderResolutionVerificationPage view) : base(view)
        {
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
        }

        public void OnInitShowPage(object sender, EventArgs e)
        {
            View.BeltType = CraftFollow.BeltType;
            View.Point1 = new double[3];
            View.Encoder1 = 0;
            View.Point2 = new double[3];
            View.Encoder2 = 0;
            View.Resolution = 0;
            View.ResolutionErr = 0;
            View.MovingDirectionErr = 0;
        }

        public void OnGetPoint1(object sender, EventArgs e)
        {
            double x = 0, y = 0, z = 0;
            long pulse = 0;
            CraftFollow.GetConveyorPos(ref x, ref y, ref z, ref pulse);
            View.Point1 = new double[] { x, y, z };
            View.Encoder1 = pulse;
        }

        public void OnGetPoint2(object sender, EventArgs e)
        {
            double x = 0, y = 0, z = 0;
            long pulse = 0;
            CraftFollow.GetConveyorPos(ref x, ref y, ref z, ref pulse);
            View.Point2 = new double[] { x, y, z };
            View.Encoder2 = pulse;
        }

        /// <summary>
        /// Resolution error: measured against the resolution being set (EncoderRatioPageTemp), in
        /// percent. Direction error: the share of the travel off the belt's X axis, in percent
        /// (line belt only).
        /// </summary>
        public void OnCalculate(object sender, EventArgs e)
        {
            double[] p1 = View.Point1;
            double[] p2 = View.Point2;
            long counts = Math.Abs(View.Encoder2 - View.Encoder1);
            double travel = EncoderResolutionSettingPresenter.beltTravel(CraftFollow.BeltType, p1, p2);
            double setRatio = CraftFollow.EncoderRatioPageTemp;
            if (travel < 1e-9 || counts == 0 || setRatio <= 1e-9)
            {
                Logger.PrintError(DTOTools.GTR("编码器分辨率计算失败，请重新取点"));
                return;
            }
            double ratio = counts / travel;
            View.Resolution = ratio;
            View.ResolutionErr = Math.Abs(ratio - setRatio) / setRatio * 100.0;
            if (CraftFollow.BeltType == (short)CraftFollow.BeltTypes.Circle)
                View.MovingDirectionErr = 0;
            else
            {
                double dx = p2[0] - p1[0], dy = p2[1] - p1[1], dz = p2[2] - p1[2];
                double len = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                View.MovingDirectionErr = (1.0 - Math.Abs(dx) / len) * 100.0;
            }
        }

        public bool Authority
        {
            get { return Controller.CraftManager.CraftFollow.CheckAuthority(); }
        }
    }
}
