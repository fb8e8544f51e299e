/*
 * Moves the Modbus slave TCP and RTU settings between the settings view and the controller's
 * ModbusSlaveManager. RefreshData reads both configurations from the controller and pushes them
 * into the view. SaveData reads both from the view and sends them together. Refresh runs only when
 * the controller is connected, while save checks only for a controller and its link manager.
 * OnViewLoad registers the presenter for show-refresh and loads data at once, and OnViewDestroyed
 * removes that registration.
 */
using System;

using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class ModbusSlaveSettingPresenter : SimpleParamPresenter<IModbusSlaveSettingView>, IViewShowRefresh
    {
        private IModbusSlaveSettingView _view;

        public Controller Controller { get; set; }

        public ModbusSlaveSettingPresenter(IModbusSlaveSettingView view) : base(view)
        {
            _view = view;
        }

        public override void SaveData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->Modbus设置->保存");
            View.CloseEditors();
            if (Controller == null || Controller.IRLinkManager == null)
            {
                return;
            }
            M_MODBUS_TCP_PARA tcpConfig = new M_MODBUS_TCP_PARA();
            _view.GetModbusTcpConfig(ref tcpConfig);
            M_MODBUS_RTU_PARA rtuConfig = new M_MODBUS_RTU_PARA();
            _view.GetModbusRtuConfig(ref rtuConfig);
            // Both configurations go out in a single call, and any nonzero return is treated as
            // failure.
            int err = Controller.ModbusSlaveManager.SetModbusConfig(tcpConfig, rtuConfig);
            if (err != 0)
            {
                Logger.PrintTranslatedError("设置Modbus配置失败");
            }
            else
            {
                Logger.PrintTranslatedMessage("设置Modbus配置成功");
            }
        }

        public override void RefreshData(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("控制器参数配置->外设配置->Modbus设置->刷新");
            View.CloseEditors();
            if (Controller == null
                || Controller.IRLinkManager == null
                || !Controller.IsConnected())
            {
                return;
            }
            M_MODBUS_TCP_PARA tcpConfig = new M_MODBUS_TCP_PARA();
            // If the TCP read fails, the method returns before reading RTU, so the view keeps its
            // previous RTU values.
            int err = Controller.ModbusSlaveManager.GetModbusTcpInfo(ref tcpConfig);
            if (err != 0)
            {
                Logger.PrintTranslatedError("获取Modbus TCP配置失败");
                return;
            }
            _view.SetModbusTcpConfig(tcpConfig);

            M_MODBUS_RTU_PARA rtuConfig = new M_MODBUS_RTU_PARA();
            err = Controller.ModbusSlaveManager.GetModbusRtuInfo(ref rtuConfig);
            if (err != 0)
            {
                Logger.PrintTranslatedError("获取Modbus-RTU配置失败");
                return;
            }
            _view.SetModbusRtuConfig(rtuConfig);
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            // This registration is paired with RemoveShowRefresh in OnViewDestroyed. Registering
            // must come before the first refresh.
            AddShowRefresh(this);
            RefreshData(null, null);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }
    }
}
