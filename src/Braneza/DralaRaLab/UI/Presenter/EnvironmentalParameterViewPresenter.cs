/*
 * Reads and writes the controller's ambient temperature setting and encoder calibration flag for
 * an environment parameter view. Saving checks the view's temperature, sends it with the flag
 * through Command.SetData, then reads the value back. Reading and writing both use the same node
 * path: the controller's path code, then SYS_CONFIG, then ROBOT_CONFIG, then MACHINE_PARAMETER. A
 * read pulls Temperature, CalibFlag and CalibData from the returned object by reflection, builds a
 * calibration text and posts both values to the view. Loading the view registers the presenter for
 * show-refresh, and destroying the view removes that registration.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DralaRa.EtherCAT;
using MelraLia;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 环境参数视图 Presenter
    /// </summary>
    public class EnvironmentalParameterViewPresenter : SimpleParamPresenter<IEnvironmentalParameterView>, IViewShowRefresh
    {
        /// <summary>
        /// 控制器对象
        /// </summary>
        public Controller Controller { get; set; }
        /// <summary>
        /// True only when both the teach-pad control authority and the user edit authority checks
        /// pass.
        /// </summary>
        public bool Authority
        {
            get
            {
                if (Controller.ConfirmCtrlAuthority(M_CTL_AUTHORITY.AUTHORITY_TEACHPAD, false)&&Controller.ConfirmUserAuthority(M_EUSER_MODE.USER_EDIT, false))
                {
                    return true;
                }
                return false;
            }
        }
        #region 字段
        /// <summary>
        /// Inclusive lower bound checked by IsSuitableTemperature.
        /// </summary>
        private readonly double _minTemperatureValue = -40;
        private readonly double _maxTemperatureValue = 85;
        /// <summary>
        /// Holds 25 until a save or a successful read replaces it.
        /// </summary>
        private double _currentTemperatureValue = 25;
        /// <summary>
        /// Set only when a read returns calib flag 0 or 1. Any other flag keeps the earlier text.
        /// </summary>
        private string _calibResultString = "";
        #endregion

        #region Constructor
        public EnvironmentalParameterViewPresenter(IEnvironmentalParameterView view) : base(view)
        {

        }
        #endregion

        #region SaveData
        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->机械臂设置->环境参数->保存");
            // The format check runs before the range check. Only a format failure shows a message
            // box. A range failure is only logged.
            if(View.TemperatureValueCorrent() == false)
            {
                XtraMessageBox.Show(DTOTools.GTR("输入的温度数据不正确"), DTOTools.GTR("提示"),MessageBoxButtons.OK, MessageBoxIcon.Information);
                Logger.PrintTranslatedWarning("输入的温度数据不正确");
                return;
            }
            if (IsSuitableTemperature() == false)
            {
                Logger.PrintTranslatedWarning("环境温度设置不合适，请输入[-40,85]之间的温度值");
                return;
            }
            // The cache is updated before sending, so it keeps the new value even if the send
            // fails.
            _currentTemperatureValue = View.Temperature;
            // Boxed as an int, 1 or 0, for SetData.
            object isEncoderCalib = View.IsEncoderCalib ? 1 : 0;
            #region 控制器 灵巧关节 0 配置 下发
            // 字典 路径名称
            string sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
            // 关节0  获取其路径
            var robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG);
            // 关节0的配置 获取其路径  
            var machineParameterPathCode = Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MACHINE_PARAMETER);
            // 配置 配置温度并下发配置
            int sendState = Command.SetData(machineParameterPathCode, (uint)MachineParametersParaType.AMBIENT_TEMPERATURE_PARAMETER, _currentTemperatureValue, isEncoderCalib);
            // A state of 0 means success.
            if (sendState == 0)
            {
                Logger.PrintTranslatedMessage("环境温度下发成功");
            }
            else
            {
                Logger.PrintTranslatedError("环境温度下发失败");
            }
            #endregion
            // Reads the value back even after a failed send, so the view shows what the controller
            // holds.
            Refresh();
        }
        #endregion

        #region RefreshData
        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->机械臂设置->环境参数->刷新");
            Refresh();
        }

        private void Refresh()
        {
            // Without the protocol running, nothing is read and the view keeps its current values.
            if (MController.GetInstance().IsProtectAlgWork == false)
            {
                Logger.PrintTranslatedWarning("协议未启动，请先启动协议");
                return;
            }
            #region 控制器 灵巧关节 0 配置 刷新
            try
            {
                // 字典 路径名称
                string sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
                // 关节0  获取其路径
                var robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG);
                // 关节0的配置 获取其路径  
                var machineParameterPathCode = Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MACHINE_PARAMETER);
                // 配置 读取温度及校准数据
                object outData = new object();
                // Any non-zero state counts as failure here, as it does in the save path.
                int getState = Command.GetData(machineParameterPathCode, (uint)MachineParametersParaType.AMBIENT_TEMPERATURE_PARAMETER, ref outData, null);
                if (getState != 0)
                {
                    Logger.PrintTranslatedWarning("环境温度刷新失败");
                }
                else
                {
                    // The property names must match the returned object. A missing property makes
                    // GetProperty return null, and the exception is caught below.
                    _currentTemperatureValue = Convert.ToDouble(outData.GetType().GetProperty("Temperature").GetValue(outData));
                    var calibFlag = Convert.ToUInt16(outData.GetType().GetProperty("CalibFlag").GetValue(outData));
                    if (calibFlag == 0)
                    {
                        _calibResultString = DTOTools.GTR("未校准");
                    }
                    else if(calibFlag == 1)
                    {
                        var calibDatas = (short[])outData.GetType().GetProperty("CalibData").GetValue(outData);
                        // Only 6 or 4 axes produce text. Any other count keeps the earlier string.
                        // If calibDatas has fewer entries than axes, the exception is caught
                        // below.
                        if (MController.GetInstance().GetRobotMechUnitAxisNum() == 6)
                        {
                            _calibResultString = DTOTools.GTR("已校准") + string.Format("    \nJ1:{0}  J2:{1}  J3:{2}  J4:{3}  J5:{4}  J6:{5}", calibDatas[0], calibDatas[1], calibDatas[2], calibDatas[3], calibDatas[4], calibDatas[5]);
                        }
                        else if (MController.GetInstance().GetRobotMechUnitAxisNum() == 4)
                        {
                            _calibResultString = DTOTools.GTR("已校准") + string.Format("    \nJ1:{0}  J2:{1}  J3:{2}  J4:{3}", calibDatas[0], calibDatas[1], calibDatas[2], calibDatas[3]);
                        }
                    }
                    
                    // Reached only after a successful read, so a failed read leaves the view
                    // unchanged.
                    SetDataToView();
                }
            }
            catch (Exception ex)
            {
                // Any failure in path lookup, reflection, conversion or indexing ends up here and
                // is only logged.
                Logger.PrintTranslatedError($"获取参数出现错误，错误信息为{ex.Message}");
            }
            #endregion
        }
        #endregion

        #region View Load Event, Invoked By View
        /// <summary>
        /// Goes through RefreshData, so a load is also logged as a refresh operation.
        /// </summary>
        public void OnSubViewLoad(object sender, EventArgs e)
        {
            RefreshData(sender, e);
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// 判断当前温度是否在合适的值    -40~85℃
        /// </summary>
        /// <returns></returns>
        private bool IsSuitableTemperature()
        {
            // Both bounds are inclusive. For example, 85 passes and 85.1 fails.
            if(View.Temperature>_maxTemperatureValue || View.Temperature < _minTemperatureValue)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置数据显示在界面
        /// </summary>
        private void SetDataToView()
        {
            // Post runs the lambda asynchronously on the view's context. It reads the fields when
            // it runs, not when it is queued.
            View.SyncContext.Post((state) =>
            {
                View.Temperature = _currentTemperatureValue;
                View.CalibData = _calibResultString;
            }, null);
        }
        #endregion

        /// <summary>
        /// Registers for show-refresh before the first read.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            AddShowRefresh(this);
            RefreshData(null, null);
        }
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Matches the AddShowRefresh call in OnViewLoad.
            RemoveShowRefresh(this);
        }
    }
}
