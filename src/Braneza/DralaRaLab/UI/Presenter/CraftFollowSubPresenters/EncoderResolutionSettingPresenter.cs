using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// Presenter for the encoder resolution page: two taught belt points with their encoder counts
    /// give the resolution (pulse/mm on a line belt, pulse/° on a circle belt).
    /// </summary>
    public class EncoderResolutionSettingPresenter : Presenter<IEncoderResolutionSettingPage>
    {
        public Controller Controller { get; set; }

        private CraftFollow CraftFollow => Controller.CraftManager.CraftFollow;

        private bool _isInitilized = false;
        private bool _isSaved = true;
        private bool _isSlaveOn = false;

        public EncoderResolutionSettingPresenter(IEncoderResolutionSettingPage view) : base(view)
        {
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 刷新页面数据
        /// </summary>
        public void OnRefreshData(object sender, EventArgs e)
        {
            _isInitilized = false;
            _isSlaveOn = CraftFollow.IsVaild && CraftFollow.DeviceType == (short)CraftFollow.DeviceTypes.Master;
            View.BeltType = CraftFollow.BeltType;
            View.Point1 = CraftFollow.EncoderPoint1;
            View.Encoder1 = CraftFollow.EncoderPosForPoint1;
            View.Point2 = CraftFollow.EncoderPoint2;
            View.Encoder2 = CraftFollow.EncoderPosForPoint2;
            View.EncoderDir = isPositive(View.Point1, View.Encoder1, View.Point2, View.Encoder2);
            View.EncoderFilt = CraftFollow.EncoderFilt;
            View.Resolution = CraftFollow.EncoderRatio;
            CraftFollow.EncoderRatioPageTemp = CraftFollow.EncoderRatio;
            _isInitilized = true;
        }

        /// <summary>
        /// 取第一点
        /// </summary>
        public void OnGetPoint1(object sender, EventArgs e)
        {
            double x = 0, y = 0, z = 0;
            long pulse = 0;
            CraftFollow.GetConveyorPos(ref x, ref y, ref z, ref pulse);
            View.Point1 = new double[] { x, y, z };
            View.Encoder1 = pulse;
            if (_isInitilized) _isSaved = false;
        }

        /// <summary>
        /// 取第二点
        /// </summary>
        public void OnGetPoint2(object sender, EventArgs e)
        {
            double x = 0, y = 0, z = 0;
            long pulse = 0;
            CraftFollow.GetConveyorPos(ref x, ref y, ref z, ref pulse);
            View.Point2 = new double[] { x, y, z };
            View.Encoder2 = pulse;
            if (_isInitilized) _isSaved = false;
        }

        /// <summary>
        /// 计算分辨率：两点编码器计数差除以两点距离（圆盘型为两点绕原点的角度差）
        /// </summary>
        public void OnCalculate(object sender, EventArgs e)
        {
            double[] p1 = View.Point1;
            double[] p2 = View.Point2;
            long counts = Math.Abs(View.Encoder2 - View.Encoder1);
            double travel = beltTravel(CraftFollow.BeltType, p1, p2);
            if (travel < 1e-9 || counts == 0)
            {
                Logger.PrintError(DTOTools.GTR("编码器分辨率计算失败，请重新取点"));
                return;
            }
            View.Resolution = counts / travel;
            View.EncoderDir = isPositive(p1, View.Encoder1, p2, View.Encoder2);
            CraftFollow.EncoderRatioPageTemp = View.Resolution;
            if (_isInitilized) _isSaved = false;
        }

        /// <summary>
        /// Distance in mm on a line belt, angle in degrees about the user-frame origin on a circle
        /// belt.
        /// </summary>
        internal static double beltTravel(short beltType, double[] p1, double[] p2)
        {
            if (beltType == (short)CraftFollow.BeltTypes.Circle)
            {
                double a = Math.Atan2(p2[1], p2[0]) - Math.Atan2(p1[1], p1[0]);
                a = Math.Abs(a * 180.0 / Math.PI);
                return a > 180.0 ? 360.0 - a : a;
            }
            double dx = p2[0] - p1[0], dy = p2[1] - p1[1], dz = p2[2] - p1[2];
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// The count grows while the belt moves along +X of its frame (counter-clockwise on a
        /// circle belt).
        /// </summary>
        private static bool isPositive(double[] p1, long encoder1, double[] p2, long encoder2)
        {
            double along = p2[0] - p1[0];
            return (encoder2 - encoder1) * along >= 0;
        }

        public void OnSettingValueChanged(object sender, EventArgs e)
        {
            if (_isInitilized) _isSaved = false;
        }

        /// <summary>
        /// sender is bool[2]: [0] forces the write, [1] asks before saving an edited page.
        /// </summary>
        public void OnSaveData(object sender, EventArgs e)
        {
            bool alterDlg = ((bool[])sender)[0];
            bool isModify = ((bool[])sender)[1];
            if (isModify && !_isSaved)
            {
                DialogResult ret = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("当前页面数据存在修改，是否保存？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.No)
                {
                    _isSaved = true;
                    return;
                }
            }
            if (_isSaved && !alterDlg) return;
            CraftFollow.EncoderPoint1 = View.Point1;
            CraftFollow.EncoderPosForPoint1 = View.Encoder1;
            CraftFollow.EncoderPoint2 = View.Point2;
            CraftFollow.EncoderPosForPoint2 = View.Encoder2;
            CraftFollow.EncoderFilt = View.EncoderFilt;
            CraftFollow.EncoderRatio = View.Resolution;
            CraftFollow.EncoderRatioPageTemp = View.Resolution;
            CraftFollow.WriteFollowCraftCfgToFile(true);
            CraftFollow.WriteParaPageEncoderSettings();
            _isSaved = true;
        }

        /// <summary>
        /// 主控开启视觉一拖多时为真
        /// </summary>
        public bool GetIsSlaveOn()
        {
            return _isSlaveOn;
        }

        public bool Authority
        {
            get { return Controller.CraftManager.CraftFollow.CheckAuthority(); }
        }
    }
}
