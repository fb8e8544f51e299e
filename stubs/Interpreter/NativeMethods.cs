// Stand-in for the vendor's native robot-language interpreter that TelveRia.MInterpreter (030,
// MInterpreter.dll) calls through NativeMethods. Plain and in-process: it parses program files of a
// small line-based form of the robot language and answers from what it parsed. Only the entry points
// that MInterpreter calls are here.
//
// The language it knows: "#" starts a comment line; "Include <module>;"; blocks "Start;" .. "End;",
// "Func <name>(..)" .. "EndFunc;", "Trap <name>(..)" .. "EndTrap;"; declarations
// "<TYPE> <name>[n][m] [= value];" with TYPE one of BOOL BYTE INT FLOAT DOUBLE CHAR (kind 1..6), global to the
// project when "GLOBAL " goes before it outside any block;
// every other line is a statement that ends with ";". Lines are numbered from 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace TelveRia
{
    /// <summary>Result of the one-line indentation parse, read by M_PraseALineInfo.FromUm.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct PRASEALINE_INFO
    {
        public uint iErrorNum;
        public int iNowLineDegreeNum;
        public int iNextLineDegreeNum;
        public int eStrKind;
        public fixed sbyte cName[64];
    }

    public delegate int NativeAddStringToTable(int table, string str, string notes);
    public delegate int NativeOutPutError(string proname, int lineNum, string errorInfo, int infoKind);
    public delegate void NativeClearTable(int table);
    public delegate string NativeAutoParserLine();
    public delegate void NativeAddProFileInfo(string name, string versionInfo, string modifyTime, string robotName, int result);
    public delegate void NativePraseTempFileStart();
    public delegate bool NativeIsModeNameInProject(string name);
    public delegate int NativeTranslateLanguage(string chinese, ref string other);
    public delegate void NativeAddStructInfo(string name, int varType);

    public static unsafe class NativeMethods
    {
        // Table numbers passed to the table callbacks.
        public const int CmdTable = 0, VarNameTable = 1, FunTable = 2, MebTable = 3, MebFunTable = 4;
        // Message kinds passed to the error callback: message, build result, mark line only.
        public const int InfoMessage = 0, InfoBuildResult = 1, InfoMarkLine = 2;
        // String kinds of the one-line parse (same order as TelveRia.M_StringKind).
        const int KindString = 0, KindVarName = 1, KindFunName = 3, KindModelName = 4, KindKeyword = 5;

        static readonly string[] TypeNames = { "BOOL", "BYTE", "INT", "FLOAT", "DOUBLE", "CHAR" };
        static readonly string[] BlockOpen = { "Start", "Func", "Trap" };
        static readonly string[] BlockClose = { "End", "EndFunc", "EndTrap" };
        static readonly string[] Keywords = BlockOpen.Concat(BlockClose).Concat(TypeNames).Concat(new[] { "Include", "GLOBAL" }).ToArray();

        class Var { public string Name; public int Kind; public int[] Dims; public int Line; public string Func; public bool Global; public string Value; }
        class Func { public string Name; public int Start; public int End; public string Header; }
        class Module
        {
            public string Name;
            public List<string> Lines = new List<string>();
            public List<Func> Funcs = new List<Func>();
            public List<Var> Vars = new List<Var>();
            public Dictionary<int, string> Includes = new Dictionary<int, string>();
            public HashSet<int> Statements = new HashSet<int>();
        }

        static readonly Dictionary<string, Module> _modules = new Dictionary<string, Module>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, string> _labels = new Dictionary<string, string>();
        static readonly Dictionary<int, string> _robotNames = new Dictionary<int, string>();
        static string _entryModule = "";
        static string _runModule = "";
        static int _runLine;
        static int _testMode;
        static bool _pointsLoaded;
        static bool _initialised;
        static double[][] _toolParam, _userParam;
        static double[] _kinePara;
        static int _toolCount = -1, _wobjCount = -1;
        static PRASEALINE_INFO* _lineInfo;
        static readonly Dictionary<string, IntPtr> _returned = new Dictionary<string, IntPtr>();

        static NativeAddStringToTable _addString;
        static NativeOutPutError _outPutError;
        static NativeClearTable _clearTable;
        static NativeAutoParserLine _autoParserLine;
        static NativeAddProFileInfo _addProFileInfo;
        static NativePraseTempFileStart _praseTempFileStart;
        static NativeIsModeNameInProject _isModeNameInProject;
        static NativeTranslateLanguage _translate;
        static NativeAddStructInfo _addStructInfo;

        #region callbacks
        public static void RegRobotLab_AddAStringToTable(NativeAddStringToTable f) { _addString = f; }
        public static void RegRobotLab_OutPutError(NativeOutPutError f) { _outPutError = f; }
        public static void RegRobotLab_ClearTable(NativeClearTable f) { _clearTable = f; }
        public static void RegRobotLab_AutoParserLine(NativeAutoParserLine f) { _autoParserLine = f; }
        public static void RegRobotLab_AddProFileInfo(NativeAddProFileInfo f) { _addProFileInfo = f; }
        public static void RegRobotLab_PraseTempFileStart(NativePraseTempFileStart f) { _praseTempFileStart = f; }
        public static void RegRobotLab_IsModeNameInProject(NativeIsModeNameInProject f) { _isModeNameInProject = f; }
        public static void RegRobotLab_TranslateLanguage(NativeTranslateLanguage f) { _translate = f; }
        public static void RegRobotLab_AddStructInfo(NativeAddStructInfo f) { _addStructInfo = f; }
        #endregion

        static string Str(sbyte* p) { return p == null ? null : Marshal.PtrToStringAnsi(new IntPtr(p)); }

        // Native strings returned to the caller stay valid until the same entry point returns again.
        static sbyte* Ret(string slot, string value)
        {
            IntPtr old;
            if (_returned.TryGetValue(slot, out old)) Marshal.FreeHGlobal(old);
            IntPtr p = Marshal.StringToHGlobalAnsi(value ?? "");
            _returned[slot] = p;
            return (sbyte*)p.ToPointer();
        }

        static string Tr(string chinese)
        {
            string other = chinese;
            if (_translate != null) _translate(chinese, ref other);
            return other ?? chinese;
        }

        static string FirstWord(string line)
        {
            string t = line.Trim();
            int i = 0;
            while (i < t.Length && (char.IsLetterOrDigit(t[i]) || t[i] == '_')) i++;
            return t.Substring(0, i);
        }

        static bool IsKeyword(string word) { return Keywords.Any(k => string.Equals(k, word, StringComparison.OrdinalIgnoreCase)); }

        #region parsing
        // Parses the lines of one module; every error goes to the error callback with its line.
        static Module Parse(string name, IList<string> lines, int infoKind, out int errors)
        {
            var m = new Module { Name = name };
            m.Lines.AddRange(lines);
            int errCount = 0;
            Action<int, string> error = (line, text) =>
            {
                errCount++;
                if (_outPutError != null) _outPutError(name, line, Tr(text), infoKind);
            };
            var open = new Stack<Func>();
            for (int i = 0; i < lines.Count; i++)
            {
                int no = i + 1;
                string t = lines[i].Trim();
                if (t.Length == 0 || t.StartsWith("#")) continue;
                bool global = FirstWord(t) == "GLOBAL" && open.Count == 0;
                if (global) t = t.Substring(6).Trim();
                string word = FirstWord(t);
                string body = t.TrimEnd(';').Trim();
                int open1 = Array.FindIndex(BlockOpen, k => k == word);
                int close1 = Array.FindIndex(BlockClose, k => k == word);
                if (word == "Start" || close1 >= 0)
                {
                    if (!t.EndsWith(";")) error(no, "语句缺少结束符';'");
                    if (body != word) error(no, "语法错误");
                }
                if (word == "Start")
                {
                    if (open.Count > 0) error(no, "块未结束");
                    open.Push(new Func { Name = "main", Start = no, Header = t });
                }
                else if (open1 > 0)
                {
                    string rest = t.Substring(word.Length).Trim();
                    int p = rest.IndexOf('(');
                    string fname = p > 0 ? rest.Substring(0, p).Trim() : "";
                    if (p <= 0 || !rest.EndsWith(")") || fname.Any(c => !(char.IsLetterOrDigit(c) || c == '_')))
                        error(no, "函数定义格式错误");
                    else if (m.Funcs.Any(f => f.Name == fname) || open.Any(f => f.Name == fname))
                        error(no, "函数重复定义");
                    if (open.Count > 0) error(no, "块未结束");
                    open.Push(new Func { Name = fname, Start = no, Header = t });
                }
                else if (close1 >= 0)
                {
                    if (open.Count == 0 || BlockOpen[close1] != FirstWord(open.Peek().Header))
                    {
                        error(no, "块结束不匹配");
                        continue;
                    }
                    Func f = open.Pop();
                    f.End = no;
                    m.Funcs.Add(f);
                }
                else if (!t.EndsWith(";"))
                    error(no, "语句缺少结束符';'");
                else if (word == "Include")
                    m.Includes[no] = body.Substring(word.Length).Trim();
                else if (TypeNames.Contains(word))
                {
                    Var v = ParseDecl(body.Substring(word.Length), open.Count > 0 ? open.Peek().Name : "");
                    if (v == null) { error(no, "变量定义格式错误"); continue; }
                    v.Kind = Array.IndexOf(TypeNames, word) + 1;
                    v.Line = no;
                    v.Global = global;
                    if (m.Vars.Any(x => x.Name == v.Name && x.Func == v.Func)) error(no, "变量重复定义");
                    else m.Vars.Add(v);
                }
                else if (open.Count == 0)
                    error(no, "语句不在函数内");
                else
                    m.Statements.Add(no);
            }
            foreach (Func f in open)
                error(f.Start, "块未结束");
            errors = errCount;
            return m;
        }

        static Var ParseDecl(string text, string func)
        {
            string s = text;
            int eq = s.IndexOf('=');
            if (eq >= 0) s = s.Substring(0, eq);
            s = s.Trim();
            int b = s.IndexOf('[');
            string name = b >= 0 ? s.Substring(0, b).Trim() : s;
            if (name.Length == 0 || char.IsDigit(name[0]) || name.Any(c => !(char.IsLetterOrDigit(c) || c == '_')) || IsKeyword(name))
                return null;
            var dims = new List<int>();
            while (b >= 0)
            {
                int e = s.IndexOf(']', b);
                int n;
                if (e < 0 || !int.TryParse(s.Substring(b + 1, e - b - 1), out n) || n <= 0) return null;
                dims.Add(n);
                s = s.Substring(e + 1).Trim();
                if (s.Length > 0 && s[0] != '[') return null;
                b = s.Length > 0 ? 0 : -1;
            }
            if (dims.Count > 3) return null;
            return new Var { Name = name, Dims = dims.ToArray(), Func = func, Value = eq >= 0 ? text.Substring(eq + 1).Trim() : "" };
        }

        static Module ParseFile(string fullName, int infoKind, out int errors)
        {
            string name = Path.GetFileNameWithoutExtension(fullName);
            if (!File.Exists(fullName))
            {
                errors = 1;
                if (_outPutError != null) _outPutError(name, 0, Tr("文件不存在"), infoKind);
                return null;
            }
            Module m = Parse(name, CodeLines(File.ReadAllLines(fullName)), infoKind, out errors);
            _modules[name] = m;
            return m;
        }

        // The code of a saved file: its header (ProgramInfo .. EndProgramInfo, the Version and point lines before
        // the code) is skipped as the IDE skips it (ProgramFile.ParseCodeFrom); lines count from the first code line.
        static List<string> CodeLines(string[] lines)
        {
            int i = 0;
            bool inInfo = false;
            for (; i < lines.Length; i++)
            {
                string t = lines[i].Trim();
                if (inInfo) { if (t.StartsWith("EndProgramInfo")) inInfo = false; continue; }
                if (t.StartsWith("ProgramInfo")) { inInfo = true; continue; }
                if (!t.StartsWith("Version") && !t.StartsWith("LP[") && !t.StartsWith("P[")) break;
            }
            return lines.Skip(i).ToList();
        }

        public static bool PraseAProgram(string fullName, out uint errorNum, out uint lineNum)
        {
            int errors;
            Module m = ParseFile(fullName, InfoBuildResult, out errors);
            errorNum = (uint)errors;
            lineNum = m == null ? 0u : (uint)m.Lines.Count;
            return errors == 0;
        }

        public static bool PraseProject(string[] enterPrograms, out uint errorNum)
        {
            _modules.Clear();
            int total = 0;
            foreach (string file in enterPrograms)
            {
                int errors;
                ParseFile(file, InfoBuildResult, out errors);
                total += errors;
            }
            // Every included module must be part of the project.
            foreach (Module m in _modules.Values.ToList())
                foreach (var inc in m.Includes)
                    if (!_modules.ContainsKey(inc.Value) && (_isModeNameInProject == null || !_isModeNameInProject(inc.Value)))
                    {
                        total++;
                        if (_outPutError != null) _outPutError(m.Name, inc.Key, Tr("模块不在工程中") + ":" + inc.Value, InfoBuildResult);
                    }
            Module entry = enterPrograms.Length > 0 && _modules.ContainsKey(Path.GetFileNameWithoutExtension(enterPrograms[0]))
                ? _modules[Path.GetFileNameWithoutExtension(enterPrograms[0])] : null;
            if (entry != null && !entry.Funcs.Any(f => f.Name == "main"))
            {
                total++;
                if (_outPutError != null) _outPutError(entry.Name, 0, Tr("缺少Start主程序"), InfoBuildResult);
            }
            _entryModule = entry == null ? "" : entry.Name;
            errorNum = (uint)total;
            return total == 0;
        }

        // Live check of the program in the editor: the lines come one by one from the callback.
        public static void PraseProgramTempForRobotLab(sbyte* fileFullName)
        {
            if (_praseTempFileStart != null) _praseTempFileStart();
            var lines = new List<string>();
            string line;
            while (_autoParserLine != null && (line = _autoParserLine()) != null)
                lines.Add(line.TrimEnd('\r', '\n'));
            string name = Path.GetFileNameWithoutExtension(Str(fileFullName) ?? "");
            int errors;
            _modules[name] = Parse(name, lines, InfoMarkLine, out errors);
        }

        public static PRASEALINE_INFO* PraseACmdStringLineDegree(sbyte* cmd)
        {
            if (_lineInfo == null) _lineInfo = (PRASEALINE_INFO*)Marshal.AllocHGlobal(sizeof(PRASEALINE_INFO)).ToPointer();
            string t = (Str(cmd) ?? "").Trim();
            string word = FirstWord(t);
            *_lineInfo = new PRASEALINE_INFO();
            bool comment = t.StartsWith("#");
            if (!comment && BlockOpen.Contains(word)) _lineInfo->iNextLineDegreeNum = 1;
            if (!comment && BlockClose.Contains(word)) _lineInfo->iNowLineDegreeNum = -1;
            _lineInfo->eStrKind = comment || word.Length == 0 ? KindString : IsKeyword(word) ? KindKeyword : KindVarName;
            if (!comment && t.Length > 0 && !t.EndsWith(";") && !(BlockOpen.Contains(word) && word != "Start")) _lineInfo->iErrorNum = 1;
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(comment ? "" : word);
            int n = Math.Min(bytes.Length, 63);
            for (int i = 0; i < n; i++) _lineInfo->cName[i] = (sbyte)bytes[i];
            _lineInfo->cName[n] = 0;
            return _lineInfo;
        }
        #endregion

        #region state
        public static bool PraseInistal() { _initialised = true; return true; }
        public static void PraseReInistal() { PraseReInit(); _initialised = true; }
        public static void PraseReInit() { _modules.Clear(); _labels.Clear(); _runModule = ""; _runLine = 0; }
        public static void PraseDebugClose() { _runModule = ""; _runLine = 0; }
        public static void SetRobotNameForLab(int axisNo, sbyte* robotName) { _robotNames[axisNo] = Str(robotName); }
        public static void SetRCTestModeForLab(int testMode) { _testMode = testMode; }
        public static void SetToolParm(double[][] toolParam) { _toolParam = toolParam; }
        public static void SetUserParm(double[][] userParam) { _userParam = userParam; }
        public static void AddALabelNameToListForRobotLab(sbyte* labelName, sbyte* realName) { _labels[Str(realName)] = Str(labelName); }
        public static void DeleteAllLabelNameForRobotLab() { _labels.Clear(); }
        public static bool IsLoadPointsInPrj() { return _pointsLoaded; }
        public static uint GetReservedWordsNum() { return (uint)Keywords.Length; }

        public static int ReLoadPVarForRobotLab(sbyte* fullFileName)
        {
            _pointsLoaded = File.Exists(Str(fullFileName) ?? "");
            return _pointsLoaded ? 0 : -1;
        }

        public static int UpdateKeyWord()
        {
            foreach (string k in Keywords)
                if (_addString != null) _addString(CmdTable, k, "");
            return Keywords.Length;
        }

        public static int IsKeyWardForRobotLab(sbyte* str) { return IsKeyword(Str(str) ?? "") ? 1 : 0; }

        public static sbyte* GetACmdStringKindKeyWordForRobotLab(sbyte* line)
        {
            string t = (Str(line) ?? "").Trim();
            string word = FirstWord(t);
            return Ret("keyword", !t.StartsWith("#") && IsKeyword(word) ? word : "");
        }
        #endregion

        #region queries on the parsed programs
        static Module Find(string model)
        {
            Module m;
            return model != null && _modules.TryGetValue(model, out m) ? m : null;
        }

        static Func FuncAt(Module m, int line) { return m == null ? null : m.Funcs.FirstOrDefault(f => f.Start <= line && line <= f.End); }

        // A variable is looked up by its name without index; locals of a function hide module variables.
        static Var FindVar(string varName)
        {
            string name = (varName ?? "").Trim();
            int b = name.IndexOf('[');
            if (b >= 0) name = name.Substring(0, b).Trim();
            foreach (Module m in _modules.Values)
            {
                Var v = m.Vars.FirstOrDefault(x => x.Name == name);
                if (v != null) return v;
            }
            return null;
        }

        public static void UpdateVarListForRobotLab(sbyte* modelName, int lineNum, bool bUpdate)
        {
            Module m = Find(Str(modelName));
            if (_clearTable != null) { _clearTable(VarNameTable); _clearTable(FunTable); }
            if (!bUpdate || m == null || _addString == null) return;
            Func f = FuncAt(m, lineNum);
            foreach (Var v in m.Vars.Where(x => x.Func == "" || (f != null && x.Func == f.Name && x.Line <= lineNum)))
                _addString(VarNameTable, v.Name, "");
            foreach (Func fn in m.Funcs.Where(x => x.Name != "main"))
                _addString(FunTable, fn.Name, fn.Header);
        }

        public static int UpdateMebListForRobotLab(sbyte* strName)
        {
            foreach (string name in (Str(strName) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Module m = Find(name.Trim());
                if (m == null || _addString == null) continue;
                foreach (Var v in m.Vars.Where(x => x.Func == "")) _addString(MebTable, m.Name + "." + v.Name, "");
                foreach (Func f in m.Funcs.Where(x => x.Name != "main")) _addString(MebFunTable, m.Name + "." + f.Name, f.Header);
            }
            return 0;
        }

        // 0 variable, 1 array, -1 unknown.
        public static int GetVarTypeForRobotLab(sbyte* varName)
        {
            string name = Str(varName) ?? "";
            Var v = FindVar(name);
            if (v == null) return -1;
            return v.Dims.Length > 0 && !name.Contains("[") ? 1 : 0;
        }

        // -1 unknown, 0 global, 1 module, 2 function.
        public static int GetVarScopeForRobotLab(sbyte* varName)
        {
            Var v = FindVar(Str(varName));
            return v == null ? -1 : v.Global ? 0 : v.Func == "" ? 1 : 2;
        }

        public static int GetArrayInfoForRobotLab(sbyte* varName, int[] lenInfos)
        {
            Var v = FindVar(Str(varName));
            if (v == null) return 0;
            for (int i = 0; i < v.Dims.Length && i < lenInfos.Length; i++) lenInfos[i] = v.Dims[i];
            return v.Dims.Length;
        }

        public static int GetVarKindAndRange(sbyte* varName, double[] range)
        {
            Var v = FindVar(Str(varName));
            if (v == null) return 0;
            double[][] ranges =
            {
                new[] { 0d, 1d }, new[] { 0d, 255d }, new[] { (double)int.MinValue, int.MaxValue },
                new[] { (double)float.MinValue, float.MaxValue }, new[] { double.MinValue, double.MaxValue }, new[] { 0d, 255d },
            };
            if (range != null && range.Length >= 2) { range[0] = ranges[v.Kind - 1][0]; range[1] = ranges[v.Kind - 1][1]; }
            return v.Kind;
        }

        public static void UpdateStructInfoForRobotLab(sbyte* varName)
        {
            // The stand-in language has no structures, so no member is reported.
        }

        static bool IsStatement(string model, int lineNo)
        {
            Module m = Find(model);
            return m != null && m.Statements.Contains(lineNo);
        }

        public static int IsCanSetRunLineNo(sbyte* modelName, int lineNo) { return IsStatement(Str(modelName), lineNo) ? 0 : -1; }
        public static int IsCanSetDebugLineNo(sbyte* modelName, int lineNo) { return IsStatement(Str(modelName), lineNo) ? 0 : -1; }

        public static int SetRunLineNoForLab(int lineNo, sbyte* moduleName)
        {
            string model = Str(moduleName);
            if (!IsStatement(model, lineNo)) return -1;
            _runModule = model;
            _runLine = lineNo;
            return 0;
        }

        public static int BackToMainProForLab()
        {
            Module m = Find(_entryModule);
            Func main = m == null ? null : m.Funcs.FirstOrDefault(f => f.Name == "main");
            if (main == null) return -1;
            _runModule = m.Name;
            _runLine = m.Statements.Where(l => l > main.Start && l < main.End).DefaultIfEmpty(main.Start).Min();
            return 0;
        }

        public static sbyte* GetFuncNameByLineNoForTeachLab(sbyte* modelName, int lineNo)
        {
            Func f = FuncAt(Find(Str(modelName)), lineNo);
            return Ret("func", f == null ? "" : f.Name);
        }

        public static sbyte* GetXqtTaskEntryNameForLab(int taskNo) { return Ret("task", taskNo == 0 ? _entryModule : ""); }

        // 1 when the line includes a module or calls a function that is defined in a parsed module.
        public static int GetModelAndFuncLineNo(string modelName, int lineNo, out string targetModel, out int funcLineNo)
        {
            targetModel = "";
            funcLineNo = 0;
            Module m = Find(modelName);
            if (m == null || lineNo < 1 || lineNo > m.Lines.Count) return 0;
            string inc;
            if (m.Includes.TryGetValue(lineNo, out inc)) { targetModel = inc; return 1; }
            string t = m.Lines[lineNo - 1].Trim();
            int p = t.IndexOf('(');
            if (p <= 0 || !m.Statements.Contains(lineNo)) return 0;
            string call = t.Substring(0, p).Trim();
            string model = m.Name;
            int dot = call.LastIndexOf('.');
            if (dot > 0) { model = call.Substring(0, dot); call = call.Substring(dot + 1); }
            Module target = Find(model);
            Func f = target == null ? null : target.Funcs.FirstOrDefault(x => x.Name == call);
            if (f == null) return 0;
            targetModel = target == m ? "" : target.Name;
            funcLineNo = f.Start;
            return 1;
        }
        #endregion

        #region kinematics data
        // 0 ok, 2 a parameter is missing.
        public static int Init21VerKinematicParam(int robotType, double[] para, double[] comp, double[] stiff, string robotName)
        {
            if (para == null || comp == null || stiff == null || robotName == null) return 2;
            _kinePara = para;
            _robotNames[0] = robotName;
            return 0;
        }

        // 0 ok, 2 a list is missing, -1 the kinematic parameters were not set first.
        public static int Init22VerCoordinateData(int toolCount, int wobjCount)
        {
            if (toolCount < 0 || wobjCount < 0) return 2;
            if (_kinePara == null) return -1;
            _toolCount = toolCount;
            _wobjCount = wobjCount;
            return 0;
        }

        // A Cartesian point (coord != 0) is taken over as it is; a joint point needs the robot's
        // kinematic model, which the stand-in does not have (1). -1 when nothing was initialised.
        public static int RobotPointExchange(int coord, double[] posData, int[] armParm, double[] outPos, int[] outArm)
        {
            if (_kinePara == null || _toolCount < 0) return -1;
            if (coord == 0) return 1;
            for (int i = 0; i < outPos.Length && i < posData.Length; i++) outPos[i] = posData[i];
            for (int i = 0; i < outArm.Length && i < armParm.Length; i++) outArm[i] = armParm[i];
            return 0;
        }
        #endregion
    }
}
