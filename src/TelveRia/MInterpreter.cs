/*
 * Exposes a native robot-program parser and debugger to managed code, plus small classes that
 * carry parse and array results. Most MInterpreter methods are static pass-throughs: string
 * arguments become native char pointers through MConverter.sysStr_pChar, the matching
 * NativeMethods function is called, and native results come back unchanged, as strings through
 * MConverter.pChar_sysStr, or as bools. MInterpreter also exposes one shared instance, created on
 * first request, whose delegate fields start null until assigned.
 */
#pragma warning disable 1591

using System.Runtime.InteropServices;
using MelraLia;

namespace TelveRia
{
    public class M_StrInfo
    {
        public string cName;
        public M_StringKind eStrKind;

        /// <summary>
        /// Starts with an empty name rather than null and the TYPE_STRING kind, so a fresh instance
        /// can be read without null checks.
        /// </summary>
        public M_StrInfo()
        {
            cName = "";
            eStrKind = M_StringKind.TYPE_STRING;
        }
    }

    public partial class M_PraseALineInfo
    {
        /// <summary>
        /// These fields start at zero, empty or TYPE_STRING, and are overwritten when
        /// MParseACmdStringLineDegree fills them from the native struct.
        /// </summary>
        public uint iErrorNum;
        public int iNowLineDegreeNum;
        public int iNextLineDegreeNum;
        public M_StringKind eStrKind;
        public string cName;

        public M_PraseALineInfo()
        {
            iErrorNum = 0u;
            iNowLineDegreeNum = 0;
            iNextLineDegreeNum = 0;
            eStrKind = M_StringKind.TYPE_STRING;
            cName = "";
        }
    }

    public class M_ProjectInfo
    {
        public uint iErrorNum;
        public uint iProNum;
        /// <summary>
        /// Fixed 32-element signed byte buffer allocated by the constructor, matching a native char
        /// array rather than a managed string.
        /// </summary>
        public sbyte[] prjFileName;

        public M_ProjectInfo()
        {
            iErrorNum = 0u;
            iProNum = 0u;
            prjFileName = new sbyte[32];
        }
    }

    public class M_PraseInfo
    {
        public uint iErrorNum;
        public uint iLineNum;

        public M_PraseInfo()
        {
            iErrorNum = 0u;
            iLineNum = 0u;
        }
    }

    public class M_ArrayInfo
    {
        public int RowCount;
        /// <summary>
        /// Always allocated with three entries; Copy reads exactly indices 0 to 2, so a shorter
        /// array assigned here would make Copy throw.
        /// </summary>
        public int[] LenInfos;

        public M_ArrayInfo()
        {
            RowCount = 0;
            LenInfos = new int[3];
        }

        /// <summary>
        /// Returns a new instance with its own LenInfos array, so later writes to the copy's
        /// lengths do not reach the source. For example, RowCount 2 with lengths {4, 5, 0} yields a
        /// copy with RowCount 2 and a separate array {4, 5, 0}.
        /// </summary>
        public M_ArrayInfo Copy()
        {
            M_ArrayInfo copy = new M_ArrayInfo();
            copy.RowCount = RowCount;
            int index = 0;
            // The do-while runs for index 0, 1 and 2 and stops once index reaches 3.
            do
            {
                copy.LenInfos[index] = LenInfos[index];
                index = index + 1;
            } while (index < 3);
            return copy;
        }
    }

    public partial class MInterpreter
    {
        /// <summary>
        /// Public delegate slots, each null until a caller assigns one.
        /// </summary>
        public MRobotLab_AddAStringToTableCallBack PAddAStringToTableCallBack = null;
        public MRobotLab_OutPutErrorCallBack POutPutErrorCallBack = null;
        public MRobotLab_ClearTableCallBack PClearTableCallBack = null;
        public MRobotLab_AutoParserLineCallBack PAutoParserLineCallBack = null;
        public MRobotLab_MAddProFileInfo PAddProFileInfo = null;
        public MRobotLab_PraseTempFileStart PPraseTempFileStart = null;
        public MRobotLab_IsModeNameInProject PIsModeNameInProject = null;
        public MRobotLab_TranslateLanguage PTranslateLanguage = null;
        public MRobotLab_MAddStructInfo PAddStructInfo = null;

