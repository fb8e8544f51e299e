/*
 * Sends and reads robot parameter data as JSON strings over the controller's public parameter
 * path, selected by a RobotParamCommandType. Each operation first checks the controller
 * connection, then resolves the path code through GetRobotParamPathCode and calls Command.SetData
 * or Command.GetData. SendData and GetData log the request and result through Logger and reduce
 * the outcome to a bool, where a result code of 0 means success. The WithMonitor variants skip
 * logging and pass the raw code back, using -1 for no connection (and, when sending, no path code)
 * and -2 for any exception.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Windows.Forms;
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RobotParamCfg
    {
        /// <summary>
        /// Public and settable, so the controller can be replaced after construction; every call
        /// reads this property again.
        /// </summary>
        public Controller _controller { get; set; }
        public RobotParamCfg(Controller controller)
        {
            _controller = controller;
        }

        /// <summary>
        /// 设置指定的机器人参数设置指令操作（增量脉冲、编码器分辨率、编码器方向）
        /// </summary>
        /// <param name="jsonData"></param>
        /// <param name="robotParamType">机器人参数类型</param>
        /// <returns>设置数据响应命令帧数据域不为空返回true。</returns>
        public bool SendData(string jsonData, RobotParamCommandType robotParamType)
        {
            try
            {
                //如果控制器没有连接，那么直接返回false
                if (!_controller.IsConnected()) return false;
                // 设置数据发送路径码
                string pathCode = GetRobotParamPathCode();
                // The initial -1 is overwritten by the SetData result before it is read.
                int resultCode = -1;
                if (pathCode == null)
                {
                    return false;
                }
                resultCode = Command.SetData(pathCode, (uint)robotParamType, jsonData);
                // For the controller update command, the numeric result is cast to FTPResponseType
                // so the log shows its description; other commands log the raw number.
                if (robotParamType == RobotParamCommandType.INO_DCSS_COMMAND_ROBOT_CTRL_UPDATE)
                {
                    FTPResponseType result = (FTPResponseType)resultCode;
                    var str = string.Format(DTOTools.GTR("写入{0}数据结果:{1}，请求数据：{2}"), robotParamType, result.GetDescription(), jsonData);
                    Logger.LogMessage(str);
                }
                else
                {
                    var str = string.Format(DTOTools.GTR("写入{0}数据结果:{1}，请求数据：{2}"), robotParamType, resultCode, jsonData);
                    Logger.LogMessage(str);
                }
                Logger.LogWrite();
                // Any non-zero code, negative or positive, counts as failure, and this check
                // happens after the result has already been logged.
                if (resultCode != 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including the one thrown when _controller is null, are logged and
                // turned into false rather than rethrown.
                Logger.LogException(ex);
                Logger.LogWrite();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="jsonData"></param>
        /// <param name="robotParamType"></param>
        /// <returns>CommandExecuteResultCode中定义返回码</returns>
        public int SendDataWithMonitor(string jsonData, RobotParamCommandType robotParamType)
        {

            try
            {
                //如果控制器没有连接，那么直接返回-1
                if (!_controller.IsConnected()) return -1;

                // 设置数据发送路径码
                string pathCode = GetRobotParamPathCode();
                if (pathCode == null)
                {
                    return -1;
                }
                // The code from SetData is returned unchanged, so callers must interpret it
                // themselves.
                return Command.SetData(pathCode, (uint)robotParamType, jsonData);
            }
            catch (Exception)
            {
                // -2 separates an exception from the -1 connection or path failures; the exception
                // itself is discarded without logging.
                return -2;
            }
        }

        /// <summary>
        /// 获取机器人运动参数的路径码
        /// </summary>
        public string GetRobotParamPathCode()
        {
            // Recomputed from the controller's PathCode on each call, so it follows whichever
            // controller the property holds. There is no try block here, so a null controller
            // throws to the caller.
            return Command.GetItemPathCode(_controller.PathCode, (uint)CommunicationConstType.CMD_PATH_CODE_ROBOT_CTRL_PUBLIC_PARA_CTRL);
        }

        /// <summary>
        /// 获取当前指定机器人型号默认运动属性
        /// </summary>
        /// <param name="jsonData">请求数据</param>
        /// <param name="robotParamType">机器人参数类型</param>
        /// <param name="result">响应数据</param>
        /// <returns>返回true说明成功</returns>
        public bool GetData(string jsonData, RobotParamCommandType robotParamType, ref Object result)
        {
            try
            {
                //如果控制器没有连接，那么直接返回false
                if (!_controller.IsConnected()) return false;
                // Unlike SendData, this method does not check the path code for null before
                // GetData. Result is filled by ref and logged whatever the code is.
                int g_result = Command.GetData(GetRobotParamPathCode(), (uint)robotParamType, ref result, jsonData);
                var str = string.Format(DTOTools.GTR("获取{0}数据结果:{1}，请求数据：{2}，响应数据：{3}"), robotParamType, g_result, jsonData, result);
                Logger.LogMessage(str);
                Logger.LogWrite();
                if (g_result != 0)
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
        /// 获取机器人参数
        /// </summary>
        /// <param name="jsonData"></param>
        /// <param name="robotParamType"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public int GetDataWithMonitor(string jsonData, RobotParamCommandType robotParamType, ref Object result)
        {
            try
            {
                //如果控制器没有连接，那么直接返回-1
                if (!_controller.IsConnected()) return -1;
                // GetData's code is returned unchanged, and result is updated through ref.
                return Command.GetData(GetRobotParamPathCode(), (uint)robotParamType, ref result, jsonData);
            }
            catch (Exception)
            {
                return -2;
            }
        }
    }
}
