/*
 * Reads device info from an EDS file, builds new EtherNet/IP slave entries in the global slave
 * list, and reads and writes each slave's enable state on the controller.
 * AddSlaveCacheFromConfigInfo derives a network segment from the controller IP through
 * GenerateNetSegment and GenerateSubnetMask, caches it in EIPNetworkSegment and gives it to every
 * device it adds. ReadEthernetIPManageState refreshes the shared EIPSlaveManageState cache. The
 * display-text methods only index into that cache and never read the controller, so they show
 * whatever the last read stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.DralaRaLab.BLL.Framework;
using SyvaTia.IBusiness;
using System.Windows.Forms;
using MelraLia;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Model;
using SyvaTia.Business;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace DralaRa.EthernetIP
{
    public class EthernetIPSlaveConfig
    {
        public EthernetIPDeviceInfo GetDeviceInfo(string sEdsFilePath, out bool isNew)
        {
            // A new analyser is created on each call, so nothing carries over between files.
            EdsFileAnalyse eds = new EdsFileAnalyse();
            return eds.GetDeviceInfo(sEdsFilePath, out isNew);
        }
    }
    
    public class EthernetIPProductCode
    {
        public const int H5U    = 0x010C;
        public const int AM500  = 0x070D;
        public const int AC800  = 0x0704;
    }

    public class EthernetIPSlaveHelper
    {
        /// <summary>
        /// Last state read by ReadEthernetIPManageState; the display methods below index into it.
        /// </summary>
        public static MelraLia.M_EIPSlaveManageState EIPSlaveManageState = new M_EIPSlaveManageState();

        /// <summary>
        /// Computed once from the controller IP on first use, then reused for every added device.
        /// </summary>
        public static string EIPNetworkSegment = string.Empty;

        /// <summary>
        /// Appends a new device, built from the device info, to the global slave list. It gets 4
        /// unconfigured connections with instances (slaveIndex - 1) * 4 + 1 to + 4, the same rule
        /// Scan uses.
        /// </summary>
        public static void AddSlaveCacheFromConfigInfo(EthernetIPDeviceInfo deviceInfo, ushort slaveIndex)
        {
            EIPDeviceInfo dvcInfo = new EIPDeviceInfo();

            dvcInfo.u16SlaveIndex = slaveIndex;
            dvcInfo.u32VendorCode = (uint)deviceInfo.VendorCode;
            dvcInfo.u32ProductCode = (uint)deviceInfo.ProductCode;
            dvcInfo.cProductName = deviceInfo.ProductName;

            // The cache is checked against the empty string, so a failed derivation, which returns
            // empty, is retried on the next call. Once set, later devices reuse it even if the
            // active controller's IP changes.
            if (EIPNetworkSegment == string.Empty)
            {
                string ip;
                if (ControllerManager.GetActiveController().IsConnected())
                {
                    // For this address the controller's eth0 IP is used when it can be read;
                    // otherwise the connection IP is kept.
                    if (ControllerManager.GetActiveController().Ip() == "192.168.23.25")
                    {
                        DataSerManage srv = RobotController.GetDataSvrManage(ControllerManager.GetActiveController().PathCode);
                        M_ControllerEthCfg cfg = new M_ControllerEthCfg();
                        // A return value of 0 means the read succeeded; any other value falls back
                        // to the connection IP.
                        int tmp = srv.MReadEthConfig(ref cfg);
                        if (tmp == 0)
                            ip = cfg.strcEth0.strIP;
                        else
                        {
                            Logger.PrintTranslatedError("获取设备动态IP地址失败");
                            ip = ControllerManager.GetActiveController().Ip();
                        }
                    }
                    else
                        ip = ControllerManager.GetActiveController().Ip();
                }
                else
                    ip = ControllerManager.GetActiveController().Ip();

                EIPNetworkSegment = GenerateNetSegment(ip);
            }
            // Each new device starts with the network segment string in this field, not with a
            // host address.
            dvcInfo.cSlvDvcIPArr = EIPNetworkSegment;
            // The device is marked as configured, so Scan's removal of unconfigured entries
            // (i8DvcIsConfig == 0) would keep it.
            dvcInfo.i8DvcIsConfig = 1;

            dvcInfo.stEipCompaCheck = new EIPCompatibility();
            // The overall check flag is 0, while the individual use flags below are 1 except for
            // the secondary version.
            dvcInfo.stEipCompaCheck.u8CompatibilityCheck = 0;
            dvcInfo.stEipCompaCheck.u8UseDeviceType = 1;
            dvcInfo.stEipCompaCheck.u32DeviceType = (uint)deviceInfo.ProdType;
            dvcInfo.stEipCompaCheck.u8UseVendorID = 1;
            dvcInfo.stEipCompaCheck.u32VendorID = (uint)deviceInfo.VendorCode;
            dvcInfo.stEipCompaCheck.u8UseProductID = 1;
            dvcInfo.stEipCompaCheck.u32ProductID = (uint)deviceInfo.ProductCode;
            dvcInfo.stEipCompaCheck.u8UseMajorVer = 1;
            dvcInfo.stEipCompaCheck.u16MajorVer = (ushort)deviceInfo.MajRev;
            // The secondary version is stored but not checked, because its use flag is 0.
            dvcInfo.stEipCompaCheck.u8UseSecondVer = 0;
            dvcInfo.stEipCompaCheck.u16SecondVer = (ushort)deviceInfo.MinRev;

            dvcInfo.stEipConnsCfgArr = new List<EIP_CONNECTION_INFO>();
            // Exactly 4 connections are built, which is the count CheckEthernetData requires. For
            // slaveIndex 2 the instances are 5, 6, 7 and 8. The arithmetic is done in int, so
            // slaveIndex 0 gives -3 for the first connection, which the ushort cast turns into
            // 65533.
            for (int i = 0; i < 4; ++i)
            {
                EIP_CONNECTION_INFO tmpConnInfo = new EIP_CONNECTION_INFO();
                tmpConnInfo.u8Instance = (ushort)((slaveIndex - 1) * 4 + i + 1);
                // Every connection starts unconfigured, with empty names and new, empty input and
                // output data blocks.
                tmpConnInfo.i8ConnIsConfig = 0;
                tmpConnInfo.cConnNameArr = string.Empty;
                tmpConnInfo.cConnRoutePath = string.Empty;
                tmpConnInfo.stOutputData = new DATACommon();
                tmpConnInfo.stInputData = new DATACommon();
                dvcInfo.stEipConnsCfgArr.Add(tmpConnInfo);
            }
            // The index is not checked against existing entries, so duplicate indexes are
            // possible. The 8-device limit is enforced only later, by CheckEthernetData.
            GlobalEthernetIP.EIPSlavesInfo.stEipSlvCfgArr.Add(dvcInfo);
        }

        public static string GenerateSubnetMask(string ipAddressString)
        {
            try
            {
                System.Net.IPAddress ipAddress = System.Net.IPAddress.Parse(ipAddressString);
                byte[] bytes = ipAddress.GetAddressBytes();
                byte[] subnetBytes;
                if (bytes[0] >= 1 && bytes[0] <= 126)
                {
                    subnetBytes = new byte[] { 255, 0, 0, 0 };
                }
                else if (bytes[0] >= 128 && bytes[0] <= 191)
                {
                    subnetBytes = new byte[] { 255, 255, 0, 0 };
                }
                else if (bytes[0] >= 192 && bytes[0] <= 223)
                {
                    subnetBytes = new byte[] { 255, 255, 255, 0 };
                }
                else
                {
                    return string.Empty;
                }
                return string.Join(".", subnetBytes);
            }
            catch (Exception ex)
            {
                FieldBusLogger.PrintError(ex.Message);
                return string.Empty; // 返回空字符串表示无效 IP 或无法确定子网掩码
            }
        }

        /// <summary>
        /// If the mask comes back empty, parsing it throws a FormatException. That is caught here,
        /// so an unsupported first octet also prints an error and returns an empty string.
        /// </summary>
        public static string GenerateNetSegment(string ipAddress)
        {
            try
            {
                string subnetMask = GenerateSubnetMask(ipAddress);
                byte[] ipBytes = System.Net.IPAddress.Parse(ipAddress).GetAddressBytes();
                byte[] subnetMaskBytes = System.Net.IPAddress.Parse(subnetMask).GetAddressBytes();
                byte[] networkSegmentBytes = new byte[4];

                for (int i = 0; i < 4; i++)
                {
                    networkSegmentBytes[i] = (byte)(ipBytes[i] & subnetMaskBytes[i]);
                }

                return string.Join(".", networkSegmentBytes);
            }
            catch (Exception ex)
            {
                FieldBusLogger.PrintError(ex.Message);
                return string.Empty; // 返回空字符串表示无效 IP 或无法确定子网掩码
            }
        }

        /// <summary>
        /// Returns -1 if the user declines, there is no active controller or authority is lacking;
        /// otherwise returns the controller's result code. Every nonzero result prints a message.
        /// </summary>
        public static int WriteEthernetIPManageState(byte slaveIndex, byte isSupportManage, byte manageState, bool bIsManageChange = false)
        {
            // Confirmation is asked for only when the caller marks the call as an enable-state
            // change; other calls go straight to the authority check.
            if (bIsManageChange)
            {
                DialogResult dlgResult = MessageBoxHelper.ShowDialogYesNo((UITools.GTR("请确认是否变更当前的从站使能状态？")), MessageBoxIcon.Warning);
                if (dlgResult != DialogResult.Yes)
                    return -1;
            }

            string sErrorMsg = string.Empty;
            Controller tmpController = ControllerManager.GetActiveController();
            if (tmpController == null)
                return -1;

            if (!tmpController.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE, true))
            {
                sErrorMsg = DTOTools.GTR("用户权不符，操作无效");
                FieldBusLogger.PrintTranslatedMessage(sErrorMsg);
                return -1;
            }

            // The switch sees only the low byte of result, while the full int is printed in the
            // default case and returned to the caller.
            int result = MelraLia.MController.GetInstance().GetEthernetIP().SetEIPManageState(slaveIndex, isSupportManage ,manageState);
            switch ((EIPSlvStatusManageEnum.EIPSetManageStateResult)(Byte)result)
            {
                case EIPSlvStatusManageEnum.EIPSetManageStateResult.SUCCESS:
                    break;
                case EIPSlvStatusManageEnum.EIPSetManageStateResult.NOAUTHORITY:
                    sErrorMsg = DTOTools.GTR("无控制权，操作无效");
                    break;
                case EIPSlvStatusManageEnum.EIPSetManageStateResult.ENABLE:
                    sErrorMsg = DTOTools.GTR("使能状态下不允许此操作");
                    break;
                default:
                    sErrorMsg = DTOTools.GTR("设置从站状态失败")+ "，" + DTOTools.GTR("返回值") + "：" + result.ToString();
                    break;
            }

            // Only SUCCESS leaves the message empty, so every other result prints something.
            if (sErrorMsg != string.Empty)
                FieldBusLogger.PrintMessage(sErrorMsg);

            return result;
        }

        /// <summary>
        /// The cached state is replaced even when the read fails, so the cache then holds a freshly
        /// constructed, unfilled state.
        /// </summary>
        public static int ReadEthernetIPManageState(bool bPrintMessage)
        {
            M_EIPSlaveManageState state = new M_EIPSlaveManageState();
            int result = MelraLia.MController.GetInstance().GetEthernetIP().GetEIPManageState(ref state);
            if (result != 0)
            {
                if (bPrintMessage)
                {
                    string sHint = DTOTools.GTR("获取从站状态失败") + "，" + DTOTools.GTR("返回值") + "：" + result.ToString();
                    FieldBusLogger.PrintMessage(sHint);
                } 
            }
            EIPSlaveManageState = state;
            return result;
        }

        /// <summary>
        /// Returns an empty string on older controllers; otherwise it builds support, enable and
        /// communication lines, each preceded by a blank line.
        /// </summary>
        public static string GetEthernetIPSlaveDisplayText(byte slaveID)
        {
            // The version gate runs first, so older controllers never touch the cached state.
            if (!FieldBusHelper.IsNewerThanV4R24C4)
                return string.Empty;

            string supportText, manageText, comText;

            // slaveID indexes the cache directly, so an ID outside its range throws rather than
            // returning text.
            if (EIPSlaveManageState.sEIPSlaveInfo[slaveID].u8IsSupport == 1)
                supportText = "\n\n" + GlobalData.SlaveManageSupport;
            else
                supportText = "\n\n" + GlobalData.SlaveManageNotSupport;

            // Only 1 counts as enabled; any other value shows the disabled text.
            if (EIPSlaveManageState.sEIPSlaveInfo[slaveID].u8ManageStatus == 1)
                manageText = "\n\n" + GlobalData.SlaveEnable;
            else
                manageText = "\n\n" + GlobalData.SlaveDisable;

            // Status values not named here fall to the default case and show the
            // abnormal-communication text.
            switch ((EIPSlvStatusManageEnum.EIPSlaveComState)EIPSlaveManageState.sEIPSlaveInfo[slaveID].u8comStatus)
            {
                case EIPSlvStatusManageEnum.EIPSlaveComState.SlaveDisconnect:
                    comText = "\n\n" + DTOTools.GTR("通信断开");
                    break;
                case EIPSlvStatusManageEnum.EIPSlaveComState.SlaveNormal:
                    comText = "\n\n" + DTOTools.GTR("通信正常(OP)");
                    break;
                case EIPSlvStatusManageEnum.EIPSlaveComState.SlaveSeparate:
                    comText = "\n\n" + DTOTools.GTR("通信分离");
                    break;
                default:
                    comText = "\n\n" + DTOTools.GTR("通信异常");
                    break;
            }

            // The result has the form "\n\nsupport\n\nenable\n\ncommunication".
            return supportText + manageText + comText;
        }

        /// <summary>
        /// Reads the cache without refreshing it, so ReadEthernetIPManageState must run first for
        /// current text. Any nonzero status gives the disable text.
        /// </summary>
        public static string GetSlaveManageStateText(int slaveIndex)
        {
            // This maps 0 to the enable text, the reverse of GetEthernetIPSlaveDisplayText, where
            // 1 means enabled.
            if (EIPSlaveManageState.sEIPSlaveInfo[slaveIndex].u8ManageStatus == 0)
            {
                return GlobalData.SlaveEnable;
            }
            else
            {
                return GlobalData.SlaveDisable;
            }
        }

        /// <summary>
        /// Any value other than 0 takes the second branch, not only 1.
        /// </summary>
        public static string GetSlaveSwitchStateText(int slaveIndex)
        {
            if (EIPSlaveManageState.sEIPSlaveInfo[slaveIndex].u8IsSupport == 0)
            {//0 : 不支持切换模式
                return GlobalData.SlaveManageEnable;
            }
            else
            {//1 : 支持切换模式
                return GlobalData.SlaveManageDisable;
            }
        }
    }
}
