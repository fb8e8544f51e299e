/*
 * Sends and fetches fieldbus network settings as JSON strings on the controller's drivers root
 * path, with the item chosen by a FieldBusNwParaType value. Both calls need a connected
 * controller, log the request and the result code, and flush the log. They turn any exception into
 * a false return. SendData also retries a failed write, and GetData fills the caller's result by
 * reference.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Threading;


namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 总线配置管理类
    /// </summary>
    public class FieldBusNwCfg
    {
        public Controller _controller { get; set; }
        /// <param name="controller">机器人控制器</param>
        public FieldBusNwCfg(Controller controller)
        {
            _controller = controller;
        }

        /// <summary>
        ///     将请求数据下发到控制器
        /// </summary>
        public bool SendData(string jsonData, FieldBusNwParaType nwParaType)
        {
            try
            {
                if (!_controller.IsConnected()) return false;
                // A null request is sent as an empty string rather than rejected.
                if (jsonData == null) jsonData = string.Empty;
                var pathCode = GetFieldBusPathCode();
                if (pathCode == null) return false;

                int iRet = Command.SetData(pathCode, (uint)nwParaType, jsonData);

                // After the first SetData, up to three retries run 200 ms apart while the code is
                // nonzero. A controller that keeps failing gets four calls and about 600 ms of
                // sleep before the result is judged.
                for (int times = 0; times < 3; times++)
                {
                    if (iRet != 0)
                    {
                        Thread.Sleep(200);
                        iRet = Command.SetData(pathCode, (uint)nwParaType, jsonData);
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }

                //这两个要写文件，所以返回值不是0
                if (nwParaType == FieldBusNwParaType.ModbusTCPSlaveEDSFileWrite ||
                    nwParaType == FieldBusNwParaType.MCMasterStationLogFileWrite)
                {
                    // For these two item types the code is read as an FTPResponseType and logged
                    // by its description, and anything other than OK fails the call at once.
                    var retCode = (FTPResponseType)iRet;
                    Logger.LogMessage(string.Format(DTOTools.GTR("写入{0}数据结果:{1}，请求数据：{2}")
                        , nwParaType, EnumHelper.GetDescription(retCode), jsonData));
                    if (retCode != FTPResponseType.OK) return false;
                }
                else
                {
                    Logger.LogMessage(string.Format(DTOTools.GTR("写入{0}数据结果:{1}，请求数据：{2}"), nwParaType, iRet,
                        jsonData));
                }

                Logger.LogWrite();
                // A code still nonzero after the retries returns false for every item type.
                if (iRet != 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.LogWrite();
                return false;
            }

            return true;
        }

        /// <summary>
        ///     获取控制模型总线模块PathCode
        /// </summary>
        public string GetFieldBusPathCode()
        {
            // This is the _BPSM_DRIVERS root, not the _BPSM_PARAMETER root that
            // FieldBusAddrAssignManager uses.
            var pathCode = Command.GetItemPathCode(_controller.PathCode, (uint)E_PATH_ROOT._BPSM_DRIVERS);
            return pathCode;
        }


        /// <summary>
        ///     从控制器获取配置信息
        /// </summary>
        /// <param name="jsonData">请求JSON数据</param>
        /// <param name="nwParaType">数据类型</param>
        /// <param name="result">返回数据</param>
        /// <param name="isNeedLog">是否需要记录日志</param>
        public bool GetData(string jsonData, FieldBusNwParaType nwParaType, ref object result, bool isNeedLog = true)
        {
            try
            {
                if (!_controller.IsConnected()) return false;
                // The request JSON goes with the read; result holds whatever GetData placed in it,
                // even on a nonzero code, and is logged as it stands.
                int iRet = Command.GetData(GetFieldBusPathCode(), (uint)nwParaType, ref result, jsonData);
                if (isNeedLog)
                {
                    Logger.LogMessage(string.Format(DTOTools.GTR("获取{0}数据结果:{1}，请求数据：{2}，响应数据：{3}"), nwParaType,
                        iRet, jsonData, result));
                    Logger.LogWrite();
                }

                if (iRet != 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.LogWrite();
                return false;
            }

            return true;
        }
    }
}
