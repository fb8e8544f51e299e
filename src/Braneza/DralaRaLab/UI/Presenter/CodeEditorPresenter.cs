/*
 * Presenter behind one program-file code editor. OnRequireFileContent stores the ProgramFile and
 * reads the file on disk. The text is split into a version header (checked only), a robot-position
 * list (kept on ProgramFile) and code (loaded into the view). Save writes the three parts back,
 * with a fresh header and the serialized positions in front of the view's code. Edits, saves and
 * position changes set Modified and tell the controller that sync is needed. The rest keeps the
 * autocomplete menus, breakpoints, debug line marks and the hover value display in step with the
 * controller that GetController resolves for the view's node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Interpreter;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Helper;
using MelraLia;
using MInterpreter = TelveRia.MInterpreter;
using AutocompleteMenuNS;
using static Braneza.DralaRaLab.DTO.Core.DTOTools;
using static Braneza.DralaRaLab.BLL.Helper.HelperTools;


namespace Braneza.DralaRaLab.UI.Presenter
{
    public class CodeEditorPresenter : Presenter<ICodeEditorView>,
        IProgramDocument,IViewShowRefresh
    {

        /// <summary>
        /// Static, so one instance is shared by every editor presenter in the process.
        /// </summary>
        public static CodeEditorContextMgr ContextMgr;

        /// <summary>
        /// Each pattern matches exactly one character. For example, NormalCharPartern accepts 'a'
        /// or '_' but not '.', while NormalAndDotPartern also accepts '.', '[' and ']', so a path
        /// like a.b[1] counts as one run of matching characters.
        /// </summary>
        public const string LetterOnlyPartern = "[a-zA-Z]";
        public const string NormalCharPartern = "[a-zA-Z0-9_]";
        public const string NormalAndDotPartern = @"[a-zA-Z0-9_\.\[\]]";
        public const string NormalAndBracketPartern = "[a-zA-Z0-9_(]";
        public const string NormalAndSquareBracketPartern = @"[a-zA-Z0-9_\[\]]";
        public const string ModuleFunNamePartern = @"[a-zA-Z0-9_\.\(]";

        /// <summary>
        /// Backing field for Modified; the property setter also keeps the trailing '*' in the view
        /// text in step.
        /// </summary>
        private bool _modified;

        /// <summary>
        /// Set by OnRequireFileContent; its RobotPositionV22 list is what Save and
        /// OnReqBuildProgramFile serialize ahead of the code text.
        /// </summary>
        private ProgramFile ProgramFile { get; set; }

        private RobotGrammarParser GrammarParser { get; set; }

        /// <summary>
        /// Starts true from construction and is cleared once LoadCode finishes, so OnContentChanged
        /// ignores the change events raised while text is being loaded into the view.
        /// </summary>
        private bool LoadingCode { get; set; }
        /// <summary>
        /// Save refuses to write once the view holds more lines than this, counted after the view's
        /// text has been normalized.
        /// </summary>
        public int SaveDotProLinesNumLimit = 5000;
        /// <summary>
        /// Starts true so the first unforced build request runs; OnContentChanged sets it again and
        /// OnReqBuildProgramFile clears it.
        /// </summary>
        private bool _isNeedBuild = true;

        public CodeEditorPresenter(ICodeEditorView view)
            : base(view)
        {
            // The style is applied before the grammar parser is created; the parser is handed the
            // same view it will check.
            RefreshCodeEditorStyle();
            GrammarParser = new RobotGrammarParser(view);
            LoadingCode = true;
        }
        
        private void InitEditor()
        {
            // Order matters: the parser is initialized first, then the breakpoints are pulled from
            // the controller under the view name with RemoveAttrs applied, then the global enable
            // flag and the label and mechanical-unit menus are refreshed.
            GrammarParser.InitParser();

            var ctrl = GetController();

            BreakPoints = ctrl.BreakPoints.GetProgBreaks(View.Name.RemoveAttrs());

            SetBreakpointFlag(ctrl.BreakPoints.IsBreakPointsEnable);

            RefreshLabelsAutoCompeleteItems();
            RefreshMechunitAutoCompeleteItems();
        }
        /// <summary>
        /// Rebuilds the local point-label menu from the program's position list; positions with an
        /// empty label are skipped, and each call replaces the whole of menu slot 4.
        /// </summary>
        private void RefreshLPLablesAutoCompeleteItems(List<M_RobPosItemV22> positions)
        {
            List<AutocompleteItem> labelItems = new List<AutocompleteItem>();
            foreach (var pos in positions)
            {
                if (pos.LabelName== "")
                {
                    continue;
                }

                labelItems.Add(new AutocompleteItem(pos.LabelName)
                {
                    ImageIndex = 3,
                    ToolTipTitle = GTR("类型"),
                    ToolTipText = GTR("局部点位标签"),
                });
            }
            View.AutocompleteMenu.SetUserDynMenus(4, labelItems);
        }
        /// <summary>
        /// Only the dictionary values (the label names) become menu items; the keys are ignored.
        /// The mask is passed straight to GetAllLabelNames, and the default 7 has the three low
        /// bits set.
        /// </summary>
        private void RefreshLabelsAutoCompeleteItems(uint contain = 0x00000007)
        {
            List<AutocompleteItem> labelItems = new List<AutocompleteItem>();
            Dictionary<string, string> labels = GetController().GetDefaultRcProject().GetAllLabelNames(contain);
            foreach (var label in labels)
            {
                labelItems.Add(new AutocompleteItem(label.Value)
                {
                    ImageIndex = 3,
                    ToolTipTitle = GTR("类型"),
                    ToolTipText = GTR("标签"),
                });
            }
            View.AutocompleteMenu.SetUserDynMenus(3, labelItems);
        }

        private void RefreshMechunitAutoCompeleteItems()
        {
            List<AutocompleteItem> labelItems = new List<AutocompleteItem>();
            // Mechanical units come from the MController singleton rather than from GetController,
            // and they fill menu slot 6.
            List<MMechUnit> mechunits = MController.GetInstance().GetMechUnitList();
            foreach (var mechunit in mechunits)
            {
                labelItems.Add(new AutocompleteItem(mechunit.Name)
                {
                    ImageIndex = 8,
                    ToolTipTitle = GTR("类型"),
                    ToolTipText = GTR("机械单元"),
                });
            }
            View.AutocompleteMenu.SetUserDynMenus(6, labelItems);
        }
        public void OnEditorInit(object sender, EventArgs e)
        {
            InitEditor();
        }

        public void OnCodeEditorStyleChanged(object sender, ColorEventArgs e)
        {
            // The config is updated first and then re-read by RefreshCodeEditorStyle, so the view
            // receives the style as it stands after the change.
            ICodeEditorConfig editor = CodeEditorConfig.Instance();
            var c = (e).Color;
            editor.UpdateStyle(c);
            RefreshCodeEditorStyle();
        }

        public void OnCheckSyntaxFor(object sender, AddOneLineCodeEventArgs e)
        {
            // The interpreter's variable list is refreshed up to CurrentLine + 1 before the syntax
            // check, so the names fetched afterwards reflect the code around the caret.
            RcInterpreter.UpdateVarListForRobotLab(View.Name, View.CurrentLine + 1, false);
            GrammarParser.CheckSyntaxFor(e);

            // Variables and member functions share menu slot 0; both loops add to one list, which
            // replaces the slot in a single call.
            IList<string> varAndLabels = RcInterpreter.GetVarNames();

            List<AutocompleteItem> labelItems = new List<AutocompleteItem>();
            foreach (var item in varAndLabels)
            {
                labelItems.Add(new AutocompleteItem(item)
                {
                    ImageIndex = 2,
                    ToolTipTitle = GTR("类型"),
                    ToolTipText = GTR("变量"),
                });
            }
            IList<SyntaxInfo> funItems = RcInterpreter.GetFunInfos();
            foreach (var item in funItems)
            {
                AutocompleteItem labelItem = new AutocompleteItem(item.Keyword.cName)
                {
                    ImageIndex = 5,
                    ToolTipTitle = GTR("类型"),
                    ToolTipText = GTR("成员函数"),
                };

                // When a function has tip entries, the title becomes the function name and the
                // annotations are joined with CRLF. For example, "a" and "b" become "a\r\nb\r\n",
                // and Trim turns that into "a\r\nb". Trim also strips whitespace at the start.
                string annotationLines = "";
                if (item.TipInfo.Count > 0)
                {
                    labelItem.ToolTipTitle = item.Keyword.cName;
                    foreach (var info in item.TipInfo)
                        annotationLines = annotationLines + info.Annotation + "\r\n";
                    annotationLines = annotationLines.Trim();//去除末尾换行符
                    labelItem.ToolTipText = annotationLines;
                }

                labelItems.Add(labelItem);
            }
            View.AutocompleteMenu.SetUserDynMenus(0, labelItems);
        }

        public void OnGlobalCheckRequired(object sender, EventArgs e)
        {
            GrammarParser.GlobalCheck();
        }

        private void RefreshCodeEditorStyle()
        {
            ICodeEditorConfig editor = CodeEditorConfig.Instance();
            CodeEditorStyle style = editor.GetCurrentStyle();

            View.SetEditorStyle(style);
        }

        public void OnFileSaveRequired(object sender, EventArgs e)
        {
            Save();
        }

        public void OnCharAdded(object sender, CharInsertedEventArgs e)
        {
            // Case correction runs before the completion menus are rebuilt; slot 2 is cleared so
            // stale member entries do not linger while the parser adds new ones.
            FormatStrCase((char)e.Char);
            View.AutocompleteMenu.SetUserDynMenus(2, null);
            GrammarParser.AddMemberCompletions();
            GrammarParser.AddFunctionCompletions();
            GrammarParser.AddProgramFileCompletions();
        }

        private void FormatStrCase(char chr)
        {
            // Looks at the word region two positions before the caret. If GetCaseString yields a
            // spelling that differs even only in letter case (the comparison is ordinal), the
            // region text is replaced in the editor; otherwise nothing changes.
            if (!CaseFormator.NeedCheckCase(chr))
                return;

            EditorRegion genericWordsRegion = View.GetEditorRegion(View.CurrentPosition - 2,
                RobotGrammarParser.WordsCheckPattern);
            if (!genericWordsRegion.Valid())
                return;
            string caseStr = GrammarParser.GetCaseString(genericWordsRegion.Text);
            if (genericWordsRegion.Text.Equals(caseStr, StringComparison.Ordinal))
                return;
            genericWordsRegion.Text = caseStr;
            View.ReplaceEditorRegion(genericWordsRegion);
        }

        public void OnAttemptModify(object sender, EventArgs e)
        {
            // The message shown depends on who holds control: anything other than the teach
            // pendant gets the authority message, otherwise the debug/auto-mode message.
            if (GetController().CtrlAuthority.Authority != MelraLia.M_CTL_AUTHORITY.AUTHORITY_TEACHPAD)
            {
                DelayShowDocLockMessage(GTR("当前控制权不符，文件已锁定"));
            }
            else
                DelayShowDocLockMessage(GTR("当前处于调试或者自动模式中，文件已锁定"));
        }
        /// <summary>
        /// While true, further lock messages are dropped, so repeated edit attempts do not stack
        /// several modal boxes.
        /// </summary>
        private bool _showingDocLockMessageBox = false;
        public async void DelayShowDocLockMessage(string msg)
        {
            if (_showingDocLockMessageBox)
                return;
            if (!_showingDocLockMessageBox)
                _showingDocLockMessageBox = true;


            // The async void method returns to the caller at once. The worker waits 20 ms, then
            // posts the modal message to the view's synchronization context, and the flag is
            // cleared there only after Logger.ShowModal returns.
            await Task.Run(() =>
                {
                    Thread.Sleep(20);
                    View.SyncContext.Post(state =>
                    {
                        Logger.ShowModal(msg);
                        _showingDocLockMessageBox = false;
                    },null);
                }
            );
        }
        public void OnFormatAllRequired(object sender, EventArgs e)
        {
            Format();
        }

        public void Format()
        {
            GrammarParser.FormatAll();
        }

        #region Implementation of IProgramDocument

        /// <summary>
        /// Pass-through to the view; the view is the only place breakpoint lines are held here.
        /// </summary>
        public IList<int> BreakPoints
        {
            get { return View.BreakPoints; }
            set { View.BreakPoints = value; }
        }

        public void ClearErrMarks()
        {
            View.ClearErrMarks();
        }

        public void ErrMark(int lineNum)
        {
            View.MarkError(lineNum);
        }

        #endregion

        #region Implementation of IDocument

        public bool Modified
        {
            get { return _modified; }
            private set
            {
                // Setting true appends '*' to the view text if absent, and setting false removes
                // the last character if it is '*'. For example, "Main.pro" becomes "Main.pro*" and
                // then "Main.pro" again; repeated sets leave the text unchanged.
                _modified = value;
                string text = View.Text;
                if (value && !text.EndsWith("*"))
                {
                    View.Text = text + "*";
                }
                else if (!value && text.EndsWith("*"))
                {
                    View.Text = text.Remove(text.Length - 1);
                }
            }
        }

        public bool AboutToClose()
        {
            return DocumentOperator.DocumentAboutToClose(this);
        }

        public void SetValue(object objHeader, object objContent)
        {
            // Only the "QuitModifyPts" header is acted on, and objContent is ignored; any other or
            // blank header does nothing.
            string header = objHeader as string;
            if (string.IsNullOrWhiteSpace(header))
                return;
            if (header == "QuitModifyPts")
            {
                // Anything from the first '[' on is removed to get the disk path. For example,
                // "D:\p\Main.pro[TaskID=1]" becomes "D:\p\Main.pro". Only the positions are
                // re-read from disk, so code edits in the view stay as they are.
                string fullFileName = ProgramFile.FullFileName;
                string truePath = fullFileName;
                if (fullFileName.Contains("["))
                    truePath = fullFileName.Remove(fullFileName.IndexOf('['));
                if (string.IsNullOrEmpty(truePath))
                    return;
                if (!File.Exists(truePath))
                    return;
                string fileContent = GetFileContent(truePath);
                ParsePoint(fileContent);
            }
        }

        public void CloseEditors()
        {
        }

        public void OnRequireFileContent(object sender, ProgramFileEventArgs e)
        {
            // The ProgramFile is stored before any path checks, so it is kept even when the file
            // is missing and nothing is loaded.
            ProgramFile = e.ProgramFile;
            string fullFileName = ProgramFile.FullFileName;
            string truePath = fullFileName;
            if (fullFileName.Contains("["))
                truePath = fullFileName.Remove(fullFileName.IndexOf('['));
            if (string.IsNullOrEmpty(truePath))
                return;
            if (!File.Exists(truePath))
                return;
            string fileContent = GetFileContent(truePath);
            // All line endings are first reduced to LF and then expanded to CRLF, so mixed input
            // ends up uniform. For example, "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
            if (!string.IsNullOrWhiteSpace(fileContent))
                fileContent = fileContent.Replace("\r\n", "\n").Replace("\n", "\r\n");
            // The version is checked first, then the positions are parsed into ProgramFile, then
            // the code is extracted and loaded; each step reads the same full file text.
            ParseVersion(fileContent);
            ParsePoint(fileContent);
            ParseCode(fileContent);
        }

        private static string GetFileContent(string fullFileName)
        {
            try
            {
                // The encoding is detected per file before reading. Any read failure is logged and
                // yields "", which callers then parse as empty content.
                var encType = EncodingType.GetType(fullFileName);
                string fileContent = File.ReadAllText(fullFileName, encType);

                return fileContent;
            }
            catch (Exception ex)
            {
                Logger.PrintError(ex.Message);
                Logger.LogException(ex);
                return "";
            }
        }

        private void ParseVersion(string fileContent)
        {
            if (ProgramFile==null)
                return;

            int version = Braneza.DralaRaLab.DTO.Core.ProgramFile.GetFileVersion(fileContent);

            // A failed version check only prints a message; loading still goes on with the same
            // content.
            if (!FileInfoCreatorFactory.VersionCheck(version, GetController().PathCode))
            {
                string msg =
                    GTR(@"程序文件{0}的版本信息未知或过低").Replace("{0}", ProgramFile.FullFileName);
                Logger.PrintMessage(msg);
            }
        }

        private void ParsePoint(string fileContent)
        {
            if (ProgramFile==null)return;

            // Replaces the whole position list with the one parsed from the file text, then
            // rebuilds the local label menu from it.
            ProgramFile.RobotPositionV22 = RobotPositionSerializerV22.Deserialize(fileContent, 1,true);

            RefreshLPLablesAutoCompeleteItems(ProgramFile.RobotPositionV22);
        }

        private void ParseCode(string fileContent)
        {
            // The undo buffer is emptied after loading, so the user cannot undo back past the
            // loaded text.
            string code = ProgramFile.ParseCodeFrom(fileContent);
            LoadCode(code);
            EmptyUndoBuffer();
        }

        private void LoadCode(string code)
        {
            if (code == null)
                return;
            // Runs of blank or whitespace-only lines collapse into one line break. For example,
            // "a\r\n\r\n  \r\nb" becomes "a\r\nb".
            code = Regex.Replace(code, @"\r?\n\s*\r?\n", "\r\n");
            // The read-only state is lifted for the load and then restored, and LoadingCode
            // brackets the view call so the change events it raises are not treated as user edits.
            bool readOnly = ReadOnly;
            ReadOnly = false;
            LoadingCode = true;//用于判断当前程序的加载状态
            View.LoadCode(code);
            LoadingCode = false;
            ReadOnly = readOnly;
        }

        private void EmptyUndoBuffer()
        {
            // Same read-only lift-and-restore as in LoadCode, around clearing the undo history.
            bool readOnly = ReadOnly;
            ReadOnly = false;
            View.EmptyUndoBuffer();
            ReadOnly = readOnly;
        }

        public bool ReadOnly
        {
            get { return View.ReadOnly; }
            set { View.ReadOnly = value; }
        }

        public void OnContentChanged(object sender, WorkstationNodeDataEventArgs e)
        {
            try
            {
                // Events raised while code is loading are ignored, so opening a file does not mark
                // it modified.
                if (LoadingCode)
                {
                    return;
                }
                Modified = true;
                // Sync and rebuild are only flagged when the node carries a path code; Modified is
                // set either way.
                if (e.NodeData != null && !string.IsNullOrWhiteSpace(e.NodeData.PathCode))
                {
                    GetController().SetNeedSync(1);
                    GetController().GetDefaultRcProject().ProgramFilesSynchronized = false;
                    _isNeedBuild = true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 刷新当前编辑控件状态
        /// </summary>
        public override void OnViewShowRefresh(object controller, uint refreshType)
        {
            var ctrl = GetController();
            // Editability is re-evaluated on every show refresh, so the editor turns read-only or
            // editable as the controller state changes.
            ReadOnly = !ctrl.ConfirmEditable(false);

            base.OnViewShowRefresh(controller, refreshType);
        }

        public void OnDebugTasksBackToStart()
        {
            try
            {
                // Passes -1 to TaskBackToStart; a missing controller is skipped, and exceptions
                // are logged rather than thrown.
                var ctrl = GetController();
                if (ctrl!=null)
                    ctrl.Debugger.TaskBackToStart(-1);
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("所有任务返回起始行失败");
                Logger.LogException(ex);
            }
        }

        public void OnCallHelpDocument()
        {
            // The selected text is handed to the main view's help lookup as it stands.
            string strCore = GetSelectedStr();

            var svc = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            svc.SetHelper(strCore);
        }
        #endregion

        #region Implementation of IDocument

        public bool Close()
        {
            try
            {
                // Closes by the ProgramFile's full name; any exception is logged and reported as
                // false.
                DocumentManager.CloseDocument(ProgramFile.FullFileName);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("文档关闭错误");
                Logger.LogException(ex);
            }
            return false;
        }

        public bool Rename(string newName)
        {
            try
            {
                // ProgramFile takes the new name before DocumentManager is called; the rename
                // record uses the view's current name as the source.
                ProgramFile.FullFileName = newName;
                var renameInfo = new Braneza.DralaRaLab.DTO.Core.Rename
                {
                    SourceName = View.Name,
                    DestName = newName
                };
                DocumentManager.RenameDocument(renameInfo);
                return true;
            }
            catch (Exception ex)
            {
                Logger.PrintTranslatedError("文档重命名失败");
                Logger.LogException(ex);
            }
            return false;
        }

        public bool Copy()
        {
            return View.Copy();
        }

        public bool CopyAll()
        {
            return true;
        }

        public bool Cut()
        {
            return View.Cut();
        }

        public bool Paste()
        {
            return View.Paste();
        }

        public bool Save()
        {
            const string ProTxt02 = "正在保存...";
            const string ProTxt03msg = "{0} 文本内容超过{1}行, 无法保存.";
            const string ptsPostfix = ".pts";
            // Without the tabbed-view service, Save returns false before showing any waiting form.
            var svc = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            if (svc == null)
                return false;
            try
            {
                // If the matching .pts tab is open, its presenter is sent "UpdateToCodeEditor"
                // before the write.
                string ptsName = Name.Replace(".pro", ptsPostfix);
                if (svc.HasName(ptsName))
                {
                    IDocument doc = svc.GetPresenterOf(ptsName) as IDocument;
                    if (doc != null)
                        doc.SetValue("UpdateToCodeEditor", "Modified = false");
                }
                FormsManage.CreateWaitingForm(Text, GTR(ProTxt02));

                // The file is rebuilt as a fresh header, then the serialized positions, then the
                // code text, in that order.
                string headInfo = FileInfoCreatorFactory.Create();
                string points = RobotPositionSerializerV22.Serialize(ProgramFile.RobotPositionV22, 1);

                // The view text is normalized before GetCode and before breakpoints are pushed to
                // the controller, so both see the text that will be written.
                View.RemoveEmptyLine();
                View.ReplaceNewlineSymbol();
                View.ReplaceCRbyCRLF();
                ProgramFile code = View.GetCode();
                NotifyBreakPointChanged();

                //编辑框内容限制，超过指定行不能保存，避免查看工程时卡顿
                var fileLines = View.TextLineCount(); //文件内容行数
                // The count is taken after blank lines are removed. With the default limit of
                // 5000, a 5001-line program is rejected with a message, the waiting form is
                // closed, and false is returned.
                if (fileLines > SaveDotProLinesNumLimit)
                {
                    Logger.PrintError(string.Format(GTR(ProTxt03msg), Path.GetFileName(Name), SaveDotProLinesNumLimit));
                    FormsManage.CloseWaitingForm();
                    return false;
                }

                // The target path comes from the view's code object, not from ProgramFile.
                string fullFileName = code.FullFileName;

                FileHelper.Create(fullFileName);

                // The text is written as UTF-8 without a byte-order mark.
                File.WriteAllText(fullFileName, headInfo + points + code.Text, new UTF8Encoding(false));

                View.SetSaved();
                // Clearing Modified also removes the '*' from the view text; the controller is
                // then told the project needs syncing.
                Modified = false;

                GetController().SetNeedSync(1);
                GetController().GetDefaultRcProject().ProgramFilesSynchronized = false;
                FormsManage.CloseWaitingForm();
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                Logger.PrintTranslatedError("文件保存失败");
            }

            // Reached only after an exception, so the waiting form is closed on the failure path
            // as well.
            FormsManage.CloseWaitingForm();
            return false;
        }

        public bool Undo()
        {
            return View.Undo();
        }

        public bool Redo()
        {
            return View.Redo();
        }

        public bool Comment()
        {
            return View.Comment();
        }

        public bool UnComment()
        {
            return View.UnComment();
        }

        public void Activate()
        {
            View.Activate();
            // A full syntax check runs each time the document is activated.
            GrammarParser.GlobalCheck();
        }

        public bool Find()
        {
            return false;
        }

        public bool Find(string keyword, int position, bool isGotoPosition = false)
        {
            return View.Find(keyword, position, isGotoPosition);
        }

        public bool Highlight(string keyword, int[] position)
        {
            return View.Highlight(keyword, position);
        }

        public void ClearHighlight()
        {
            View.ClearHighlight();
        }
        public bool Replace(string sourceString, string replaceString, int position)
        {
            return View.Replace(sourceString, replaceString, position);
        }

        public bool Replace()
        {
            return false;
        }

        public bool Forward() { return false; }
        public bool Backward() { return false; }

        #endregion



        public void RefreshDocumentByAnalyseResult(SyntaxAnalyseResult analyseResult)
        {
        }

        public void RefreshDocumentBySyntaxError(IEnumerable<SyntaxError> syntaxErrors)
        {
            // The errors are enumerated once into an array; each one parses its own line number
            // before the view marks them all.
            var errors = syntaxErrors as SyntaxError[] ?? syntaxErrors.ToArray();
            foreach (var error in errors)
            {
                error.ParseErrorLine();
            }
            View.MarkErrorLine(errors);
        }

        public List<M_RobPosItemV22> GetRobotPositionFromDocument()
        {
            // Throws when no file has been loaded, unlike RefreshRobotPosition, which returns
            // silently in that case.
            if (ProgramFile == null)
                throw new NullReferenceException(
                    $"Can not find robot position, null reference in {GetType()}");
            return ProgramFile.RobotPositionV22;
        }

        public void RefreshRobotPosition(List<M_RobPosItemV22> positions)
        {
            if (ProgramFile == null)
                return;
            // Replaces the positions wholesale, marks the document modified and tells the
            // controller to sync, but does not set _isNeedBuild.
            ProgramFile.RobotPositionV22 = positions;
            Modified = true;
            GetController().SetNeedSync(1);
            GetController().GetDefaultRcProject().ProgramFilesSynchronized = false;
            RefreshLPLablesAutoCompeleteItems(positions);
        }

        public void RefreshCurrentRunLineNumber(int lineNumber)
        {
            // The run line number is shown with the start-line mark.
            SetStartLineMark(lineNumber);
        }

        public void OnBreakPointChanged(object sender, EventArgs e)
        {
            NotifyBreakPointChanged();
        }

        private void NotifyBreakPointChanged()
        {
            // The controller reads breakpoints from the view using the full view name, while
            // DocumentOperator is given the name with RemoveAttrs applied.
            var ctrl = GetController();
            if (ctrl == null) return;

            ctrl.BreakPoints.RefrshBreaksInProgFromView(View.Name);
            DocumentOperator.RefreshProgramFileBreakpoints(View.Name.RemoveAttrs());
        }


        public Controller GetController()
        {
            Controller ctrlInfo = null;
            try
            {
                // Resolves the controller that owns the view's node. A null path code or a failed
                // lookup falls back to the active controller, and exceptions from the service are
                // swallowed.
                var svc = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();

                var ctrlCode = svc.GetControllerPathCodeBy(View.Node);
                if (ctrlCode == null)
                {
                    return ControllerManager.GetActiveController();
                }
                ctrlInfo = ControllerManager.GetController(ctrlCode);
                
            }
            catch (Exception)
            {
            }
            return ctrlInfo ?? ControllerManager.GetActiveController();
        }

        #region used by Dec Plugin
        public void GotoLine(int lineNum)
        {
            // Pass-through to the view, listed under the Dec Plugin region.
            View.GotoLine(lineNum);
        }
        #endregion

        /// <summary>
        /// 通知界面更新标签
        /// </summary>
        /// <param name="contain">左3位为工程标签，中3位为任务标签，右一位为基础坐标标签</param>
        public void NontifyRefreshLabels(uint contain = 0x00000007)
        {
            // The mask is forwarded unchanged to RefreshLabelsAutoCompeleteItems.
            RefreshLabelsAutoCompeleteItems(contain);
        }

        /// <summary>
        /// 通知界面更新机械单元
        /// </summary>
        public void NontifyRefreshMechunit()
        {
            RefreshMechunitAutoCompeleteItems();
        }

        public string Name
        {
            get { return View.Name; }
            // The setter posts to the UI thread, so a read straight after a write can still return
            // the old name.
            set { View.SyncContext.Post(state => { View.Name = value; }, null); }
        }

        public string Text
        {
            get { return View.Text; }
            // Like Name, the new text is applied asynchronously on the UI thread.
            set { View.SyncContext.Post(state => { View.Text = value; }, value); }
        }

        public void OnReqBuildProgramFile(object sender, EventArgs e)
        {
            // The sender carries the force flag: a boxed true forces a build, and a null sender
            // counts as false.
            bool force = ((bool?)sender).GetValueOrDefault();
            if (!force&&!_isNeedBuild)
                return ;
            _isNeedBuild = false;
            Controller ctrl = GetController();
            // An unforced request is skipped while the controller is debugging or running; a
            // forced one goes ahead.
            if (!force && (ctrl.IsDebugging || ctrl.IsRunning)) return;
            string points = RobotPositionSerializerV22.Serialize(ProgramFile.RobotPositionV22, 1);
            ProgramFile code = View.GetCode();
            string allLine = points + code.Text;
            // Lines are split on '\n' only, so each keeps its trailing '\r'. For example,
            // "A\r\nB\r\n" gives "A\r", "B\r" and "".
            string[] strList = allLine.Split('\n');
            RcInterpreter.AutoPaserLineStart(View.Name, strList.ToList());
            RcInterpreter.UpdateVarListForRobotLab(View.Name, View.CurrentLine + 1, true);
        }

        public void OnEdittingPosChanged(object sender, EventArgs e)
        {
            IMainViewPresenterService svc = ServiceLocator.Instance().GetService<IMainViewPresenterService>();

            if (svc != null)
            {
                // Non-keyboard events (null after the cast) always update the position. Keys are
                // compared by KeyData, which includes modifiers, so Shift+Up does not match
                // Keys.Up.
                var args = (e) as KeyEventArgs;
                // 左右上下，Home, End, Enter, Space, Tab, Back按键 
                if (args == null || (args.KeyData == Keys.Up ||
                                    args.KeyData == Keys.Down ||
                                    args.KeyData == Keys.Left ||
                                    args.KeyData == Keys.Right ||
                                    args.KeyData == Keys.Home ||
                                    args.KeyData == Keys.End ||
                                    args.KeyData == Keys.Enter ||
                                    args.KeyData == Keys.Space ||
                                    args.KeyData == Keys.Tab||
                                    args.KeyData == Keys.Back))
                {
                    svc.EdittingPosInfo = View.EdittingPosInfo;
                }
            }
           
        }

        public void SetInsertKeyState()
        {
            IMainViewPresenterService svc = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            // The view's insert-key state is forwarded to the main view service.
            svc.SetInsertKeyState(View.InsertKeyState);
        }

        #region 与调试相关的操作

        /// <summary>
        /// 设置起点
        /// </summary>
        /// <param name="startLine"></param>
        public void SetStartLineMark(int startLine)
        {
            // Marks startLine as the task start in the view.
            View.SetStartLineMark(startLine);
        }

        public void SetRunLineMark(int runLineNum)
        {
            View.SetRunLineMark(runLineNum);
        }

        /// <summary>
        /// 刷新断点
        /// </summary>
        public void RefreshBreakpoints()
        {
            BreakPoints = GetController().BreakPoints.GetProgBreaks(View.Name.RemoveAttrs());
        }

        public void SetBreakpoint(int lineNum)
        {
            View.SetBreakpoint(lineNum);
        }

        public void DeleteBreakpoint(int lineNum)
        {
            View.DeleteBreakpoint(lineNum);
        }

        /// <summary>
        /// Read by the hover logic through other documents to match a tab to its task ID.
        /// </summary>
        public DocumentDebuggingInfo DebuggingInfo { get; set; }

        public string PathCode
        {
            get
            {
                // Returns an empty string when the view has no workstation node.
                return View.Node == null ? "" : View.Node.PathCode;
            }
        }



        #endregion

        #region Selected string

        public string GetSelectedStr()
        {
            return View.GetSelectedStr();
        }

        #endregion


        public void SetBreakpointFlag(bool enable)
        {
            View.SetBreakpointFlag(enable);
        }

        public void AppendText(String str)
        {
            View.AppendText(str);
        }

        public void AddTaskEnterFunc()
        {
            View.AddTaskEnterFunc();
        }

        public bool IsCanAddBreakpoint
        {
            get
            {
                var ctrlInfo = GetController();
                // Adding is refused in run mode, while a debug task is running, or once the
                // project holds 100 breakpoints: with 99 it is allowed, with 100 it is refused.
                // Each refusal prints a message, so reading this property has side effects.
                if (ctrlInfo.IsRunning)
                {
                    Logger.PrintTranslatedMessage("自动模式中，不能添加断点");
                    return false;
                }
                else if (ctrlInfo.IsDebugging && (ctrlInfo.Debugger.TaskState == ETaskStatus.Running ||
                                                  ctrlInfo.Debugger.TaskState == ETaskStatus.Running))
                {
                    Logger.PrintTranslatedMessage("调试运行中，不能添加断点，可在调试停止状态下添加");
                    return false;
                }

                var maxBreaksNumInProj = 100;
                if (ctrlInfo.BreakPoints.TotalCount >= maxBreaksNumInProj)
                {
                    Logger.PrintMessage(GTR(@"工程中最大断点数为{0}，无法再添加断点").Replace(@"{0}",maxBreaksNumInProj.ToString()));
                    return false;
                }

                return true;
            }
        }

        public bool IsCanRemoveBreakpoint
        {
            get
            {
                // Same mode checks as IsCanAddBreakpoint, but with no count limit.
                var ctrlInfo = GetController();
                if (ctrlInfo.IsRunning)
                {
                    Logger.PrintTranslatedMessage("自动状态中，不能删除断点");
                    return false;
                }
                else if (ctrlInfo.IsDebugging && (ctrlInfo.Debugger.TaskState == ETaskStatus.Running ||
                                                  ctrlInfo.Debugger.TaskState == ETaskStatus.Running))
                {
                    Logger.PrintTranslatedMessage("调试运行中，不能删除断点，可在调试停止状态下删除");
                    return false;
                }

                return true;
            }
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            var ctrl = GetController();
            // Sets editability, then registers for show refreshes; OnViewDestroyed removes the
            // same registration.
            ReadOnly = !ctrl.ConfirmEditable(false);

            AddShowRefresh(this);
        }

        public void OnViewDestroyed(object sender, EventArgs e)
        {
            RemoveShowRefresh(this);
        }

        public ProgramFile GetCode()
        {
            // Pass-through to the view; the returned ProgramFile holds the view's current name and
            // text.
            return View.GetCode();
        }

        public string GetSelectedCode()
        {
            return View.GetSelectedCode();
        }

        public int[] GetSelectedPos()
        {
            return View.GetSelectedPos();
        }

        public void SelectedClear()
        {
            View.SelectedClear();
        }

        public bool GetCurPoint()
        {
            return View.GetCurPoint();
        }

        public bool IsCanGetCurPoint()
        {
            return View.IsCanGetCurPoint();
        }
        #region 变量监控


        /// <summary>
        /// Reset to false at the start of each hover and set by MouseVarProcess once the value
        /// refresh returns.
        /// </summary>
        public bool SucessedGetVarData { get; set; }

        /// <summary>
        /// LastHoverLine and LastVarName suppress repeat lookups while the mouse stays on the same
        /// variable and line.
        /// </summary>
        public int LastHoverLine { get; set; }

        public string LastVarName { get; set; }

        public void ProgramEditorMouseHover(object sender, MouseEventArgs e)
        {
            SucessedGetVarData = false;
            // With no text under the cursor, the blank value is recorded as the last name, so the
            // next hover on a variable counts as new, and the panel is hidden.
            if (String.IsNullOrWhiteSpace(View.ContextMgr))
            {
                LastVarName = View.ContextMgr;
                View.HideFlyoutPanel();
                return;
            }
            try
            {
                var ctrlInfo = GetController();

                if (ctrlInfo.IsDebugging || ctrlInfo.IsRunning)
                {
                    // For IO-type names the name is read again one position further along, and
                    // that name is the one monitored.
                    var VarName = StringHelper.GetMonitorVarName(View.ContextMgr,View.HoverCursorVarPos);
                    var type = RcInterpreter.GetVarType(VarName);
                    if (type == (int) VarType.IO)
                    {
                        VarName = StringHelper.GetMonitorVarName(View.ContextMgr, View.HoverCursorVarPos+1);
                    }
                    if (LastVarName == VarName && LastHoverLine == View.HoverLine)
                    {
                        return;
                    }
                    View.HideFlyoutPanel();

                    LastVarName = VarName;
                    LastHoverLine = View.HoverLine;

                    var svc = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();

                    int taskId = -1;

                    if (svc.CurrentDocument == null)
                    {
                        return;
                    }
                    var document = svc.CurrentDocument.Text;

                    string name = Path.GetFileName(svc.CurrentDocument.Name);
                    string fullName = System.IO.Path.Combine(ctrlInfo.GetDefaultRcProject().Dir, name);
                    var docs = DocumentOperator.GetProgramDocsByFullFileName(fullName);
                    var modelName = Path.GetFileNameWithoutExtension(svc.CurrentDocument.Name);


                    foreach (var doc in docs)
                    {
                        // A document belongs to the hovered tab when the tab text equals the file
                        // name plus its task suffix. For example, "Main.pro" with task 2 gives
                        // "Main.pro[TaskID=2]". The last match wins, and no match ends the hover.
                        var taskName = name + string.Format("[{0}={1}]", "TaskID", doc.DebuggingInfo.TaskId);
                        if (taskName == document)
                        {
                            taskId = doc.DebuggingInfo.TaskId;
                        }
                    }

                    if (taskId == -1)
                        return;

                      var taskRunInfo =
                         ctrlInfo.GetTasksInfo();

                        if (taskRunInfo == null)
                        return;

                        // taskRunInfoItems is indexed directly by the task ID found above.
                        var taskRunInfoItems = taskRunInfo.Infos;
                        if(taskRunInfoItems == null)
                        return;

                        bool isTeachingTask = false;
                        var taskInfos = ctrlInfo.GetDefaultRcProject().Data.MultiTaskInfos;
                        foreach (var taskInfo in taskInfos)
                        {
                            if (taskInfo.TaskId == taskId)
                            {
                              if (taskInfo.TaskType == TaskType.Teach)
                            {
                                isTeachingTask = true;
                             }
                        }
                    }

                    var funcName = MInterpreter.MGetFuncNameByLineNoForTeachLab(
                        Path.GetFileNameWithoutExtension(taskRunInfoItems[taskId].StartLineProgram),
                        (int)taskRunInfoItems[taskId].StartLineNum);

                    var funcName2 = MInterpreter.MGetFuncNameByLineNoForTeachLab(
                        modelName, View.HoverLine);


                    // For a teach task the interpreter's run line is always moved to the hovered
                    // line. Otherwise the hover must lie in the same function as the task's start
                    // line.
                    if (isTeachingTask)
                    {
                        RcInterpreter.SetRunLineNo(View.HoverLine,modelName);
                    }
                    else
                    {
                        if (funcName != funcName2)
                            return;

                        // States 100 or 1 in the task's own program end the hover. States 0, 2 or
                        // 10 move the run line, and other states go on without moving it.
                        if ((taskRunInfoItems[taskId].State == 100
                             || taskRunInfoItems[taskId].State == 1)
                            && name == taskRunInfoItems[taskId].StartLineProgram)
                            return;

                        if ((taskRunInfoItems[taskId].State == 0
                             || taskRunInfoItems[taskId].State == 2
                             || taskRunInfoItems[taskId].State == 10)
                            && name ==
                            taskRunInfoItems[taskId].StartLineProgram)
                        {
                            RcInterpreter.SetRunLineNo(View.HoverLine,modelName);
                        }
                    }




                    type = RcInterpreter.GetVarType(VarName); // re-fetching type since instr pointer may changed
                    var scopeType = RcInterpreter.GetVarScopeType(VarName);
                    if (type == (int)VarType.Error)
                    {
                        return;
                    }

                    // funcName2, the function at the hovered line, is passed on for the value
                    // lookup.
                    MouseVarProcess(VarName, type, scopeType, modelName, taskId, funcName2);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private async void MouseVarProcess(string varName, int varType, int varScopeType, string modelName,
            int taskID, string funcName)
        {
            // Runs off the UI thread: it waits 500 ms and then reads the word under the cursor
            // again with the same IO rule. If the mouse has moved to a different name, no value is
            // shown.
            await Task.Run(
                () =>
            {
                Thread.Sleep(500);//鼠标指向后稍延时以免误判

                var VarName = StringHelper.GetMonitorVarName(View.ContextMgr, View.HoverCursorVarPos);
                var type = RcInterpreter.GetVarType(VarName);
                if (type == (int)VarType.IO)
                {
                    VarName = StringHelper.GetMonitorVarName(View.ContextMgr, View.HoverCursorVarPos + 1);
                }

                if (varName != VarName)//鼠标未实际悬浮在该变量或指令上时不弹出
                    return;

                // The value refresh runs on the worker thread, and only the display calls are
                // posted back to the UI thread.
                SucessedGetVarData = View.MouseVarMonitorView.RefreshVarStr(varName, varType, varScopeType, modelName, taskID,
                funcName);
                View.SyncContext.Post(state =>
                    {
                        View.ShowMouseVarValue(varName);
                        View.MouseVarMonitorView.RefreshVisibleNodeValue();
                    }, null);
               
                
            });
        }
        #endregion
    }
}
