/*
 * Lets the user check conveyor-tracking accuracy by comparing a taught robot point with the point
 * the vision result predicts once the belt travel since the photo is added. Two capture handlers
 * store the encoder count at photo time, and the robot point with its encoder count at teach time,
 * on the view. OnCalculate branches on the belt type to a linear or a rotary calculation, which
 * reads those values back and writes the vision result, the travel and the per-axis errors to the
 * view and the log. OnViewLoad must run first, because it assigns the CraftFollow object that
 * every handler except InitShowPage and Authority uses.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// 精度验证页面的presenter
    /// </summary>

    public class AccuracyVerificationPagePresenter : Presenter<IAccuracyVerificationPage>
    {
        #region 属性

        /// <summary>
        /// 控制器指针
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 父视图
        /// </summary>
        public ICraftFollowView ParentView { get; set; }

        /// <summary>
        /// 传送带功能单例指针
        /// </summary>
        private CraftFollow CraftFollow { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">传送带界面</param>
        public AccuracyVerificationPagePresenter(IAccuracyVerificationPage view) : base(view)
        {
        }

        /// <summary>
        /// Fills the page header by going through Controller directly: the title with the current
        /// belt index, the encoder ratio with up to three decimals, and the distance unit. Because
        /// the translated text is edited with Replace, a translation must keep the {0} marker or
        /// the value is dropped. Any belt type other than Linear is shown in degrees.
        /// </summary>
        public void InitShowPage(object sender, EventArgs e)
        {
            var id = Controller.CraftManager.CraftFollow.CurBeltIndex;
            View.TitleInfo = DTOTools.GTR("传送带{0}：精度验证").Replace("{0}", id.ToString());

            if (Controller.CraftManager.CraftFollow.BeltType == (short)BLL.ControllerManager.CraftFollow.BeltTypes.Linear)
            {
                View.RatioDesc = DTOTools.GTR("当前编码器分辨率：{0} pulse/mm").Replace("{0}", Controller.CraftManager.CraftFollow.EncoderRatio.ToString("0.###"));
            }
            else
            {
                View.RatioDesc = DTOTools.GTR("当前编码器分辨率：{0} pulse/°").Replace("{0}", Controller.CraftManager.CraftFollow.EncoderRatio.ToString("0.###"));
            }

            View.DistanceUnit = Controller.CraftManager.CraftFollow.BeltType == (short)BLL.ControllerManager.CraftFollow.BeltTypes.Linear ? "mm" : "°";

            // Clears CanSaveImmediatly on the parent view each time the page header is
            // initialised.
            ParentView.CanSaveImmediatly = false;
        }

        /// <summary>
        /// 计算误差
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnCalculate(object sender, EventArgs e)
        {
            // Only Linear selects the linear calculation; every other type value, including
            // unknown ones, goes to the rotary one.
            var beltType = CraftFollow.BeltType;
            switch (beltType)
            {
                case (short)BLL.ControllerManager.CraftFollow.BeltTypes.Linear:
                    CalAccuracyForLine();
                    break;

                default:
                    CalAccuracyForRotary();
                    break;
            }

            // CheckRcVision is evaluated again after the calculation; when it returns false the
            // view's ChangeText is called.
            if (!CheckRcVision())
            {
                View.ChangeText();
            }
        }

        /// <summary>
        /// 获取示教点位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnGetPosOfTeach(object sender, EventArgs e)
        {
            double x = 0;
            double y = 0;
            double a = 0;
            double q = 0;

            long cnvPulseCount = 0;

            // One call fills the robot coordinates and the belt encoder count. The robot point is
            // stored as x, y, q, so index 2 is q, which both calculations use as the robot angle.
            CraftFollow.ReGetConveyorPos(ref x, ref y, ref a, ref q, ref cnvPulseCount);

            View.RobotPoint = new double[] { x, y, q };
            View.BeltTeachPos = cnvPulseCount;
        }

        /// <summary>
        /// 获取拍照位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnGetPosOfPhotograph(object sender, EventArgs e)
        {
            long beltPos = 0;

            // Reads encoder 0. On failure the message is logged and BeltPhotographPos keeps its
            // previous value, so a later calculation uses the older photo count.
            bool rst = CraftFollow.GetBeltPos(0, ref beltPos);

            if (!rst)
            {
                Logger.PrintMessage(DTOTools.GTR("获取当前编码器位置失败"));
                return;
            }

            View.BeltPhotographPos = beltPos;
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            // This is the only place CraftFollow is assigned; until it runs, the private property
            // is null.
            CraftFollow = Controller.CraftManager.CraftFollow;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取当前项目权限
        /// </summary>
        public bool Authority
        {
            // Reads the permission through Controller on each access rather than through the
            // cached CraftFollow.
            get { return Controller.CraftManager.CraftFollow.CheckAuthority(); }
        }
        #endregion
        public bool CheckRcVision()
        {
            // Reads the controller version string, reduces it with GetVRCVersion, then passes it
            // to CheckVRCVersion with 4024 and 3. The result decides whether the angle error
            // appears in the log and whether OnCalculate calls ChangeText. The version is read
            // again on every call.
            string curVersion = FileHelper.GetControllerVersion("");
            curVersion = FileHelper.GetVRCVersion(curVersion, true);
            return FileHelper.CheckVRCVersion(curVersion, 4024, 3);
        }
        #region 私有函数

        /// <summary>
        /// 线性传送带计算
        /// </summary>
        private void CalAccuracyForLine()
        {
            // The view arrays are read without length checks; RobotPoint needs at least three
            // entries, because indices 0 to 2 are used.
            double[] visionPoint = View.VisionPoint;
            double[] robotPoint = View.RobotPoint;
            long cnvPulseCountLastTime = View.BeltPhotographPos;            // 获取上次拍照时传送带脉冲
            long cnvPulseCountCurTime = View.BeltTeachPos;                  // 获取当前位置的传送带脉冲

            var ratio = CraftFollow.EncoderRatio;
            // Only a ratio of exactly zero is rejected, before any division; an error is then
            // logged and the view values stay as they were.
            if (ratio.Equals(0))
            {
                Logger.PrintError(DTOTools.GTR("编码器分辨率未设置，无法计算"));
                return;
            }

            double[] visionResult = new double[3];

            // Converts the camera point into robot coordinates; visionResult receives X, Y and the
            // angle.
            CraftFollow.EyeToHandPointCalc(visionPoint, ref visionResult);
            // The X error adds the belt travel to the vision X. Example: counts of 3000 at photo
            // and 5000 at teach, with 10 pulse/mm, give 200 mm; a vision X of 100 and a robot X of
            // 301 then leave 1 mm. Y has no travel term, and the errors keep their sign.
            double valueX = robotPoint[0] - (visionResult[0] + (cnvPulseCountCurTime - cnvPulseCountLastTime) / ratio);
            double valueY = robotPoint[1] - visionResult[1];
            double valueA = robotPoint[2] - visionResult[2];        // 仅验证用，直线传送带无实际应用
            // The same travel value is computed again for display on the view.
            var distance = (cnvPulseCountCurTime - cnvPulseCountLastTime) / ratio;

            View.VisionResualt = new double[] { visionResult[0], visionResult[1], visionResult[2] };
            View.Distance = distance;
            View.AccuracyErr = new double[] { valueX, valueY, valueA };

            string str = string.Format("X = {0} Y = {1}", valueX, valueY);
            string strAngle = string.Format("X = {0} Y = {1} A = {2}", valueX, valueY, valueA);
            // Both strings are built, but the one that includes A is logged only when
            // CheckRcVision returns true.
            if (!CheckRcVision())
            {
                Logger.PrintMessage(DTOTools.GTR("误差值") + "：" + str);
            }
            else
            {
                Logger.PrintMessage(DTOTools.GTR("误差值") + "：" + strAngle);
            }
        }

        /// <summary>
        /// 旋转传送带计算
        /// </summary>
        private void CalAccuracyForRotary()
        {
            // Takes the same inputs as the linear case, but the ratio is in pulses per degree and
            // the result is a belt rotation angle.
            long cnvPulseCountLastTime = View.BeltPhotographPos;      // 记录上次拍照时传送带脉冲
            long cnvPulseCountCurTime = View.BeltTeachPos;            // 记录当前位置的传送带脉冲

            var encoderRatio = CraftFollow.EncoderRatio;
            if (encoderRatio.Equals(0))
            {
                Logger.PrintError(DTOTools.GTR("编码器分辨率不正确，无法计算"));
                return;
            }

            // 将脉冲转换为 角度
            double angleCnv = (cnvPulseCountCurTime - cnvPulseCountLastTime) / encoderRatio * Math.PI / 180.0;
            // The value above is in radians and is turned into degrees here. Example: 0.5 becomes
            // about 28.648°.
            angleCnv = angleCnv * 180.0 / Math.PI;

            // Only row 0 of these 9x2 arrays is filled and read: the taught robot X and Y go in,
            // and the offset X and Y come out.
            double[,] visionInBase = new double[9, 2];
            double[,] teachInBase2D = new double[9, 2];

            visionInBase[0, 0] = View.RobotPoint[0];
            visionInBase[0, 1] = View.RobotPoint[1];

            // Passes 1 and the negated belt angle. Example: 4500 pulses at 100 pulse/° give 45°,
            // which is passed as -45. A false return ends the method before the view or the log is
            // touched.
            if (!CraftFollow.CalculateCircleCnvBeltOffsetPoint(
                      1, -angleCnv, visionInBase, ref teachInBase2D))
                return;
            double[] visionResult = new double[3];
            CraftFollow.EyeToHandPointCalc(View.VisionPoint, ref visionResult);
            // These errors are absolute values, unlike the signed linear ones. The angle error
            // adds the belt angle to the vision angle before comparing the sum with the robot q.
            var valueX = Math.Abs(teachInBase2D[0, 0] - visionResult[0]);
            var valueY = Math.Abs(teachInBase2D[0, 1] - visionResult[1]);
            var valueA = Math.Abs(View.RobotPoint[2] - (visionResult[2] + angleCnv));

            View.VisionResualt = new double[] { visionResult[0], visionResult[1], visionResult[2] };
            // Distance here holds the belt rotation in degrees, not a length.
            View.Distance = angleCnv;
            View.AccuracyErr = new double[] { valueX, valueY, valueA };

            string str = string.Format("X = {0} Y = {1}", valueX, valueY);
            string strAngle = string.Format("X = {0} Y = {1} A = {2}", valueX, valueY, valueA);
            // Uses the same logging rule as the linear case: A is included only when CheckRcVision
            // returns true.
            if (!CheckRcVision())
            {
                Logger.PrintMessage(DTOTools.GTR("误差值") + "：" + str);
            }
            else
            {
                Logger.PrintMessage(DTOTools.GTR("误差值") + "：" + strAngle);
            }
        }
        #endregion
    }
}
