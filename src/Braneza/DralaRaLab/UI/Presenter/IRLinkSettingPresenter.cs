/*
 * Drives the IR-Link station and slave configuration screen. User actions on an IIRLinkSetting
 * view go to the Controller's IRLinkManager, and the data tables it returns go back to the view.
 * Station and slave positions come from the view's focused rows, where a negative index means
 * nothing is focused, and each successful add or remove moves focus to a nearby row. OnViewLoad
 * registers the presenter for show-refresh and fills the view, and OnViewDestroyed removes that
 * registration. Controller must be assigned before the handlers run, because only SaveData and
 * RefreshData check it for null.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using TelveRia;

using Braneza.DralaRaLab.BLL.Core;

using Braneza.DralaRaLab.BLL.Interpreter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class IRLinkSettingPresenter : SimpleParamPresenter<IIRLinkSetting>, IViewShowRefresh
    {
        /// <summary>
        /// Kept so OnSlaveClicked can call PopupConfigSlave directly; the other handlers reach the
        /// view through the base class's View.
        /// </summary>
        private IIRLinkSetting _view;

        public Controller Controller { get; set; }
        private List<int> _stationList = new List<int>();

        public IRLinkSettingPresenter(IIRLinkSetting view) : base(view)
        {
            _view = view;
        }

        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->IR-Link设置->保存");
            if (Controller == null || Controller.IRLinkManager == null)
            {
                return;
            }
            int ret = 0;
            // Zero means the configuration was written; any other code is shown in an error box
            // and the save stops there.
            ret = Controller.IRLinkManager.SetConfigToController();
            if (ret != 0)
            {
                XtraMessageBox.Show(
                 DevExpress.LookAndFeel.UserLookAndFeel.Default,
                 DTOTools.GTR("IR-Link设置失败，ret={0}").Replace("{0}",ret.ToString()),
                 DTOTools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Polls up to 10 times, 50 ms apart (about 500 ms in all), until
            // ConfirmCanWriteAndSaveParamFlag(false) returns true; the first success saves to
            // file, shows the success message and ends the loop.
            for(int i = 0; i < 10; i++)
            {
                System.Threading.Thread.Sleep(50);
                if (Controller.ConfirmCanWriteAndSaveParamFlag(false))
                {
                    Controller.SaveFlieCommand();
                    XtraMessageBox.Show(DevExpress.LookAndFeel.UserLookAndFeel.Default,
                        DTOTools.GTR("IR-Link设置成功，请确认界面配置与物理连接的数量及顺序相一致，然后重新上电生效"),
            DTOTools.GTR("提示"), MessageBoxButtons.OK);
                    break;
                }
                // After the tenth failed poll it calls the flag check with true and leaves without
                // telling the user.
                if(i == 9)
                {
                    Controller.ConfirmCanWriteAndSaveParamFlag(true);
                    break;
                }
            }
            return;
        }


        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->IR-Link设置->刷新");
            // With no controller or manager the refresh does nothing.
            if (Controller == null || Controller.IRLinkManager == null)
            {
            }
            else
            {
                // The manager's load step runs first, then the station table and the
                // available-slave table are fetched and pushed to their views.
                Controller.IRLinkManager.OnViewLoadEvent();
                var dt = Controller.IRLinkManager.GetStationDatatable();
                this.View.RefreshStationView(dt);

                var dt2 = Controller.IRLinkManager.GetAvaSlaveDatatable();
                this.View.RefreshAvailableSlaveView(dt2);
            }
        }


        public void OnViewLoad(object sender, EventArgs e)
        {
            // Registers for show-refresh before the first refresh, so later refreshes reach this
            // presenter too.
            this.AddShowRefresh(this);
            this.RefreshData(null, null);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            this.RemoveShowRefresh(this);
        }

        public void OnStationFocused(object sender, EventArgs e)
        {
            // With no station focused the slave view is cleared instead of loaded.
            int index = this.View.GetFocusedStationIndex();
            if(index < 0)
            {
                this.View.RefreshSlaveView(null);
                return;
            }
            var dt = Controller.IRLinkManager.GetSlaveDatatable(index);
            this.View.RefreshSlaveView(dt);
        }

        public void OnSlaveClicked(object sender, EventArgs e)
        {
            int stationIndex = this.View.GetFocusedStationIndex();
            if (stationIndex < 0)
            {
                return;
            }
            int slaveIndex = this.View.GetFocusedSlaveIndex();
            if (slaveIndex < 0)
            {
                return;
            }
            eIRSlaveType type = Controller.IRLinkManager.GetSlaveType(stationIndex, slaveIndex);
            // Only the 4AD, 4DA, 8AD and 2ENC slave types have per-module settings; any other type
            // is logged as needing none.
            if(type!= eIRSlaveType.ID_SLAVE_TYPE_4AD && type != eIRSlaveType.ID_SLAVE_TYPE_4DA
                && type != eIRSlaveType.ID_SLAVE_TYPE_8AD && type != eIRSlaveType.ID_SLAVE_TYPE_2ENC)
            {
                Logger.PrintTranslatedMessage("该IR-Link模块无需配置");
                return;
            }
            var list = Controller.IRLinkManager.GetModuleInfo(stationIndex, slaveIndex);
            // A null module info list is logged as an error and no popup opens.
            if(list == null)
            {
                Logger.PrintTranslatedError("获取该IR-Link模块配置信息失败");
                return;
            }
            _view.PopupConfigSlave(type, list);
        }

        public void OnAddStation(object sender, EventArgs e)
        {
            // The new station goes right after the focused one; with nothing focused (-1) the
            // index becomes 0, so it is inserted first.
            int index = this.View.GetFocusedStationIndex() + 1;
            if(index < 0)
            {
                index = 0;
            }
            bool ret = this.Controller.IRLinkManager.AddStation(index);
            if (!ret)
            {
                Logger.PrintTranslatedError("添加IR-Link站点失败");
                return;
            }
            Logger.PrintTranslatedMessage("添加IR-Link站点成功");
            this.View.SetSpecificStationFocused(index);
        }
        public void OnMinusStation(object sender, EventArgs e)
        {
            int index = this.View.GetFocusedStationIndex();
            if (index < 0)
            {
                return;
            }
            bool ret = this.Controller.IRLinkManager.MinusStation(index);
            if (!ret)
            {
                Logger.PrintTranslatedError("删除IR-Link站点失败");
                return;
            }
            Logger.PrintTranslatedMessage("删除IR-Link站点成功");
            // Focus moves to the station before the removed one; removing station 0 sets no focus
            // here.
            int newIndex = index - 1;
            if(newIndex >= 0)
            {
                this.View.SetSpecificStationFocused(newIndex);
            }
        }

        public void OnAddSlave(object sender, EventArgs e)
        {
            int stationIndex = this.View.GetFocusedStationIndex();
            if (stationIndex < 0)
            {
                return;
            }
            // The new slave goes after the focused slave, e.g. focused slave 2 gives position 3,
            // which is then focused; with no focused slave it goes first.
            int slaveIndex = this.View.GetFocusedSlaveIndex() + 1;
            if (slaveIndex < 0)
            {
                slaveIndex = 0;
            }
            // With no available slave type focused, the first entry in the available list is used.
            int avaIndex = this.View.GetFocusedAvaSlaveIndex();
            if(avaIndex < 0)
            {
                avaIndex = 0;
            }
            bool ret = this.Controller.IRLinkManager.AddSlave(stationIndex, slaveIndex, avaIndex);
            if(!ret)
            {
                Logger.PrintTranslatedError("添加IR-Link模块失败");
                return;
            }
            Logger.PrintTranslatedMessage("添加IR-Link模块成功");
            this.View.SetSpecificSlaveFocused(slaveIndex);
        }

        public void OnMinusSlave(object sender, EventArgs e)
        {
            int stationIndex = this.View.GetFocusedStationIndex();
            if (stationIndex < 0)
            {
                return;
            }
            int slaveIndex = this.View.GetFocusedSlaveIndex();
            if (slaveIndex < 0)
            {
                return;
            }
            bool ret = this.Controller.IRLinkManager.MinusSlave(stationIndex, slaveIndex);
            if (!ret)
            {
                Logger.PrintTranslatedError("删除IR-Link模块失败");
                return;
            }
            Logger.PrintTranslatedMessage("删除IR-Link模块成功");
            // As with stations, focus moves to the previous slave, and none is set when slave 0
            // was removed.
            int newIndex = slaveIndex - 1;
            if (newIndex >= 0)
            {
                this.View.SetSpecificSlaveFocused(newIndex);
            }
        }

    }
}
