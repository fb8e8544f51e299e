/*
 * Edits the automatic warm-up parameters and reads related flags from the controller. Saving
 * writes the view's parameters through the warm-up object from the MController singleton, and only
 * if that write returns 0 does it switch the warm-up active state. Refresh and load both ask the
 * view to redraw. Load and destroy register and unregister the presenter for show-refresh. The
 * three flag readers build path codes from Controller.PathCode and read single items through
 * Command, so Controller must be set before any of them is called.
 */
using System;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using log4net;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class WarmUpMachinePresenter : SimpleParamPresenter<IWarmUpMachineView>, IViewShowRefresh
    {
        #region 常量

        /// <summary>
        /// Size of the per-axis state array: ReadSupportHeatState always returns 8 entries,
        /// whatever the robot's real axis count.
        /// </summary>
        private const int MAX_AXIS_NUM = 8;  //固定最大8轴

        #endregion

        #region 属性
        
        /// <summary>
        /// Not set by the constructor; the Command-based readers dereference its PathCode, so it
        /// must be assigned first.
        /// </summary>
        public Controller Controller { get; set; }

        #endregion

        #region 构造函数
        public WarmUpMachinePresenter(IWarmUpMachineView view) : base(view)
        {
        }

        #endregion

        #region 公开方法
        
        /// <summary>
        /// 保存数据
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->安装参数->自动热机参数->保存");
            M_WarmUpMachineParam viewParam = base.View.ViewParam;
            // A nonzero result means the write failed and was already logged, so the active state
            // is left as it was. On success, mode 0 turns warm-up off and any other mode turns it
            // on.
            if (WriteWaraUpMachineParam(viewParam) != 0) return;
            //更新自动热机状态
            MController.GetInstance().GetWarmUpMachine().SetActiveStatus(viewParam.mode == 0 ? false : true);

        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->安装参数->自动热机参数->刷新");
            // Passes null and 0 as the controller and refresh type.
            View.ViewShowRefresh(null, 0);
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            // Adds this presenter to the base class's show-refresh list; OnViewDestroyed removes
            // it again.
            base.AddShowRefresh(this);
            // Refreshes the view without the override above, so the refresh is not logged as a
            // user action.
            View.ViewShowRefresh(null, 0);
        }

        /// <summary>
        /// 页面销毁
        /// </summary>
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            base.RemoveShowRefresh(this);
        }

        #endregion

        #region 显示更新
        
        /// <summary>
        /// 显示更新
        /// </summary>
        /// <param name="controller">控制器</param>
        /// <param name="refreshType">自定义的刷新类型</param>
        public void OnViewShowRefresh(object controller, uint refreshType)
        {
          
        }


        /// <summary>
        /// 读取自动热机参数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public int ReadWarmUpMachineParam(out M_WarmUpMachineParam param)
        {
            int result = 0;
            // param is always a fresh object, so callers get default values even when nothing is
            // read.
            param = new M_WarmUpMachineParam();
            MWarmUpMachine warmUpMachine = MController.GetInstance().GetWarmUpMachine();
            // With no warm-up object the method returns 0 and the default param, which callers
            // treat as success.
            if (warmUpMachine is null) return result;
            result = warmUpMachine.ReadWarmUpMachineParam(param);
            if (result != 0)
            {
                
                Logger.PrintTranslatedError("自动热机参数读取失败");
            }

            return result;
        }

        /// <summary>
        /// 下发自动热机参数
        /// </summary>
        /// <param name="param"></param>
        public int WriteWaraUpMachineParam(M_WarmUpMachineParam param)
        {
            int result = 0;
            MWarmUpMachine warmUpMachine = MController.GetInstance().GetWarmUpMachine();
            // With no warm-up object nothing is written and 0 is returned, so SaveData goes on as
            // if the write succeeded.
            if (warmUpMachine is null) return result;
            result = warmUpMachine.WriteWarmUpMachineParam(param);
            if (result != 0)
            {
                
                Logger.PrintTranslatedError("自动热机参数下发失败");
            }
            else
            {
                // The success message is printed only for result 0.
                Logger.PrintTranslatedMessage("自动热机参数下发成功");
            }

            return result;
        }

        /// <summary>
        /// 读取各轴温度功能状态
        /// </summary>
        /// <param name="state"></param>
        public int ReadSupportHeatState(out bool[] state)
        {
            int result = 0;

            // All axes start as false; they stay false if the read fails or the axis index is past
            // the robot's axis count.
            state = new bool[MAX_AXIS_NUM];
            //给默认返回值
            for (int i = 0; i < MAX_AXIS_NUM; i++)
            {
                state[i] = false;
            }

            // Builds the item path step by step: controller install parameters, then mechanical
            // units, then the auto warm-up node. Each call derives a child path code from its
            // parent.
            var controllerPathCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)CommandControllerDataItemIndex.ControllerInstallParam);
            var mechUnitPathCode =
                Command.GetItemPathCode(controllerPathCode, (uint)CommandControllerDataItemIndex.MechUnits);
            var warmUpPathCode =
                Command.GetItemPathCode(mechUnitPathCode, (uint)CommandMechUnitDataItemIndex.AutoWarmUpMachine);

            object obj = new object();
            // The IsOpen item is expected to come back as a double array with one value per axis.
            result = Command.GetData(warmUpPathCode, (uint) CommandMechUnitWarmUpMachineDataIndex.IsOpen, ref obj);
            if (result != 0)
            {
                Logger.PrintTranslatedError("各轴温度功能信息读取失败");
                // On failure the caller still gets the all-false array.
                return result;
            }

            double[] res = new double[MAX_AXIS_NUM];
            res = (double[])obj;

            //根据轴数加载绑定控件
            int axisCount = MController.GetInstance().GetRobotMechUnitAxisNum();
            // Only the robot's own axes are filled; for a 6-axis robot, entries 6 and 7 keep
            // false.
            for (int axis = 0; axis < axisCount; axis++)
            {
                //设置绑定控件启用
                if (res[axis] < 0.0001)
                {
                    // Values below 0.0001 count as off. For example, 0.0 or -1.0 gives false and
                    // 1.0 gives true.
                    state[axis] = false;
                }
                else
                {
                    state[axis] = true;
                }
            }

            return result;
        }


        /// <summary>
        /// 读取温度校准状态
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public int ReadTemperatrueCalibState(out bool state)
        {
            int result = 0;
            state = false;
            var controllerPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)CommandControllerDataItemIndex.ControllerInstallParam);
            var mechUnitPathCode = Command.GetItemPathCode(controllerPathCode, (uint) CommandControllerDataItemIndex.MechUnits);
            // Same path prefix as the warm-up readers, but ends at the temperature calibration
            // node instead.
            var warmUpPathCode = Command.GetItemPathCode(
                mechUnitPathCode, (uint)CommandMechUnitDataItemIndex.TemperatrueCalib);
            object temperatrueCalib = new object();
            
            result = Command.GetData(warmUpPathCode,
                (uint)CommandMechUnitTemperatrueCalibIndex.TemperatrueCalibFlag, ref temperatrueCalib);
            if (result != 0)
            {
                
                Logger.PrintTranslatedError("温度校准状态读取失败");
                return result;
            }

            // The returned object's CalibFlag property is read by reflection and converted to
            // ushort, so any returned type with that property works.
            ushort calibStatus = Convert.ToUInt16(temperatrueCalib.GetType().GetProperty("CalibFlag")
                .GetValue(temperatrueCalib));
            //0：未做过温度校准；1：执行过温度校准

            if (calibStatus == 1)
            {
                // Only a flag of exactly 1 gives true; every other value leaves state false.
                state = true;
            }
            
            return result;
        }

        /// <summary>
        /// 读取是否支持温升保护功能
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public int ReadOverHeatSupportState(out bool state)
        {
            int result = 0;
            state = false;

            object obj = new object();

            var controllerPathCode = Command.GetItemPathCode(Controller.PathCode,
                (uint)CommandControllerDataItemIndex.ControllerInstallParam);
            var mechUnitPathCode =
                Command.GetItemPathCode(controllerPathCode, (uint)CommandControllerDataItemIndex.MechUnits);
            var warmUpPathCode =
                Command.GetItemPathCode(mechUnitPathCode,
                    (uint)CommandMechUnitDataItemIndex.AutoWarmUpMachine);
            // Reads the WarmUpMachineSupport item under the same auto warm-up path that
            // ReadSupportHeatState uses.
            result = Command.GetData(warmUpPathCode,
                (uint)CommandMechUnitWarmUpMachineDataIndex.WarmUpMachineSupport, ref obj);
            if (result != 0)
            {
                state = false;
                Logger.PrintTranslatedError("是否支持温升保护功能参数读取失败");
            }
            else
            {
                // The value is converted to short and compared with 1. For example, 1 gives true,
                // while 0 or 2 gives false.
                state = Convert.ToInt16(obj) == 1;
            }
            return result;
        }
        #endregion
    }
}
