#pragma warning disable 1591

using System;
using MelraLia;

namespace TelveRia
{
    /// <summary>
    /// 字符串类别（与 Braneza.DralaRaLab.DTO.Core.StringKind 同序）
    /// </summary>
    public enum M_StringKind
    {
        TYPE_STRING = 0,
        TYPE_VARNAME = 1,
        TYPE_STRUCTNAME = 2,
        TYPE_FUNNAME = 3,
        TYPE_MODELNAME = 4,
        TYPE_KEYWORD = 5,
        TYPE_SYSFUN = 6,
        TYPE_CMDNAME = 7,
    }

    /// <summary>
    /// 解释器回调填写的表
    /// </summary>
    public enum M_TableName
    {
        CmdTable = 0,
        VarNameTable = 1,
        FunTable = 2,
        MebTable = 3,
        MebFunTable = 4,
    }

    /// <summary>
    /// 解释器输出信息的类别：0 普通消息，1 编译结果（输出并标记错误行），2 只标记错误行
    /// </summary>
    public enum M_LabInfoKind
    {
        LabMessage = 0,
        LabBuildResult = 1,
        LabMarkLine = 2,
    }

    /// <summary>
    /// 变量类型
    /// </summary>
    public enum M_VarType
    {
        Unknown = -1,
        Variable = 0,
        Array = 1,
        ArrayDef = 2,
        Strucre = 3,
        /// <summary>A name that is no variable (an enum value); the variable monitors refuse it.</summary>
        Enum = 4,
    }

    public delegate int MRobotLab_AddAStringToTableCallBack(Enum tablename, string str, string notes);
    public delegate int MRobotLab_OutPutErrorCallBack(string proname, int linenum, string errorinfo, M_LabInfoKind infoKind);
    public delegate void MRobotLab_ClearTableCallBack(Enum tablename);
    public delegate string MRobotLab_AutoParserLineCallBack();
    public delegate void MRobotLab_MAddProFileInfo(string name, string versioninfo, string modifytime, string robotName, int result);
    public delegate void MRobotLab_PraseTempFileStart();
    public delegate bool MRobotLab_IsModeNameInProject(string name);
    public delegate int MRobotLab_TranslateLanguage(string pcChines, ref string pcOtherLanguage);
    public delegate void MRobotLab_MAddStructInfo(string name, int vartype);

    public partial class M_PraseALineInfo
    {
        public unsafe void FromUm(PRASEALINE_INFO umObj)
        {
            iErrorNum = umObj.iErrorNum;
            iNowLineDegreeNum = umObj.iNowLineDegreeNum;
            iNextLineDegreeNum = umObj.iNextLineDegreeNum;
            eStrKind = (M_StringKind)umObj.eStrKind;
            cName = MConverter.pChar_sysStr(umObj.cName);
        }
    }

    public partial class MInterpreter
    {
        #region 回调注册：托管回调保存在实例字段中，本地解释器经由这些字段回调
        public static void MReg_RobotLab_AddAStringToTable(MRobotLab_AddAStringToTableCallBack callBack)
        {
            Inst().PAddAStringToTableCallBack = callBack;
            NativeMethods.RegRobotLab_AddAStringToTable((table, str, notes) => Inst().PAddAStringToTableCallBack((M_TableName)table, str, notes));
        }

        public static void MReg_RobotLab_OutPutError(MRobotLab_OutPutErrorCallBack callBack)
        {
            Inst().POutPutErrorCallBack = callBack;
            NativeMethods.RegRobotLab_OutPutError((proname, line, info, kind) => Inst().POutPutErrorCallBack(proname, line, info, (M_LabInfoKind)kind));
        }

        public static void MReg_RobotLab_ClearTable(MRobotLab_ClearTableCallBack callBack)
        {
            Inst().PClearTableCallBack = callBack;
            NativeMethods.RegRobotLab_ClearTable(table => Inst().PClearTableCallBack((M_TableName)table));
        }

        public static void MReg_RobotLab_AutoParserLineCallBack(MRobotLab_AutoParserLineCallBack callBack)
        {
            Inst().PAutoParserLineCallBack = callBack;
            NativeMethods.RegRobotLab_AutoParserLine(() => Inst().PAutoParserLineCallBack());
        }

        public static void MReg_RobotLab_AddProFileInfo(MRobotLab_MAddProFileInfo callBack)
        {
            Inst().PAddProFileInfo = callBack;
            NativeMethods.RegRobotLab_AddProFileInfo((name, ver, time, robot, result) => Inst().PAddProFileInfo(name, ver, time, robot, result));
        }

