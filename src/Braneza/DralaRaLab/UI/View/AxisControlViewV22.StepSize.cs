/*
 * Maps a move-step grade to the jog step-size area of a DevExpress user control: five grade radio
 * buttons, three step-size text boxes with their labels, and a save button. StepSizeViewUpdate
 * takes whether the target is a robot and the grade. The continuous grade hides every size field.
 * Each preset grade writes one fixed class constant into all three boxes and locks them. The
 * custom grade reads the current sizes from the MController singleton's move-step object and
 * unlocks the boxes. A robot shows joint, position and pose sizes, while a non-robot shows only
 * the joint size with a °/mm unit.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.ICore;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Model;
using DralaRa.Business.Model.Project;
using DralaRa.Model;
using System.Windows.Forms;
using static Braneza.DralaRaLab.UI.Presenter.AxisControlPresenterV22;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class AxisControlViewV22 : DevExpress.XtraEditors.XtraUserControl, IAxisControlViewV22, IView, IPluginViewObserver
    {
        #region 初始化与加载

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an IView
        /// reference. Getting or setting it reads or renames the underlying WinForms control's
        /// Name, so code holding the view as IView and code holding the control see the same name.
        /// </summary>
        string IView.Name
        {
            get
            {
                return base.Name;

            }
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// These lock objects are static readonly, so every instance of this view shares one set
        /// rather than having its own, and each reference stays fixed for the life of the process.
        /// </summary>
        private static readonly object speedUpdateLock = new object();
        private static readonly object robotCoordUpdateLock = new object();
        private static readonly object robotToolUpdateLock = new object();
        private static readonly object robotWobjUpdateLock = new object();
        private static readonly object robotLoadUpdateLock = new object();
        private static readonly object mechLockUpdateLock = new object();
        private static readonly object dynamicBrakeUpdateLock = new object();
        private static readonly object cooperateUpdateLock = new object();
        private static readonly object singAreaHandleUpdateLock = new object();
        private static readonly object axisButtonUpdateLock = new object();
        private static readonly object mechUnitStatusUpdateLock = new object();
        private static readonly object moveStepUpdateLock = new object();
        private static readonly object positionFormatUpdateLock = new object();
        private static readonly object positionUpdateLock = new object();

        /// <summary>
        ///  步长，输入框更新
        /// </summary>
        /// <param name="isRobot"></param>
        /// <param name="grade"></param>
        private void StepSizeViewUpdate(bool isRobot, MelraLia.M_MoveStepGrade grade)
        {
            // The same five grades are handled twice. The robot branch shows all three step sizes
            // in degrees. The non-robot branch below shows only the joint size.
            if (isRobot == true)
            {
                // The joint label is rebuilt on every call from the translated text plus a unit
                // suffix, so switching between robot and non-robot targets relabels it each time.
                labJointStepSize.Text = $"{UITools.GTR("关节步长")}(°)";

                // Every case assigns all five radio buttons explicitly, so exactly one is checked
                // afterwards no matter which was checked before. An unrecognised grade falls
                // through to default and leaves the whole display unchanged.
                switch (grade)
                {
                    // In continuous mode there is no step, so all labels, boxes and the save
                    // button are hidden. The boxes are still reset to STEP_MIN_VALUE and made
                    // read-only, so a later switch does not reveal stale text.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_NONE: // 连续
                        rbMoveContinue.Checked = true;
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        labJointStepSize.Visible = false;
                        txtJointStepSize.Text = STEP_MIN_VALUE;
                        txtJointStepSize.ReadOnly = true;
                        txtJointStepSize.Visible = false;
                        labPositionStepSize.Visible = false;
                        txtPositionStepSize.Text = STEP_MIN_VALUE;
                        txtPositionStepSize.ReadOnly = true;
                        txtPositionStepSize.Visible = false;
                        labPoseStepSize.Visible = false;
                        txtPoseStepSize.Text = STEP_MIN_VALUE;
                        txtPoseStepSize.ReadOnly = true;
                        txtPoseStepSize.Visible = false;
                        btnStepSizeSave.Visible = false;
                        break;
                    // A preset grade puts the same constant into the joint, position and pose
                    // boxes. It makes them read-only because the grade alone fixes the size, and
                    // it hides the save button since nothing can be edited.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G1: // 1级
                        rbMoveContinue.Checked = false;
                        rbMoveStepG1.Checked = true;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        labJointStepSize.Visible = true;
                        txtJointStepSize.Text = STEP_G1_VALUE;
                        txtJointStepSize.ReadOnly = true;
                        txtJointStepSize.Visible = true;
                        labPositionStepSize.Visible = true;
                        txtPositionStepSize.Text = STEP_G1_VALUE;
                        txtPositionStepSize.ReadOnly = true;
                        txtPositionStepSize.Visible = true;
                        labPoseStepSize.Visible = true;
                        txtPoseStepSize.Text = STEP_G1_VALUE;
                        txtPoseStepSize.ReadOnly = true;
                        txtPoseStepSize.Visible = true;
                        btnStepSizeSave.Visible = false;
                        break;
                    // This case has the same layout as grade 1, with STEP_G2_VALUE in all three
                    // boxes.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G2: // 2级
                        rbMoveContinue.Checked = false;
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = true;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        labJointStepSize.Visible = true;
                        txtJointStepSize.Text = STEP_G2_VALUE;
                        txtJointStepSize.ReadOnly = true;
                        txtJointStepSize.Visible = true;
                        labPositionStepSize.Visible = true;
                        txtPositionStepSize.Text = STEP_G2_VALUE;
                        txtPositionStepSize.ReadOnly = true;
                        txtPositionStepSize.Visible = true;
                        labPoseStepSize.Visible = true;
                        txtPoseStepSize.Text = STEP_G2_VALUE;
                        txtPoseStepSize.ReadOnly = true;
                        txtPoseStepSize.Visible = true;
                        btnStepSizeSave.Visible = false;
                        break;
                    // This case has the same layout as grade 1, with STEP_G3_VALUE in all three
                    // boxes.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G3: // 3级
                        rbMoveContinue.Checked = false;
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = true;
                        rbMoveStepU.Checked = false;
                        labJointStepSize.Visible = true;
                        txtJointStepSize.Text = STEP_G3_VALUE;
                        txtJointStepSize.ReadOnly = true;
                        txtJointStepSize.Visible = true;
                        labPositionStepSize.Visible = true;
                        txtPositionStepSize.Text = STEP_G3_VALUE;
                        txtPositionStepSize.ReadOnly = true;
                        txtPositionStepSize.Visible = true;
                        labPoseStepSize.Visible = true;
                        txtPoseStepSize.Text = STEP_G3_VALUE;
                        txtPoseStepSize.ReadOnly = true;
                        txtPoseStepSize.Visible = true;
                        btnStepSizeSave.Visible = false;
                        break;
                    // The custom grade is the only case whose values come from the controller
                    // rather than from constants. It is also the only case that leaves the boxes
                    // editable and shows the save button.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_U: // 自定义
                        rbMoveContinue.Checked = false;
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = true;
                        // A fresh parameter object is created here for GetSizePara to fill through
                        // ref. result starts false, so any path that does not reach a successful
                        // read falls back to STEP_MIN_VALUE.
                        var step = new MelraLia.M_MoveStepSizePara();
                        bool result = false;
                        // GetMoveStep is called twice, once here for the null test and again for
                        // the read. If it returns null, the call below is skipped and all three
                        // boxes show STEP_MIN_VALUE.
                        if (MelraLia.MController.GetInstance().GetMoveStep() != null)
                        {
                            // GetSizePara fills step through the ref parameter and reports
                            // success. The three fields of step are used only when it returns
                            // true.
                            result = MelraLia.MController.GetInstance().GetMoveStep().GetSizePara(ref step);
                        }
                        labJointStepSize.Visible = true;
                        // A value is shown with exactly three decimals, for example 1.5 becomes
                        // "1.500" and 0.12345 becomes "0.123". It uses the current culture's
                        // decimal separator because no culture is passed.
                        txtJointStepSize.Text = result == true ? step.JointSize.ToString("0.000") : STEP_MIN_VALUE;
                        // Clearing ReadOnly lets the user type a new size. The save button shown
                        // at the end of this case is the only control this method makes visible
                        // for committing the edit.
                        txtJointStepSize.ReadOnly = false;
                        txtJointStepSize.Visible = true;
                        labPositionStepSize.Visible = true;
                        txtPositionStepSize.Text = result == true ? step.PositionSize.ToString("0.000") : STEP_MIN_VALUE;
                        txtPositionStepSize.ReadOnly = false;
                        txtPositionStepSize.Visible = true;
                        labPoseStepSize.Visible = true;
                        txtPoseStepSize.Text = result == true ? step.PoseSize.ToString("0.000") : STEP_MIN_VALUE;
                        txtPoseStepSize.ReadOnly = false;
                        txtPoseStepSize.Visible = true;
                        btnStepSizeSave.Visible = true;
                        break;
                    // This is reached only for a grade value outside the five handled ones. It
                    // changes nothing, so the previous radio selection and box contents remain.
                    default:
                        break;
                }
            }
            else
            {
                // For a non-robot target only the joint box is ever shown. Its unit label
                // therefore carries both degrees and millimetres.
                labJointStepSize.Text = $"{UITools.GTR("关节步长")}(°/mm)";

                // The radio handling and box contents match the robot branch case for case. Only
                // the visibility of the position and pose rows differs.
                switch (grade)
                {
                    // Continuous mode hides every size field and the save button, exactly as the
                    // robot branch does.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_NONE: // 连续
                        rbMoveContinue.Checked = true;
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        labJointStepSize.Visible = false;
                        txtJointStepSize.Text = STEP_MIN_VALUE;
                        txtJointStepSize.ReadOnly = true;
                        txtJointStepSize.Visible = false;
                        labPositionStepSize.Visible = false;
                        txtPositionStepSize.Text = STEP_MIN_VALUE;
                        txtPositionStepSize.ReadOnly = true;
                        txtPositionStepSize.Visible = false;
                        labPoseStepSize.Visible = false;
                        txtPoseStepSize.Text = STEP_MIN_VALUE;
                        txtPoseStepSize.ReadOnly = true;
                        txtPoseStepSize.Visible = false;
                        btnStepSizeSave.Visible = false;
                        break;
                    // The position and pose boxes still receive the grade constant and stay
                    // read-only while hidden. Only the joint row and its value are visible here.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G1: // 1级
                        rbMoveContinue.Checked = false;
                        rbMoveStepG1.Checked = true;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        labJointStepSize.Visible = true;
                        txtJointStepSize.Text = STEP_G1_VALUE;
                        txtJointStepSize.ReadOnly = true;
                        txtJointStepSize.Visible = true;
                        labPositionStepSize.Visible = false;
                        txtPositionStepSize.Text = STEP_G1_VALUE;
                        txtPositionStepSize.ReadOnly = true;
                        txtPositionStepSize.Visible = false;
                        labPoseStepSize.Visible = false;
                        txtPoseStepSize.Text = STEP_G1_VALUE;
                        txtPoseStepSize.ReadOnly = true;
                        txtPoseStepSize.Visible = false;
                        btnStepSizeSave.Visible = false;
                        break;
                    // This case has the same layout as the non-robot grade 1 case, with
                    // STEP_G2_VALUE written to all three boxes.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G2: // 2级
                        rbMoveContinue.Checked = false;
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = true;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = false;
                        labJointStepSize.Visible = true;
                        txtJointStepSize.Text = STEP_G2_VALUE;
                        txtJointStepSize.ReadOnly = true;
                        txtJointStepSize.Visible = true;
                        labPositionStepSize.Visible = false;
                        txtPositionStepSize.Text = STEP_G2_VALUE;
                        txtPositionStepSize.ReadOnly = true;
                        txtPositionStepSize.Visible = false;
                        labPoseStepSize.Visible = false;
                        txtPoseStepSize.Text = STEP_G2_VALUE;
                        txtPoseStepSize.ReadOnly = true;
                        txtPoseStepSize.Visible = false;
                        btnStepSizeSave.Visible = false;
                        break;
                    // This case has the same layout as the non-robot grade 1 case, with
                    // STEP_G3_VALUE written to all three boxes.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_G3: // 3级
                        rbMoveContinue.Checked = false;
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = true;
                        rbMoveStepU.Checked = false;
                        labJointStepSize.Visible = true;
                        txtJointStepSize.Text = STEP_G3_VALUE;
                        txtJointStepSize.ReadOnly = true;
                        txtJointStepSize.Visible = true;
                        labPositionStepSize.Visible = false;
                        txtPositionStepSize.Text = STEP_G3_VALUE;
                        txtPositionStepSize.ReadOnly = true;
                        txtPositionStepSize.Visible = false;
                        labPoseStepSize.Visible = false;
                        txtPoseStepSize.Text = STEP_G3_VALUE;
                        txtPoseStepSize.ReadOnly = true;
                        txtPoseStepSize.Visible = false;
                        btnStepSizeSave.Visible = false;
                        break;
                    // Custom mode for a non-robot reads the sizes through the same controller path
                    // as the robot branch. It falls back to STEP_MIN_VALUE when the move-step
                    // object is null or the read fails.
                    case MelraLia.M_MoveStepGrade.MOVE_STEP_GRADE_U: // 自定义
                        rbMoveContinue.Checked = false;
                        rbMoveStepG1.Checked = false;
                        rbMoveStepG2.Checked = false;
                        rbMoveStepG3.Checked = false;
                        rbMoveStepU.Checked = true;
                        var step = new MelraLia.M_MoveStepSizePara();
                        bool result = false;
                        if (MelraLia.MController.GetInstance().GetMoveStep() != null)
                        {
                            result = MelraLia.MController.GetInstance().GetMoveStep().GetSizePara(ref step);
                        }
                        labJointStepSize.Visible = true;
                        txtJointStepSize.Text = result == true ? step.JointSize.ToString("0.000") : STEP_MIN_VALUE;
                        txtJointStepSize.ReadOnly = false;
                        txtJointStepSize.Visible = true;
                        // The position and pose boxes are filled and made writable here but stay
                        // hidden. The joint box is therefore the only size the user can see and
                        // edit in this mode.
                        labPositionStepSize.Visible = false;
                        txtPositionStepSize.Text = result == true ? step.PositionSize.ToString("0.000") : STEP_MIN_VALUE;
                        txtPositionStepSize.ReadOnly = false;
                        txtPositionStepSize.Visible = false;
                        labPoseStepSize.Visible = false;
                        txtPoseStepSize.Text = result == true ? step.PoseSize.ToString("0.000") : STEP_MIN_VALUE;
                        txtPoseStepSize.ReadOnly = false;
                        txtPoseStepSize.Visible = false;
                        // The save button is shown only in the custom grade of either branch.
                        // Every other grade hides it.
                        btnStepSizeSave.Visible = true;
                        break;
                    // An unrecognised grade leaves the non-robot display as it was. The joint
                    // label text has still been updated above.
                    default:
                        break;
                }
            }
        }
        #endregion

    }
}
