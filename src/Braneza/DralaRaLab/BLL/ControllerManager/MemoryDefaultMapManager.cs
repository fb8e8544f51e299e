/*
 * Builds fixed lookup tables that give the default address of a controller function in either the
 * digital IO zone or the fieldbus IO zone, and answers lookups against them. The constructor
 * creates two dictionaries and fills each once, through Initial, with one filler method per zone.
 * After that, GetDefaultAddr only reads them. Every key is the GetHashCode value of a member of
 * FieldBusFunc_InBit, FieldBusFunc_OutBit, FieldBusFunc_InWord or FieldBusFunc_OutWord, so callers
 * must derive FuncId the same way. A function missing from the chosen zone, or any zone other than
 * DigitalIo or FieldBusIo, yields NoMapDefaultAddr.
 */
using System.Linq;
using System.Collections.Generic;
namespace Braneza.DralaRaLab.BLL.ControllerManager;
/// <summary>
/// Each instance builds its own copy of both tables in its constructor. No member of this class
/// adds, removes or replaces entries after the constructor returns, so every later GetDefaultAddr
/// call on the same instance sees the same mapping.
/// </summary>
public  class MemoryDefaultMapManager
{

    /// <summary>
    /// Sentinel returned by GetDefaultAddr when no default exists. Every address stored in either
    /// table is zero or greater, so -1 cannot be mistaken for a real mapped address.
    /// </summary>
    public static readonly int NoMapDefaultAddr = -1;
    /// <summary>
    /// Default addresses for the DigitalIo zone, keyed by function hash code. It holds the fourteen
    /// entries added by InitialDigitalMemoryMap: seven input bits and seven output bits.
    /// </summary>
    Dictionary<int, int> _digitalDefaultDic;
    /// <summary>
    /// Default addresses for the FieldBusIo zone, keyed by function hash code. It holds input bits,
    /// output bits, input words and output words together, so all their keys share one int key
    /// space. Input and output entries may hold the same address value, because only the keys must
    /// be distinct.
    /// </summary>
    Dictionary<int, int> _fieldBusDefaultDic;

    /// <summary>
    /// Looks up FuncId in the table chosen by memType and returns the stored address, or
    /// NoMapDefaultAddr when nothing matches. For example, FuncId =
    /// FieldBusFunc_InBit.PrgStart.GetHashCode() gives 0 with DigitalIo, 512 with FieldBusIo and -1
    /// with Unknow. The lookup maps only from function to address; an address cannot be turned back
    /// into a function here, since several functions share each address value.
    /// </summary>
    public int GetDefaultAddr(int FuncId,MemoryZoneType memType)
    {
        // Starting from the sentinel means any branch that assigns nothing, including the default
        // branch, still returns -1.
        int defaultAddr = NoMapDefaultAddr;
        switch (memType)
        {
            // An unknown zone has no table, so the sentinel is set explicitly rather than
            // searching either dictionary.
            case MemoryZoneType.Unknow:
                defaultAddr = NoMapDefaultAddr;
                break;
            case MemoryZoneType.DigitalIo:
                // The membership test comes before the indexer, so an id with no digital default
                // returns -1 instead of throwing KeyNotFoundException. For example,
                // FieldBusFunc_InBit.Homing is added only to the fieldbus table, so it returns -1
                // here.
                defaultAddr = _digitalDefaultDic.Keys.Contains(FuncId) ? _digitalDefaultDic[FuncId] : NoMapDefaultAddr;
                break;
            case MemoryZoneType.FieldBusIo:
                // Same guarded lookup against the fieldbus table. For example,
                // FieldBusFunc_InWord.RmtCtrlCmd.GetHashCode() finds 720, and
                // FieldBusFunc_OutBit.HeartBeatStat.GetHashCode() finds 525.
                defaultAddr = _fieldBusDefaultDic.Keys.Contains(FuncId) ? _fieldBusDefaultDic[FuncId] : NoMapDefaultAddr;
                break;
            // Any other MemoryZoneType value leaves defaultAddr at the sentinel, so it returns -1.
            default:
                break;
        }
        return defaultAddr;
    }
    /// <summary>
    /// Creates both dictionaries and then fills them. A lookup never sees an empty or null table,
    /// because filling finishes before the constructor returns.
    /// </summary>
    public MemoryDefaultMapManager()
    {
        _digitalDefaultDic = new Dictionary<int, int>();
        _fieldBusDefaultDic = new Dictionary<int, int>();
        // Must run after both assignments above, because the fillers call Add on the fields and
        // would throw NullReferenceException on a null dictionary. If any Add meets a key that is
        // already present, Dictionary.Add throws ArgumentException and construction fails.
        Initial();
    }