        /// <summary>
        /// Backing field for Inst; stays null until the first call to Inst.
        /// </summary>
        private static MInterpreter _minterpreter = null;

        public MInterpreter()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static MInterpreter Inst()
        {
            if (_minterpreter == null)
            {
                _minterpreter = new MInterpreter();
            }
            return _minterpreter;
        }

        /// <summary>
        /// The native call returns a pointer to a PRASEALINE_INFO struct. That pointer is
        /// dereferenced at once, so it must not be null. FromUm then copies the struct's values
        /// into a new managed M_PraseALineInfo.
        /// </summary>
        public static unsafe M_PraseALineInfo MParseACmdStringLineDegree(string cmdstring)
        {
            M_PraseALineInfo lineInfo = new M_PraseALineInfo();
            PRASEALINE_INFO* nativeInfo = NativeMethods.PraseACmdStringLineDegree(MConverter.sysStr_pChar(cmdstring));
            lineInfo.FromUm(*nativeInfo);
            return lineInfo;
        }

        /// <summary>
        /// Converts the module name to a native pointer first, then passes it with the line number.
        /// The native int result is returned unchanged.
        /// </summary>
        public static unsafe int MSetRunLineNo(int lineNo, string moduleName)
        {
            sbyte* moduleNamePtr = MConverter.sysStr_pChar(moduleName);
            return NativeMethods.SetRunLineNoForLab(lineNo, moduleNamePtr);
        }

