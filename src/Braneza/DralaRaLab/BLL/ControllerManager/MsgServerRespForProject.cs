/*
 * Answers MsgServer commands that start with the Project prefix, for the project given at
 * construction, and only while that project's controller is the active one. A command with null
 * data is a read: FullName or IsEmpty is encoded with StringHelper.EncoderMsgServerResp and sent
 * back. A command with data is a write: SetBreakpoint or DeleteBreakpoint takes a JSON string
 * holding ProgramFile and LineNum. A handled write is confirmed with a reply made of =>, the
 * command name and CRLF. Unknown commands are only logged and get no reply.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json;
using System;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 关于工程的 来自MsgServer的回调函数的实现
    /// 具体说明参考《API规范》
    /// </summary>
    class MsgServerRespForProject : IMsgServerResp
    {
        /// <summary>
        /// 常量：命令字段前缀
        /// 比如 Project.FullName 表示取工程的全名
        /// </summary>
        private const string FieldName = "Project.";

        private RcProject _project = null;

        public MsgServerRespForProject(RcProject project)
        {
            _project = project;
        }

        /// <summary>
        /// 核心之功能实现
        /// </summary>
        /// <param name="cmdContent">命令说明，（命令，数据）</param>
        public void DoResp(Tuple<string, object> cmdContent)
        {
            // Commands are ignored unless this project's controller is the active one and the
            // command name starts with the prefix.
            if (!ControllerManager.IsActiveController(_project.Controller.PathCode)) return;
            //MsgServer的客户端调用这个函数
            if (!cmdContent.Item1.StartsWith(FieldName)) return;//不属于工程的指令范围

            // A null payload marks a read command; any payload marks a write command.
            if (cmdContent.Item2 == null)
            {
                #region 查询

                object result = new object();//这是响应的数据
                switch (cmdContent.Item1)
                {
                    case "Project.FullName":
                        // A project with no name answers an empty string rather than null.
                        result = _project.FullName ?? "";
                        break;
                    case "Project.IsEmpty":
                        result = _project.IsProjectEmpty();
                        break;
                    default:
                        Logger.PrintMessage(DTOTools.GTR("未识别的读命令{0}").Replace("{0}", cmdContent.Item1 ?? ""));
                        return;//无法处理
                }

                //成功的话会返回结果,失败的话，返回错误说明(以=>开头,回复时，格式不要乱)
                string jsonMsg = StringHelper.EncoderMsgServerResp(cmdContent.Item1, result);
                DralaRaLabBllCore.MsgServerCmdResp(jsonMsg);
                #endregion
            }
            else//执行写命令
            {
                #region 处理

                switch (cmdContent.Item1)
                {
                    case "Project.SetBreakpoint":
                        // A payload that is not a string, or JSON that deserializes to null,
                        // changes no breakpoint. It still gets the confirmation reply below.
                        if (cmdContent.Item2 is string)
                        {
                            var arg = JsonConvert.DeserializeObject<BreakpointArg>(cmdContent.Item2 as string);
                            if (arg != null)
                                _project.SetBreakpoint(arg.ProgramFile, arg.LineNum);
                        }
                        break;
                    case "Project.DeleteBreakpoint":
                        if (cmdContent.Item2 is string)
                        {
                            var arg = JsonConvert.DeserializeObject<BreakpointArg>(cmdContent.Item2 as string);
                            if (arg != null)
                                _project.DeleteBreakpoint(arg.ProgramFile, arg.LineNum);
                        }
                        break;
                    default:
                        Logger.PrintMessage(DTOTools.GTR("未识别的写命令{0}").Replace("{0}", cmdContent.Item1 ?? ""));
                        return;
                }

                // Only the two write commands reach this reply; unknown write commands returned
                // earlier.
                DralaRaLabBllCore.MsgServerCmdResp("=>" + cmdContent.Item1 + "\r\n");
                #endregion
            }
        }

        /// <summary>
        /// This is the payload for both breakpoint commands, matched by JSON key, for example
        /// {"ProgramFile":"main","LineNum":12}.
        /// </summary>
        [Serializable]
        class BreakpointArg
        {
            /// <summary>
            /// 程序名（源程序，非转换结果的程序名）
            /// </summary>
            public string ProgramFile;

            /// <summary>
            /// 行号
            /// </summary>
            public int LineNum;
        }
    }
}
