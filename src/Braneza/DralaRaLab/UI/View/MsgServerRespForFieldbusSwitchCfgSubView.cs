/*
 * Answers web-server commands aimed at the fieldbus switch configuration view. DoResp ignores
 * names lacking the FieldbusSwitchCfg. prefix, and treats a null payload as a read. A read takes
 * the matching switch status from the view given at construction, encodes it with the command name
 * and sends it back through DralaRaLabBllCore. Any command with a payload is a write, which is
 * only logged.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using System;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 处理Sever网页端发过来的命令回应
    /// </summary>
    class MsgServerRespForFieldbusSwitchCfgSubView : IMsgServerResp
    {
        /// <summary>
        /// Matched as a prefix, so every command name handled below starts with this text.
        /// </summary>
        const string FieldName = "FieldbusSwitchCfg.";
        FieldBusSwitchCfgSubView _view;
        public MsgServerRespForFieldbusSwitchCfgSubView(FieldBusSwitchCfgSubView view)
        {
            _view = view;
        }

        public void DoResp(Tuple<string, object> cmdContent)
        {
            if (!cmdContent.Item1.StartsWith(FieldName))
                return;//不是本模块的命令

            if (cmdContent.Item2 == null)
            {
                //处理Read
                var respValObj = new object();
                switch (cmdContent.Item1)
                {
                    case "FieldbusSwitchCfg.ModbusRtuSwitchSts":
                        respValObj = _view.ModbusRtuSwitchSts;
                        break;
                    case "FieldbusSwitchCfg.ModbusTcpSwitchSts":
                        respValObj = _view.ModbusTcpSwitchSts;
                        break;
                    case "FieldbusSwitchCfg.EipSwitchSts":
                        respValObj = _view.EipSwitchSts;
                        break;
                    case "FieldbusSwitchCfg.EtherCATSlaveSwitchSts":
                        respValObj = _view.EtherCATSlaveSwitchSts;
                        break;
                    // An unknown read is logged and returns before anything is encoded, so the
                    // server gets no response.
                    default:
                        Logger.PrintMessage(UITools.GTR("未识别的读命令{0}").Replace("{0}", cmdContent.Item1 ?? ""));
                        return;
                }
                
                var serverWriteResp = StringHelper.EncoderMsgServerResp(cmdContent.Item1, respValObj);
                DralaRaLabBllCore.MsgServerCmdResp(serverWriteResp);
            }
            else
            {
                //处理Write
                switch (cmdContent.Item1)
                {
                    // No write command is recognized, so every write is logged and left
                    // unanswered.
                    default:
                        Logger.PrintMessage(UITools.GTR("未识别的写命令{0}").Replace("{0}", cmdContent.Item1 ?? ""));
                        return;
                }
            }
        }
    }
}
