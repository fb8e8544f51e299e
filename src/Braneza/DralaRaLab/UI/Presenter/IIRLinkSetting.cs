/*
 * Settings child view for stations and slave modules. The presenter refreshes three grids from
 * DataTables, reads the focused indices back, and sets focus by station id or slave id.
 */
using System.Collections.Generic;
using System.Data;
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IIRLinkSetting : IParamSettingsChildView, IView
    {
        Controller Controller { get; set; }

        void RefreshStationView(DataTable stationDt);
        void RefreshSlaveView(DataTable moduleDt);
        void RefreshAvailableSlaveView(DataTable avaModuleDt);

        int GetFocusedStationIndex();
        int GetFocusedSlaveIndex();
        int GetFocusedAvaSlaveIndex();

        /// <summary>
        /// Takes the target slave type and the module list, and returns an int result.
        /// </summary>
        int PopupConfigSlave(eIRSlaveType targetSlaveType, List<M_IR_MOD_PARAM> moduleList);

        void SetSpecificStationFocused(int nStationId);

        void SetSpecificSlaveFocused(int nSlaveId);
    }
}
