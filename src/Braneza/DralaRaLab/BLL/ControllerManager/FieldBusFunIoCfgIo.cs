/*
 * Builds two fixed catalogs of fieldbus function signals and copies per-signal settings into them
 * from other configurations. Initial fills a large bus list, made of input bits, input words,
 * output bits and output words, and a much smaller remote list of input and output bits. Each
 * entry is a FieldBusFuncObj keyed by direction and a numeric id cast from one of four enums. The
 * positional From pairs entries by index with another instance of this class. The other From
 * matches entries by direction and id against a sub-station configuration. Both lists are created
 * once in the constructor and exposed live, so calls are expected in the order construct, Initial,
 * then From; running Initial again discards every copied setting.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 总线通信功能的IO管理器
    /// </summary>
    public class FieldBusFunIoCfgIo
    {
        /// <summary>
        /// The bus map holds every fieldbus signal; it is filled only by Initial.
        /// </summary>
        private List<FieldBusFuncObj> _busIoFuncMap = null;
        /// <summary>
        /// The remote map holds only a small subset; it is also filled only by Initial.
        /// </summary>
        private List<FieldBusFuncObj> _remoteIoFuncMap = null;

        /// <summary>
        /// Both lists start empty. Until Initial runs, a positional copy between two fresh
        /// instances copies nothing, because both counts are zero.
        /// </summary>
        public FieldBusFunIoCfgIo()
        {
            // These two List instances are created only here, and the fields are never reassigned.
            // Initial therefore refills the same objects. A reference obtained from BusIoFuncMap
            // or RemoteIoFuncMap before Initial sees the rebuilt entries afterwards, but a
            // FieldBusFuncObj taken out of the list earlier is no longer in it.
            _busIoFuncMap = new List<FieldBusFuncObj>();
            // The remote list is separate from the bus list, even though several of its signals
            // reuse the same enum values and labels. Its entries are distinct FieldBusFuncObj
            // instances, so nothing in this class passes a setting from a bus entry to the remote
            // entry with the same id.
            _remoteIoFuncMap = new List<FieldBusFuncObj>();
        }

        /// <summary>
        /// The live list is returned, not a copy. Callers that add or remove entries change the
        /// order that the positional copy relies on.
        /// </summary>
        public List<FieldBusFuncObj> BusIoFuncMap => _busIoFuncMap;
        /// <summary>
        /// Returns the same live list as its field. After Initial it holds 13 entries: seven input
        /// bits at indices 0 to 6 and six output bits at 7 to 12. Only Initial adds entries. The
        /// positional From updates the existing entries in place, and the sub-station From does not
        /// visit this list.
        /// </summary>
        public List<FieldBusFuncObj> RemoteIoFuncMap => _remoteIoFuncMap;

        /// <summary>
        /// Every entry is a new FieldBusFuncObj given a direction, an id cast from one of four
        /// enums, a MemoryLength and a label passed through DTOTools.GTR. The bus map ends with 273
        /// entries in four blocks: input bits at indices 0 to 44, input words at 45 to 125, output
        /// bits at 126 to 174 and output words at 175 to 272.
        /// </summary>
        public void Initial()
        {
            // Clearing first lets Initial be called again without doubling every entry. The From
            // methods depend on the list order built below, so new signals should be appended at
            // the end of their section or added in the same place on both sides of a copy.
            _busIoFuncMap.Clear();
            // The old entries are dropped rather than reset, so any settings copied in by From are
            // lost when Initial runs again. Calling From before Initial on a fresh instance
            // compares a count of zero with zero (or zero with 273), and so copies nothing.
            _remoteIoFuncMap.Clear();

            // One length variable is reused for every section. Each section must set it before its
            // entries, or the entries inherit the previous section's bit or word size.
            MemoryLength length = MemoryLength.Bit;

            #region 总线的输入区bit定义

            //===========输入Bit====内存空间1个bit=============
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.PrgStart, length, DTOTools.GTR("程序启动")));
            // PrgStop sits at index 1, right after PrgStart at index 0. The remote map repeats
            // PrgStart, PrgStop and PrgReset as its first three entries, but the shown copy
            // methods pair bus with bus and remote with remote, never one map with the other.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.PrgStop, length, DTOTools.GTR("程序停止")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.PrgReset, length, DTOTools.GTR("程序复位")));
            // McEnable, at index 3, is the one entry among the first eight bus input bits that the
            // remote map leaves out. The remote inputs correspond to bus indices 0, 1, 2, 4, 5, 6
            // and 7, in that order.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.McEnable, length, DTOTools.GTR("使能")));

            // McEmergeStop starts the second group at index 4. The group runs to
            // ExSignalTriggerColli at index 13. The blank line before it does not start a new
            // section, so these entries keep the bit length set above.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.McEmergeStop, length, DTOTools.GTR("快速停机")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.McAlarmClear, length, DTOTools.GTR("清除报警")));
            // VelIncr and VelDecr (indices 6 and 7) are separate one-bit entries. The word-sized
            // speed entries are the SetVel input word at index 117 and the CurVel output word at
            // index 263.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.VelIncr, length, DTOTools.GTR("速度加")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.VelDecr, length, DTOTools.GTR("速度减")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.Homing, length, DTOTools.GTR("原点回归")));
            // ToTeachOrReplayMode, at index 9, is a single bit labelled as the manual/automatic
            // switch. The CurPrgMode output word at index 265 is the entry labelled as the current
            // mode.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.ToTeachOrReplayMode, length, DTOTools.GTR("手动/自动模式切换")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.StartStaticTask, length, DTOTools.GTR("启动所有静态任务")));
            // CurOpPosType is registered twice: here as an input bit, and later as an output bit
            // at index 174. The ids come from FieldBusFunc_InBit and FieldBusFunc_OutBit, and the
            // direction flag differs, so the sub-station lookup treats them as two signals.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.CurOpPosType, length, DTOTools.GTR("设置当前操作的点位类型")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DynBrakeSwitch, length, DTOTools.GTR("动态制动")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.ExSignalTriggerColli, length, DTOTools.GTR("外部信号触发碰撞检测")));

            // Zero is index 14. The jog entries that follow list all positive directions, J1 to
            // J6, at indices 15 to 20, then all negative directions at 21 to 26; they are not
            // grouped as plus/minus pairs per axis. Reordering them would shift every later index
            // and break positional copies against instances built in this order.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.Zero, length, DTOTools.GTR("回零")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J1XPosMov, length, DTOTools.GTR("示教J1/X+")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J2YPosMov, length, DTOTools.GTR("示教J2/Y+")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J3ZPosMov, length, DTOTools.GTR("示教J3/Z+")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J4APosMov, length, DTOTools.GTR("示教J4/A+")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J5PosMov, length, DTOTools.GTR("示教J5/B+")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J6PosMov, length, DTOTools.GTR("示教J6/C+")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J1XNegMov, length, DTOTools.GTR("示教J1/X-")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J2YNegMov, length, DTOTools.GTR("示教J2/Y-")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J3ZNegMov, length, DTOTools.GTR("示教J3/Z-")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J4ANegMov, length, DTOTools.GTR("示教J4/A-")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J5NegMov, length, DTOTools.GTR("示教J5/B-")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.J6NegMov, length, DTOTools.GTR("示教J6/C-")));

            // WrCurPosToP (index 27) and MoveToCurP (index 28) are labelled in terms of the
            // current P/JP variable. The CurPIndex input word at index 125 and the
            // PWriteSuccessStat output bit at index 141 use the same term.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.WrCurPosToP, length, DTOTools.GTR("把当前位置写入当前P/JP变量")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.MoveToCurP, length, DTOTools.GTR("直接运动到当前P/JP变量位置")));
            // DigIOOutSet0 to DigIOOutSet15 fill indices 29 to 44, one input bit per OUT[n]. They
            // close the input bit block, so the first input word lands at index 45. Adding a bit
            // anywhere in this block shifts at least the 228 entries from index 45 onward.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet0, length, DTOTools.GTR("OUT[0]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet1, length, DTOTools.GTR("OUT[1]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet2, length, DTOTools.GTR("OUT[2]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet3, length, DTOTools.GTR("OUT[3]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet4, length, DTOTools.GTR("OUT[4]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet5, length, DTOTools.GTR("OUT[5]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet6, length, DTOTools.GTR("OUT[6]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet7, length, DTOTools.GTR("OUT[7]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet8, length, DTOTools.GTR("OUT[8]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet9, length, DTOTools.GTR("OUT[9]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet10, length, DTOTools.GTR("OUT[10]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet11, length, DTOTools.GTR("OUT[11]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet12, length, DTOTools.GTR("OUT[12]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet13, length, DTOTools.GTR("OUT[13]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet14, length, DTOTools.GTR("OUT[14]控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.DigIOOutSet15, length, DTOTools.GTR("OUT[15]控制命令")));

            #endregion

            #region 总线的输入区word定义

            //===========输入word====内存空间16个bit=============
            length = MemoryLength.Word;
            // RmtCtrlCmd opens the input word block at index 45. RmtCtrlInputPara1 to
            // RmtCtrlInputPara60 follow at indices 46 to 105. Each is a separate 16-bit entry, and
            // nothing here groups the command with its parameters. Changing the number of
            // parameters changes the total count, which is enough to make the positional From skip
            // the whole copy.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlCmd, length, DTOTools.GTR("远程控制命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara1, length, DTOTools.GTR("输入参数1")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara2, length, DTOTools.GTR("输入参数2")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara3, length, DTOTools.GTR("输入参数3")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara4, length, DTOTools.GTR("输入参数4")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara5, length, DTOTools.GTR("输入参数5")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara6, length, DTOTools.GTR("输入参数6")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara7, length, DTOTools.GTR("输入参数7")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara8, length, DTOTools.GTR("输入参数8")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara9, length, DTOTools.GTR("输入参数9")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara10, length, DTOTools.GTR("输入参数10")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara11, length, DTOTools.GTR("输入参数11")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara12, length, DTOTools.GTR("输入参数12")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara13, length, DTOTools.GTR("输入参数13")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara14, length, DTOTools.GTR("输入参数14")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara15, length, DTOTools.GTR("输入参数15")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara16, length, DTOTools.GTR("输入参数16")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara17, length, DTOTools.GTR("输入参数17")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara18, length, DTOTools.GTR("输入参数18")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara19, length, DTOTools.GTR("输入参数19")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara20, length, DTOTools.GTR("输入参数20")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara21, length, DTOTools.GTR("输入参数21")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara22, length, DTOTools.GTR("输入参数22")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara23, length, DTOTools.GTR("输入参数23")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara24, length, DTOTools.GTR("输入参数24")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara25, length, DTOTools.GTR("输入参数25")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara26, length, DTOTools.GTR("输入参数26")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara27, length, DTOTools.GTR("输入参数27")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara28, length, DTOTools.GTR("输入参数28")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara29, length, DTOTools.GTR("输入参数29")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara30, length, DTOTools.GTR("输入参数30")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara31, length, DTOTools.GTR("输入参数31")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara32, length, DTOTools.GTR("输入参数32")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara33, length, DTOTools.GTR("输入参数33")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara34, length, DTOTools.GTR("输入参数34")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara35, length, DTOTools.GTR("输入参数35")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara36, length, DTOTools.GTR("输入参数36")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara37, length, DTOTools.GTR("输入参数37")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara38, length, DTOTools.GTR("输入参数38")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara39, length, DTOTools.GTR("输入参数39")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara40, length, DTOTools.GTR("输入参数40")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara41, length, DTOTools.GTR("输入参数41")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara42, length, DTOTools.GTR("输入参数42")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara43, length, DTOTools.GTR("输入参数43")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara44, length, DTOTools.GTR("输入参数44")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara45, length, DTOTools.GTR("输入参数45")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara46, length, DTOTools.GTR("输入参数46")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara47, length, DTOTools.GTR("输入参数47")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara48, length, DTOTools.GTR("输入参数48")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara49, length, DTOTools.GTR("输入参数49")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara50, length, DTOTools.GTR("输入参数50")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara51, length, DTOTools.GTR("输入参数51")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara52, length, DTOTools.GTR("输入参数52")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara53, length, DTOTools.GTR("输入参数53")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara54, length, DTOTools.GTR("输入参数54")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara55, length, DTOTools.GTR("输入参数55")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara56, length, DTOTools.GTR("输入参数56")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara57, length, DTOTools.GTR("输入参数57")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara58, length, DTOTools.GTR("输入参数58")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara59, length, DTOTools.GTR("输入参数59")));
            // RmtCtrlInputPara60 is index 105. The output side mirrors this run with
            // RmtCtrlOuputPara1 to RmtCtrlOuputPara60 at indices 176 to 235, also 60 entries.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.RmtCtrlInputPara60, length, DTOTools.GTR("输入参数60")));

            // ErcCommand and its two parameters occupy indices 106 to 108. The output block has
            // the same shape: ErcStatus and two output parameters at indices 236 to 238.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.ErcCommand, length, DTOTools.GTR("拓展远程周期命令")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.ErcInParam1, length, DTOTools.GTR("拓展远程周期输入参数1")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.ErcInParam2, length, DTOTools.GTR("拓展远程周期输入参数2")));

            // AutoProgramSwitch and AutoProgramAuth (indices 109 and 110) have output words of the
            // same names at indices 239 and 240. Since the enum member names match, the
            // sub-station lookup keeps each input apart from its output only by the direction
            // flag.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.AutoProgramSwitch, length, DTOTools.GTR("机器人零编程模式开关")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.AutoProgramAuth, length, DTOTools.GTR("机器人零编程外部权限设置")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.ChangePointFile, length, DTOTools.GTR("I/O点位文件切换")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.InputPrjCut, length, DTOTools.GTR("I/O工程切换")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.LoadNoSet, length, DTOTools.GTR("负载号设置")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.SeelectCoord, length, DTOTools.GTR("坐标系选择")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.ToolNOSet, length, DTOTools.GTR("工具坐标系号选择")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.WobjNOSet, length, DTOTools.GTR("工件坐标系号选择")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.SetVel, length, DTOTools.GTR("速度设置")));
            // DirMovModeSet, at index 118, is labelled as the direct-motion mode setting. Its
            // labelled current-value counterpart is the CurDirMovMode output word at index 266.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.DirMovModeSet, length, DTOTools.GTR("直接运动方式设置")));
            // The _Low and _High words are labelled as halves of one value. For example, low
            // 0x5678 with high 0x1234 give 0x12345678. Both halves need to be kept adjacent and
            // configured together.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.JumLH_Low, length, DTOTools.GTR("跳跃运动LH参数低位")));
            // JumLH_Low and JumLH_High sit next to each other at indices 119 and 120. The three
            // low/high pairs take indices 119 to 124. The read-back pairs CurJumLH_Low to
            // CurJumRH_High take the last six output slots, 267 to 272, in the same low-then-high
            // order.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.JumLH_High, length, DTOTools.GTR("跳跃运动LH参数高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.JumMH_Low, length, DTOTools.GTR("跳跃运动MH参数低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.JumMH_High, length, DTOTools.GTR("跳跃运动MH参数高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.JumRH_Low, length, DTOTools.GTR("跳跃运动RH参数低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.JumRH_High, length, DTOTools.GTR("跳跃运动RH参数高位")));
            // CurPIndex, at index 125, is the last input word. Everything from index 126 on is an
            // output, so the input part of the bus map holds 126 entries: 45 bits and 81 words.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InWord.CurPIndex, length, DTOTools.GTR("当前P/JP变量的序号")));
            #endregion

            #region 总线的输出区bit定义

            //===========输出bit====内存空间1个bit=============
            length = MemoryLength.Bit;
            // PrgRunStat opens the output bit block at index 126. PrgStopStat, PrgResetStat,
            // EnableStat, EmergeStat and SysErrStat follow at 127 to 131.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.PrgRunStat, length, DTOTools.GTR("程序运行状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.PrgStopStat, length, DTOTools.GTR("程序停止状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.PrgResetStat, length, DTOTools.GTR("程序复位成功状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.EnableStat, length, DTOTools.GTR("使能状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.EmergeStat, length, DTOTools.GTR("快速停机状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.SysErrStat, length, DTOTools.GTR("系统故障状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.SysWarnStat, length, DTOTools.GTR("系统警告状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.ServoErrStat, length, DTOTools.GTR("伺服故障状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.ServoWarnStat, length, DTOTools.GTR("伺服警告状态")));

            // SafeDoorWarnStat (135) through HeartBeatStat (139) continue the status bits with no
            // gap in the index sequence. The blank line in the source changes neither the section
            // nor the length.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.SafeDoorWarnStat, length, DTOTools.GTR("安全门警告状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.SysInitialStat, length, DTOTools.GTR("系统启动完成状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.InMotionStat, length, DTOTools.GTR("机器人运动中")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.InPlaceStat, length, DTOTools.GTR("机器人运动到位状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.HeartBeatStat, length, DTOTools.GTR("总线通讯心跳信号")));
            // The same name exists in the input enum, so the value for this output should be taken
            // from FieldBusFunc_OutBit.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DynBrakeSwitch, length, DTOTools.GTR("动态制动")));
            // PWriteSuccessStat sits at index 141. By its label, it reports on the kind of write
            // that the WrCurPosToP input bit at index 27 is labelled as requesting.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.PWriteSuccessStat, length, DTOTools.GTR("P/JP变量写入是否成功")));
            // DigIOStsIn0 to DigIOStsIn15 take indices 142 to 157, and DigIOStsOut0 to
            // DigIOStsOut15 take 158 to 173. Each OUT[n] status bit sits 129 places after the
            // OUT[n] command bit (indices 29 to 44) in the same list. For example, OUT[0] is at 29
            // as a command and at 158 as a status.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn0, length, DTOTools.GTR("IN[0]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn1, length, DTOTools.GTR("IN[1]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn2, length, DTOTools.GTR("IN[2]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn3, length, DTOTools.GTR("IN[3]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn4, length, DTOTools.GTR("IN[4]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn5, length, DTOTools.GTR("IN[5]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn6, length, DTOTools.GTR("IN[6]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn7, length, DTOTools.GTR("IN[7]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn8, length, DTOTools.GTR("IN[8]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn9, length, DTOTools.GTR("IN[9]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn10, length, DTOTools.GTR("IN[10]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn11, length, DTOTools.GTR("IN[11]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn12, length, DTOTools.GTR("IN[12]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn13, length, DTOTools.GTR("IN[13]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn14, length, DTOTools.GTR("IN[14]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsIn15, length, DTOTools.GTR("IN[15]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut0, length, DTOTools.GTR("OUT[0]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut1, length, DTOTools.GTR("OUT[1]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut2, length, DTOTools.GTR("OUT[2]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut3, length, DTOTools.GTR("OUT[3]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut4, length, DTOTools.GTR("OUT[4]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut5, length, DTOTools.GTR("OUT[5]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut6, length, DTOTools.GTR("OUT[6]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut7, length, DTOTools.GTR("OUT[7]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut8, length, DTOTools.GTR("OUT[8]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut9, length, DTOTools.GTR("OUT[9]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut10, length, DTOTools.GTR("OUT[10]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut11, length, DTOTools.GTR("OUT[11]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut12, length, DTOTools.GTR("OUT[12]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut13, length, DTOTools.GTR("OUT[13]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut14, length, DTOTools.GTR("OUT[14]状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.DigIOStsOut15, length, DTOTools.GTR("OUT[15]状态")));
            // CurOpPosType is also an input bit; here it carries the read-back of the value.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.CurOpPosType, length, DTOTools.GTR("当前操作的点位类型读取")));

            #endregion

            #region 总线的输出区word定义

            //===========输出word====内存空间16个bit=============
            length = MemoryLength.Word;
            // RmtCtrlStat opens the output word block at index 175, after the 49 output bits.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlStat, length, DTOTools.GTR("远程控制状态")));
            // RmtCtrlOuputPara1 and RmtCtrlOuputPara2 are labelled with a second meaning, a fault
            // code and a system fault code respectively. The other 58 return parameters carry
            // plain numbered labels.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara1, length, DTOTools.GTR("远程控制返回参数1/故障码")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara2, length, DTOTools.GTR("远程控制返回参数2/系统故障码")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara3, length, DTOTools.GTR("远程控制返回参数3")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara4, length, DTOTools.GTR("远程控制返回参数4")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara5, length, DTOTools.GTR("远程控制返回参数5")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara6, length, DTOTools.GTR("远程控制返回参数6")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara7, length, DTOTools.GTR("远程控制返回参数7")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara8, length, DTOTools.GTR("远程控制返回参数8")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara9, length, DTOTools.GTR("远程控制返回参数9")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara10, length, DTOTools.GTR("远程控制返回参数10")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara11, length, DTOTools.GTR("远程控制返回参数11")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara12, length, DTOTools.GTR("远程控制返回参数12")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara13, length, DTOTools.GTR("远程控制返回参数13")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara14, length, DTOTools.GTR("远程控制返回参数14")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara15, length, DTOTools.GTR("远程控制返回参数15")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara16, length, DTOTools.GTR("远程控制返回参数16")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara17, length, DTOTools.GTR("远程控制返回参数17")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara18, length, DTOTools.GTR("远程控制返回参数18")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara19, length, DTOTools.GTR("远程控制返回参数19")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara20, length, DTOTools.GTR("远程控制返回参数20")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara21, length, DTOTools.GTR("远程控制返回参数21")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara22, length, DTOTools.GTR("远程控制返回参数22")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara23, length, DTOTools.GTR("远程控制返回参数23")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara24, length, DTOTools.GTR("远程控制返回参数24")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara25, length, DTOTools.GTR("远程控制返回参数25")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara26, length, DTOTools.GTR("远程控制返回参数26")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara27, length, DTOTools.GTR("远程控制返回参数27")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara28, length, DTOTools.GTR("远程控制返回参数28")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara29, length, DTOTools.GTR("远程控制返回参数29")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara30, length, DTOTools.GTR("远程控制返回参数30")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara31, length, DTOTools.GTR("远程控制返回参数31")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara32, length, DTOTools.GTR("远程控制返回参数32")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara33, length, DTOTools.GTR("远程控制返回参数33")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara34, length, DTOTools.GTR("远程控制返回参数34")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara35, length, DTOTools.GTR("远程控制返回参数35")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara36, length, DTOTools.GTR("远程控制返回参数36")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara37, length, DTOTools.GTR("远程控制返回参数37")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara38, length, DTOTools.GTR("远程控制返回参数38")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara39, length, DTOTools.GTR("远程控制返回参数39")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara40, length, DTOTools.GTR("远程控制返回参数40")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara41, length, DTOTools.GTR("远程控制返回参数41")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara42, length, DTOTools.GTR("远程控制返回参数42")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara43, length, DTOTools.GTR("远程控制返回参数43")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara44, length, DTOTools.GTR("远程控制返回参数44")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara45, length, DTOTools.GTR("远程控制返回参数45")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara46, length, DTOTools.GTR("远程控制返回参数46")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara47, length, DTOTools.GTR("远程控制返回参数47")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara48, length, DTOTools.GTR("远程控制返回参数48")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara49, length, DTOTools.GTR("远程控制返回参数49")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara50, length, DTOTools.GTR("远程控制返回参数50")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara51, length, DTOTools.GTR("远程控制返回参数51")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara52, length, DTOTools.GTR("远程控制返回参数52")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara53, length, DTOTools.GTR("远程控制返回参数53")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara54, length, DTOTools.GTR("远程控制返回参数54")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara55, length, DTOTools.GTR("远程控制返回参数55")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara56, length, DTOTools.GTR("远程控制返回参数56")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara57, length, DTOTools.GTR("远程控制返回参数57")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara58, length, DTOTools.GTR("远程控制返回参数58")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara59, length, DTOTools.GTR("远程控制返回参数59")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.RmtCtrlOuputPara60, length, DTOTools.GTR("远程控制返回参数60")));

            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.ErcStatus, length, DTOTools.GTR("拓展远程周期状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.ErcOutParam1, length, DTOTools.GTR("拓展远程周期输出参数1")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.ErcOutParam2, length, DTOTools.GTR("拓展远程周期输出参数2")));

            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.AutoProgramSwitch, length, DTOTools.GTR("机器人零编程模式状态")));
            // AutoProgramAuth, at index 240, is the last word before the position block. The
            // remote map has no word entries at all, so none of these word signals appear there.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.AutoProgramAuth, length, DTOTools.GTR("机器人零编程外部权限状态")));
            // Each axis position is split into a low and a high 16-bit word, as with the jump
            // parameters.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ1X_Low, length, DTOTools.GTR("当前位置J1/X 坐标低位")));
            // The twelve position words run from J1/X low at index 241 to J6/C high at index 252,
            // low word before high word for every axis. Each pair covers one axis, so the block
            // stays a multiple of two.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ1X_High, length, DTOTools.GTR("当前位置J1/X 坐标高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ2Y_Low, length, DTOTools.GTR("当前位置J2/Y 坐标低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ2Y_High, length, DTOTools.GTR("当前位置J2/Y 坐标高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ3Z_Low, length, DTOTools.GTR("当前位置J3/Z 坐标低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ3Z_High, length, DTOTools.GTR("当前位置J3/Z 坐标高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ4A_Low, length, DTOTools.GTR("当前位置J4/A 坐标低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ4A_High, length, DTOTools.GTR("当前位置J4/A 坐标高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ5B_Low, length, DTOTools.GTR("当前位置J5/B 坐标低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ5B_High, length, DTOTools.GTR("当前位置J5/B 坐标高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ6C_Low, length, DTOTools.GTR("当前位置J6/C 坐标低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PositionJ6C_High, length, DTOTools.GTR("当前位置J6/C 坐标高位")));
            // CrashAlarmState, at index 253, is labelled as the collision alarm state. The
            // ExSignalTriggerColli input bit at index 13 is labelled as external-signal-triggered
            // collision detection.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CrashAlarmState, length, DTOTools.GTR("碰撞报警状态")));
            // CurPIndex is also an input word; the output reports the index currently in effect.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurPIndex, length, DTOTools.GTR("当前P/JP变量的序号")));
            // From ChangePointFile at index 255 to CurDirMovMode at 266, most entries are labelled
            // as current values of settings made through the input words at 109 to 118. The order
            // differs, and extra entries such as CurAuthority, PrjSerialNo, PrjStatus and
            // SysErrCode appear among them.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.ChangePointFile, length, DTOTools.GTR("点位文件切换状态")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurAuthority, length, DTOTools.GTR("当前控制权限")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PrjSerialNo, length, DTOTools.GTR("当前工程序号")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.PrjStatus, length, DTOTools.GTR("工程当前状态")));
            // CurLoad, CurCoord, CurToolNO and CurWobjNO (indices 259 to 262) follow the same
            // order as LoadNoSet, SeelectCoord, ToolNOSet and WobjNOSet at 113 to 116. Each pair
            // is 146 places apart.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurLoad, length, DTOTools.GTR("当前负载号")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurCoord, length, DTOTools.GTR("当前坐标系")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurToolNO, length, DTOTools.GTR("当前工具坐标系号")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurWobjNO, length, DTOTools.GTR("当前工件坐标系号")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurVel, length, DTOTools.GTR("当前速度")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.SysErrCode, length, DTOTools.GTR("当前故障码")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurPrgMode, length, DTOTools.GTR("当前模式")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurDirMovMode, length, DTOTools.GTR("当前直接运动方式")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurJumLH_Low, length, DTOTools.GTR("当前跳跃运动LH参数低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurJumLH_High, length, DTOTools.GTR("当前跳跃运动LH参数高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurJumMH_Low, length, DTOTools.GTR("当前跳跃运动MH参数低位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurJumMH_High, length, DTOTools.GTR("当前跳跃运动MH参数高位")));
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurJumRH_Low, length, DTOTools.GTR("当前跳跃运动RH参数低位")));
            // CurJumRH_High is the last bus entry, index 272, which gives 273 bus entries. A From
            // partner built by any other sequence of Adds with a different total is skipped
            // entirely.
            _busIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutWord.CurJumRH_High, length, DTOTools.GTR("当前跳跃运动RH参数高位")));

            #endregion

            //===========远程===输入区bit定义=============
            length = MemoryLength.Bit;           //输入和输出的区别其实就是对象的io类型和长度
            // The remote inputs reuse bus enum values and labels, but each one is a new object,
            // separate from the bus entry with the same id and direction.
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.PrgStart, length, DTOTools.GTR("程序启动")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.PrgStop, length, DTOTools.GTR("程序停止")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.PrgReset, length, DTOTools.GTR("程序复位")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.McEmergeStop, length, DTOTools.GTR("快速停机")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.McAlarmClear, length, DTOTools.GTR("清除报警")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.VelIncr, length, DTOTools.GTR("速度加")));
            // VelDecr ends the remote inputs at index 6, so seven remote inputs come before the
            // first remote output.
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.In, (int)FieldBusFunc_InBit.VelDecr, length, DTOTools.GTR("速度减")));


            //===========远程===输出区bit定义=============
            length = MemoryLength.Bit;
            // The remote outputs start at index 7 and do not follow bus order. SysErrStat comes
            // first here but is index 131 in the bus map. PrgResetStat, third among the bus output
            // bits, is last here at index 12. The order only has to agree between two remote maps.
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.SysErrStat, length, DTOTools.GTR("系统故障状态")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.PrgRunStat, length, DTOTools.GTR("程序运行状态")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.PrgStopStat, length, DTOTools.GTR("程序停止状态")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.SysInitialStat, length, DTOTools.GTR("系统启动完成状态")));
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.EnableStat, length, DTOTools.GTR("使能状态")));
            // PrgResetStat is the last remote entry, giving 13 in total. EmergeStat, which matches
            // the McEmergeStop remote input by label, is not among the remote outputs.
            _remoteIoFuncMap.Add(new FieldBusFuncObj(IoInputOutputType.Out, (int)FieldBusFunc_OutBit.PrgResetStat, length, DTOTools.GTR("程序复位成功状态")));

        }

        /// <summary>
        /// 功能配置复制
        /// </summary>
        public void From(FieldBusFunIoCfgIo other)
        {

            // Copying is positional: entry i here takes the configuration of entry i in the other
            // map, so both maps must have been built by Initial in the same order. A different
            // count means the layouts differ, and nothing is copied.
            if (_busIoFuncMap.Count != other.BusIoFuncMap.Count)
            {
                // Returning leaves both maps untouched and gives the caller no sign that nothing
                // was copied. For example, if the other instance was never initialised, its count
                // is 0 against 273 and this branch is taken. A null other throws on the Count
                // access just above.
                return;
            }

            // Each index from 0 to Count − 1 is visited once. Entries are updated in place, and no
            // list slot is added, removed or reassigned, so both lists keep their order and their
            // element references.
            for (int i = 0; i < _busIoFuncMap.Count; i++)
            {
                // Each entry copies its own settings from the entry at the same index. The copy
                // does not check that the IoType or FuncId of the pair match, so a reordered list
                // would copy settings onto the wrong signal.
                _busIoFuncMap[i].From(other.BusIoFuncMap[i]);
            }
            #region 功能没有

            // This check runs only after the bus map has already been copied. A count mismatch
            // here leaves the bus map updated and the remote map untouched.
            if (_remoteIoFuncMap.Count != other._remoteIoFuncMap.Count)
            {
                // The bus map copy above is not undone, so a return here leaves a partial copy.
                // For example, two 273-entry bus maps will already have been copied even if one
                // remote map holds 13 entries and the other 12.
                return;
            }

            // Positional copy again, with the same ordering rule as the bus map.
            for (int i = 0; i < _remoteIoFuncMap.Count; i++)
            {
                // other._remoteIoFuncMap in the check above and other.RemoteIoFuncMap here name
                // the same list, because the property returns the field. The private field is
                // reachable because other is of this same class. When both sides were built by
                // Initial, index 7 copies SysErrStat onto SysErrStat.
                _remoteIoFuncMap[i].From(other.RemoteIoFuncMap[i]);
            }

            #endregion
        }

        /// <summary>
        /// 远程输入功能配置复制 到DS
        /// </summary>
        public void RemoteCfgToBusIo()
        {
        }

        /// <summary>
        /// DS 到 远程输入功能配置复制
        /// </summary>
        public void BusIoCfgToRemote()
        {
        }
        #region 功能拓展Ethercat 基于其他子站的信号配置总线配置

        /// <summary>
        /// Unlike the positional copy, this matches entries by IoType and FuncId together. A
        /// sub-station's list may therefore be shorter, longer or in a different order.
        /// </summary>
        public void From(SubFieldBusFunIoCfgIo subCfgIo)
        {
            // Only the bus map is walked, so this overload never changes the remote map. If
            // Initial has not run, the loop has no entries and returns at once without reading
            // subCfgIo at all. Otherwise, a null subCfgIo throws on the first entry.
            foreach (var item in _busIoFuncMap)
            {
                // FuncId alone is not unique. It is cast from separate input and output enums, so
                // the same number can name an input and an output. The IoType keeps those apart.
                var ioType = item.IoType;
                // The lookup scans subCfgIo.BusIoFuncMap from the start for every entry, so 273
                // entries against a source of m entries means up to 273 × m comparisons.
                // FirstOrDefault keeps the first match, so if the source lists the same direction
                // and id twice, the later one is ignored. MemoryLength is not part of the key, so
                // an input bit and an input word whose enum values are the same number would both
                // take the same source entry.
                var funcId = item.FuncId;
                //把找到的信号配置，拿到目标管理器中修改，修改源为null，则说明未配置，具体依据IO类型和功能id查询
                var sourCfg = subCfgIo.BusIoFuncMap.Where(obj => obj.IoType == ioType && obj.FuncId == funcId).Select(obj => obj).FirstOrDefault();
                // A signal the sub-station does not configure keeps its current settings here; it
                // is not reset.
                if (sourCfg == null)
                    continue;
                else item.From(sourCfg);
            }
        }


        #endregion

    }
}
