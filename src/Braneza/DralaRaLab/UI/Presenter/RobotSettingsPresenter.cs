/*
 * Presents a robot's structural and kinematic settings. RefreshData rebuilds the parameter
 * collections from the current robot of Controller, each filled from the controller by
 * GetParameter, and hands them to the view through LoadParamToDataTable. SaveData writes them back
 * with SetParameter, and only while the controller is not enabled. Controller must be assigned
 * before either call. OnViewLoad and OnViewDestroyed register and unregister this presenter with
 * the main view presenter service.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 机械臂的基本参数设置
    /// </summary>
    public class RobotSettingsPresenter : SimpleParamPresenter<IRobotSettingsView>, IViewShowRefresh
    {
        /// <summary>
        /// 当前控制器对象
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">机械臂的基本参数设置页面</param>
        public RobotSettingsPresenter(IRobotSettingsView view) : base(view)
        {

        }

        /// <summary>
        /// 保存数据到控制器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        {
            // Writing while enabled is refused: the warning is printed and an exception thrown
            // before any collection is touched, so the caller sees the save fail and nothing is
            // written.
            if (Controller.EnableState)
            {
                Logger.PrintTranslatedWarning("请在非使能状态下设置结构及运动学参数，本次操作无效");
                throw new Exception();//强制异常，与静置参数保持统一
            }

            // Writes back each collection from the last refresh, in the order RefreshData added
            // them.
            foreach (ParameterCollection paramCollect in ParameterCollect)
            {
                paramCollect.SetParameter();
            }
            Logger.LogTranslatedOperation("控制器参数配置->机械臂设置->结构及运动学->保存");
            Logger.PrintTranslatedWarning("结构及运动学参数修改后，请对控制器重新上电并设置零点！");
        }

        /// <summary>
        /// 从控制器获取最新的参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
            // Clearing first keeps repeated refreshes from appending duplicate collections.
            this.ClearParameters();
            // Kept as a typed local because its ImageName drives the view's picture; if the getter
            // returns null or another ParameterCollection subtype, the cast yields null and the
            // image and robot name are left unchanged.
            StructuralParameter param = GetStructuralParam() as StructuralParameter;
            ParameterCollect.Add(param);
            ParameterCollect.Add(GetReductionRatioParam());
            // Coupling parameters are read for every cabinet type except ECCT_X3A_DB_CS; on that
            // cabinet the list holds three collections instead of four.
            if (MController.GetInstance().GetElectricControlCabinetType() != MElectricControlCabinetType.ECCT_X3A_DB_CS)
                ParameterCollect.Add(GetCouplingParam());
            ParameterCollect.Add(GetInternalCompensation());
            if (param != null)
            {
                View.ShowImage(param.ImageName);
                View.RobotName = Controller.RobotName;
            }
            LoadParamToDataTable();
            Logger.LogTranslatedOperation("控制器参数配置->机械臂设置->结构及运动学->刷新");
        }

        /// <summary>
        /// 获取机械臂的结构参数
        /// </summary>
        /// <returns></returns>
        public ParameterCollection GetStructuralParam()
        {
            // Returns null when the robot has no structural parameters; otherwise the collection
            // is filled from the controller before it is returned. The three getters below follow
            // the same pattern.
            Robot robot = Controller.RobotCollect.CurrentRobot;
            StructuralParameter param = robot.GetStructuralParameter();
            if (param != null)
            {
                param.GetParameter();
            }
            return param;
        }

        /// <summary>
        /// 获取机械臂的减速比
        /// </summary>
        /// <returns></returns>
        public ParameterCollection GetReductionRatioParam()
        {
            Robot robot = Controller.RobotCollect.CurrentRobot;
            ReductionRatioParam param = robot.GetReductionRatioParam();
            if (param != null)
            {
                param.GetParameter();
            }
            return param;
        }

        /// <summary>
        /// 获取机械臂的耦合关系
        /// </summary>
        /// <returns></returns>
        public ParameterCollection GetCouplingParam()
        {
            Robot robot = Controller.RobotCollect.CurrentRobot;
            CouplingParameter param = robot.GetCouplingParameter();
            if (param != null)
            {
                param.GetParameter();
            }
            return param;
        }

        /// <summary>
        /// 获取机械臂的内部补偿
        /// </summary>
        /// <returns></returns>
        public ParameterCollection GetInternalCompensation()
        {
            Robot robot = Controller.RobotCollect.CurrentRobot;
            InternalCompensation param = robot.GetInternalCompensation();
            if (param != null)
            {
                param.GetParameter();
            }
            return param;
        }

        /// <summary>
        /// 视图创建后触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registering here and removing in OnViewDestroyed keeps the main presenter from
            // holding this presenter after its view is gone.
            var mainPresenter = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            mainPresenter.AddViewShowRefresh(this);
        }

        /// <summary>
        /// 视图销毁时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            var mainPresenter = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            mainPresenter.RemoveViewShowRefresh(this);
        }
    }
}
