/*
 * Shows and changes the controller's dynamic-brake switch, a ushort item in the system-config path
 * where 1 means on. RefreshView reads the item into both the view's current status and its
 * editable switch, and records in _isCurrentValid whether that read worked. ConfirmChange is
 * reached from SaveData or OnConfirmChange. It writes the edited switch when it differs from the
 * last read status, or whenever that read failed. Controller must be set before any of these run,
 * because the path code is built from it.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class DynBrakePresenter : SimpleParamPresenter<IDynBrakeView>
    {
        /// <summary>
        /// 获取当前状态是否成功
        /// </summary>
        private bool _isCurrentValid;

        /// <summary>
        /// 系统控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="view"></param>
        public DynBrakePresenter(IDynBrakeView view) : base(view)
        {
        }

        /// <summary>
        /// 视图保存
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            ConfirmChange();
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->动态制动->保存");
        }

        /// <summary>
        /// 视图刷新
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            RefreshView();
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->动态制动->刷新");
        }

        /// <summary>
        /// 确认修改
        /// <para>设置动态制动开关状态到控制器</para>
        /// </summary>
        private void ConfirmChange()
        {
            // The write is skipped only when the last read succeeded and nothing was changed.
            // After a failed read the current status is unknown, so the write is always tried.
            if (_isCurrentValid && (View.DynBrakeSwitch == View.CurrentSwitchStatus))
            {
                Logger.PrintTranslatedMessage("当前状态与需要切换的状态一致");
                return;
            }

            // true is sent as 1 and false as 0, cast to ushort for the controller.
            int sw = View.DynBrakeSwitch ? 1 : 0;
            int ret = Command.SetData(GetSysConfigPathCode(), (int)SysConfig.DynamicBreakingSwitch,
                (ushort)sw);

            if (ret != 0)
            {
                Logger.PrintTranslatedMessage("设置动态制动开关状态失败");
                return;
            }
            // The shown status changes only after a successful write, so an immediate second save
            // with no edit is skipped.
            View.CurrentSwitchStatus = View.DynBrakeSwitch;
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        private void RefreshView()
        {
            // Cleared first, so a failed read leaves ConfirmChange forced to write.
            _isCurrentValid = false;

            object rt = new object();
            int ret = Command.GetData(GetSysConfigPathCode(), (int)SysConfig.DynamicBreakingSwitch, ref rt);

            if (ret != 0)
            {
                Logger.PrintTranslatedMessage("获取动态制动开关状态失败");
                return;
            }

            // Unboxing needs rt to hold a ushort. Only 1 counts as on, so 0, or a value such as 2,
            // both show as off.
            ushort ctrlStatus = (ushort)rt;
            _isCurrentValid = true;
            View.CurrentSwitchStatus = ctrlStatus == 1;
            View.DynBrakeSwitch = ctrlStatus == 1;
        }

        /// <summary>
        /// 视图加载事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// 确认修改事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnConfirmChange(object sender, EventArgs e)
        {
            ConfirmChange();
        }


        /// <summary>
        /// 获取系统参数段的路径编码
        /// </summary>
        /// <returns></returns>
        private string GetSysConfigPathCode()
        {
            return Command.GetItemPathCode(Controller.PathCode, DTOPathLib.pathSystemConfig);
        }
    }
}
