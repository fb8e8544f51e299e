/*
 * Reads and writes the SN-code match switch on the controller's system-config item, and starts an
 * SN reset whose progress is then polled. SaveData sends the switch chosen in the view and
 * RefreshData reads it back into the view. OnResetSn sends the reset command, shows the reset as
 * in progress and turns on the view's progress refresh. OnRefreshResetProgress keeps updating the
 * view until a final state turns that refresh off. Every command is addressed to the item path
 * built by GetPathCode from the bound Controller.
 */
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 本类用于SN匹配View的逻辑处理
    /// </summary>
    public class SNMatchPresenter : SimpleParamPresenter<ISNMatchView>, IViewShowRefresh
    {
        /// <summary>
        /// Same instance the base class receives, kept typed so the SN-specific view members can be
        /// called.
        /// </summary>
        private ISNMatchView _view;

        public Controller Controller { get; set; }

        public SNMatchPresenter(ISNMatchView view) : base(view)
        {
            _view = view;
        }

        /// <summary>
        /// Returns null when no controller is bound; every read and write in this class goes
        /// through it.
        /// </summary>
        private string GetPathCode()
        {
            if ( Controller == null)
            {
                return null;
            }
            return Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);
        }

        public override void SaveData(object sender, EventArgs e)
        {
            MatchSwitch selection = _view.GetSwitchSelection();
            // Unknown means nothing is selected, so the save stops with a warning before anything
            // is sent.
            if (selection == MatchSwitch.Unknown)
            {
                Logger.PrintTranslatedWarning("请选择一种SN码匹配开关状态");
                return;
            }

            // Checked after the selection, so an unbound presenter still warns about an empty
            // choice.
            if (Controller == null)
            {
                return;
            }

            // Sent as a ushort under property 0x32. The message that follows says it takes effect
            // after the next power-up.
            ushort onff = Convert.ToUInt16(selection.GetHashCode());
            // A nonzero return shows a dialog with that value and leaves the view and the log
            // unchanged.
            int ret = Command.SetData(GetPathCode(), (uint)SystemConfigParaType.SN_CHECK_SWITCH, onff);
            if (ret != 0)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("设置SN码匹配开关状态失败，返回值={0}").Replace("{0}", ret.ToString()), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                return;
            }
            XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("SN码匹配开关设置成功，重新上电生效"), DTOTools.GTR("提示"), MessageBoxButtons.OK);

            // The view is updated and the operation logged only after the controller accepts the
            // value.
            _view.SetSwitch(selection);
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->SN码匹配->保存");
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            // Refresh also needs an online controller; otherwise it returns without a message.
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            // Only a placeholder; GetData replaces it through the ref argument.
            object onff = new object();
            int ret = Command.GetData(GetPathCode(), (uint)SystemConfigParaType.SN_CHECK_SWITCH, ref onff);
            if (ret != 0)
            {
                // After a failed read, the view keeps the switch state it showed before.
                Logger.PrintWarning(DTOTools.GTR("读取SN码匹配开关状态失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            // The reply is unboxed as ushort, in the same encoding as SaveData.
            _view.SetSwitch((MatchSwitch)Enum.ToObject(typeof(MatchSwitch), (ushort)onff));
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->SN码匹配->刷新");
        }

        /// <summary>
        /// Writing 0 to property 0x33 starts the SN reset. Progress is then polled through
        /// OnRefreshResetProgress until the reset ends.
        /// </summary>
        public void OnResetSn(object sender, EventArgs e)
        {
            // When the controller is unbound or offline, a message is printed and no reset is
            // sent.
            if (Controller == null || !Controller.IsConnected())
            {
                Logger.PrintTranslatedMessage("控制器未连接，操作无效");
                return;
            }

            // On failure, the progress display and polling are left as they were.
            int ret = Command.SetData(GetPathCode(), (uint)SystemConfigParaType.SN_RESET_CMD, 0);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("重置SN码失败，返回值={0}").Replace("{0}", ret.ToString()));
                return;
            }

            // In progress is shown before the first poll, so the view never shows an older result.
            _view.SetProgress(ResetSts.Ing);
            _view.EnableResetProgressRefresh(true);
            Logger.LogTranslatedOperation(@"控制器参数配置->系统设置->SN码匹配->重置SN码");
        }

        /// <summary>
        /// Polls property 0x34. The reply is unboxed as int, so it must be a boxed int.
        /// </summary>
        public void OnRefreshResetProgress(object sender, EventArgs e)
        {
            if (Controller == null || !Controller.IsConnected())
            {
                return;
            }

            object progressValue = new object();
            int ret = Command.GetData(GetPathCode(), (uint)SystemConfigParaType.SN_RESET_PROGRESS_READING, ref progressValue);
            if (ret != 0)
            {
                Logger.PrintWarning(DTOTools.GTR("获取SN码重置进度失败，返回值={0}").Replace("{0}", ret.ToString()));
                // A failed read also stops polling, so the progress stays at its last shown state.
                _view.EnableResetProgressRefresh(false);
                return;
            }

            // An integer that is not a defined ResetSts member still converts and falls through to
            // the failure branch below.
            ResetSts progress = (ResetSts)Enum.ToObject(typeof(ResetSts), (int)progressValue);
            _view.SetProgress(progress);

            // Ing and Initial keep polling. Any other state is final: Finished counts as
            // success, and everything else counts as failure.
            if (progress == ResetSts.Ing || progress == ResetSts.Initial)
            {
                return;
            }
            else
            {
                // Polling is stopped before the result dialog is shown.
                _view.EnableResetProgressRefresh(false);
                if (progress == ResetSts.Finished)
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("重置SN码成功，重新上电生效"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                }
                else
                {
                    XtraMessageBox.Show(UserLookAndFeel.Default, DTOTools.GTR("重置SN码失败"), DTOTools.GTR("提示"), MessageBoxButtons.OK);
                }
            }
        }
        public void OnViewLoad(object sender, EventArgs e)
        {
            // This registration is removed again in OnViewDestroyed.
            this.AddShowRefresh(this);
            // RefreshData ignores its sender and arguments, so nulls are passed.
            RefreshData(null, null);
        }
        public void OnViewDestroyed(object sender, EventArgs e)
        {
            // Undoes the registration made in OnViewLoad.
            this.RemoveShowRefresh(this);
        }
    }
}
