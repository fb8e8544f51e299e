/*
 * Serves three kinds of controller device data on demand: Ethernet port configuration, EtherCAT
 * PDO loss counters, and a set of communication-status texts. GetData calls Refresh with the same
 * parameter id, which fetches just that item into a cached field, from the data service or, for
 * communication status, from the MController singleton. GetData then hands that cached field back.
 * For communication status, UpdCommStatusDesc turns each numeric port state into a localized
 * sentence, describing a working Ethernet port with the IP settings cached by the last
 * Ethernet-configuration refresh. Nothing is read except when Refresh or GetData is called.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Robot运行状态数据
    /// </summary>
    public class MonitorDevices : DralaRaDataItemBase
    {
        /// <summary>
        /// 数据给VMonitorDevices提供的世界
        /// </summary>
        private M_ControllerEthCfg _stRcEthConfig;
        private M_ECatPdoLostInfo _stECatPdoLostInfo;
        private M_DeviceCommStatusDesc _stCommStatusDesc;
        /// <summary>
        /// Raw status codes indexed by MRC_CommStatusPos members; a communication-status refresh
        /// replaces the whole array with the one returned by GetModuleCommState.
        /// </summary>
        private UInt16[] _arrCommStatus;

        /// <summary>
        /// 重载构造函数
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <param name="strLocalCode">数据索引</param>
        public MonitorDevices(string strPathCode, string strLocalCode)
            : base(strPathCode, strLocalCode)
        {
            // Allocating every cache up front means a GetData for an item that has not yet been
            // read successfully returns default-constructed values instead of null.
            _stRcEthConfig = new M_ControllerEthCfg();
            _stECatPdoLostInfo = new M_ECatPdoLostInfo();
            _stCommStatusDesc = new M_DeviceCommStatusDesc();
            _arrCommStatus = new UInt16[(Int32)MRC_CommStatusPos.RC_COMM_STATUS_NUM];
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~MonitorDevices()
        {
        }

        /// <summary>
        /// 创建设备数据节点函数
        /// </summary>
        /// <param name="strPathCode">节点路径</param>
        /// <param name="strLocalCode">数据索引</param>
        /// <param name="objExParameter">创建节点的扩展参数</param>
        /// <returns>返回创建的节点</returns>
        public static DralaRaDataItemBase MonitorDevicesCreator(string strPathCode, string strLocalCode, object objExParameter)
        {
            return new MonitorDevices(strPathCode, strLocalCode);
        }

        /// <summary>
        /// 返回数据节点类型
        /// </summary>
        /// <returns>数据节点类型</returns>
        public override UInt32 NodeItemType()
        {
            return E_DralaRaDataItemType.NT_None | E_DralaRaDataItemType.NT_MonitorDevices;
        }

        /// <summary>
        /// 刷新数据，缓冲区数据提交并读回后更新
        /// </summary>
        /// <param name="objParameter">刷新参数</param>
        /// <returns>刷新是否成功</returns>
        public override int Refresh(object objParameter)
        {
            // A null parameter and a missing data service both return -1 before any read, and
            // GetData passes that -1 straight back.
            if (objParameter == null)
                return -1;

            DataSerManage dataSvrManage = RobotController.GetDataSvrManage(GetPathCode());
            if (null == dataSvrManage)
                return -1;

            int i32Result = 0;
            // The cast to UInt32 unboxes, so objParameter must be a boxed UInt32; a boxed int or
            // enum throws InvalidCastException. GetData satisfies this by passing its UInt32 id.
            MonitorDevicesParaType curParaType = (MonitorDevicesParaType)(UInt32)objParameter;
            switch (curParaType)
            {
                case MonitorDevicesParaType.RC_ETH_CONFIG:
                    i32Result = dataSvrManage.MReadEthConfig(ref _stRcEthConfig);
                    break;
                case MonitorDevicesParaType.RC_ECAT_PDO_LOST_INFO:
                    // The three loss counters are written by reference straight into the fields of
                    // the cached structure.
                    i32Result = dataSvrManage.MReadEcatPdoLostInfo(
                        ref _stECatPdoLostInfo.u16TotalLostCount,
                        ref _stECatPdoLostInfo.u16ContinueLostCount,
                        ref _stECatPdoLostInfo.u16LostFlag
                        );
                    break;

                case MonitorDevicesParaType.RC_COMM_STATUS:
                    // This branch does not use the data service's result code, so i32Result stays
                    // 0. The description texts are rebuilt right after the raw codes are replaced.
                    _arrCommStatus = MController.GetInstance().GetModuleCommState();
                    UpdCommStatusDesc();
                    break;

                // Unknown ids read nothing and return 0.
                default:
                    break;
            }
            return i32Result;
        }


        /// <summary>
        /// DHCP counts as on only when the stored string is exactly "1". Any port id other than 0
        /// reads the second port's settings.
        /// </summary>
        private bool GetEthDhcp(int nEthID)
        {
            if(nEthID == 0)
            {
                if(_stRcEthConfig.strcEth0.strDHCP == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if(_stRcEthConfig.strcEth1.strDHCP == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Follows the same id rule as GetEthDhcp: 0 selects the first port, and any other value
        /// selects the second.
        /// </summary>
        private string GetEthIpAddr(int nEthId)
        {
            string strEthIpAddr;
            if(nEthId == 0)
            {
                strEthIpAddr = _stRcEthConfig.strcEth0.strIP;
            }
            else
            {
                strEthIpAddr = _stRcEthConfig.strcEth1.strIP;
            }
            return strEthIpAddr;
        }

        /// <summary>
        /// Builds the text as a localized dynamic or static label, a space, then the port's strIP.
        /// For example, a DHCP value of "1" gives the dynamic-IP label followed by the stored
        /// address.
        /// </summary>
        private string GetEthShowInfo(int nEthId)
        {
            string strIpInfo;

            if(GetEthDhcp(nEthId))
            {
                strIpInfo = "动态IP：".GTR();
            }
            else
            {
                strIpInfo = "静态IP：".GTR();
            }

            strIpInfo = strIpInfo + " " + GetEthIpAddr(nEthId);
            return strIpInfo;
        }
        /// <summary>
        /// Each block reads one slot of _arrCommStatus and overwrites one text field of
        /// _stCommStatusDesc, so every field is refreshed on each call. Codes outside the listed
        /// cases become the undefined-state text. The method always returns 0, and Refresh ignores
        /// the result.
        /// </summary>
        private Int32 UpdCommStatusDesc()
        {
            //网口1
            switch(_arrCommStatus[(Int32)MRC_CommStatusPos.RC_COMM_ETH1_STATUS])
            {
                case (UInt16)MRC_ETH_STS.RC_ETH_STS_DISCONNECT:
                    _stCommStatusDesc.strRCEth1Status = "网线未连接".GTR();
                    break;
                case (UInt16)MRC_ETH_STS.RC_ETH_STS_OK:
                    // Port 1 is described with Ethernet index 0. The IP text comes from
                    // _stRcEthConfig as last filled by an RC_ETH_CONFIG refresh, which a
                    // communication-status refresh does not repeat; before any such read it holds
                    // default-constructed values.
                    _stCommStatusDesc.strRCEth1Status = String.Format(GetEthShowInfo(0));
                    break;
                case (UInt16)MRC_ETH_STS.RC_ETH_STS_DISABLED:
                    _stCommStatusDesc.strRCEth1Status = "被禁用".GTR();
                    break;
                default:
                    _stCommStatusDesc.strRCEth1Status = "未定义状态".GTR();
                    break;
            }

            //网口2
            switch(_arrCommStatus[(Int32)MRC_CommStatusPos.RC_COMM_ETH2_STATUS])
            {
                case (UInt16)MRC_ETH_STS.RC_ETH_STS_DISCONNECT:
                    _stCommStatusDesc.strRCEth2Status = "网线未连接".GTR();
                    break;
                case (UInt16)MRC_ETH_STS.RC_ETH_STS_OK:
                    // Port 2 is described with Ethernet index 1, under the same rule about when
                    // _stRcEthConfig was last read.
                    _stCommStatusDesc.strRCEth2Status = String.Format(GetEthShowInfo(1));
                    break;
                case (UInt16)MRC_ETH_STS.RC_ETH_STS_DISABLED:
                    _stCommStatusDesc.strRCEth2Status = "被禁用".GTR();
                    break;
                default:
                    _stCommStatusDesc.strRCEth2Status = String.Format("未定义状态".GTR());
                    break;
            }

            //USB
            switch(_arrCommStatus[(Int32)MRC_CommStatusPos.RC_COMM_USB_STATUS])
            {
                case (UInt16)MRC_USB_STS.RC_USB_STS_DISCONNECT:
                    _stCommStatusDesc.strRCUSBStatus = "设备未连接".GTR();
                    break;
                case (UInt16)MRC_USB_STS.RC_USB_STS_MOUNT_OK:
                    _stCommStatusDesc.strRCUSBStatus = "已连接并成功挂载".GTR();
                    break;
                case (UInt16)MRC_USB_STS.RC_USB_STS_MOUNT_FAIL:
                    _stCommStatusDesc.strRCUSBStatus = "已连接但挂载失败".GTR();
                    break;
                default:
                    _stCommStatusDesc.strRCUSBStatus = "未定义状态".GTR();
                    break;
            }

            //SD卡
            switch(_arrCommStatus[(Int32)MRC_CommStatusPos.RC_COMM_SD_STATUS])
            {
                case (UInt16)MRC_SD_STS.RC_SD_STS_DISCONNECT:
                    _stCommStatusDesc.strRCSDCardStatus = "设备未连接".GTR();
                    break;
                case (UInt16)MRC_SD_STS.RC_SD_STS_MOUNT_OK:
                    _stCommStatusDesc.strRCSDCardStatus = "已连接并成功挂载".GTR();
                    break;
                case (UInt16)MRC_SD_STS.RC_SD_STS_MOUNT_FAIL:
                    _stCommStatusDesc.strRCSDCardStatus = "已连接但挂载失败".GTR();
                    break;
                // SD cards have a format-error state in addition to the three states shared with
                // USB.
                case (UInt16)MRC_SD_STS.RC_SD_STS_FORMAT_ERR:
                    _stCommStatusDesc.strRCSDCardStatus = "存储卡格式错误".GTR();
                    break;
                default:
                    _stCommStatusDesc.strRCSDCardStatus = "未定义状态".GTR();
                    break;
            }

            //EtherCAT
            switch(_arrCommStatus[(Int32)MRC_CommStatusPos.RC_COMM_ECAT_STATUS])
            {
                // EtherCAT status is written to strRCECat1Status, the only EtherCAT text field
                // this method updates.
                case (UInt16)MRC_EtherCat_STS.RC_EC_STS_OK:
                    _stCommStatusDesc.strRCECat1Status = "通信正常".GTR();
                    break;
                case (UInt16)MRC_EtherCat_STS.RC_EC_STS_SLAVE_ERR:
                    _stCommStatusDesc.strRCECat1Status = "从站掉线".GTR();
                    break;
                case (UInt16)MRC_EtherCat_STS.RC_EC_STS_NOT_MOUNT:
                    _stCommStatusDesc.strRCECat1Status = "设备未挂载".GTR();
                    break;
                case (UInt16)MRC_EtherCat_STS.RC_EC_STS_INAVLID_TYPE:
                    _stCommStatusDesc.strRCECat1Status = "连接了非EtherCAT设备".GTR();
                    break;
                case (UInt16)MRC_EtherCat_STS.RC_EC_STS_PORT_DISABLE:
                    _stCommStatusDesc.strRCECat1Status = "被禁用".GTR();
                    break;
                default:
                    _stCommStatusDesc.strRCECat1Status = "未定义状态".GTR();
                    break;
            }

            //IR-Link
            switch(_arrCommStatus[(Int32)MRC_CommStatusPos.RC_COMM_IRLINK1_STATUS])
            {
                case (UInt16)MRC_IrLink_STS.RC_IRLINK_STS_OK:
                    _stCommStatusDesc.strRCIRLink1Status = "通信正常".GTR();
                    break;
                case (UInt16)MRC_IrLink_STS.RC_IRLINK_STS_SLAVE_ERR:
                    _stCommStatusDesc.strRCIRLink1Status = "从站掉线".GTR();
                    break;
                case (UInt16)MRC_IrLink_STS.RC_IRLINK_STS_NOT_MOUNT:
                    _stCommStatusDesc.strRCIRLink1Status = "设备未挂载".GTR();
                    break;
                case (UInt16)MRC_IrLink_STS.RC_IRLINK_STS_INAVLID_TYPE:
                    _stCommStatusDesc.strRCIRLink1Status = "连接了非IR-Link设备".GTR();
                    break;
                case (UInt16)MRC_IrLink_STS.RC_IRLINK_STS_PORT_DISABLE:
                    _stCommStatusDesc.strRCIRLink1Status = "被禁用".GTR();
                    break;
                // IR-Link adds device-not-configured and communication-error states to the five
                // states it shares with EtherCAT.
                case (UInt16)MRC_IrLink_STS.RC_IRLINK_STS_DEV_UNDEF:
                    _stCommStatusDesc.strRCIRLink1Status = "设备未配置".GTR();
                    break;
                case (UInt16)MRC_IrLink_STS.RC_IRLINK_STS_COMM_ERR:
                    _stCommStatusDesc.strRCIRLink1Status = "通信异常".GTR();
                    break;
                default:
                    _stCommStatusDesc.strRCIRLink1Status = "未定义状态".GTR();
                    break;
            }

            return 0;
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="objParameter">写入数据</param>
        /// <returns>写入是否成功</returns>
        public override int Write(object objParameter)
        {
            return 0;
        }

        /// <summary>
        /// 设置数据元数据
        /// </summary>
        /// <param name="objData">要改变的数据，不能为null</param>
        /// <param name="u32ParameterId">判断标志，什么数据该怎么处理由该标志定</param>
        /// <param name="objExtParameters">扩展状态</param>
        /// <returns>是否成功</returns>
        public override int SetData(object objData, UInt32 u32ParameterId, object objExtParameters)
        {
            // Input is ignored and nothing is written.
            return 0;
        }

        /// <summary>
        /// 取得数据元数据
        /// </summary>
        /// <param name="objData">数据元数据，不能为null</param>
        /// <param name="u32ParameterId">判断标志，要获取什么数据由该标志定</param>
        /// <param name="objExtParameters">扩展状态</param>
        /// <returns>是否成功</returns>
        public override int GetData(ref object objData, UInt32 u32ParameterId, object objExtParameters)
        {
            //先刷新后读取
            int i32Result = Refresh(u32ParameterId);
            // A nonzero refresh result is returned before objData is touched, so on failure the
            // caller's object is left as it was.
            if (i32Result != 0)
                return i32Result;

            //根据ParameterId性质读取数据
            MonitorDevicesParaType curParaType = (MonitorDevicesParaType)u32ParameterId;
            switch (curParaType)
            {
            case MonitorDevicesParaType.RC_ETH_CONFIG:
                // objData receives the cached value that the refresh above just updated.
                objData = _stRcEthConfig;
                break;
            case MonitorDevicesParaType.RC_ECAT_PDO_LOST_INFO:
                objData = _stECatPdoLostInfo;
                break;
            case MonitorDevicesParaType.RC_COMM_STATUS:
                objData = _stCommStatusDesc;
                break;
            // Unknown ids leave objData unchanged, and the method still returns 0.
            default:
                break;
            }

            return 0;
        }

        /// <summary>
        /// 保存数据到文件
        /// </summary>
        /// <param name="strPath">节点路径</param>
        /// <returns>保存是否成功</returns>
        public override int SaveData(string strPath)
        {
            // Returns 1 without saving anything.
            return 1;
        }

    }
}
