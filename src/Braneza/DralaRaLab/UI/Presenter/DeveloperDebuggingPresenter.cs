using System;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;


namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Presenter for developer debug switches: the check that disables axis-configuration
    /// equivalence, and the OS diagnosis ("black box") switch.
    /// </summary>
    public class DeveloperDebuggingPresenter : SimpleParamPresenter<IDeveloperDebuggingView>
    {
        private IDeveloperDebuggingView _view;

        /// <summary>
        /// 设置系统控制器
        /// </summary>
        public Controller Controller { get; set; }

        public DeveloperDebuggingPresenter(IDeveloperDebuggingView view) : base(view)
        {
            _view = view;
        }
        /// <summary>
        /// 获取系统参数段的路径编码
        /// </summary>
        /// <returns></returns>
        private string GetPathCode()
        {
            // Returns null while no controller is set. Callers check Controller first, so Command
            // never receives a null path.
            if (Controller == null)
            {
                return null;
            }

            return Command.GetItemPathCode(Controller.PathCode, DTOPathLib.pathSystemConfig);
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void SaveData(object sender, EventArgs e)
        { 
            // Refreshes after saving, so the view shows the values the controller actually holds,
            // including after an early return.
            SaveData_DeveloperDebugging(null, null);
           
            RefreshData_DeveloperDebugging(null, null);
        }
        /// <summary>
        /// 刷新视图数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void RefreshData(object sender, EventArgs e)
        {
           
            RefreshData_DeveloperDebugging(null, null);
            
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SaveData_DeveloperDebugging(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数配置->系统设置->开发者调试->保存"));
           
            /*轴配置关闭对等性校验，用于强耦合机型测试阶段  start*/
            int nNoDifference = _view.GetAxisNumNoDiffernceToggle();

            // Only OFF or ON may be written. Any other value, such as Unknown left over from a
            // failed read, aborts the save before anything is sent.
            if (nNoDifference != (int)DeveloperSwitchSts.Off && nNoDifference !=
                                                    (int)DeveloperSwitchSts.On)
            {
                Logger.PrintTranslatedWarning("请选择一种伺服校验状态");
                return;
            }

            if (Controller == null)
                return;
            // GetHashCode of an int is the int itself, so this is the plain 0 or 1 value as a
            // ushort.
            ushort nNoDifference_us = Convert.ToUInt16(nNoDifference.GetHashCode());
            int nRet =  Command.SetData(GetPathCode(), (int)SysConfig.NoDifferenceSwitch, nNoDifference_us);
            if (nRet != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("保存电柜轴数通用状态失败，返回值={0}").Replace("{0}", nRet.ToString()));
                // If the axis switch fails to save, the diagnosis switch is never written either.
                return;
            }
            /*轴配置关闭对等性校验，用于强耦合机型测试阶段  end*/


            sbyte isSysOSDiagnoseSw = _view.GetOSDiagnosisToggle();
            if (isSysOSDiagnoseSw != (int)DeveloperSwitchSts.Off &&
                isSysOSDiagnoseSw != (int)DeveloperSwitchSts.On)
            {
                Logger.PrintWarning("请选择一种系统黑匣子记录状态");
                return;
            }

            sbyte tmp = isSysOSDiagnoseSw;
            // 保存黑匣子开关状态
            bool bRet =
                MController.GetInstance().SetOSDiagnosisSwitch(tmp);
            if (!bRet)
            {
                Logger.PrintWarning("保存系统黑匣子记录状态失败");
                return;
            }
            // The success dialog appears only when SetOSDiagnosisSwitch returned true in bRet.
            XtraMessageBox.Show(UserLookAndFeel.Default, "保存成功", "提示", System.Windows.Forms.MessageBoxButtons.OK);
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RefreshData_DeveloperDebugging(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数配置->系统设置->开发者调试->刷新"));
            // Does nothing while disconnected, so the toggles keep their previous state.
            if (Controller == null || !Controller.IsConnected())
                return;
            object retData = new object();
            int nRet = Command.GetData(GetPathCode(), (int)SysConfig.NoDifferenceSwitch, ref retData);
            if (nRet != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("读取电柜轴数通用状态失败，返回值={0}").Replace("{0}", nRet.ToString()));
                // On a failed read the toggle shows Unknown. SaveData will then refuse to save
                // until the user picks ON or OFF.
                _view.SetAxisNumNoDiffernceToggle(DeveloperSwitchSts.Unknown);
                return;
            }
            // 电柜轴数通用状态
            _view.SetAxisNumNoDiffernceToggle((DeveloperSwitchSts)Convert.ToInt32(retData));


            // 更新黑匣子开关状态
            sbyte sysOPDiagnosisSwitchStatus = 0;
            bool bRet = MController.GetInstance().GetOSDiagnosisSwitch(out sysOPDiagnosisSwitchStatus);

            // If the read fails, the toggle shows Unknown, as the axis toggle does.
            if (!bRet)
            {
                Logger.PrintWarning("读取系统黑匣子记录状态失败");
                _view.SetOSDiagnosisToggle(DeveloperSwitchSts.Unknown);
                return;
            }
            _view.SetOSDiagnosisToggle((DeveloperSwitchSts)Convert.ToInt32(sysOPDiagnosisSwitchStatus));
        }
    }
}
