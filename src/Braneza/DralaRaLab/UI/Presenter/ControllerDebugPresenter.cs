/*
 * Reads and writes the controller's log switch settings, which the view holds as one
 * M_LOGSWITCH_COLLECT value. Both directions address the LOG_SWITCH item under the controller's
 * system configuration node, whose path code SysConfigPathCode builds. The event handlers log the
 * operation before carrying it out.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ControllerDebugPresenter : SimpleParamPresenter<IControllerDebugView>
    {
        public static readonly string[] ItemNames = { "Robot", "EtherCAT", "IR-Link", "Trans", "ArmDsp", "RtKine",
                                                            "SHM", "GD"};
        public static readonly string[] ItemLevels = { "None", "Alert", "Crit", "Err", "Warning", "Notice", "Info",
                                                        "Debug" };

        public Controller Controller { get; set; }

        public ControllerDebugPresenter(IControllerDebugView view) : base(view)
        {
        }

        #region 控件事件

        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->调试->控制器调试->保存");
            SaveData();
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->调试->控制器调试->刷新");
            RefreshData();
        }

        public void ViewLoad(object sender, EventArgs e)
        {
            RefreshData(null, null);
        }

        #endregion

        #region 处理事件

        private void RefreshData()
        {
            var result = new object();
            // GetData replaces result through the ref argument, and the cast to
            // M_LOGSWITCH_COLLECT runs only when the code is MLIB_RESULT_OK. A failed read
            // therefore leaves the view's switches as they were.
            int errorCode = Command.GetData(SysConfigPathCode(), (uint)SystemConfigParaType.LOG_SWITCH, ref result);

            if (errorCode != ErrorNumber.MLIB_RESULT_OK)
            {
                Logger.PrintTranslatedMessage("日志切换数据获取失败");
            }
            else
                View.LogSwitchs = (M_LOGSWITCH_COLLECT)result;
        }

        private void SaveData()
        {
            // A failed write is only reported, and the view keeps its values.
            int errorCode = Command.SetData(SysConfigPathCode(), (uint)SystemConfigParaType.LOG_SWITCH, View.LogSwitchs);
            if (errorCode != ErrorNumber.MLIB_RESULT_OK)
            {
                Logger.PrintTranslatedMessage("日志切换数据保存失败");
            }
        }

        private string SysConfigPathCode()
        {
            // Derives the path code of the SYS_CONFIG item under the controller's own path code.
            return Command.GetItemPathCode(Controller.PathCode,
                (uint)NodeItemType.SYS_CONFIG);
        }
        #endregion
    }
}
