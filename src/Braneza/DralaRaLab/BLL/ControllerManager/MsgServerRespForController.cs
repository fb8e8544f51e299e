/*
 * Answers "Controller." commands from the message server on behalf of one Controller. DoResp takes
 * a command name and an optional value. A null value is a read: the property is fetched from the
 * Controller or from an MController singleton subsystem, then encoded with the name and sent back.
 * A non-null value is a write: it is applied only when its runtime type matches, and then a "=>"
 * acknowledgment line carrying the name is sent. Nothing happens unless this controller's path
 * code is the active one. Fieldbus switch states are read fresh through GetFieldBusSwitchCfgIo on
 * every request.
 */
using System;
using MelraLia;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Newtonsoft.Json;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    internal class MsgServerRespForController:IMsgServerResp
    {
        /// <summary>
        /// Prefix that a command name must start with to be handled here; other names return
        /// without any logging.
        /// </summary>
        private const string FieldName = "Controller.";
        /// <summary>
        /// Controller whose state is read and written; set once by the constructor and dereferenced
        /// on every DoResp call, so it must not be null.
        /// </summary>
        private Controller _controller = null;

        public MsgServerRespForController(Controller controller)
        {
            this._controller = controller;
        }

        /// <summary>
        /// Item1 is the full command name, such as "Controller.RunMode"; Item2 is null for a read
        /// or holds the value to write. cmdContent and Item1 are dereferenced before any check, so
        /// neither may be null.
        /// </summary>
        public void DoResp(Tuple<string,object> cmdContent)
        {
            // Only the responder whose controller is currently active answers; any other returns
            // silently.
            if (!ControllerManager.IsActiveController(_controller.PathCode)) return;
            if (!cmdContent.Item1.StartsWith(FieldName)) return;

            // A null payload selects the read branch; any other payload selects the write branch,
            // even one of the wrong type.
            if (cmdContent.Item2 == null)
            {
                // Placeholder result: a case that finds its subsystem null breaks without
                // assigning, so this bare object is what gets encoded and sent.
                object retVal = new object();

                switch (cmdContent.Item1)
                {
                    case "Controller.IP":
                        retVal = this._controller.Ip();
                        break;
                    case "Controller.Enable":
                        retVal = this._controller.IsEnabled();
                        break;
                    case "Controller.RunMode":
                        retVal = this._controller.RunMode();
                        break;
                    case "Controller.ErrorID":
                        retVal = this._controller.ErrStopId;
                        break;
                    case "Controller.WarningID":
                        retVal = _controller.WarningId;
                        break;
                    case "Controller.CurrentPositionType":
                        // Position, coordinate, tool, work object, load and motion come from the
                        // MController singleton, not from _controller.
                        MPosition position = MController.GetInstance().GetPosition();
                        if (position == null)
                        {
                            break;
                        }

                        MPosFormat type = position.GetPosFormat();
                        // The format enum is sent as its integer value, which is the same form the
                        // write branch accepts for this command.
                        retVal = (int) type;
                        break;
                    case "Controller.CurrentPosition":
                        MPosition pos = MController.GetInstance().GetPosition();
                        if (pos == null)
                        {
                            break;
                        }

                        double[] curPos = pos.GetCurrentPosition();
                        retVal = curPos;
                        break;
                    case "Controller.ConnectState":
                        retVal = this._controller.IsConnected();
                        break;
                    case "Controller.EmergencyStopState":
                        // The emergency state is a numeric code; any nonzero value is reported as
                        // true.
                        retVal = this._controller.GetEmergenceState() != 0;
                        break;
                    case "Controller.UserAuthority":
                        retVal = this._controller.UserAuthority.Authority;
                        break;
                    case "Controller.CtrlAuthority":
                        retVal = this._controller.CtrlAuthority.Authority;
                        break;
                    case "Controller.TasksRunInfo":
                        retVal = this._controller.GetTasksInfo();
                        break;
                    case "Controller.ModbusRtuSwitchSts":
                    {
                        // Each fieldbus case re-reads the whole switch configuration; a failed
                        // read leaves the placeholder result.
                        var switchCfgIo = GetFieldBusSwitchCfgIo();
                        if (switchCfgIo != null) retVal = switchCfgIo.ModbusParaConfig.ModbusRtuPara.owner;
                        break;
                    }
                    case "Controller.ModbusTcpSwitchSts":
                    {
                        var switchCfgIo = GetFieldBusSwitchCfgIo();
                        if (switchCfgIo != null) retVal = switchCfgIo.ModbusParaConfig.ModbusTcpPara.owner;
                        break;
                    }
                    case "Controller.EipSwitchSts":
                    {
                        var switchCfgIo = GetFieldBusSwitchCfgIo();
                        // The Eip and EtherCAT slave cases report true only when ActiveCmd is
                        // exactly 1, so 0 or 2 both give false; the Modbus cases pass owner
                        // through as read.
                        if (switchCfgIo != null) retVal = switchCfgIo.EthernetIPPara.ActiveCmd == 1;
                        break;
                    }
                    case "Controller.EtherCATSlaveSwitchSts":
                    {
                        var switchCfgIo = GetFieldBusSwitchCfgIo();
                        if (switchCfgIo != null) retVal = switchCfgIo.EthCATPara.ActiveCmd == 1;
                        break;
                    }
                    case "Controller.CoordType":
                        MCoord coord = MController.GetInstance().GetCoord();
                        if (coord == null)
                        {
                            break;
                        }

                        retVal = coord.GetCurrentCoordType();
                        break;
                    case "Controller.ToolId":
                        MTool tool = MController.GetInstance().GetTool();
                        if (tool == null)
                        {
                            break;
                        }

                        retVal = tool.GetCurrentId();
                        break;
                    case "Controller.WobjId":
                        MWobj wobj = MController.GetInstance().GetWobj();
                        if (wobj == null)
                        {
                            break;
                        }

                        retVal = wobj.GetCurrentId();
                        break;
                    case "Controller.LoadId":
                        MLoad load = MController.GetInstance().GetLoad();
                        if (load == null)
                        {
                            break;
                        }

                        retVal = load.GetCurrentId();
                        break;
                    default:
                        // An unknown read name is logged with the name in place of {0}, and the
                        // method returns without sending any reply.
                        Logger.PrintMessage($"{DTOTools.GTR("未识别的读命令{0}").Replace("{0}",cmdContent.Item1?? "")}");
                        return;
                }

                // The reply is built from the command name and the result value, then pushed back
                // through the core's response channel.
                var strToNotify = StringHelper.EncoderMsgServerResp(cmdContent.Item1, retVal);
                DralaRaLabBllCore.MsgServerCmdResp(strToNotify);
            }
            else
            {
                switch (cmdContent.Item1)
                {
                    case "Controller.Enable":
                        // Each write checks the boxed runtime type exactly; a long, or the string
                        // "1", sent to an int command is skipped without a message but is still
                        // acknowledged below.
                        if (cmdContent.Item2 is bool)
                        {
                            bool val1 = (bool) cmdContent.Item2;
                            // SetEnable takes no argument and is called only when the current
                            // state differs from the requested one; for example, an enabled
                            // controller asked for true is left alone.
                            if (_controller.IsEnabled() != val1) _controller.SetEnable();
                        }
                        break;
                    case "Controller.ClearError":
                        if (cmdContent.Item2 is bool)
                        {
                            bool val3 = (bool) cmdContent.Item2;
                            // Only true triggers ClearWarning; false is accepted and acknowledged,
                            // and nothing is done.
                            if (val3) _controller.ClearWarning();
                        }
                        break;
                    case "Controller.RunMode":
                        if (cmdContent.Item2 is int)
                        {
                            int val5 = (int) cmdContent.Item2;
                            _controller.SetRunMode(val5);
                        }
                        break;
                    case "Controller.EmergencyStop":
                        if (cmdContent.Item2 is bool)
                        {
                            bool val7 = (bool) cmdContent.Item2;
                            // Same pattern as Enable: SetEmergencyStop runs only when the state
                            // (nonzero means on) differs from the requested value.
                            bool sts1 = _controller.GetEmergenceState() != 0;
                            if (sts1 != val7) _controller.SetEmergencyStop();
                        }
                        break;
                    case "Controller.MachnicalLock":
                        if (cmdContent.Item2 is bool)
                        {
                            bool val9 = (bool) cmdContent.Item2;
                            bool sts2 = _controller.MachineLock.GetMachineLock() != 0;
                            // The machine lock takes an explicit 1 or 0, and is written only when
                            // the current state differs from the request.
                            if (sts2 != val9) _controller.MachineLock.SetMachineLock(val9 ? 1 : 0);
                        }
                        break;
                    case "Controller.SetStartLine":
                        if (cmdContent.Item2 is string)
                        {
                            // The payload is a JSON string deserialized into SetStartLineArg, and
                            // a null result skips the call. Malformed JSON makes the library throw
                            // out of DoResp.
                            var startLine = JsonConvert.DeserializeObject<SetStartLineArg>(cmdContent.Item2 as string);
                            if (startLine != null)
                            {
                                _controller.Debugger.SetStartLine(startLine.TaskId, startLine.FileName,
                                    startLine.LineNum);
                            }
                        }

                        break;
                    case "Controller.MoveAbsStart":
                        if (cmdContent.Item2 is string)
                        {
                            // The joint target arrives as JSON for M_JPos. Whether the start
                            // command was sent is only logged; it is not reported back to the
                            // server.
                            M_JPos jPos = JsonConvert.DeserializeObject<M_JPos>(cmdContent.Item2 as string);
                            if (jPos != null)
                            {
                                MMotion motion = MController.GetInstance().GetMotion();
                                if (motion == null)
                                {
                                    break;
                                }

                                if (motion.JointMoveToPointStart(jPos))
                                {
                                    Logger.PrintTranslatedMessage("关节运动到点命令发送成功");
                                }
                                else
                                {
                                    Logger.PrintTranslatedMessage("关节运动到点命令发送失败");
                                }
                            }
                        }

                        break;
                    case "Controller.MoveStop":
                        // The bool's value is ignored: any bool payload requests the stop.
                        if (cmdContent.Item2 is bool)
                        {
                            MMotion motion = MController.GetInstance().GetMotion();
                            if (motion == null)
                            {
                                break;
                            }

                            if (motion.MoveToPointStop())
                            {
                                Logger.PrintTranslatedMessage("停止运动命令发送成功");
                            }
                            else
                            {
                                Logger.PrintTranslatedMessage("停止运动命令发送失败");
                            }
                        }

                        break;
                    case "Controller.CurrentPositionType":
                        if (cmdContent.Item2 is int)
                        {
                            MPosition position = MController.GetInstance().GetPosition();
                            if (position == null)
                            {
                                break;
                            }

                            // The int is cast straight to MPosFormat, so a value outside the
                            // enum's named members is passed through as it is.
                            if (position.SetPosFormat((MPosFormat) cmdContent.Item2))
                            {
                                Logger.PrintTranslatedMessage("停止运动命令发送成功");
                            }
                            else
                            {
                                Logger.PrintTranslatedMessage("停止运动命令发送失败");
                            }
                        }

                        break;
                    case "Controller.SetSpeed":
                        if (cmdContent.Item2 is int)
                        {
                            int speed = (int) cmdContent.Item2;
                            this._controller.SetSpeed(speed);
                        }

                        break;
                    default:
                        // An unknown write name is logged, and the method returns before the
                        // acknowledgment, so the server gets no reply.
                        Logger.PrintMessage($"{DTOTools.GTR("未识别的写命令{0}").Replace("{0}",cmdContent.Item1?? "")}");
                        return;
                }
                // Every recognised write name is acknowledged with "=>", the name and CRLF,
                // whether or not the type check passed or the action ran.
                DralaRaLabBllCore.MsgServerCmdResp("=>" + cmdContent.Item1 + "\r\n");
            }
        }

        /// <summary>
        /// JSON shape for Controller.SetStartLine: task id, program file name and line number.
        /// Fields absent from the JSON keep their defaults.
        /// </summary>
        class SetStartLineArg
        {
            public int TaskId;
            public string FileName;
            public int LineNum;
        }

        /// <summary>
        /// Reads the current robot's fieldbus switch configuration into a fresh object. Returns
        /// null when ReadParam reports failure, so callers keep their placeholder result.
        /// </summary>
        private FieldBusSwitchCfgIo GetFieldBusSwitchCfgIo()
        {
            FieldBusSwitchCfgIo switchCfgIo = new FieldBusSwitchCfgIo();
            bool sts = _controller.RobotCollect.CurrentRobot.GetFieldBusSwitchManager().ReadParam(ref switchCfgIo, false);
            if (!sts) return null;
            return switchCfgIo;
        }
    }
}
