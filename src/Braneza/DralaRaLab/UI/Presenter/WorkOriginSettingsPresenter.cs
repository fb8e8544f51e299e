/*
 * Edits the current robot's work origins and moves the robot to one of them. RefreshData first
 * loads the axis limit range into PublicWorkOriginConst, then reads the work-origin collection as
 * entry 0 of ParameterCollect. GetCurrentValue and MoveToPointHandle read that entry at the row
 * the view reports, so they need a refresh first. MoveToPointHandle starts a joint move through
 * the MController instance, and StopToPointHandle stops it.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using DralaRa.Business;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using System;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class WorkOriginSettingsPresenter : SimpleParamPresenter<IWorkOriginSettingsView>
    {
        public Controller Controller { get; set; }

        public WorkOriginSettingsPresenter(IWorkOriginSettingsView view) : base(view)
        {
        }

        #region 控件事件

        public override void SaveData(object sender, EventArgs e)
        {
            foreach (var paramCollection in ParameterCollect)
            {
                // Each collection is written with SetParameterNotSaved, where the other parameter
                // presenters call SetParameter.
                paramCollection.SetParameterNotSaved();
            }

            Logger.LogTranslatedOperation("控制器参数配置->零点设置->工作原点->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            View.ResizeWidth();
            ClearParameters();

            // The limits are read before the work-origin collection, so the shared limit values
            // are current by the time the collection is loaded.
            ReadAxisLimt();
            ParameterCollect.Add(GetWorkOriginParam());
            LoadParamToDataTable();

            Logger.LogTranslatedOperation("控制器参数配置->零点设置->工作原点->刷新");
        }

        public void GetCurrentValue()
        {
            // A negative index from the view ends the call with no change.
            var index = View.GetCurrentZeroPointIndex();
            if (index < 0)
            {
                return;
            }

            var param = ParameterCollect[0] as WorkOriginParam;
            if (param == null)
            {
                return;
            }

            // The flag marks the focus changes made by the refresh below as code-driven. The top
            // row index is saved so that the grid scrolls back to where it was.
            View.IsFocusedRowChangedByCode = true;
            var oldTopRowIndex = View.TopRowIndex;

            param.SetCurrentValue(index);
            RefreshGrid();
            View.ExpandGroups();          
            View.SelectCurrentRow();    // 必须放在RefreshGrid()方法后面调用
            View.TopRowIndex = oldTopRowIndex;

            View.IsFocusedRowChangedByCode = false;
        }

        #endregion

        #region 处理事件

        public ParameterCollection GetWorkOriginParam()
        {
            var usedRobot = Controller.RobotCollect.CurrentRobot;
            var workOrigin = usedRobot.GetWorkOriginParam();
            workOrigin?.GetParameter();
            return workOrigin;
        }

        /// <summary>
        /// 运动到工作原点处理函数
        /// </summary>
        public void MoveToPointHandle()
        {
            // The move is skipped without a message if the motion, tool or work object is missing
            // from the MController instance.
            if (MController.GetInstance().GetMotion() == null ||
                MController.GetInstance().GetTool() == null ||
                MController.GetInstance().GetWobj() == null)
            {
                return;
            }

            // A return of 0 from IsAnyIndAxisOnMoving blocks the move with a warning.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning($"存在执行过运动指令的独立轴，【控制器参数配置】-【零点设置】-【工作原点】-【运动到点】无法使用.");
                return;
            }

            var index = View.GetCurrentZeroPointIndex();
            if (index < 0)
            {
                Logger.PrintTranslatedError("无法获取工作原点编号");
                return;
            }

            var param = ParameterCollect[0] as WorkOriginParam;
            if (param == null)
            {
                Logger.PrintTranslatedError("无法获取工作原点参数");
                return;
            }

            var paramList = param.ParameterList;
            var paramStruct = new M_JPos();
            //虚拟控制器
            if (RobotController.IsVritualController)
            {
                // Each origin takes AxisCount + 6 entries, the joint values followed by six
                // EPosData values, and the list count divided by five must equal that. Example:
                // AxisCount 6 gives 12, so a 60-entry list passes, and origin 2 starts at 24, with
                // joints at 24..29 and EPosData at 30..35.
                if ((Controller.AxisCount + 6) != (paramList.Count / 5))
                {
                    Logger.PrintTranslatedError("轴数校验错误");
                    return;
                }
                var index1 = index * (Controller.AxisCount + 6);
                for (int i = 0; i < Controller.AxisCount; i++)
                {
                    paramStruct.JointData[i] = System.Convert.ToDouble(paramList[index1 + i].Value);
                }
                for (int i = 0; i < 6; i++)
                {
                    paramStruct.EPosData[i] = System.Convert.ToDouble(paramList[index1 + Controller.AxisCount + i].Value);
                }
            }
            else //真实控制器
            {
                // Here an origin takes (AxisCount + 6) * 2 + 2 entries, but only its first
                // AxisCount + 6 are read. Example: AxisCount 6 gives 26, so the list count divided
                // by five must be 26, and origin 2 starts at 52, with joints at 52..57 and
                // EPosData at 58..63.
                if ((Controller.AxisCount + 6) * 2 + 2 != (paramList.Count / 5))
                {
                    Logger.PrintTranslatedError("轴数校验错误");
                    return;
                }
                var index1 = index * ((Controller.AxisCount + 6) * 2 + 2);
                for (int i = 0; i < Controller.AxisCount; i++)
                {
                    paramStruct.JointData[i] = System.Convert.ToDouble(paramList[index1 + i].Value);
                }
                for (int i = 0; i < 6; i++)
                {
                    paramStruct.EPosData[i] = System.Convert.ToDouble(paramList[index1 + Controller.AxisCount + i].Value);
                }
            }

            // A failed start is reported, but the button press is logged either way.
            if (!MController.GetInstance().GetMotion().JointMoveToPointStart(paramStruct))
            {
                Logger.PrintTranslatedError("运动到工作原点失败");
            }

            Logger.LogTranslatedOperation($"【控制器参数配置】-【零点设置】-【工作原点】-【运动到点】:按下");
        }

        /// <summary>
        /// 运动到工作原点停止处理函数
        /// </summary>
        public void StopToPointHandle()
        {
            if (MController.GetInstance().GetMotion() == null)
            {
                return;
            }

            // The same independent-axis check only warns here: the move started must be stopped
            // all the same.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning($"存在执行过运动指令的独立轴，【控制器参数配置】-【零点设置】-【工作原点】-【运动到点】无法使用.");
            }

            Logger.LogTranslatedOperation($"【控制器参数配置】-【零点设置】-【工作原点】-【运动到点】:抬起");

            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        /// <summary>
        /// 读取轴数限制
        /// </summary>
        public void ReadAxisLimt()
        {
            // Without a connection, the previous limits in PublicWorkOriginConst stay as they are.
            if (!Controller.IsConnected())
                return;

            // The path code is built in three steps: SYS_CONFIG under the controller, ROBOT_CONFIG
            // under that, and MOTION under that.
            var robotItemPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            var motionItemPathCode = Command.GetItemPathCode(robotItemPathCode, (uint)NodeItemType.ROBOT_CONFIG);
            var pathCode = Command.GetItemPathCode(motionItemPathCode, (uint)NodeItemType.MOTION);
            var axisMin = new object();
            var axisMax = new object();
            var errorCode = Command.GetData(pathCode, (uint)MotionParametersParaType.AXIS_PARA_NEGATIVE_LIMIT, ref axisMin);
            var errorCode2 = Command.GetData(pathCode, (uint)MotionParametersParaType.AXIS_PARA_POSITIVE_LIMIT, ref axisMax);
            // Both results are stored before the error codes are looked at; if either read failed,
            // a warning asks the user to refresh again.
            PublicWorkOriginConst.RobotNegativeLimit = (M_AXIS_DBPARAM)axisMin;
            PublicWorkOriginConst.RobotPositivetiveLimit = (M_AXIS_DBPARAM)axisMax;
            if (errorCode != (int)BLL.Core.ErrorCode.NO_ERROR || errorCode2 != (int)BLL.Core.ErrorCode.NO_ERROR)
            {
                Logger.PrintWarning( DTOTools.GTR("工作原点范围获取失败，请点击刷新进行重试"));
            }
        }
        #endregion


    }
}