    /// <summary>
    /// Fills the digital table, then the fieldbus table. The two steps write to separate
    /// dictionaries, so their order does not change the result.
    /// </summary>
    private void Initial()
    {
        InitialDigitalMemoryMap();
        InitialFieldBusMemoryMap();
    }
    /// <summary>
    /// Adds the digital-zone defaults. Input bits and output bits each take addresses 0 through 6.
    /// The same address can repeat across the two directions because the dictionary keys are the
    /// functions, not the addresses.
    /// </summary>
    private void InitialDigitalMemoryMap()
    {
        // Input bits 0 to 6 in call order. FieldBusFunc_InBit.McEnable is not added here, although
        // it appears in the fieldbus table, so a DigitalIo lookup for it returns -1.
        _digitalDefaultDic.Add(FieldBusFunc_InBit.PrgStart.GetHashCode(), 0);
        _digitalDefaultDic.Add(FieldBusFunc_InBit.PrgStop.GetHashCode(), 1);
        _digitalDefaultDic.Add(FieldBusFunc_InBit.PrgReset.GetHashCode(), 2);
        _digitalDefaultDic.Add(FieldBusFunc_InBit.McEmergeStop.GetHashCode(), 3);
        _digitalDefaultDic.Add(FieldBusFunc_InBit.McAlarmClear.GetHashCode(), 4);
        _digitalDefaultDic.Add(FieldBusFunc_InBit.VelIncr.GetHashCode(), 5);
        _digitalDefaultDic.Add(FieldBusFunc_InBit.VelDecr.GetHashCode(), 6);

        // Output bits reuse 0 to 6. Each of these keys must differ from every FieldBusFunc_InBit
        // key added above, or Add throws during construction.
        _digitalDefaultDic.Add(FieldBusFunc_OutBit.PrgRunStat.GetHashCode(), 0);
        _digitalDefaultDic.Add(FieldBusFunc_OutBit.PrgStopStat.GetHashCode(), 1);
        _digitalDefaultDic.Add(FieldBusFunc_OutBit.PrgResetStat.GetHashCode(), 2);
        _digitalDefaultDic.Add(FieldBusFunc_OutBit.EnableStat.GetHashCode(), 3);
        _digitalDefaultDic.Add(FieldBusFunc_OutBit.EmergeStat.GetHashCode(), 4);
        _digitalDefaultDic.Add(FieldBusFunc_OutBit.SysErrStat.GetHashCode(), 5);
        _digitalDefaultDic.Add(FieldBusFunc_OutBit.SysInitialStat.GetHashCode(), 6);
    }
    /// <summary>
    /// Adds the fieldbus-zone defaults: input bits from 512, output bits from 512, input words from
    /// 720 and output words from 720. Within each word group, consecutive entries usually step by
    /// 16. The call order inside a group does not affect lookups, since each entry is keyed
    /// independently.
    /// </summary>
    private void InitialFieldBusMemoryMap()
    {
        // Input bits PrgStart through Zero take the consecutive addresses 512 to 526. No input bit
        // is assigned 527.
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.PrgStart.GetHashCode(), 512);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.PrgStop.GetHashCode(), 513);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.PrgReset.GetHashCode(), 514);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.McEnable.GetHashCode(), 515);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.McEmergeStop.GetHashCode(), 516);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.McAlarmClear.GetHashCode(), 517);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.VelIncr.GetHashCode(), 518);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.VelDecr.GetHashCode(), 519);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.Homing.GetHashCode(), 520);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.ToTeachOrReplayMode.GetHashCode(), 521);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.StartStaticTask.GetHashCode(), 522);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.CurOpPosType.GetHashCode(), 523);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DynBrakeSwitch.GetHashCode(), 524);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.ExSignalTriggerColli.GetHashCode(), 525);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.Zero.GetHashCode(), 526);
        // Positive jog bits J1X through J6 take 528 to 533. Addresses 534 and 535 are left without
        // an input function.
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J1XPosMov.GetHashCode(), 528);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J2YPosMov.GetHashCode(), 529);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J3ZPosMov.GetHashCode(), 530);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J4APosMov.GetHashCode(), 531);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J5PosMov.GetHashCode(), 532);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J6PosMov.GetHashCode(), 533);
        // Negative jog bits take 536 to 541, mirroring the positive group at an offset of 8:
        // J1XPosMov is 528 and J1XNegMov is 536. Addresses 542 and 543 have no input function.
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J1XNegMov.GetHashCode(), 536);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J2YNegMov.GetHashCode(), 537);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J3ZNegMov.GetHashCode(), 538);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J4ANegMov.GetHashCode(), 539);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J5NegMov.GetHashCode(), 540);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.J6NegMov.GetHashCode(), 541);
        // WrCurPosToP takes 544 and MoveToCurP takes 546, so 545 has no input function.
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.WrCurPosToP.GetHashCode(), 544);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.MoveToCurP.GetHashCode(), 546);
        // DigIOOutSetN takes 547 + N for N from 0 to 15. For example, N = 9 gives 556 and N = 15
        // gives 562, the highest input-bit address in this table.
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet0.GetHashCode(), 547);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet1.GetHashCode(), 548);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet2.GetHashCode(), 549);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet3.GetHashCode(), 550);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet4.GetHashCode(), 551);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet5.GetHashCode(), 552);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet6.GetHashCode(), 553);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet7.GetHashCode(), 554);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet8.GetHashCode(), 555);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet9.GetHashCode(), 556);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet10.GetHashCode(), 557);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet11.GetHashCode(), 558);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet12.GetHashCode(), 559);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet13.GetHashCode(), 560);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet14.GetHashCode(), 561);
        _fieldBusDefaultDic.Add(FieldBusFunc_InBit.DigIOOutSet15.GetHashCode(), 562);

        // Output bits start again at 512. They can share address values with the input bits
        // because their keys are different functions. PrgRunStat through PWriteSuccessStat fill
        // 512 to 527 with no gaps.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.PrgRunStat.GetHashCode(), 512);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.PrgStopStat.GetHashCode(), 513);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.PrgResetStat.GetHashCode(), 514);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.EnableStat.GetHashCode(), 515);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.EmergeStat.GetHashCode(), 516);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.SysErrStat.GetHashCode(), 517);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.SysWarnStat.GetHashCode(), 518);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.ServoErrStat.GetHashCode(), 519);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.ServoWarnStat.GetHashCode(), 520);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.SafeDoorWarnStat.GetHashCode(), 521);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.SysInitialStat.GetHashCode(), 522);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.InMotionStat.GetHashCode(), 523);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.InPlaceStat.GetHashCode(), 524);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.HeartBeatStat.GetHashCode(), 525);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DynBrakeSwitch.GetHashCode(), 526);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.PWriteSuccessStat.GetHashCode(), 527);
        // DigIOStsInN takes 528 + N for N from 0 to 15. For example, N = 15 gives 543.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn0.GetHashCode(), 528);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn1.GetHashCode(), 529);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn2.GetHashCode(), 530);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn3.GetHashCode(), 531);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn4.GetHashCode(), 532);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn5.GetHashCode(), 533);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn6.GetHashCode(), 534);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn7.GetHashCode(), 535);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn8.GetHashCode(), 536);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn9.GetHashCode(), 537);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn10.GetHashCode(), 538);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn11.GetHashCode(), 539);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn12.GetHashCode(), 540);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn13.GetHashCode(), 541);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn14.GetHashCode(), 542);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsIn15.GetHashCode(), 543);
        // DigIOStsOutN takes 544 + N. For example, N = 15 gives 559, directly before CurOpPosType
        // at 560.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut0.GetHashCode(), 544);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut1.GetHashCode(), 545);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut2.GetHashCode(), 546);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut3.GetHashCode(), 547);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut4.GetHashCode(), 548);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut5.GetHashCode(), 549);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut6.GetHashCode(), 550);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut7.GetHashCode(), 551);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut8.GetHashCode(), 552);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut9.GetHashCode(), 553);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut10.GetHashCode(), 554);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut11.GetHashCode(), 555);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut12.GetHashCode(), 556);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut13.GetHashCode(), 557);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut14.GetHashCode(), 558);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.DigIOStsOut15.GetHashCode(), 559);

        // The last output bit, at 560. Output bits therefore cover 512 to 560 with no gaps.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutBit.CurOpPosType.GetHashCode(), 560);

        // RmtCtrlCmd is at 720, and RmtCtrlInputParaN is at 720 + 16 × N for N from 1 to 60. For
        // example, N = 10 gives 720 + 160 = 880, and N = 60 gives 1680.
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlCmd.GetHashCode(), 720);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara1.GetHashCode(), 736);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara2.GetHashCode(), 752);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara3.GetHashCode(), 768);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara4.GetHashCode(), 784);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara5.GetHashCode(), 800);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara6.GetHashCode(), 816);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara7.GetHashCode(), 832);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara8.GetHashCode(), 848);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara9.GetHashCode(), 864);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara10.GetHashCode(), 880);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara11.GetHashCode(), 896);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara12.GetHashCode(), 912);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara13.GetHashCode(), 928);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara14.GetHashCode(), 944);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara15.GetHashCode(), 960);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara16.GetHashCode(), 976);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara17.GetHashCode(), 992);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara18.GetHashCode(), 1008);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara19.GetHashCode(), 1024);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara20.GetHashCode(), 1040);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara21.GetHashCode(), 1056);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara22.GetHashCode(), 1072);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara23.GetHashCode(), 1088);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara24.GetHashCode(), 1104);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara25.GetHashCode(), 1120);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara26.GetHashCode(), 1136);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara27.GetHashCode(), 1152);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara28.GetHashCode(), 1168);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara29.GetHashCode(), 1184);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara30.GetHashCode(), 1200);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara31.GetHashCode(), 1216);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara32.GetHashCode(), 1232);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara33.GetHashCode(), 1248);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara34.GetHashCode(), 1264);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara35.GetHashCode(), 1280);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara36.GetHashCode(), 1296);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara37.GetHashCode(), 1312);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara38.GetHashCode(), 1328);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara39.GetHashCode(), 1344);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara40.GetHashCode(), 1360);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara41.GetHashCode(), 1376);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara42.GetHashCode(), 1392);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara43.GetHashCode(), 1408);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara44.GetHashCode(), 1424);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara45.GetHashCode(), 1440);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara46.GetHashCode(), 1456);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara47.GetHashCode(), 1472);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara48.GetHashCode(), 1488);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara49.GetHashCode(), 1504);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara50.GetHashCode(), 1520);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara51.GetHashCode(), 1536);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara52.GetHashCode(), 1552);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara53.GetHashCode(), 1568);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara54.GetHashCode(), 1584);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara55.GetHashCode(), 1600);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara56.GetHashCode(), 1616);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara57.GetHashCode(), 1632);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara58.GetHashCode(), 1648);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara59.GetHashCode(), 1664);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.RmtCtrlInputPara60.GetHashCode(), 1680);

        // The ErcCommand group continues the 16-step spacing at 1920, 1936 and 1952.
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.ErcCommand.GetHashCode(), 1920);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.ErcInParam1.GetHashCode(), 1936);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.ErcInParam2.GetHashCode(), 1952);

        // These two input words are placed at 2224 and 2288. They sit among the addresses of the
        // block added below rather than after it.
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.AutoProgramSwitch.GetHashCode(), 2224);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.AutoProgramAuth.GetHashCode(), 2288);

        // ChangePointFile is at 2256. InputPrjCut through CurPIndex then run from 2304 to 2512 in
        // steps of 16; for example, SetVel, the sixth of them, is at 2304 + 5 × 16 = 2384. Input
        // words 2240 and 2272 are left unassigned.
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.ChangePointFile.GetHashCode(), 2256);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.InputPrjCut.GetHashCode(), 2304);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.LoadNoSet.GetHashCode(), 2320);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.SeelectCoord.GetHashCode(), 2336);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.ToolNOSet.GetHashCode(), 2352);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.WobjNOSet.GetHashCode(), 2368);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.SetVel.GetHashCode(), 2384);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.DirMovModeSet.GetHashCode(), 2400);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.JumLH_Low.GetHashCode(), 2416);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.JumLH_High.GetHashCode(), 2432);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.JumMH_Low.GetHashCode(), 2448);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.JumMH_High.GetHashCode(), 2464);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.JumRH_Low.GetHashCode(), 2480);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.JumRH_High.GetHashCode(), 2496);
        _fieldBusDefaultDic.Add(FieldBusFunc_InWord.CurPIndex.GetHashCode(), 2512);

        // Output words mirror the input-word layout: RmtCtrlStat is at 720, and RmtCtrlOuputParaN
        // is at 720 + 16 × N, so both directions use the same addresses under different keys. For
        // example, N = 25 gives 1120.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlStat.GetHashCode(), 720);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara1.GetHashCode(), 736);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara2.GetHashCode(), 752);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara3.GetHashCode(), 768);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara4.GetHashCode(), 784);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara5.GetHashCode(), 800);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara6.GetHashCode(), 816);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara7.GetHashCode(), 832);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara8.GetHashCode(), 848);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara9.GetHashCode(), 864);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara10.GetHashCode(), 880);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara11.GetHashCode(), 896);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara12.GetHashCode(), 912);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara13.GetHashCode(), 928);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara14.GetHashCode(), 944);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara15.GetHashCode(), 960);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara16.GetHashCode(), 976);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara17.GetHashCode(), 992);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara18.GetHashCode(), 1008);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara19.GetHashCode(), 1024);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara20.GetHashCode(), 1040);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara21.GetHashCode(), 1056);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara22.GetHashCode(), 1072);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara23.GetHashCode(), 1088);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara24.GetHashCode(), 1104);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara25.GetHashCode(), 1120);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara26.GetHashCode(), 1136);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara27.GetHashCode(), 1152);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara28.GetHashCode(), 1168);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara29.GetHashCode(), 1184);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara30.GetHashCode(), 1200);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara31.GetHashCode(), 1216);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara32.GetHashCode(), 1232);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara33.GetHashCode(), 1248);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara34.GetHashCode(), 1264);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara35.GetHashCode(), 1280);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara36.GetHashCode(), 1296);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara37.GetHashCode(), 1312);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara38.GetHashCode(), 1328);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara39.GetHashCode(), 1344);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara40.GetHashCode(), 1360);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara41.GetHashCode(), 1376);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara42.GetHashCode(), 1392);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara43.GetHashCode(), 1408);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara44.GetHashCode(), 1424);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara45.GetHashCode(), 1440);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara46.GetHashCode(), 1456);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara47.GetHashCode(), 1472);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara48.GetHashCode(), 1488);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara49.GetHashCode(), 1504);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara50.GetHashCode(), 1520);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara51.GetHashCode(), 1536);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara52.GetHashCode(), 1552);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara53.GetHashCode(), 1568);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara54.GetHashCode(), 1584);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara55.GetHashCode(), 1600);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara56.GetHashCode(), 1616);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara57.GetHashCode(), 1632);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara58.GetHashCode(), 1648);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara59.GetHashCode(), 1664);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.RmtCtrlOuputPara60.GetHashCode(), 1680);

        // The ErcStatus group uses the same three addresses as the ErcCommand input group: 1920,
        // 1936 and 1952.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.ErcStatus.GetHashCode(), 1920);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.ErcOutParam1.GetHashCode(), 1936);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.ErcOutParam2.GetHashCode(), 1952);

        // AutoProgramSwitch and AutoProgramAuth are at 1968 and 1984. Each joint position then
        // takes a Low and a High word: for joint k, Low is at 2000 + 32 × (k − 1) and High is 16
        // above it. For example, joint 3 (J3Z) gives Low 2064 and High 2080, and joint 6 ends at
        // 2176.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.AutoProgramSwitch.GetHashCode(), 1968);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.AutoProgramAuth.GetHashCode(), 1984);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ1X_Low.GetHashCode(), 2000);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ1X_High.GetHashCode(), 2016);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ2Y_Low.GetHashCode(), 2032);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ2Y_High.GetHashCode(), 2048);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ3Z_Low.GetHashCode(), 2064);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ3Z_High.GetHashCode(), 2080);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ4A_Low.GetHashCode(), 2096);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ4A_High.GetHashCode(), 2112);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ5B_Low.GetHashCode(), 2128);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ5B_High.GetHashCode(), 2144);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ6C_Low.GetHashCode(), 2160);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PositionJ6C_High.GetHashCode(), 2176);
        // 2224 is the same value as the input word AutoProgramSwitch. Nothing is assigned to
        // output words 2192 and 2208.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CrashAlarmState.GetHashCode(), 2224);

        // The output CurPIndex is at 2240, while the input CurPIndex is at 2512. Members with the
        // same name in the input and output enums are independent keys, so their addresses need
        // not match.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurPIndex.GetHashCode(), 2240);

        // ChangePointFile through CurJumRH_High run from 2256 to 2528 in steps of 16, without
        // gaps. For example, SysErrCode, the tenth of them, is at 2256 + 9 × 16 = 2400.
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.ChangePointFile.GetHashCode(), 2256);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurAuthority.GetHashCode(), 2272);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PrjSerialNo.GetHashCode(), 2288);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.PrjStatus.GetHashCode(), 2304);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurLoad.GetHashCode(), 2320);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurCoord.GetHashCode(), 2336);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurToolNO.GetHashCode(), 2352);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurWobjNO.GetHashCode(), 2368);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurVel.GetHashCode(), 2384);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.SysErrCode.GetHashCode(), 2400);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurPrgMode.GetHashCode(), 2416);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurDirMovMode.GetHashCode(), 2432);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurJumLH_Low.GetHashCode(), 2448);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurJumLH_High.GetHashCode(), 2464);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurJumMH_Low.GetHashCode(), 2480);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurJumMH_High.GetHashCode(), 2496);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurJumRH_Low.GetHashCode(), 2512);
        _fieldBusDefaultDic.Add(FieldBusFunc_OutWord.CurJumRH_High.GetHashCode(), 2528);
    }
}
