/*
 * Data shapes for CANopen master diagnostics in JSON: timestamped emergency errors, master status
 * text, NMT debug commands with the command words held in NMTCmdName, and per-node status lists.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyvaTia.Model
{
    public class CANopenEmcyError
    {
        public int Year;
        public int Mon;
        public int Day;
        public int Hour;
        public int Min;
        public int Sec;
        public int NodeId;
        public int ErrorCode;
        public int ErrorReg;
        public List<int> ManuFactErrorCode;
    }
    public class CANopenMasterState
    {
        public string Status;
    }
    public enum CANopenMasterStatusType
    {
        /// <summary>
        /// Later members count up from UNKNOWN = 0, so RUNNING is 1 and OPERATIONAL is 7.
        /// </summary>
        UNKNOWN = 0,
        RUNNING,
        STOPPED,
        LOAD_CONFIG,
        INIT_STACK,
        PRO_OPERATIONAL,
        CONFIG_SLAVES,
        OPERATIONAL
    }

    public class CANopenNMTDebug
    {
        /// <summary>
        /// JsonProperty fixes the JSON names to "nodeId" and "cmd" whatever the field names are.
        /// </summary>
        [JsonProperty("nodeId")]
        public int NodeId;
        [JsonProperty("cmd")]
        public string Cmd;
    }

    public class NMTCmdName
    {
        public NMTCmdName()
        {

        }
        /// <summary>
        /// These are static readonly rather than const, so the text is read from this class at run
        /// time instead of being copied into callers.
        /// </summary>
        public static readonly string START = "start";
        public static readonly string STOP = "stop";
        public static readonly string PRE_OPERATE = "pre_operate";
        public static readonly string RESET_NODE = "reset_node";
        public static readonly string RESET_COMM = "reset_comm";
    }

    public class CANopenNodeStatus
    {
        public List<StatusList> Status;
    }

    public class StatusList
    {
        public int NodeId;
        public string Status;
    }
}
