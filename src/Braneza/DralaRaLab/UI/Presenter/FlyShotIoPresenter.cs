/*
 * Shows and changes the fly-shot I/O setting, a ushort item in the system-config path. RefreshView
 * reads it into both the view's selection and its shown status. It sets _isCurrentValid only when
 * the whole read succeeds. ConfirmChange writes the selection only if it differs from that status,
 * or if the last read did not succeed. OnViewLoad refreshes first, and then hides the setting when
 * the controller's cabinet type equals PlsCabinet.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class FlyShotIoPresenter : SimpleParamPresenter<IFlyShotIoView>
    {
        /// <summary>
        /// 获取当前状态是否成功
        /// </summary>
        private bool _isCurrentValid;

        /// <summary>
        /// 系统控制器
        /// </summary>
        public Controller Controller { get; set; }

        public FlyShotIoPresenter(IFlyShotIoView view) : base(view)
        {
        }

        /// <summary>
        /// 视图加载事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            RefreshData(null, null);

            // Compared as int. The refresh above still runs for this cabinet type; only the
            // visibility changes.
            if (Controller.ElectricControlCabinetType
                == Convert.ToInt32(CabinetType.PlsCabinet))
            {
                View.FlyShotIoVisible = false;
            }
        }

        /// <summary>
        /// 视图保存
        /// </summary>
        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->飞拍I/O->保存");

            ConfirmChange();
        }

        /// <summary>
        /// 视图刷新
        /// </summary>
        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->系统设置->飞拍I/O->刷新");

            RefreshView();
        }

        /// <summary>
        /// 确认修改<para/>
        /// 设置飞拍I/O开关状态到控制器
        /// </summary>
        private void ConfirmChange()
        {
            // Skipped only when the last read succeeded and the selection is unchanged; otherwise
            // the write is always tried.
            if (_isCurrentValid && (View.FlyShotIoSelect == View.FlyShotIoStatus))
            {
                Logger.PrintTranslatedMessage("当前设置与需要切换的设置一致");
                return;
            }

            // FlyShotIoSelect is passed as it is. FlyShotIoStatus follows it only when SetData
            // returns 0.
            int ret = Command.SetData(GetSysConfigPathCode(),
                (int)SysConfig.ExIoFlyShot, View.FlyShotIoSelect);

            if (ret != 0)
            {
                Logger.PrintTranslatedMessage("设置飞拍I/O失败");
                return;
            }

            View.FlyShotIoStatus = View.FlyShotIoSelect;
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        private void RefreshView()
        {
            _isCurrentValid = false;

            // Any exception is logged and leaves _isCurrentValid false, including an
            // InvalidCastException from unboxing a reply that is not a ushort.
            try
            {
                object rt = new object();
                int ret = Command.GetData(GetSysConfigPathCode(), (int)SysConfig.ExIoFlyShot, ref rt);

                if (ret != 0)
                {
                    Logger.PrintTranslatedMessage("获取飞拍I/O设置失败");
                    return;
                }

                ushort ctrlStatus = (ushort)rt;
                View.FlyShotIoSelect = ctrlStatus;
                View.FlyShotIoStatus = ctrlStatus;
                // Set last, so it becomes true only after both view fields have been updated.
                _isCurrentValid = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }


        /// <summary>
        /// 获取系统参数段的路径编码
        /// </summary>
        /// <returns></returns>
        private string GetSysConfigPathCode()
        {
            // Requires Controller to be set, since it is used without a null check.
            return Command.GetItemPathCode(Controller.PathCode, DTOPathLib.pathSystemConfig);
        }
    }
}
