/*
 * Wraps the native TelveRia.MInterpreter parser in a lazily created singleton. The first Inst()
 * call initialises the native side, registers this instance's callbacks and loads the keyword
 * table. The native side then pushes results back through those callbacks, which fill the
 * in-memory caches (keywords, variable and member names, function entries, struct members, project
 * file check results). The static getters hand these caches straight to the editor. Compile and
 * syntax-check methods first set shared state, such as the program folder or the line list, that
 * the callbacks read, and build errors reach listeners through OutputErrorsEvent. Many calls turn
 * an exception into a logged fallback value, while others, such as the coordinate and kinematics
 * calls, pass native return codes straight through.
 */
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.InterpreterSyntax;
using MelraLia;
using TelveRia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;


namespace Braneza.DralaRaLab.BLL.Interpreter
{
    /// <summary>
    /// 函数变量界面回调委托
    /// </summary>
    public delegate bool DelegateIsProgramInProject(string name);
    
    /// <summary>
    /// 解释器类型
    /// </summary>
    public class RcInterpreter : IRcInterpreter
    {

        #region 自定义成员变量
        /// <summary>
        /// 关键字/变量/成员函数/函数等列表的缓存
        /// </summary>
        readonly IList<StrInfo> _keywords = new List<StrInfo>();
        /// <summary>
        /// Upper-cased copies of the CmdTable strings, added in the same callback step as
        /// _keywords, so both lists grow together as keywords arrive.
        /// </summary>
        readonly IList<string> _keywordsUpper = new List<string>();
        /// <summary>
        /// Variable names reported through VarNameTable; the add callback skips duplicates, and
        /// OnClearTable empties the list when the native side clears that table.
        /// </summary>
        readonly IList<string> _varNames = new List<string>();
        /// <summary>
        /// Member names reported through MebTable, kept without duplicates;
        /// UpdateMebListForRobotLab empties this list before asking for a refill.
        /// </summary>
        readonly IList<string> _mebs = new List<string>();
        /// <summary>
        /// One SyntaxInfo per distinct member function name, built by AddMebFunInfos from the name
        /// and its notes text.
        /// </summary>
        readonly IList<SyntaxInfo> _mebFunInfos = new List<SyntaxInfo>();
        /// <summary>
        /// One SyntaxInfo per distinct function name, built by AddFunInfos; OnClearTable empties it
        /// when the native side clears FunTable.
        /// </summary>
        readonly IList<SyntaxInfo> _funInfos = new List<SyntaxInfo>();
        readonly IList<string> _labels = new List<string>();
        IDictionary<string, int> _structInfo = new Dictionary<string, int>();//结构体变量表,主要用于自动补齐
        IDictionary<string, ProFileInfoCheckResult> _proFileInfoCheckResults = new Dictionary<string, ProFileInfoCheckResult>();//程序工程文件版本和机器人名称信息核对字典，key为程序全名，value为检查结果
        /// <summary>
        /// Lines served one at a time to the native auto parser by OnAutoParserLineCallBack;
        /// AutoPaserLineStart replaces this reference.
        /// </summary>
        List<String> _progLines = new List<string>();
        /// <summary>
        /// Folder of the program or project compiled last; OnOutPutError joins it with the reported
        /// program name to build a full path for each error.
        /// </summary>
        string _progFolder;
        /// <summary>
        /// Count of lines already handed out from _progLines, which is also the index of the next
        /// line to serve; it is reset before each auto parse and by OnPraseTempFileStart.
        /// </summary>
        int _curParseLine;
        /// <summary>
        /// Single host-supplied check used by OnIsModeNameInProject; a new registration replaces
        /// the previous one.
        /// </summary>
        DelegateIsProgramInProject _delegateIsProgramInProject;
        #endregion

        #region 事件和字段
        /// <summary>
        /// 输出错误消息事件
        /// </summary>
        public event EventHandler OutputErrorsEvent;
        /// <summary>
        /// 清空错误标签事件
        /// </summary>
        public event EventHandler ClearErrMarks;//清除已有的出错标记信息
        #endregion

        #region 私有带参构造函数
        /// <summary>
        /// 私有构造函数，在构造函数中注册了回调函数，将回调函数加载到dll中
        /// 指定可变长度输入，最大的Table和错误回调函数
        /// </summary>
        RcInterpreter()
        {
            // Must run before the callback registrations and the keyword update below, since those
            // calls work on the native state this sets up.
            TelveRia.MInterpreter.MParseInistal();//进行内存空间的分配等初始化工作

            //将对应的回调函数加载到dll中
            TelveRia.MInterpreter.MReg_RobotLab_AddAStringToTable(OnAddAStringToTable);
            // Compile and syntax errors come back through OnOutPutError, which raises
            // OutputErrorsEvent with a BuildErrorInfo.
            TelveRia.MInterpreter.MReg_RobotLab_OutPutError(OnOutPutError);//将错误显示回调函数加载到回调函数中
            // Lets the native side empty a cached table before refilling it; only the variable and
            // function tables react.
            TelveRia.MInterpreter.MReg_RobotLab_ClearTable(OnClearTable);
            // Supplies source lines on demand from _progLines during AutoPaserLineStart.
            TelveRia.MInterpreter.MReg_RobotLab_AutoParserLineCallBack(OnAutoParserLineCallBack);//只有自动解释器用到的回调函数
            // Fills _structInfo with member name/type pairs while UpdateStructInfo runs.
            TelveRia.MInterpreter.MReg_RobotLab_AddStructInfo(OnAddStructInfo);
            // Records per-program version, time and robot name checks into
            // _proFileInfoCheckResults, which PraseProject clears first.
            TelveRia.MInterpreter.MReg_RobotLab_AddProFileInfo(OnAddProFileInfo);
            // Resets the line counter so the next line request starts again at the first line.
            TelveRia.MInterpreter.MReg_RobotLab_PraseTempFileStart(OnPraseTempFileStart);
            // Lets the native side ask whether a module name belongs to the current project; the
            // answer comes from the registered delegate, or is false when none is set.
            TelveRia.MInterpreter.MReg_RobotLab_IsModeNameInProject(OnIsModeNameInProject);//检查模块是否已经包含在工程文件内的回调函数
            // Lets the native side translate its messages through DTOTools.GTR.
            TelveRia.MInterpreter.MReg_RobotLab_TranslateLanguage(OnGetLanguage);
            // Runs after OnAddAStringToTable is registered, because the keyword entries arrive
            // through that callback under CmdTable.
            UpdateKeyWord();//获取关键字列表
        }
        #endregion

