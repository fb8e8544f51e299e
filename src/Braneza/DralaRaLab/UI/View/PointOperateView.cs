/*
 * Provides the point-motion panel that lets a user move the robot to a selected point or teach a
 * point, and does no motion itself: it only raises events for a host to handle. Pressing the move
 * button with the left mouse button raises MoveToPointClick with the resolved MoveType and any
 * jump heights. Releasing the button, or leaving it while held, raises StopToPointClick, so a move
 * lasts only while the button is held. The isMoveToPointPress flag pairs each start with exactly
 * one stop. The move-type dropdown is filled from IsJposVar and the current robot type on
 * Controller, both at construction and on every hover.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 点位运动操作界面
    /// </summary>
    public partial class PointOperateView : XtraUserControl
    {
        #region 委托
        /// <summary>
        /// 取点
        /// </summary>
        public delegate void TeachPoint();
        /// <summary>
        /// 运动到点位
        /// </summary>
        /// <param name="moveType">运动类型</param>
        /// <param name="listJumpValue">跳转参数值</param>
        public delegate void MoveToPoint(DralaRaLab.DTO.Core.MoveType moveType, List<double> listJumpValue);
        /// <summary>
        /// 运动到点位停止
        /// </summary>
        /// <param name="moveType">运动类型</param>
        public delegate void StopToPoint(DralaRaLab.DTO.Core.MoveType moveType);

        #endregion 委托

        #region 事件
        /// <summary>
        /// 取点
        /// </summary>
        public event TeachPoint TeachPointClick;
        /// <summary>
        /// 运动到点位
        /// </summary>
        public event MoveToPoint MoveToPointClick;
        /// <summary>
        /// 运动到点位停止
        /// </summary>
        public event StopToPoint StopToPointClick;
        /// <summary>
        /// Unlike the three events above, this is a public delegate field.
        /// moveMethod_SelectedIndexChanged invokes it with the resolved MoveType.
        /// </summary>
        public Action<Braneza.DralaRaLab.DTO.Core.MoveType> MoveMethodIndexChangeClick;
        #endregion 事件
        #region 成员变量
        /// <summary>
        /// 控制器对象
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 焦点行的点位编号
        /// </summary>
        public int FocusPointNo
        {
            get
            {
                // An empty box means no point is selected, reported as -1. The box is read-only
                // and disabled, so the setter below is the only writer and int.Parse sees only
                // digits it produced.
                if (this.edit_DestP.Text == "")
                    return -1;
                else
                    return int.Parse(edit_DestP.Text);
            }
            set
            {
                // This mirrors the getter: setting 12 shows "12" and reads back 12, while setting
                // -1 clears the box.
                if (value == -1)
                    this.edit_DestP.Text = "";
                else
                    this.edit_DestP.Text = string.Format("{0}", value);
            }
        }

        /// <summary>
        /// 运动方式
        /// <para>通过运动方式下拉列表的选择, 进行movetype 与 文本的相互转换</para>
        /// </summary>
        public MoveType MoveType
        {
            get
            {
                // When nothing is selected, the getter falls back to Movl.
                if (moveMethod.EditValue == null || String.IsNullOrEmpty(moveMethod.EditValue.ToString()))
                {
                    return MoveType.Movl;
                }
                else
                {
                    // In Jpos mode the dropdown holds only the string "MovAbsJ" rather than a
                    // MoveType value, so casting EditValue would not work. The string is mapped
                    // back to Movj here.
                    if (this.IsJposVar && moveMethod.Text == "MovAbsJ")
                    {
                        return MoveType.Movj;
                    }
                    else
                    {
                        // In the other cases the items are boxed MoveType values added by
                        // GetMoveMethod, so the unboxing cast holds.
                        return (MoveType)moveMethod.EditValue;
                    }
                }
            }
            set
            {
                // This is the inverse of the getter's mapping. In Jpos mode, Movj is shown by
                // selecting the "MovAbsJ" text item.
                if (this.IsJposVar && value == MoveType.Movj)
                {
                    moveMethod.Text = "MovAbsJ";
                }
                else
                {
                    moveMethod.EditValue = value;
                }
            }
        }

        /// <summary>
        /// 变量是否为全局Jpos型
        /// </summary>
        public bool IsJposVar { get; set; }
        /// <summary>
        /// 所有控件
        /// </summary>
        public List<Control> ListControl = new List<Control>();
        /// <summary>
        /// 所有子控件
        /// </summary>
        public List<Control> ListControlItem = new List<Control>();
        /// <summary>
        /// This is set only when MouseDown actually raised a move request. MouseUp and MouseLeave
        /// check it, so a press rejected by the axis check never produces a stop.
        /// </summary>
        private bool isMoveToPointPress = false;
        #endregion 成员变量

        #region 构造方法, 初始化
        /// <summary>
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="isJpos">是否为Jpos变量</param>
        public PointOperateView(Controller controller, bool isJpos = false)
        {
            // This must run first because every later line uses moveMethod and the buttons.
            InitializeComponent();
            // 传入控制器对象（初始化时将“运动方式”编辑框和下拉项生成出来）
            this.Controller = controller;
            // IsJposVar must be set before GetMoveMethod and the MoveType setter, because both
            // read it.
            this.IsJposVar = isJpos;
            //加载运动方式信息
            foreach (var item in Enum.GetValues(typeof(MoveType)))
            {
                moveMethod.Properties.Items.Add(item);
            }
            GetMoveMethod();
            // The default selection is Movj, which in Jpos mode appears as "MovAbsJ".
            this.MoveType = MoveType.Movj;

            SetSimpleButtonAppearance(buttonMove);
            SetSimpleButtonAppearance(buttonTeach);
        }

        /// <summary>
        /// 获取运动方式
        /// </summary>
        private void GetMoveMethod()
        {
            // The list is cleared before it is refilled, so the frequent hover calls do not
            // duplicate items.
            this.moveMethod.Properties.Items.Clear();
            if (this.IsJposVar)
            {
                this.moveMethod.Properties.Items.Add("MovAbsJ");
            }
            else
            {
                //四轴机器人
                M_RBTTYPE_E RobotType = this.Controller.RobotCollect.CurrentRobot.RobotType;
                // Both SCARA robot types also get Jump and JumpL, the only types for which
                // GetListJumpValue collects heights. When IsJposVar is false,
                // Controller.RobotCollect.CurrentRobot must be available.
                if (RobotType == M_RBTTYPE_E.RBTYPE_SCARA_A || RobotType == M_RBTTYPE_E.RBTYPE_SCARA_R)
                {
                    this.moveMethod.Properties.Items.Add(DralaRaLab.DTO.Core.MoveType.Movl);
                    this.moveMethod.Properties.Items.Add(DralaRaLab.DTO.Core.MoveType.Movj);
                    this.moveMethod.Properties.Items.Add(DralaRaLab.DTO.Core.MoveType.Jump);
                    this.moveMethod.Properties.Items.Add(DralaRaLab.DTO.Core.MoveType.JumpL);
                }
                else
                {
                    // All other robot types get only the linear and joint moves.
                    this.moveMethod.Properties.Items.Add(DralaRaLab.DTO.Core.MoveType.Movl);
                    this.moveMethod.Properties.Items.Add(DralaRaLab.DTO.Core.MoveType.Movj);
                }
            }
        }

        /// <summary>
        /// 设置简单按钮外观
        /// </summary>
        /// <param name="button"></param>
        private void SetSimpleButtonAppearance(SimpleButton button)
        {
            button.Appearance.BackColor = Color.FromArgb(255, 255, 255);
            button.Appearance.BackColor2 = Color.FromArgb(228, 234, 240);
            button.Appearance.BorderColor = Color.FromArgb(160, 183, 207);
            button.Appearance.ForeColor = Color.FromArgb(0, 140, 207);
            // 设定会改变BackColor等状态的公共状态（正常时）
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseBorderColor = true;
            button.Appearance.Options.UseForeColor = true;
            // 渐变方向
            button.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            // 按下时状态外观设置
            button.AppearancePressed.BackColor = Color.FromArgb(230, 239, 248);
            // The pressed look is darker than the normal look, so the user can see the move button
            // is held while the move runs.
            button.AppearancePressed.BackColor2 = Color.FromArgb(211, 218, 226);
            button.AppearancePressed.BorderColor = Color.FromArgb(146, 165, 184);
            button.AppearancePressed.ForeColor = Color.FromArgb(0, 100, 150);
            button.AppearancePressed.Options.UseBackColor = true;
            button.AppearancePressed.Options.UseBorderColor = true;
            button.AppearancePressed.Options.UseForeColor = true;
            button.AppearancePressed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            // 设置获得焦点时不显示虚线
            button.ShowFocusRectangle = DefaultBoolean.False;
            // 防止点击按钮后焦点移到按钮上
            button.AllowFocus = false;
        }
        #endregion 构造方法, 初始化

        #region 控件事件
        /// <summary>
        /// "取点"按下时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTeach_Click(object sender, EventArgs e)
        {
            // The null check covers the case where no host has subscribed.
            if (this.TeachPointClick != null)
            {
                this.TeachPointClick();
            }
        }

        /// <summary>
        /// 运动方式下拉列表中 选项变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MoveMethodIndexChangeClick != null)
            {
                // The host receives the resolved MoveType, so a "MovAbsJ" selection arrives as
                // Movj.
                MoveMethodIndexChangeClick(this.MoveType);
            }
        }
        #endregion 控件事件

        private void moveMethod_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void moveMethod_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void buttonMove_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a move, and MouseUp checks for the same button.
            if (MouseButtons.Left != e.Button) return;
            // When this status call returns 0, the code warns and returns before setting the flag.
            // No move starts, and the later MouseUp or MouseLeave does nothing.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【点位文件】-【执行运动】无法使用.");
                return;
            }
            // The flag is set before the event is raised, so a release during the handler is still
            // paired with this press.
            isMoveToPointPress = true;
            Logger.LogTranslatedOperation("【点位文件】-【执行运动】:按下");

            // The list holds three heights for Jump or JumpL and is empty for other move types.
            List<double> jumpValue = GetListJumpValue();
            if (this.MoveToPointClick != null) this.MoveToPointClick(this.MoveType, jumpValue);
        }

        private void buttonMove_MouseUp(object sender, MouseEventArgs e)
        {
            // The release is ignored unless this control started a move with the left button.
            if (!isMoveToPointPress || MouseButtons.Left != e.Button) return;
            // The same independent-axis check only warns here: the move started must be stopped
            // all the same.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【点位文件】-【执行运动】无法使用.");
            }
            // The flag is cleared before StopToPointClick is raised, so a MouseLeave that follows
            // the release does not stop the move a second time.
            isMoveToPointPress = false;
            Logger.LogTranslatedOperation("【点位文件】-【执行运动】:抬起");
            if (this.StopToPointClick != null) this.StopToPointClick(this.MoveType);
        }

        private void buttonMove_MouseLeave(object sender, EventArgs e)
        {
            // Dragging off the button while it is held counts as an interruption. It stops the
            // move just like a release but logs a different operation message.
            if (!isMoveToPointPress) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【点位文件】-【执行运动】无法使用.");
            }
            isMoveToPointPress = false;
            Logger.LogTranslatedOperation("【点位文件】-【执行运动】:打断");
            if (this.StopToPointClick != null) this.StopToPointClick(this.MoveType);
        }

        /// <summary>
        /// 获取跳转参数值
        /// </summary>
        /// <returns></returns>
        private List<double> GetListJumpValue()
        {
            // An empty list is returned for every move type other than Jump and JumpL.
            List<double> retListJumpValue = new List<double>();
            if (this.MoveType == MoveType.Jump || this.MoveType == MoveType.JumpL)
            {
                // A blank field is reset to 0, so the user sees the value that is sent. The string
                // test only matches string values, such as the "0" that edit_LH starts with.
                if (this.edit_LH.EditValue == null || this.edit_LH.EditValue as string == "") this.edit_LH.EditValue = 0;
                if (this.edit_MH.EditValue == null || this.edit_MH.EditValue as string == "") this.edit_MH.EditValue = 0;
                if (this.edit_RH.EditValue == null || this.edit_RH.EditValue as string == "") this.edit_RH.EditValue = 0;

                try
                {
                    // The values go in the order LH, MH, RH. For example, "25.5", "-10" and "30"
                    // give [25.5, -10, 30]. The masks limit LH and RH to 0 through 2000 with up to
                    // three decimals, and MH may also be negative. If a parse throws, the
                    // exception is swallowed and the values parsed before it are returned, so the
                    // list can hold fewer than three entries.
                    retListJumpValue.Add(double.Parse(this.edit_LH.EditValue.ToString()));
                    retListJumpValue.Add(double.Parse(this.edit_MH.EditValue.ToString()));
                    retListJumpValue.Add(double.Parse(this.edit_RH.EditValue.ToString()));
                }
                catch (Exception) { }
            }

            return retListJumpValue;
        }

        private void moveMethod_MouseHover(object sender, EventArgs e)
        {
            // The list is rebuilt on hover so it matches the robot that is current when the user
            // opens the dropdown.
            GetMoveMethod();
        }
    }
}
