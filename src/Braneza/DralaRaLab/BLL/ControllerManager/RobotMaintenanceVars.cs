/*
 * Static helpers for controller parameters and state. One parses a bracketed min,max range into
 * doubles, and a plain class holds a node's float range. The rest resolve the controller node's
 * path code from any node's path code, read the run status, sync flag or run mode through the
 * command layer, and return fixed values when that fails. AssertControllerNoneModified turns a
 * pending sync into an exception.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RobotMaintenanceVars
    {
        /// <summary>
        /// Expects text like "[0.5,10]", which appends 0.5 and then 10 to dRange. A missing bracket
        /// or comma makes Substring throw outside the try; only a number-parse failure returns
        /// false, and a bad max leaves the min already added.
        /// </summary>
        public static bool GetParaRange(string range, ref List<double> dRange)
        {
            int nStart = range.IndexOf("[");
            int nSplit = range.IndexOf(",");
            int nEnd = range.IndexOf("]");
            string sMin = range.Substring(nStart + 1, nSplit - nStart-1);
            string sMax = range.Substring(nSplit + 1, nEnd - nSplit-1);
            try
            {
                dRange.Add(double.Parse(sMin));
                dRange.Add(double.Parse(sMax));
            }
            catch
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// A plain property holder with no validation; nothing keeps MinValue at or below MaxValue.
    /// </summary>
    public class RobotMaintenanceRangeObj
    {
        private string _nodeName;
        private float _maxValue;
        private float _minValue;

        public string NodeName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }

        public float MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public float MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }
    }

    public class RobotControllerStateReader
    {
        /// <summary>
        /// 获取控制器的运行状态: 1 运行 0 停止
        /// </summary>
        /// <param name="pathCode"></param>
        /// <returns></returns>
        public static int GetRobotControllerRunStatus(string pathCode)
        {
            // An empty controller path code returns 0 without querying.
            string controllerPathCode = WorkstationNodeQueryer.GetSpecificPathCode(pathCode, (uint)WorkstationNodeCategoryFlag.RC);
            if (string.IsNullOrEmpty(controllerPathCode))
            {
                return 0;
            }
            object objValue = new object();
            int res = Command.GetData(controllerPathCode, CommandConstants.GetCommandsProgramStartState, ref objValue);
            if (res >= 0)
            {
                return (int)objValue;
            }
            else
            {
                // A failed query is reported and also returns 0, the same value as a stopped
                // controller.
                ErrorAnalyser.Parse(controllerPathCode, DTOTools.GTR("控制器运行状态获取失败"));
                return 0;
            }
        }

        /// <summary>
        /// 获取控制器是否需要同步程序标志 1 需要同步 0 不需要同步
        /// </summary>
        /// <param name="pathCode"></param>
        /// <returns></returns>
        public static int GetRobotControllerNeedSyncState(string pathCode)
        {
            string controllerPathCode = WorkstationNodeQueryer.GetSpecificPathCode(pathCode, (uint)WorkstationNodeCategoryFlag.RC);
            if (string.IsNullOrEmpty(controllerPathCode))
            {
                return 0;
            }
            object objValue = new object();
            // Reads the modify flag; a nonzero value means the project must be synced.
            int res = Command.GetData(controllerPathCode, CommandConstants.GetCommandsModify, ref objValue);
            if (res >= 0)
            {
               return (int)objValue;
            }
            else
            {
                ErrorAnalyser.Parse(controllerPathCode, DTOTools.GTR("控制器修改状态获取失败"));
                return 0;
            }
        }

        /// <summary>
        /// A guard for callers: it returns quietly when no sync is needed, and otherwise logs a
        /// message and throws InvalidOperationException with no message text.
        /// </summary>
        public static void AssertControllerNoneModified(string pathCode)
        {
            int modifiedState = GetRobotControllerNeedSyncState(pathCode);
            if (modifiedState == 0) return;
            Logger.PrintTranslatedMessage("需要将工程同步到控制器");
            throw new InvalidOperationException();
        }

        /// <summary>
        /// 获取控制器的运行模式
        /// </summary>
        /// <param name="pathCode"></param>
        /// <returns></returns>
        public static int GetRobotControllerRunMode(string pathCode)
        {
            string controllerPathCode = WorkstationNodeQueryer.GetSpecificPathCode(pathCode, (uint)WorkstationNodeCategoryFlag.RC);
            if (string.IsNullOrEmpty(controllerPathCode))
            {
                // With no controller node, Unknown is returned without querying.
                return (int)RobotControllerRunMode.Unknown;
            }
            object objValue = new object();
            int res = Command.GetData(controllerPathCode, CommandConstants.GetCommandsRunMode, ref objValue);
            if (res >= 0)
            {
                return (int)objValue;
            }
            else
            {
                ErrorAnalyser.Parse(controllerPathCode, DTOTools.GTR("控制器运行模式获取失败"));
                return 0;
            }
        }

        /// <summary>
        /// True only for the exact start status value; every other value counts as not started.
        /// </summary>
        public static bool IsControllerStart(int startState)
        {
            if (startState != (int) MelraLia.MControllerRunStatus.CONTROLLER_RUN_STATUS_START) return false;
            return true;
        }


    }
}