        #region 单例模式
        /// <summary>
        /// Holds the one instance whose methods are registered as native callbacks, so all the
        /// caches the static getters read live here.
        /// </summary>
        static RcInterpreter _inst;



        /// <summary>
        /// 返回对应的解释器，如果第一次调用的话进行构造，并且会加载dll，如果解释器为空，则返回一个新的解释器船
        /// </summary>
        /// <returns>rcInterpreter的实例</returns>
        public static RcInterpreter Inst()
        {
            
            // The first call runs the constructor, with its native initialisation and callback
            // registration; every later call returns the same object.
            return _inst ?? (_inst = new RcInterpreter());
        }
        #endregion

        #region 注册委托
        /// <summary>
        /// 注册判断模块名是否在工程中的委托
        /// </summary>
        /// <param name="callBackFunc"></param>
        public static void RegDelegateIsProgramInProject(DelegateIsProgramInProject callBackFunc)
        {
            //首先注销旧的回调函数
            Inst()._delegateIsProgramInProject = null;
            //然后注册新的回调函数
            Inst()._delegateIsProgramInProject = callBackFunc;
        }
        #endregion

        #region 格式化
        /// <summary>
        /// 格式化表示的方法，将对应的指令加载到cmd类中进行显示，计算当前行和下一行的缩进次数
        /// </summary>
        /// <param name="code">一行代码</param>
        /// <returns>返回分析结果Result，包含当前行的缩进次数（currentIndentation）和,下一行的缩进次数（nextIndentation）,如果指令区域未选择，则返回一个默认值</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static SyntaxAnalyseResult CheckDegreeFor(OneLineCode code)
        {
            // A fresh result keeps its default indentation values when the native call returns
            // null or throws.
            var result = new SyntaxAnalyseResult();
            try
            {
                // The native call measures the indentation of this single line and of the line
                // after it. The two counts are copied into the result unchanged.
                var iRetCheckDegrees = TelveRia.MInterpreter.MParseACmdStringLineDegree(code.CodeContent);
                if (iRetCheckDegrees != null)
                {
                    result.CurrentIndentation = iRetCheckDegrees.iNowLineDegreeNum;
                    result.NextIndentation = iRetCheckDegrees.iNextLineDegreeNum;
                    return result;
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("指令格式化调用异常");
            }

            // Unlike the other guarded calls, this catch path does not call MPraseReInit; it only
            // forces SyntaxErrorNum to 0 before returning the partially default result.
            result.SyntaxErrorNum = 0;
            return result;
        }
        #endregion

        #region 设置启动行
        /// <summary>
        /// 设置启动的方法，对行号和模块名进行检查
        /// </summary>
        /// <param name="lineNo">行号</param>
        /// <param name="moduleName">模块名</param>
        /// <returns>返回检测是否成功，调用了MSetRunLineNo这个方法</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int SetRunLineNo(int lineNo, string moduleName)
        {
            // No try block here, so any exception from the native call reaches the caller despite
            // the attributes.
            return TelveRia.MInterpreter.MSetRunLineNo(lineNo, moduleName);
        }
        #endregion

        #region 编译相关
        /// <summary>
        /// 工程编译方法
        /// 编译工程，编译过程代码相关的问题如部分变量或模块名找不到等错误会导致编译不通过，此处并不检查生成的RL语句是否会出现错误
        /// 参数info：工程编译信息，如解释过程计算出的标号、结构体、全局变量、点动坐标及计算出的机器人名称等
        /// 内部会调用errOutput方法报编译错误信息
        /// </summary>
        /// <param name="enterPrograms">待编译的程序名列表</param>
        /// <param name="info">返回编译信息</param>
        /// <returns>编译是否成功</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static bool PraseProject(List<String> enterPrograms, ref M_ProjectInfo info)
        {
            // The attributes on this method let the catch below also receive corrupted-state
            // exceptions, such as access violations raised inside the native parser.
            try
            {
                // The folder of the first program is used for all errors; for an empty list this
                // line throws, and the catch returns false.
                Inst()._progFolder = Path.GetDirectoryName(enterPrograms[0]);
                // Clears the check results of the previous build so the dictionary holds only
                // entries the native side reports during this compile.
                Inst()._proFileInfoCheckResults.Clear();
                // During this call the native side may fire OnOutPutError and OnAddProFileInfo,
                // which read _progFolder and fill the dictionary set up above.
                return TelveRia.MInterpreter.MParseProject(enterPrograms.ToArray(), ref info);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("工程编译调用异常");
                // After a failure the native parser is reinitialised so the next call does not
                // start from a half-finished parse.
                TelveRia.MInterpreter.MPraseReInit();
            }
            return false;
        }

        /// <summary>
        /// 单个程序编译方法
        /// 报错方式与工程编译方法一致
        /// </summary>
        /// <param name="pathName">待编译的程序全名</param>
        /// <param name="info">返回编译信息</param>
        /// <returns>编译是否成功</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static bool PraseAProgram(string pathName, ref M_PraseInfo info)
        {
            try
            {
                // The folder is set first because OnOutPutError combines it with each reported
                // program name during the compile.
                Inst()._progFolder = Path.GetDirectoryName(pathName);
                // Listeners receive the program path as the sender, so they can drop the earlier
                // error marks for this file before new errors arrive.
                if (Inst().ClearErrMarks != null) Inst().ClearErrMarks(pathName, null);
                // Errors found during this compile arrive through OnOutPutError; the bool from the
                // native side is returned unchanged.
                return TelveRia.MInterpreter.MParseAProgram(pathName, ref info);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("程序编译调用异常");
                TelveRia.MInterpreter.MPraseReInit();
            }
            return false;
        }

        #endregion

        #region 工具坐标系和用户坐标系设置
        /// <summary>
        /// 设置工具坐标系方法
        /// </summary>
        /// <param name="toolParam">工具坐标系参数数组，维度为[toolCount][6]，六个变量分别为x, y, z, rx, ry, rz</param>
        public static void SetToolParm(double[][] toolParam)
        {
            //直接调用dll中的方法设置工具坐标系
            TelveRia.MInterpreter.MSetToolParm(toolParam);
        }

        /// <summary>
        /// 设置用户坐标系方法
        /// </summary>
        /// <param name="userParam">用户坐标系参数数组，维度为[userCount][6]，六个变量分别为x, y, z, rx, ry, rz</param>
        public static void SetUserParm(double[][] userParam)
        {
            //直接调用dll中的方法设置用户坐标系
            TelveRia.MInterpreter.MSetUserParm(userParam);
        }
        #endregion
        
        /// <summary>
        /// 设置Lab中用到的机器人名称
        /// </summary>
        /// <param name="axisNo">轴组号</param>
        /// <param name="robotName">机器人名称</param>
        public static void MSetRobotNameForLab(int axisNo, string robotName)
        {
            // Passed straight to the native side with no guard; the axis group number is not
            // checked here.
            TelveRia.MInterpreter.MSetRobotNameForLab(axisNo, robotName);
        }

        /// <summary>
        /// 设置RobotLab模拟的testMode
        /// </summary>
        /// <param name="testMode">0为正常，1为干涉检测</param>
        public static void SetRcTestMode(int testMode)
        {
            // Per its doc comment, 0 is normal mode and 1 is interference checking; the value goes
            // to the native side unchecked.
            TelveRia.MInterpreter.MSetRcTestMode(testMode);
        }

        #region RobotLab_AddAStringToTable 相关

        /// <summary>
        /// 将关键字进行更新
        /// </summary>
        /// <returns>这个原本是返回关键字的数量的，但是这个函数更改为更新关键字，然后获取关键字了， 关键字直接对应到文件中，然后刷新单例类</returns>
        private int UpdateKeyWord()
        {
            //先把当前的情况清除了，然后更新关键字
            _keywords.Clear();
            // _keywords is cleared first because the native side refills it entry by entry through
            // the CmdTable case of OnAddAStringToTable. The native return value is passed back
            // unchanged.
            return TelveRia.MInterpreter.MUpdateKeyWord();
        }

        /// <summary>
        /// Returns 0 when the event was raised or had no listeners, and -1 when anything in
        /// building the error record threw.
        /// </summary>
        private int OnOutPutError(string proname, int linenum, string errorinfo, M_LabInfoKind  infoKind)
        {
            try
            {
                // Names already ending in ".pro" or ".pts" are kept as they are; any other name
                // gets ".pro", so "main" becomes "main.pro".
                var filename = (proname.EndsWith(".pro") || proname.EndsWith(".pts")) ? proname : (proname + ".pro");
                // With a folder of "C:\proj" this yields "C:\proj\main.pro"; if no compile has set
                // _progFolder yet, Path.Combine throws and the method returns -1.
                var filefullname = Path.Combine(_progFolder, filename);
                // FileName keeps the name as reported, without the added extension, while
                // FullFileName carries the resolved path.
                var error_event = new BuildErrorInfo { FileName = proname, FullFileName = filefullname, LineNum = linenum, Info = errorinfo, InfoKind = (int)infoKind };
                if (OutputErrorsEvent != null)
                    OutputErrorsEvent(error_event, null);
            }
            catch (Exception)
            {
                // A failure is reported to the native side as -1 rather than letting the exception
                // cross back into native code.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Always returns 0; blank strings and table kinds not named in the switch are ignored.
        /// </summary>
        private int OnAddAStringToTable(Enum tablename, string str, string notes)
        {
            if (string.IsNullOrWhiteSpace(str))
                return 0;
            switch ((M_TableName)tablename)
            {
                // Keyword entries are appended without a duplicate check, unlike the variable and
                // member tables.
                case M_TableName.CmdTable:
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        _keywords.Add(new StrInfo(str, StringKind.TYPE_KEYWORD));
                        _keywordsUpper.Add(str.ToUpper());
                    }
                    break;
                // Contains is case-sensitive, so names that differ only in letter case are stored
                // as separate entries.
                case M_TableName.VarNameTable:
                    if (!_varNames.Contains(str))
                        _varNames.Add(str);
                    break;
                // The notes text becomes both the tooltip annotation and the snippet of the
                // function entry.
                case M_TableName.FunTable:
                    AddFunInfos(str, notes);
                    break;
                case M_TableName.MebTable:
                    if (!_mebs.Contains(str))
                        _mebs.Add(str);
                    break;
                case M_TableName.MebFunTable:
                    AddMebFunInfos(str, notes);
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Only the variable and function tables are cleared here; requests for any other table
        /// leave the caches unchanged.
        /// </summary>
        private void OnClearTable(Enum tablename)
        {
            switch ((M_TableName)tablename)
            {
                case M_TableName.VarNameTable:
                    _varNames.Clear();
                    break;
                case M_TableName.FunTable:
                    _funInfos.Clear();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 工程文件检测回调函数
        /// </summary>
        /// <param name="name">工程文件名称，不包含完整路径</param>
        /// <param name="versioninfo">用户自定义版本号</param>
        /// <param name="modifytime">修改时间</param>
        /// <param name="robotName">机器人名称</param>
        /// <param name="result">检测结果，1：通过，0：未通过</param>
        private void OnAddProFileInfo(string name, string versioninfo, string modifytime, string robotName, int result)
        {
            // Builds a fresh record on every call, so the stored entry never shares an object with
            // an earlier report.
            var tempInfo = new ProFileInfo { Version = versioninfo, ModifyTime = modifytime, RobotName = robotName };
            // Only a result of exactly 1 counts as passed; 0 and any other value count as failed.
            var tepCheckResult = new ProFileInfoCheckResult { Result = result == 1, ProFileInfo = tempInfo };
            // A second report for the same program name replaces the first, so the last report
            // wins.
            if (_proFileInfoCheckResults.ContainsKey(name))
            {
                _proFileInfoCheckResults[name] = tepCheckResult;
            }
            else { _proFileInfoCheckResults.Add(name, tepCheckResult); }
        }


        /// <summary>
        /// Always returns 0; the translated text goes back through the ref parameter.
        /// </summary>
        private int OnGetLanguage(string pcChines, ref string pcOtherLanguage)
        {
            string sResult = DTOTools.GTR(pcChines);
            pcOtherLanguage = sResult;
            return 0;
        }

        /// <summary>
        /// After this reset the next OnAutoParserLineCallBack returns the first line of _progLines
        /// again.
        /// </summary>
        private void OnPraseTempFileStart()
        {
            Inst()._curParseLine = 0;
        }

        /// <summary>
        /// Without a registered delegate every module is reported as not in the project.
        /// </summary>
        private bool OnIsModeNameInProject(string name)
        {
            if (_delegateIsProgramInProject == null)
                return false;
            else
                return _delegateIsProgramInProject(name);
        }


        /// <summary>
        /// 膨胀更新成员函数信息
        /// </summary>
        /// <param name="key">关键字</param>
        /// <param name="notes">界面显示提示信息"备注"</param>
        private void AddMebFunInfos(string key, string notes)
        {
            // The name match is exact and case-sensitive; a repeated name keeps the notes from its
            // first report.
            if (_mebFunInfos.Any(funInfo => funInfo.Keyword.cName == key)) return;
            _mebFunInfos.Add(new SyntaxInfo
            {
                Keyword = new StrInfo(key, StringKind.TYPE_FUNNAME),
                TipInfo = new[] { new TipInfo { SyntaxTip = key, Annotation = notes } },
                Snippets = new[] { notes }
            });
        }

        /// <summary>
        /// 膨胀更新函数信息
        /// </summary>
        /// <param name="key">关键字</param>
        /// <param name="notes">界面显示提示信息"备注"</param>
        private void AddFunInfos(string key, string notes)
        {
            // The same duplicate rule as for member functions: the first notes for a name are
            // kept.
            if (_funInfos.Any(funInfo => funInfo.Keyword.cName == key)) return;
            _funInfos.Add(new SyntaxInfo
            {
                Keyword = new StrInfo(key,StringKind.TYPE_FUNNAME),
                TipInfo = new[] { new TipInfo { SyntaxTip = key, Annotation = notes } },
                Snippets = new[] { notes }
            });

        }


        /// <summary>
        /// 返回所有的成员方法信息
        /// </summary>
        /// <returns>返回成员方法的信息，最后显示在界面上</returns>
        public static IList<SyntaxInfo> GetMebFunInfos()
        {
            // Returns the live cache rather than a copy, so later callbacks and
            // UpdateMebListForRobotLab change what the caller holds.
            return Inst()._mebFunInfos;
        }

        /// <summary>
        /// 获取函数列表信息
        /// </summary>
        /// <returns>返回函数列表的集合</returns>
        public static IList<SyntaxInfo> GetFunInfos()
        {
            return Inst()._funInfos;
        }

        /// <summary>
        /// 获取关键字列表信息
        /// </summary>
        /// <returns>返回关键字表集合</returns>
        public static IList<StrInfo> GetKeywords()
        {
            // Live list: it is cleared and refilled whenever UpdateKeyWord runs.
            return Inst()._keywords;
        }
        /// <summary>
        /// 获取大写关键字列表信息
        /// </summary>
        /// <returns>返回关键字表集合</returns>
        public static IList<String> GetKeywordsUpper()
        {
            // Live list, filled entry for entry alongside GetKeywords during keyword callbacks.
            return Inst()._keywordsUpper;
        }
        /// <summary>
        /// 获取变量名列表信息
        /// </summary>
        /// <returns>返回变量名的集合</returns>
        public static IList<string> GetVarNames()
        {
            return Inst()._varNames;
        }

        /// <summary>
        /// 获取成员信息
        /// </summary>
        /// <returns>返回成员列表集合</returns>
        public static IList<string> GetMebs()
        {
            return Inst()._mebs;
        }
        /// <summary>
        /// 获取程序工程文件版本和机器人名称信息核对字典
        /// </summary>
        /// <returns>返回工程文件信息核对字典</returns>
        public static IDictionary<string, ProFileInfoCheckResult> GetProFileInfoCheckResult()
        {
            // Live dictionary, cleared at the start of each PraseProject and filled during it.
            return Inst()._proFileInfoCheckResults;
        }

        #region SyntaxContainer相关
        /// <summary>
        /// 更新变量列表
        /// </summary>
        /// <param name="fileFullName">文件全名</param>
        /// <param name="lineNum">需要更新的一行的行号</param>
        /// <param name="bUpdate">更新类型，1-更新，0-删除</param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static void UpdateVarListForRobotLab(string fileFullName, int lineNum, bool bUpdate)
        {
            try
            {
                // The native side identifies programs by name without extension, so
                // "C:\proj\main.pro" is passed as "main".
                var strName = Path.GetFileNameWithoutExtension(fileFullName);
                TelveRia.MInterpreter.MUpdateVarListForRobotLab(strName, lineNum, bUpdate);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("变量列表更新调用异常");
                // Reinitialises the native parser after a failure; the caller gets no signal of
                // the error apart from the log.
                TelveRia.MInterpreter.MPraseReInit();
                return;
            }
        }

        /// <summary>
        /// 更新所有的成员信息
        /// 工程文件列表发生变化时调用
        /// </summary>
        /// <param name="strName">模块名字列表，模块名之间用,分隔</param>
        /// <returns>更新结果，0-成功，其他-失败</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int UpdateMebListForRobotLab(string strName)
        {
            try
            {
                // Members are cleared before the native call refills them through
                // OnAddAStringToTable. On an exception the method returns -2, a failure code.
                Inst()._mebs.Clear();
                Inst()._mebFunInfos.Clear();
                return TelveRia.MInterpreter.MUpdateMebListForRobotLab(strName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("成员变量更新调用异常");
                TelveRia.MInterpreter.MPraseReInit();
                return -2;
            }
        }

        #endregion

        #region 数据库接口相关
        /// <summary>
        /// 关节坐标转工具坐标
        /// </summary>
        /// <param name="posInfo">要转换的Joint坐标</param>
        /// <param name="toolPosInfo">保存工具坐标的结构体</param>
        /// <param name="toolNo">要转换的工具坐标系号</param>
        /// <returns>0-成功，其他-失败</returns>
        public static int AllToToolCrd(M_Position posInfo, ref M_Position toolPosInfo, int toolNo)
        {
            // The input is passed by ref only to match the native signature; the result is written
            // into toolPosInfo and the native code is returned unchanged.
            return TelveRia.MInterpreter.MrAlltoToolCrdForLab(ref posInfo, ref toolPosInfo, toolNo);
        }

        /// <summary>
        /// 关节坐标转用户坐标
        /// </summary>
        /// <param name="posInfo">要转换的Joint坐标</param>
        /// <param name="userPosInfo">保存用户坐标的结构体</param>
        /// <param name="userNo">要转换的用户坐标系号</param>
        /// <returns>0-成功，其他-失败</returns>
        public static int AlltoUserCrd(M_Position posInfo, ref M_Position userPosInfo, int userNo)
        {
            return TelveRia.MInterpreter.MrAlltoUserCrdForLab(ref posInfo, ref userPosInfo, userNo);
        }

        /// <summary>
        /// 关节坐标转关节坐标
        /// </summary>
        /// <param name="posInfo">要转换的Joint坐标</param>
        /// <param name="jointInfo">保存关节坐标的结构体</param>
        /// <returns>0-成功，其他-失败</returns>
        public static int AlltoJointCrd(M_Position posInfo, ref M_Position jointInfo)
        {
            // No try block: exceptions from this and the other conversion calls here reach the
            // caller directly.
            return TelveRia.MInterpreter.MrAlltoJointCrdForLab(ref posInfo, ref jointInfo);
        }

        /// <summary>
        /// 世界坐标转基座坐标
        /// </summary>
        /// <param name="posInfo">要转换的Joint坐标</param>
        /// <param name="basePosInfo">保存基座坐标的结构体</param>
        /// <returns>0-成功，其他-失败</returns>
        public static int AlltoBaseCrd(M_Position posInfo, ref M_Position basePosInfo)
        {
            return TelveRia.MInterpreter.MrAlltoBaseCrdForLab(ref posInfo, ref basePosInfo);
        }

        /// <summary>
        /// 叠加增量到世界坐标
        /// </summary>
        /// <param name="posInfo1">Joint坐标1</param>
        /// <param name="difPos">叠加的增量</param>
        /// <param name="posInfo2">Joint坐标2</param>
        /// <returns>0-成功，其他-失败</returns>
        public static int AddDifPos(M_Position posInfo1, M_Position difPos, ref M_Position posInfo2)
        {
            // The increment is applied in the world frame; AddDifPosTcp below is the TCP-frame
            // variant with the same argument order.
            return TelveRia.MInterpreter.MrAddDifPosForLab(ref posInfo1, ref difPos, ref posInfo2);
        }
        /// <summary>
        /// 叠加增量到TCP坐标
        /// </summary>
        /// <param name="posInfo1">Joint坐标1</param>
        /// <param name="difPos">叠加的增量</param>
        /// <param name="posInfo2">Joint坐标2</param>
        /// <returns>0-成功，其他-失败</returns>
        public static int AddDifPosTcp(M_Position posInfo1, M_Position difPos, ref M_Position posInfo2)
        {
            return TelveRia.MInterpreter.MrAddDifPosTcpForLab(ref posInfo1, ref difPos, ref posInfo2);
        }


        /// <summary>
        /// 计算坐标差异，世界坐标系
        /// </summary>
        /// <param name="posInfo1">位置坐标1</param>
        /// <param name="posInfo2">位置坐标2</param>
        /// <param name="difPos">两坐标的差异</param>
        /// <returns>0-成功，其他-失败</returns>
        public static int CalcPosDif(M_Position posInfo1, M_Position posInfo2, ref M_Position difPos)
        {
            // The difference is written into difPos; the TCP variant below takes the same
            // arguments.
            return TelveRia.MInterpreter.MrCalcPosDifForLab(ref posInfo1, ref posInfo2, ref difPos);
        }

        /// <summary>
        /// 计算坐标差异，TCP坐标系
        /// </summary>
        /// <param name="posInfo1">位置坐标1</param>
        /// <param name="posInfo2">位置坐标2</param>
        /// <param name="difPos">两坐标的差异</param>
        /// <returns>0-成功，其他-失败</returns>
        public static int CalcPosDifTcp(M_Position posInfo1, M_Position posInfo2, ref M_Position difPos)
        {
            return TelveRia.MInterpreter.MrCalcPosDifTcpForLab(ref posInfo1, ref posInfo2, ref difPos);
        }
        #endregion

        #region 颜色方法 
        /// <summary>
        /// 判断是否是关键字
        /// </summary>
        /// <param name="name">要进行查询的关键字</param>
        /// <returns>如果是关键字，则返回true，否则返回false</returns>
        static public bool IsKeyWord(string name)
        {
            // ReSharper disable once InconsistentNaming
            var tempName = name.ToUpper();
            // The comparison is case-insensitive because both sides are upper-cased, so "movj"
            // matches a keyword "MOVJ". A null name throws before any lookup.
            return Inst()._keywords.Select(keyword => keyword.cName.ToUpper()).Any(tempKey => tempKey == tempName);
        }

        #endregion

        /// <summary>
        /// Hands out one line per call with a "\n" appended, and null once every line has been
        /// served. With lines ["A","B"] the calls return "A\n", "B\n", then null.
        /// </summary>
        string OnAutoParserLineCallBack()
        {
            if (_curParseLine < Inst()._progLines.Count)
            {
                _curParseLine++;
                // The counter is incremented first, so index _curParseLine - 1 is the line being
                // served.
                return _progLines[_curParseLine - 1] + "\n";
            }
            else
                return null;
        }

        #region 自动补齐
        /// <summary>
        /// 自动补齐的方法
        /// </summary>
        /// <param name="fileFullName">文件的完整名字</param>
        /// <param name="lines">每一行的集合</param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static void AutoPaserLineStart(string fileFullName, List<string> lines)
        {
            try
            {
                // The list is replaced by the caller's instance rather than copied, so changes the
                // caller makes to `lines` during parsing are visible. The list the previous caller
                // had passed in is released without being emptied.
                Inst()._progLines = null;
                Inst()._progLines = lines;
                // Resetting the counter makes the line callback start at the first entry of the
                // new list.
                Inst()._curParseLine = 0;
                // From here the native auto parser can request lines through
                // OnAutoParserLineCallBack and report errors through OnOutPutError.
                TelveRia.MInterpreter.MAutoPaserLineStart(fileFullName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("自动语法检查调用异常");
                TelveRia.MInterpreter.MPraseReInit();
            }
        }

        #endregion

        #region update Lables
        /// <summary>
        /// Replaces the native label list with the given dictionary; on failure the list may be
        /// left partly filled until MPraseReInit runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static void UpdateLabels(Dictionary<string, string> labels)
        {
            try
            {
                // Deleting every label first means labels missing from the new dictionary do not
                // survive.
                TelveRia.MInterpreter.MDeleteAllLabelNameForRobotLab();
                foreach (KeyValuePair<string, string> pair in labels)
                    TelveRia.MInterpreter.MAddALabelNameToListForRobotLab(pair.Value, pair.Key);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("更新标签调用异常");
                TelveRia.MInterpreter.MPraseReInit();
                return;
            }
        }
        #endregion

        #region 获取变量类型，变量作用范围，变量范围及数组相关信息或行数
        /// <summary>
        /// 获取某个变量的类型
        /// </summary>
        /// <param name="varName">变量名</param>
        /// <returns>变量类型，例如常量变量、数组、结构体等</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int GetVarType(string varName)
        {
            try
            {
                // The native variable-kind code is returned as an int and can be looked up in
                // VarTypeDict.
                return TelveRia.MInterpreter.MGetVarType(varName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("获取变量类型调用异常");
                TelveRia.MInterpreter.MPraseReInit();
                // On failure the caller gets M_VarType.Unknown, which VarTypeDict also covers.
                return (int)M_VarType.Unknown;
            }
        }
        /// <summary>
        /// 获取某个变量的作用范围
        /// </summary>
        /// <param name="varName">变量名</param>
        /// <returns>返回作用范围，返回-1时，将视为变量不存在，返回0时为全局范围，返回1时为模块范围，返回2时为函数范围</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int GetVarScopeType(string varName)
        {
            try
            {
                return TelveRia.MInterpreter.MGetVarScopeForRobotLab(varName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("获取变量作用范围调用异常");
                TelveRia.MInterpreter.MPraseReInit();
                // -1 matches VarScopeTypes.Unknow, so a failed call looks the same as a variable
                // that does not exist.
                return -1;
            }
        }

        /// <summary>
        /// 获取数组信息
        /// </summary>
        /// <param name="varName">数组名</param>
        /// <returns>数组行数</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static M_ArrayInfo GetArrayInfo(string varName)
        {
            try
            {
                return TelveRia.MInterpreter.MGetArrayInfo(varName);
            }
            catch (Exception ex)
            {
                // Built only on failure, so the caller always gets an M_ArrayInfo and never an
                // exception.
                M_ArrayInfo tempValue=new M_ArrayInfo();
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("获取数组信息调用异常");
                // A row count of 0 marks the fallback as an empty array.
                tempValue.RowCount = 0;
                TelveRia.MInterpreter.MPraseReInit();
                return tempValue;
            }
        }



        #endregion

        #region 获取结构体信息
        /// <summary>
        /// 获取结构体信息
        /// </summary>
        /// <param name="varName">结构体变量名</param>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static void UpdateStructInfo(string varName)
        {
            try
            {
                // A new dictionary replaces the old one instead of clearing it, so a dictionary
                // fetched earlier through GetStructInfo keeps its old members.
                Inst()._structInfo = new Dictionary<string, int>();
                TelveRia.MInterpreter.MUpdateStructInfo(varName);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("获取结构体信息调用异常");
                TelveRia.MInterpreter.MPraseReInit();
                return;
            }
        }

        /// <summary>
        /// 增加变量的名称和属性
        /// </summary>
        /// <param name="name">变量名</param>
        /// <param name="vartype">变量类型</param>
        private void OnAddStructInfo(string name, int vartype)
        {
            // When a member name is reported twice, the first reported type is kept.
            if (!Inst()._structInfo.ContainsKey(name))
                Inst()._structInfo.Add(name, vartype);
        }

        /// <summary>
        /// 获取结构体列表信息
        /// </summary>
        /// <returns>返回结构体成员集合</returns>
        public static IDictionary<string, int> GetStructInfo()
        {
            return Inst()._structInfo;
        }
        #endregion


        #region 检查是否可以设置启动行
        /// <summary>
        /// 检查是否可以设置启动行
        /// </summary>
        /// <param name="fullFileName">文件全名</param>
        /// <param name="lineNo">文件行号</param>
        /// <returns>返回设置状态，0-成功，其他-失败</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int CheckSetRunLineNo(string fullFileName, int lineNo)
        {
            try
            {
                // Only the bare file name is passed, so files with the same name in different
                // folders look the same to the native side.
                var name = Path.GetFileNameWithoutExtension(fullFileName);
                return TelveRia.MInterpreter.MIsCanSetRunLineNo(name, lineNo);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("设置启动行调用异常");
                TelveRia.MInterpreter.MPraseReInit();
                // -2 is this wrapper's code for an exception, separate from whatever the native
                // check returns.
                return -2;
            }
        }
        #endregion

        /// <summary>
        /// 检查是否可以打断点
        /// </summary>
        /// <param name="fullFileName">文件全名</param>
        /// <param name="lineNo">文件行号</param>
        /// <returns>返回检测结果，0-成功，其他-失败</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static int IsCanSetBreakpoint(string fullFileName, int lineNo)
        {
            try
            {
                var name = Path.GetFileNameWithoutExtension(fullFileName);
                // As with the start-line check, the extension and folder are removed before the
                // native lookup, and -2 marks an exception.
                return TelveRia.MInterpreter.MIsCanSetBreakpoint(name, lineNo);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("设置断点调用异常");
                TelveRia.MInterpreter.MPraseReInit();
                return -2;
            }
        }
        /// <summary>
        /// 获取任务入口程序
        /// </summary>
        /// <param name="taskId">指定任务号</param>
        /// <returns>任务入口程序的名字</returns>
        public static string GetTaskEnterProg(int taskId)
        {
            // Unguarded pass-through; the returned name comes straight from the native side.
            return TelveRia.MInterpreter.MGetXqtTaskEntryNameForLab(taskId);
        }

        /// <summary>
        /// 根据编译信息获取变量的类型以及范围
        /// </summary>
        /// <param name="varName">变量名</param>
        /// <param name="range">变量范围</param>
        /// <returns>返回变量的类型</returns>
        [HandleProcessCorruptedStateExceptions]
        [SecurityCritical]
        public static M_VALUE_KIND GetVarKindAndRange(string varName, ref double[] range)
        {
            try
            {
                // The native int is cast to M_VALUE_KIND without a range check; range is filled
                // through the ref parameter.
                return (M_VALUE_KIND)TelveRia.MInterpreter.MGetVarKindAndRange(varName, ref range);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedMessage("获取变量的类型以及范围调用异常");
                TelveRia.MInterpreter.MPraseReInit();
                // On failure the zero value of M_VALUE_KIND is returned, and range keeps whatever
                // the caller passed in.
                return default(M_VALUE_KIND);
            }
        }

        /// <summary>
        /// 关键字提取
        /// </summary>
        /// <param name="line">关键字</param>
        /// <returns>返回所有的关键词</returns>
        public static string GetKeyStrFromLine(string line)
        {
            // Unguarded pass-through to the native keyword extractor.
            return TelveRia.MInterpreter.MGetKeyStrFromLine(line);
        }

        /// <summary>
        /// 初始化21版运动学参数方法
        /// </summary>
        /// <param name="RtTypeNo">机器人构型标识号，构型编号，0：直角坐标型、、12：关节串联型 </param>
        /// <param name="RtPara">机器人构型的几何尺寸，具体定义参照机器人运动学标定文档</param>
        /// <param name="RtParaComp">机器人构型的补偿参数，用于运动学补偿</param>
        /// <param name="RtParaStiff">机器人刚度设置参数，在刚度使能的情况下起作用，单位：NM/弧度</param>
        /// <param name="pStrRobotName">机器人名字</param>
        /// <returns>如果正常则返回0，如果运动学解析失败则返回1，传入NULL的参数说明返回2，如果其他异常则返回-1</returns>
        public static int Init21VerKinematicParam(int RtTypeNo, double[] RtPara, double[] RtParaComp, double[] RtParaStiff, string pStrRobotName)
        {
            int resultValue = 0;
            // The arrays are passed by ref to this method's own parameters, so if the native side
            // replaces them the caller's variables still keep their original arrays.
            resultValue = TelveRia.MInterpreter.MInit21VerKinematicParam(RtTypeNo, ref RtPara, ref RtParaComp, ref RtParaStiff, pStrRobotName);
            return resultValue;
        }

        /// <summary>
        /// 初始化22及以上版本坐标系参数方法
        /// </summary>
        /// <param name="toolData">工具坐标内容，数量与配置的工具数量一致</param>
        /// <param name="wobjData">用户坐标内容，数量与配置的用户坐标数量一致</param>
        /// <returns>如果正常则返回0，如果传入了NULL则返回2，参数不匹配则返回1，如果异常则返回-1</returns>
        public static int Init22VerCoordinateData(List<M_ToolData> toolData, List<M_WobjData> wobjData)
        {
            int resultValue = 0;
            // Both lists are copied to arrays first; a null list throws here, and with no try
            // block the exception reaches the caller.
            resultValue = TelveRia.MInterpreter.MInit22VerCoordinateData(toolData.ToArray(), wobjData.ToArray());
            return resultValue;
        }

        /// <summary>
        /// 机器人点位转换方法
        /// </summary>
        /// <param name="stPos">机器人点位</param>
        /// <param name="pBasePos">转换之后的机器人点位，按照不同的坐标系类型转换，参数turnnum和confdata的含义参照机器人产品型号说明书「RL指令系统-运动指令及支持运动学类型说明」章节</param>
        /// <returns>如果成功返回0，如果传入为NULL说明运动学解析时直接返回2，如果奇异则返回1，如果解析失败或者传入了NULL参数则返回-1</returns>
        public static int RobotPointExchange(M_Position stPos, ref M_RobPos pBasePos)
        {
            int resultValue = 0;
            // The converted point comes back through pBasePos; the return code follows the
            // meanings in the doc comment.
            resultValue = TelveRia.MInterpreter.MRobotPointExchange(stPos, ref pBasePos);
            return resultValue;
        }


        /// <summary>
        /// 变量类型字典
        /// </summary>
        public static Dictionary<int, string> VarTypeDict = new Dictionary<int, string>
        {
            { (int) M_VarType.Variable, DTOTools.GTR("变量(Variable)") },
            { (int) M_VarType.Array, DTOTools.GTR("数组(Array)") },
            { (int) M_VarType.ArrayDef, DTOTools.GTR("数组定义(ArrayDef)") },
            { (int) M_VarType.Strucre, DTOTools.GTR("结构体(Struct)") },
            { (int) M_VarType.Unknown, DTOTools.GTR("无法识别的变量(Unknow)") },
        };

        /// <summary>
        /// 变量作用域类型字典
        /// </summary>
        public static Dictionary<int, string> VarScopeTypeDict = new Dictionary<int, string>()
        {
            { (int) VarScopeTypes.GlobalVar, DTOTools.GTR("全局") },
            { (int) VarScopeTypes.ModualVar, DTOTools.GTR("模块内") },
            { (int) VarScopeTypes.FunctionVar, DTOTools.GTR("函数内") }
        };

        /// <summary>
        /// 变量作用域类型反向字典
        /// </summary>
        public static Dictionary<string, int> VarScopeTypeInvDict = new Dictionary<string, int>()
        {
            { VarScopeTypeDict[(int) VarScopeTypes.GlobalVar], 0 },
            { VarScopeTypeDict[(int) VarScopeTypes.ModualVar], 1 },
            { VarScopeTypeDict[(int) VarScopeTypes.FunctionVar], 2 }
        };
    }
}