        public static void MReg_RobotLab_PraseTempFileStart(MRobotLab_PraseTempFileStart callBack)
        {
            Inst().PPraseTempFileStart = callBack;
            NativeMethods.RegRobotLab_PraseTempFileStart(() => Inst().PPraseTempFileStart());
        }

        public static void MReg_RobotLab_IsModeNameInProject(MRobotLab_IsModeNameInProject callBack)
        {
            Inst().PIsModeNameInProject = callBack;
            NativeMethods.RegRobotLab_IsModeNameInProject(name => Inst().PIsModeNameInProject(name));
        }

        public static void MReg_RobotLab_TranslateLanguage(MRobotLab_TranslateLanguage callBack)
        {
            Inst().PTranslateLanguage = callBack;
            NativeMethods.RegRobotLab_TranslateLanguage((string chinese, ref string other) => Inst().PTranslateLanguage(chinese, ref other));
        }

        public static void MReg_RobotLab_AddStructInfo(MRobotLab_MAddStructInfo callBack)
        {
            Inst().PAddStructInfo = callBack;
            NativeMethods.RegRobotLab_AddStructInfo((name, type) => Inst().PAddStructInfo(name, type));
        }
        #endregion

        #region 编译
        /// <summary>
        /// 编译工程；错误经 OutPutError 回调报告。info 返回错误数、程序数与入口程序名。
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool MParseProject(string[] enterPrograms, ref M_ProjectInfo info)
        {
            uint errorNum;
            bool ok = NativeMethods.PraseProject(enterPrograms, out errorNum);
            info.iErrorNum = errorNum;
            info.iProNum = (uint)enterPrograms.Length;
            byte[] name = System.Text.Encoding.Default.GetBytes(enterPrograms.Length > 0 ? System.IO.Path.GetFileName(enterPrograms[0]) : "");
            for (int i = 0; i < info.prjFileName.Length; i++)
            {
                info.prjFileName[i] = i < name.Length && i < info.prjFileName.Length - 1 ? (sbyte)name[i] : (sbyte)0;
            }
            return ok;
        }

        /// <summary>
        /// 编译单个程序；错误经 OutPutError 回调报告。info 返回错误数与行数。
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool MParseAProgram(string pathName, ref M_PraseInfo info)
        {
            uint errorNum, lineNum;
            bool ok = NativeMethods.PraseAProgram(pathName, out errorNum, out lineNum);
            info.iErrorNum = errorNum;
            info.iLineNum = lineNum;
            return ok;
        }
        #endregion

        public static void MSetToolParm(double[][] toolParam)
        {
            NativeMethods.SetToolParm(toolParam);
        }

        public static void MSetUserParm(double[][] userParam)
        {
            NativeMethods.SetUserParm(userParam);
        }

        public static unsafe M_ArrayInfo MGetArrayInfo(string varName)
        {
            M_ArrayInfo arrayInfo = new M_ArrayInfo();
            arrayInfo.RowCount = NativeMethods.GetArrayInfoForRobotLab(MConverter.sysStr_pChar(varName), arrayInfo.LenInfos);
            return arrayInfo;
        }

        /// <summary>
        /// 返回变量的值类型（M_VALUE_KIND 的数值），range 返回取值下限与上限
        /// </summary>
        public static unsafe int MGetVarKindAndRange(string varName, ref double[] range)
        {
            return NativeMethods.GetVarKindAndRange(MConverter.sysStr_pChar(varName), range);
        }

        /// <summary>
        /// 查找行中包含的模块或调用的函数；找到返回非0，targetModel 为空表示函数在当前模块
        /// </summary>
        public static int MGetModelAndFuncLineNo(string modelName, int lineNo, ref string targetModel, ref int funcLineNo)
        {
            return NativeMethods.GetModelAndFuncLineNo(modelName, lineNo, out targetModel, out funcLineNo);
        }

        #region 工程升级：点位转换
        public static int MInit21VerKinematicParam(int RtTypeNo, ref double[] RtPara, ref double[] RtParaComp, ref double[] RtParaStiff, string pStrRobotName)
        {
            return NativeMethods.Init21VerKinematicParam(RtTypeNo, RtPara, RtParaComp, RtParaStiff, pStrRobotName);
        }

        public static int MInit22VerCoordinateData(M_ToolData[] toolData, M_WobjData[] wobjData)
        {
            return NativeMethods.Init22VerCoordinateData(toolData == null ? -1 : toolData.Length, wobjData == null ? -1 : wobjData.Length);
        }

        public static int MRobotPointExchange(M_Position stPos, ref M_RobPos pBasePos)
        {
            if (stPos == null || pBasePos == null) return -1;
            return NativeMethods.RobotPointExchange(stPos.Coord, stPos.PosData, stPos.ArmParm, pBasePos.RPosData, pBasePos.ArmParm);
        }
        #endregion
    }
}
