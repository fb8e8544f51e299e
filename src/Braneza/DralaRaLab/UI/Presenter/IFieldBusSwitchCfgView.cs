/*
 * Settings child view for field bus switches and parameters across Modbus RTU and TCP,
 * EtherNet/IP, EtherCAT slave, MC and PROFINET. Configuration goes in through the Set methods and
 * comes out through Get methods that fill a caller-supplied argument by ref. Each bus switch is a
 * bool property, and connection states are pushed through SetEipConSts, SetEcatConSts and
 * SetPnConSts. MC IP data is held in a DataTable with its own refresh calls.
 */
using System;
using System.Data;
using System.Threading;
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IFieldBusSwitchCfgView : IParamSettingsChildView, IView
    {
        FieldBusType GetCurBusTypeTab();

        int ModbusAddrType { get; set; }
        void SetModbusTcpConfig(M_MODBUS_TCP_PARA tcpPara);

        void SetModbusRtuConfig(M_MODBUS_RTU_PARA rtuPara);
        void RefreshMCGridView();
        void RefreshECATProperties();

        void GetModbusTcpConfig(ref M_MODBUS_TCP_PARA tcpPara);

        void GetModbusRtuConfig(ref M_MODBUS_RTU_PARA rtuPara);

        void GetMCConfig(ref MCPara mcPara);

        bool ModbusRtuSwitchSts { get; set; }
        bool ModbusTcpSwitchSts { get; set; }
        bool EthernetIpSwitchSts { get; set; }
        bool EtherCATSlaveSwitchSts { get; set; }
        bool MCSwitchSts { get; set; }
        bool MCSwitchReadonlySts { get; set; }
        bool ProfinetSwitchSts { get; set; }
        string ProfinetUpgradeFilePath { get; set; }
        ushort ProfinetMaxFrameDropNumber { get; set; }

        ushort EtherCATSlaveSiteAlias { get;set; }
        ushort EtherCATSlaveMaxFramLoss { get;set; }

        ushort EtherCATARMLinkEnhan { get; set; }
        ushort EtherCATXMLReset { get; set; }

        void SetEipConSts(bool bCon, string strIpPort);
        void SetEcatConSts(bool bCon);
        /// <summary>
        /// Both ushort arguments default to 255 when omitted.
        /// </summary>
        void SetECATParam(ushort ARMSetLinkEnhanSwitch = 255, ushort EtherCATXMLReset = 255);
        /// <summary>
        /// pnCfg is optional and defaults to null.
        /// </summary>
        void SetPnConSts(bool bCon, M_PN_CONNECT_STS pnCfg = null);

        SynchronizationContext SyncContext { get; set; }

        /// <summary>
        /// MCClicked notifies subscribers; setButtonVisable takes the visibility to apply as a
        /// bool.
        /// </summary>
        event EventHandler MCClicked;

        void setButtonVisable(bool visable);

        /// <summary>
        /// MCIpTable is read-write; RefreshMCDataToView and RefreshMCGridView are separate refresh
        /// calls.
        /// </summary>
        DataTable MCIpTable { get; set; }
        void RefreshMCDataToView();
    }
}