        public static int MBackToMainPro()
        {
            return NativeMethods.BackToMainProForLab();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool MIsLoadPointsInPrj()
        {
            return NativeMethods.IsLoadPointsInPrj();
        }

        public static uint MGetReservedWordsNum()
        {
            return NativeMethods.GetReservedWordsNum();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool MParseInistal()
        {
            return NativeMethods.PraseInistal();
        }

        public static void MParseDebugClose()
        {
            NativeMethods.PraseDebugClose();
        }

        public static void MParseReInistal()
        {
            NativeMethods.PraseReInistal();
        }

        /// <summary>
        /// Hands the axis number and the converted robot name to the native side; nothing is
        /// returned.
        /// </summary>
        public static unsafe void MSetRobotNameForLab(int AxisNo, string pRobotName)
        {
            sbyte* robotNamePtr = MConverter.sysStr_pChar(pRobotName);
            NativeMethods.SetRobotNameForLab(AxisNo, robotNamePtr);
        }

        public static int MrAlltoToolCrdForLab(ref M_Position PosInfo, ref M_Position ToolPosInfo, int ToolNo)
        {
            return 0;
        }

        public static int MrAlltoUserCrdForLab(ref M_Position PosInfo, ref M_Position UserPosInfo, int UserNo)
        {
            return 0;
        }

        public static int MrAlltoJointCrdForLab(ref M_Position PosInfo, ref M_Position JointPosInfo)
        {
            return 0;
        }

        public static int MrAlltoBaseCrdForLab(ref M_Position PosInfo, ref M_Position BasePosInfo)
        {
            return 0;
        }

        public static int MrAddDifPosForLab(ref M_Position PosInfo1, ref M_Position difPos, ref M_Position PosInfo2)
        {
            return 0;
        }

        public static int MrAddDifPosTcpForLab(ref M_Position PosInfo1, ref M_Position difPos, ref M_Position PosInfo2)
        {
            return 0;
        }

        public static int MrCalcPosDifForLab(ref M_Position PosInfo1, ref M_Position PosInfo2, ref M_Position difPos)
        {
            return 0;
        }

        public static int MrCalcPosDifTcpForLab(ref M_Position PosInfo1, ref M_Position PosInfo2, ref M_Position difPos)
        {
            return 0;
        }

        public static void MSetRcTestMode(int TestMode)
        {
            NativeMethods.SetRCTestModeForLab(TestMode);
        }

        /// <summary>
        /// bUpdate is marshalled as a single byte, so the native side receives 0 or 1 for the flag.
        /// </summary>
        public static unsafe void MUpdateVarListForRobotLab(string modelName, int lineNum, [MarshalAs(UnmanagedType.U1)] bool bUpdate)
        {
            NativeMethods.UpdateVarListForRobotLab(MConverter.sysStr_pChar(modelName), lineNum, bUpdate);
        }

        public static int MUpdateKeyWord()
        {
            return NativeMethods.UpdateKeyWord();
        }

        public static unsafe int MUpdateMebListForRobotLab(string strName)
        {
            return NativeMethods.UpdateMebListForRobotLab(MConverter.sysStr_pChar(strName));
        }

        /// <summary>
        /// Passes the full file path to the native temp-program parse routine; any outcome has to
        /// be observed through other calls.
        /// </summary>
        public static unsafe void MAutoPaserLineStart(string fileFullName)
        {
            NativeMethods.PraseProgramTempForRobotLab(MConverter.sysStr_pChar(fileFullName));
        }

        /// <summary>
        /// Both names are converted before the call, and the native side receives them as a label
        /// and the real name it maps to.
        /// </summary>
        public static unsafe void MAddALabelNameToListForRobotLab(string labelName, string realName)
        {
            sbyte* labelNamePtr = MConverter.sysStr_pChar(labelName);
            sbyte* realNamePtr = MConverter.sysStr_pChar(realName);
            NativeMethods.AddALabelNameToListForRobotLab(labelNamePtr, realNamePtr);
        }

        public static void MDeleteAllLabelNameForRobotLab()
        {
            NativeMethods.DeleteAllLabelNameForRobotLab();
        }

        public static unsafe int MGetVarType(string varName)
        {
            return NativeMethods.GetVarTypeForRobotLab(MConverter.sysStr_pChar(varName));
        }

        public static unsafe void MUpdateStructInfo(string varName)
        {
            NativeMethods.UpdateStructInfoForRobotLab(MConverter.sysStr_pChar(varName));
        }

        /// <summary>
        /// Returns the native reload result for global point variables in the given file as is.
        /// </summary>
        public static unsafe int MReloadGpVars(string fullFileName)
        {
            return NativeMethods.ReLoadPVarForRobotLab(MConverter.sysStr_pChar(fullFileName));
        }

        public static unsafe int MIsCanSetRunLineNo(string modelName, int lineNo)
        {
            return NativeMethods.IsCanSetRunLineNo(MConverter.sysStr_pChar(modelName), lineNo);
        }

        /// <summary>
        /// Checks the line against the native debug-line rule, the same call a breakpoint placement
        /// depends on, and returns its int verdict unchanged.
        /// </summary>
        public static unsafe int MIsCanSetBreakpoint(string modelName, int lineNo)
        {
            return NativeMethods.IsCanSetDebugLineNo(MConverter.sysStr_pChar(modelName), lineNo);
        }

        /// <summary>
        /// The native function returns a char pointer, which pChar_sysStr turns into a managed
        /// string naming the function that contains the line.
        /// </summary>
        public static unsafe string MGetFuncNameByLineNoForTeachLab(string modelName, int LineNo)
        {
            return MConverter.pChar_sysStr(NativeMethods.GetFuncNameByLineNoForTeachLab(MConverter.sysStr_pChar(modelName), LineNo));
        }

        /// <summary>
        /// Same pointer-to-string conversion as above, keyed by task number instead of module and
        /// line.
        /// </summary>
        public static unsafe string MGetXqtTaskEntryNameForLab(int TaskNo)
        {
            return MConverter.pChar_sysStr(NativeMethods.GetXqtTaskEntryNameForLab(TaskNo));
        }

        public static unsafe int MGetVarScopeForRobotLab(string varName)
        {
            return NativeMethods.GetVarScopeForRobotLab(MConverter.sysStr_pChar(varName));
        }

        /// <summary>
        /// Asks the native side for the keyword of the command kind found in the line, converting
        /// both the input and the returned pointer.
        /// </summary>
        public static unsafe string MGetKeyStrFromLine(string line)
        {
            return MConverter.pChar_sysStr(NativeMethods.GetACmdStringKindKeyWordForRobotLab(MConverter.sysStr_pChar(line)));
        }

        public static void MPraseReInit()
        {
            NativeMethods.PraseReInit();
        }

        /// <summary>
        /// The native check returns an int, and only the exact value 1 maps to true. Any other
        /// value, including other nonzero numbers, yields false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool MIsKeyWordOrNot(string str)
        {
            return NativeMethods.IsKeyWardForRobotLab(MConverter.sysStr_pChar(str)) == 1;
        }
    }
}
