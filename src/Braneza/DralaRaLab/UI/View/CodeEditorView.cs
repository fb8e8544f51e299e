/*
 * Wraps a Scintilla editor in a DevExpress user control and connects it to a CodeEditorPresenter
 * through private events. The constructor builds an MVVM context, gets the presenter and
 * subscribes presenter handlers to the view's events. Editor input (keys, clicks, margin clicks,
 * typed characters, text changes, mouse moves) is turned into those events with EventTrigger, and
 * the presenter drives the view back through public methods such as LoadCode, MarkErrorLine,
 * FormatAll, SetRunLineMark and the BreakPoints setter. Line state is kept in Scintilla markers
 * (breakpoint, current run line, task start line), tested through bitmasks, and in indicators for
 * syntax errors and search hits. Calls that may arrive from other threads are queued with
 * SyncContext.Post onto the context captured in the constructor. A hover flyout hosting a
 * MouseVarMonitorView shows variable values, and a 3-second timer asks for a program build while
 * the editor has focus.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DevExpress.Utils.DragDrop;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Tooltips;
using DevExpress.Utils.ToolTips;
using DevExpress.Utils.WXPaint;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Log;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Text.RegularExpressions;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.EventArgs;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.ControllerManager;
using ScintillaNET;
using AutocompleteMenuNS;
using Braneza.DralaRaLab.BLL.Interpreter;
using System.IO;
using ScintillaNET.FindReplaceDialog;
using System.Resources;
using MelraLia;
using DevExpress.XtraBars;
using System.Runtime.ExceptionServices;
using System.Security;
using Braneza.DralaRaLab.BLL.Framework;

#endregion

namespace Braneza.DralaRaLab.UI.View
{
    public partial class CodeEditorView : DevExpress.XtraEditors.XtraUserControl, ICodeEditorView
    {
        #region MVVM事件
        /// <summary>
        /// 文档注释事件
        /// </summary>
        public Action ActOnDocumentComment;
        /// <summary>
        /// 文档解注释事件
        /// </summary>
        public Action ActOnDocumentUnComment;
        /// <summary>
        /// 调试任务回到初始状态
        /// </summary>
        public Action ActOnDebugTasksBackToStart;
        /// <summary>
        /// 打开帮助手册事件
        /// </summary>
        public Action ActOnCallHelpDocument;
        #endregion
        #region 常量

        // 行号
        private const int LineNumberPadding = 2;
        /// <summary>
        /// Margin index 0 shows line numbers; its width is recomputed by UpdateLineNumberMarginBy
        /// whenever the digit count of the line count changes or the zoom changes, and
        /// LineNumberPadding (2) is added to the measured text width.
        /// </summary>
        private const int LineNumberMargin = 0;
        // marker
        private const int BreakpointMargin = 1;
        // 断点
        private const int BreakpointMark = 0;
        // 当前运行行标
        private const int RunLineMark = 1;
        // 任务开始行标
        private const int StartLineMark = 2;
        // 掩码
        private const uint BreakpointMarkMask = 1U << BreakpointMark;
        /// <summary>
        /// Each mask is 1 shifted by its marker number, so the breakpoint, run-line and start-line
        /// masks are 1, 2 and 4. Line.MarkerGet returns the OR of all markers on a line; a line
        /// with a breakpoint and the run marker gives 3, and 3 &amp; RunLineMarkMask is 2, so the
        /// test is non-zero.
        /// </summary>
        private const uint RunLineMarkMask = 1U << RunLineMark;
        /// <summary>
        /// Used by OnSetStartLineMark to see whether the target line already carries the start
        /// marker, and by ClearBreakPoints together with the breakpoint mask.
        /// </summary>
        private const uint StartLineMarkMask = 1U << StartLineMark;
        // 无效行号
        private const uint InvalidLineNumber = uint.MaxValue;

        /// <summary>
        /// Scintilla's Line.Indentation is measured in columns, so indentation levels are
        /// multiplied by 4 when assigned (AssignIndensionFor, the EnterKey path of
        /// FormatOneLineCodeFor) and columns are divided by 4 when read (GetIndension); for
        /// example, level 2 becomes 8 columns.
        /// </summary>
        private const int TabWidth = 4;

        /// <summary>
        /// Indicator number filled by MarkError over a whole line and cleared by ResetSyntaxError
        /// and ClearErrMarks.
        /// </summary>
        private const int ErrorIndicator = 0;
        private const int SameWithSelectionIndicator = 1;

        /// <summary>
        /// AddTaskEnterFunc appends these two lines; its presence test compares each trimmed line
        /// to "Start;" ignoring case, so " start; " also counts as present.
        /// </summary>
        private const string TaskEnterFuncBegin = "Start;";
        private const string TaskEnterFuncEnd = "End;";

        #endregion

        #region 属性

        /// <summary>
        /// 内容所对应的WorkstationNodeData实例
        /// </summary>
        public WorkstationNodeData Node { get; private set; }

        /// <summary>
        /// Each private event here is raised through EventTrigger.TriggerEvent and has exactly one
        /// presenter handler attached in DoDataBind; because DoDataBind runs before InitView in the
        /// constructor, FileContentRequired already has its handler when LoadFile raises it.
        /// </summary>
        private event EventHandler<ColorEventArgs> LookAndFeelChanged;

        /// <summary>
        /// Carries a map from line number to OneLineCode plus a trigger source: EnterKey when
        /// raised from programEditor_KeyPress, Click when raised from EditingLineChanged.
        /// </summary>
        private event EventHandler<AddOneLineCodeEventArgs> SyntaxCheckTriggered;

        private event EventHandler EditorLoaded;

        private event EventHandler<ProgramFileEventArgs> FileContentRequired;

        private event EventHandler FileSaveRequired;

        private event EventHandler ModifyAttempt;

        private event EventHandler FormatAllRequired;

        private event EventHandler GlobalCheckRequired;

        /// <summary>
        /// Forwards every character Scintilla reports as added, wrapped in CharInsertedEventArgs.
        /// </summary>
        private event EventHandler<CharInsertedEventArgs> CharAdded;

        /// <summary>
        /// Raised on every TextChanged of the editor, with the Node this document belongs to (which
        /// may be null).
        /// </summary>
        private event EventHandler<WorkstationNodeDataEventArgs> ContentChanged;

        private event EventHandler<MouseEventArgs> ProgramEditorMouseHover;

        /// <summary>
        /// Raised with a null sender and null arguments after breakpoint markers are added or
        /// removed through SetBreakPoint or DeleteBreakpointsBetween; SetBreakPointsLines does not
        /// raise it.
        /// </summary>
        private event EventHandler BreakPointChangedEvent;

        /// <summary>
        /// The sender slot carries a bool: true when the request comes from adding a breakpoint in
        /// SetBreakPoint, false when it comes from the periodic timer in OnTimer.
        /// </summary>
        private event EventHandler ReqBuildProgramFileEvent;

        /// <summary>
        /// Digit count of the line count used for the last margin resize; InitEditor sets it to 0,
        /// and since any line count has at least one digit, the first UpdateLineNumberMargin call
        /// always resizes the margin.
        /// </summary>
        private int MaxLineNumberCharLength { get; set; }
        /// <summary>
        /// Zero-based caret line at the last syntax-check point; programEditor_Click and GotoLine
        /// compare it with CurrentLine to detect that the caret left a line, and UpdateLastLine
        /// refreshes it after key handling and after EditingLineChanged.
        /// </summary>
        private int LastLine { get; set; }
        /// <summary>
        /// Created in InitStyle over programEditor with the autocomplete menu attached; copy/cut of
        /// single lines, edit-block navigation, brace matching, selection ranges and same-string
        /// highlighting are delegated to it.
        /// </summary>
        private RobotLanguageStyleAdapter StyleAdapter { get; set; }
        /// <summary>
        /// Captured from SynchronizationContext.Current at the very start of the constructor; every
        /// SyncContext.Post in this class queues its callback on that context instead of running it
        /// on the calling thread.
        /// </summary>
        private SynchronizationContext _syncContext;

        /// <summary>
        /// Obtained from the MVVM context in DoDataBind; the context passes this view as the
        /// presenter's constructor argument.
        /// </summary>
        public CodeEditorPresenter EditPresenter { get; private set; }
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        /// <summary>
        /// Created once in InitControls with the presenter's controller and placed inside
        /// FlyoutPanel; ShowMouseVarValue sizes the flyout from its ControlSize.
        /// </summary>
        public MouseVarMonitorView _mouseVarMonitorView;

        /// <summary>
        /// Settable, so replacing it redirects every later Post made by marker, breakpoint and
        /// read-only updates.
        /// </summary>
        public SynchronizationContext SyncContext
        {
            get { return _syncContext; }
            set { _syncContext = value; }
        }

        /// <summary>
        /// Right-click menu; MultiLevelContextCreater.Show fills it on each right click, while its
        /// ItemClick handler is attached only once in the constructor.
        /// </summary>
        public DXPopupMenu PopupMenu = new DXPopupMenu();
        /// <summary>
        /// Replaced on each right click with the map from the menu items just shown to their
        /// executors; OnContextMenuItemClick runs the executor of the clicked item and ignores
        /// items not in the map.
        /// </summary>
        public IDictionary<DXMenuItem, IExecutor> MenuItenExecutorsDic = new Dictionary<DXMenuItem, IExecutor>();
        /// <summary>
        /// Created and started in InitTimer and stopped when the handle is destroyed.
        /// </summary>
        private System.Windows.Forms.Timer _reqBuildTimer = null;
        #endregion

        /// <summary>
        /// The call order matters: InitializeComponent creates programEditor and autoCompleteMenu
        /// used by InitStyle; InitMvvmContext must precede DoDataBind, which calls GetViewModel;
        /// DoDataBind must precede InitView, which sets the presenter's DebuggingInfo and raises
        /// FileContentRequired; InitControls needs the presenter's controller.
        /// </summary>
        public CodeEditorView(DocumentInfo param)
        {   
            // Taken first so that every Post made during the rest of construction or later has a
            // target context.
            _syncContext = SynchronizationContext.Current;
            InitializeComponent();
            InitMvvmContext();
            InitStyle();
            DoDataBind();
            InitView(param);
            InitEditor();
            ViewShowRefresh(null, 0);
            InitTimer();
            InitControls();

            // Attached once here; each right click replaces the menu items and
            // MenuItenExecutorsDic, but this handler stays valid for them.
            PopupMenu.ItemClick += OnContextMenuItemClick;
            DoAfterDisposed();
            // Registers this view as the ICodeEditorView service; the Disposed handler in
            // DoAfterDisposed removes the registration only while it still points at this
            // instance.
            ServiceLocator.Instance().AddService<ICodeEditorView>(this);
        }
        protected FlyoutPanel FlyoutPanel { get; set; }
        public IMouseVarMonitorView MouseVarMonitorView
        {
            get
            {
                return _mouseVarMonitorView;
            }
        }

        /// <summary>
        /// MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // The view model is created by the context on demand; GetViewModel in DoDataBind and
            // in the Presenter property both read it from this context.
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(CodeEditorPresenter)
            };
        }

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            // Every subscription below routes a view event or editor event to a presenter method;
            // none of them is removed in this class.
            EditPresenter = _mvvmContext.GetViewModel<CodeEditorPresenter>();

            LookAndFeelChanged += EditPresenter.OnCodeEditorStyleChanged;
            SyntaxCheckTriggered += EditPresenter.OnCheckSyntaxFor;
            EditorLoaded += EditPresenter.OnEditorInit;
            FileContentRequired += EditPresenter.OnRequireFileContent;
            FileSaveRequired += EditPresenter.OnFileSaveRequired;
            ModifyAttempt += EditPresenter.OnAttemptModify;
            FormatAllRequired += EditPresenter.OnFormatAllRequired;
            GlobalCheckRequired += EditPresenter.OnGlobalCheckRequired;
            CharAdded += EditPresenter.OnCharAdded;
            ContentChanged += EditPresenter.OnContentChanged;
            ProgramEditorMouseHover += EditPresenter.ProgramEditorMouseHover;
            BreakPointChangedEvent += EditPresenter.OnBreakPointChanged;
            ReqBuildProgramFileEvent += EditPresenter.OnReqBuildProgramFile;
            ActOnDebugTasksBackToStart += EditPresenter.OnDebugTasksBackToStart;
            ActOnCallHelpDocument += EditPresenter.OnCallHelpDocument;

            // 光标位置变化(按键或点击)
            programEditor.KeyUp += EditPresenter.OnEdittingPosChanged;
            // programEditor.MouseClick already has programEditor_MouseClick from
            // InitializeComponent, which was attached first and therefore runs before the
            // presenter's handler on each click.
            programEditor.MouseClick += EditPresenter.OnEdittingPosChanged;

            // Load also has CodeEditorView_Load from InitializeComponent, attached earlier, so the
            // view's own load handler runs before the presenter's OnViewLoad.
            Load += EditPresenter.OnViewLoad;
            // HandleDestroyed gets a second handler in DoAfterDisposed that stops the build timer.
            HandleDestroyed += EditPresenter.OnViewDestroyed;
        }

        private void InitStyle()
        {
            // CompleteMenu is set in the initializer, so the adapter already holds the
            // autocomplete menu when InitStyle runs.
            StyleAdapter = new RobotLanguageStyleAdapter(programEditor) { CompleteMenu = autoCompleteMenu };
            StyleAdapter.InitStyle();
        }

        /// <summary>
        /// 令View自行决定是否刷新
        /// </summary>
        /// <param name="controller">事件触发源</param>
        /// <param name="refreshType">指示刷新类别</param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            
        }

        /// <summary>
        /// Attaches the teardown handlers: stopping the timer on handle destruction, and on
        /// Disposed removing the service registration, disposing the MVVM context, the editor and
        /// the autocomplete menu, then forcing a collection. Any exception in either handler is
        /// swallowed.
        /// </summary>
        public void DoAfterDisposed()
        {
            HandleDestroyed += (sender, args) =>
            {
                try
                {
                    // Stopping here ends the Tick callbacks before the editor is disposed, since
                    // OnTimer reads ProgramEditor.Focused.
                    _reqBuildTimer.Stop();
                }
                catch (Exception)
                {
                }
            };
            Disposed += (sender, args) =>
            {
                try
                {
                    // Only this view's own registration is removed; the first editor opened holds
                    // it, and closing another editor leaves it in place.
                    if (ServiceLocator.Instance().ContainsService<ICodeEditorView>() && ReferenceEquals(ServiceLocator.Instance().GetService<ICodeEditorView>(), this))
                        ServiceLocator.Instance().RemoveService<ICodeEditorView>();
                    if (_mvvmContext != null)
                    {
                        // Fields are set to null after disposal, so code that checks them, such as
                        // the null test in OnSetRunLineMark for callbacks posted before teardown,
                        // sees that the view is gone.
                        _mvvmContext.Dispose();
                        _mvvmContext = null;
                    }
                    if (programEditor != null)
                    {
                        programEditor.Dispose();
                        programEditor = null;
                    }
                    if (autoCompleteMenu != null)
                    {
                        autoCompleteMenu.Dispose();
                        autoCompleteMenu = null;
                    }
                    // Requests a full garbage collection right after the editor and menu are
                    // released.
                    GC.Collect();
                }
                catch (Exception)
                {
                }
            };
        }

        //当被调试机状态为编辑禁止时，弹出提示框
        protected bool OnKeyDownTip(KeyEventArgs e)
        {
            // Returns true when ConfirmEditable(true) returns false; programEditor_KeyDown then
            // stops before ProcessKeyDown, so no editor shortcut runs.
            Controller ctrl = EditPresenter.GetController();
            bool IsEditable = !(ctrl.ConfirmEditable(true));
            return IsEditable;
        }

        private void InitView(DocumentInfo param)
        {
            // With a null argument the view keeps its designer Name, Node stays null,
            // DebuggingInfo is not set and no file content is requested.
            if (param == null)
                return;
            // Name doubles as the full file name: LoadFile, GetCode and the breakpoint check
            // RcInterpreter.IsCanSetBreakpoint use it, and the line-limit warnings show
            // Path.GetFileName of it.
            this.Name = param.Name;
            this.Text = param.Text;
            // The 'as' cast leaves Node null when Tag is not a WorkstationNodeData; ContentChanged
            // and CodeEditorState then carry that null.
            Node = param.Tag as WorkstationNodeData;
            // Set before LoadFile so the presenter's file-content handler already sees the
            // debugging information.
            EditPresenter.DebuggingInfo = param.DebuggingInfo;
            LoadFile();
        }

        public AutocompleteMenu AutocompleteMenu
        {
            get
            {
                return autoCompleteMenu;
            }
        }

        private void InitControls()
        {
            // The guard makes repeated calls no-ops once the monitor view and the flyout both
            // exist.
            if (_mouseVarMonitorView == null || FlyoutPanel == null)
            {
                _mouseVarMonitorView = new MouseVarMonitorView(EditPresenter.GetController());
                FlyoutPanel = new FlyoutPanel();
                FlyoutPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
                FlyoutPanel.Appearance.Options.UseBackColor = true;
                FlyoutPanel.Controls.Add(_mouseVarMonitorView);
                FlyoutPanel.Name = "FlyoutPanel";
                FlyoutPanel.OptionsBeakPanel.BackColor = System.Drawing.Color.Transparent;
                // The flyout belongs to the table layout that holds the editor, and
                // CloseOnHidingOwner closes it when that layout is hidden.
                FlyoutPanel.OwnerControl = tableLayoutPanel;
                FlyoutPanel.TabIndex = 10;
                // With manual anchoring the panel is placed only by Options.Location, which
                // ShowMouseVarValue computes before each ShowPopup.
                FlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Manual;
                FlyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Slide;
                FlyoutPanel.Options.CloseOnHidingOwner = true;
                FlyoutPanel.Options.CloseOnOuterClick = true;
                FlyoutPanel.AutoSize = false;
                FlyoutPanel.Tag = "";
                // The monitor view raises this with an int[] {width, height} as sender;
                // ChangeFlyoutPanelSize reads those two values.
                _mouseVarMonitorView.ControlSizeChangeEvent += new EventHandler(ChangeFlyoutPanelSize);
                // Leaving the variable tree list hides the flyout, so the panel closes once the
                // mouse moves off its content.
                _mouseVarMonitorView.treeList.MouseLeave += TreeList_MouseLeave;
            }
        }
        //鼠标移动出TreeList之后隐藏FlyoutPanel
        private void TreeList_MouseLeave(object sender, EventArgs e)
        {
            HideFlyoutPanel();
        }

        private void InitEditor()
        {
            // Resetting to 0 forces the UpdateLineNumberMargin call below to size the margin,
            // because a digit count is never 0.
            MaxLineNumberCharLength = 0;
            // Starts the line-change tracking from the caret line after the initial content load.
            LastLine = programEditor.CurrentLine;
            UpdateLineNumberMargin();
        }

        public void LoadCode(string code)
        {
            // Setting Text replaces the whole document in one assignment; the line-count check
            // below only warns and never truncates.
            programEditor.Text = code;
            int textLinesNum = TextLineCount();
            // Example: with a limit of 1000 and 1200 loaded lines, a warning naming the file and
            // the limit is printed while all 1200 lines stay in the editor.
            if (textLinesNum > EditPresenter.SaveDotProLinesNumLimit)
            {
                Logger.PrintWarning(UITools.GTR("{0} 文本内容超过{1}行, 继续编辑可能无法保存.")
                    .Replace("{0}", System.IO.Path.GetFileName(Name)??"")
                    .Replace("{1}", EditPresenter.SaveDotProLinesNumLimit.ToString()??""));
            }
        }

        public void RemoveEmptyLine()
        {
            // Walks from the last line to the first so that deleting a line does not shift the
            // indices of lines still to be visited; Line.Length includes the line ending, so each
            // whitespace-only line is removed completely.
            for (int i = programEditor.Lines.Count - 1; i >= 0; --i)
            {
                Line line = programEditor.Lines[i];
                if (string.IsNullOrWhiteSpace(line.Text))
                {
                    programEditor.DeleteRange(line.Position, line.Length);
                }
            }
        }

        public void ReplaceNewlineSymbol()
        {
            // Lines already ending with CRLF are skipped; on the others every "\n" becomes "\r\n".
            // A last line without any ending is rewritten with unchanged text, and a line ending
            // in a lone "\r" stays as it is.
            foreach (Line line in programEditor.Lines)
            {
                if (line.Text.EndsWith("\r\n"))
                {
                    continue;
                }
                ReplaceLine(new OneLineCode { LineNumber = (uint)line.Index, CodeContent = line.Text.Replace("\n", "\r\n") });
            }
        }

        /// <summary>
        /// Scintilla also treats a lone "\r" as a line end; such lines have every "\r" replaced, so
        /// "MoveJ p1;\r" becomes "MoveJ p1;\r\n". Lines ending in CRLF do not end with "\r" and are
        /// left alone.
        /// </summary>
        public void ReplaceCRbyCRLF()
        {
            foreach (Line line in programEditor.Lines)
            {
                if (line.Text.EndsWith("\r"))
                {
                    ReplaceLine(new OneLineCode { LineNumber = (uint)line.Index, CodeContent = line.Text.Replace("\r", "\r\n") });
                }
            }
        }

        /// <summary>
        /// 设置断点
        /// </summary>
        /// <param name="lineNum">行号</param>
        public void SetBreakpoint(int lineNum)
        {
            // lineNum is 1-based and is turned into the zero-based index lineNum - 1 for the
            // validity check and lookup.
            if (!ScintillaHelper.IsLineNumberValid(lineNum - 1, programEditor))
                return;
            Line line = programEditor.Lines[lineNum - 1];
            // SetBreakPoint toggles, so the marker test here makes this method add-only: a line
            // that already has a breakpoint is left alone, and otherwise the toggle runs its add
            // path with the presenter's IsCanAddBreakpoint check and build request.
            SyncContext.Post(state =>
            {
               if ((line.MarkerGet() & BreakpointMarkMask) != 0)
                {
                }
                else
                    SetBreakPoint(line);
            }, null);
        }

        /// <summary>
        /// 删除断点
        /// </summary>
        /// <param name="lineNum">行号</param>
        public void DeleteBreakpoint(int lineNum)
        {
            // Remove-only counterpart of SetBreakpoint: the toggle is called only when the
            // breakpoint bit is set, so it takes its remove path, which still honours the
            // presenter's IsCanRemoveBreakpoint; on a blank line that path runs only while the
            // presenter reports Modified.
            if (!ScintillaHelper.IsLineNumberValid(lineNum - 1, programEditor))
                return;
            Line line = programEditor.Lines[lineNum - 1];
            SyncContext.Post(state =>
            {
                if ((line.MarkerGet() & BreakpointMarkMask) != 0)
                {
                    SetBreakPoint(line);
                }
            }, null);
        }

        /// <summary>
        /// 清空undo缓冲区
        /// </summary>
        public void EmptyUndoBuffer()
        {
            programEditor.EmptyUndoBuffer();
        }

        /// <summary>
        /// 标记已经保存
        /// </summary>
        public void SetSaved()
        {
            // SetSavePoint makes the editor report itself unmodified until the next edit; a global
            // check request follows.
            programEditor.SetSavePoint();
            EventTrigger.TriggerEvent(GlobalCheckRequired, this, EventArgs.Empty);
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        public bool Copy()
        {
            // StyleAdapter.CopyOneLine returning true means the adapter handled the copy itself;
            // otherwise the editor's normal copy runs. Both paths return true.
            if (StyleAdapter.CopyOneLine())
                return true;
            programEditor.Copy();
            return true;
        }

        /// <summary>
        /// 剪切
        /// </summary>
        public bool Cut()
        {
            // The global check request is raised only after a plain editor cut, not after the
            // adapter's one-line cut; both paths return true.
            if (StyleAdapter.CutOneLine())
                return true;
            programEditor.Cut();
            EventTrigger.TriggerEvent(GlobalCheckRequired, this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public bool Paste()
        {
            string clipboardText = string.Empty;
            if (Clipboard.ContainsText())
                clipboardText = Clipboard.GetText();
            // The projected line count is current lines plus newlines in the clipboard; for
            // example, 990 lines and 15 newlines give 1005, which with a limit of 1000 prints a
            // warning and returns false without pasting. A clipboard without text counts as empty,
            // with zero newlines.
            int newlineInClipboard = clipboardText.Count(s => s == '\n');
            int linesOnProgramEditor = TextLineCount();
            if (linesOnProgramEditor + newlineInClipboard > EditPresenter.SaveDotProLinesNumLimit)
            {
                Logger.PrintWarning(UITools.GTR("{0} 文本内容超过{1}行, 无法粘贴.")
                    .Replace("{0}", System.IO.Path.GetFileName(Name)??"")
                    .Replace("{1}", EditPresenter.SaveDotProLinesNumLimit.ToString()??""));
                return false;
            }
            programEditor.Paste();
            EventTrigger.TriggerEvent(GlobalCheckRequired, this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// 撤销
        /// </summary>
        public bool Undo()
        {
            programEditor.Undo();
            return true;
        }

        /// <summary>
        /// 重做
        /// </summary>
        public bool Redo()
        {
            programEditor.Redo();
            return true;
        }

        /// <summary>
        /// 注释
        /// </summary>
        public bool Comment()
        {
            // Line indices come from StyleAdapter.GetSelectedLines and are zero-based, since they
            // index programEditor.Lines directly.
            Tuple<int, int> selectedLines = StyleAdapter.GetSelectedLines();
            int startLine = selectedLines.Item1;
            int endLine = selectedLines.Item2;
            // Breakpoint markers in the range are cleared before the lines are rewritten, so no
            // commented line keeps a breakpoint.
            DeleteBreakpointsBetween(startLine, endLine);
            // Wrapping all line replacements in one undo action lets a single Undo restore the
            // whole block.
            programEditor.BeginUndoAction();
            for (int i = startLine; i <= endLine; ++i)
            {
                OneLineCode lineCode = GetOneLineCode(i);
                lineCode = GenerateCommentCode(lineCode);
                ReplaceLine(lineCode);
            }
            programEditor.EndUndoAction();
            EventTrigger.TriggerEvent(GlobalCheckRequired, this, EventArgs.Empty);
            // The selection is set to span from the first line's start to one position before the
            // last line's end, that is up to the last line's content without its final line-break
            // character.
            programEditor.SelectionStart = programEditor.Lines[startLine].Position;
            programEditor.SelectionEnd = programEditor.Lines[endLine].EndPosition - 1;
            return true;
        }

        /// <summary>
        /// Deletes the breakpoint marker repeatedly until the line's breakpoint bit is clear, with
        /// a cap: the counter is checked before each deletion, so at most 101 deletions run before
        /// the loop stops. Other marker kinds on the line are untouched.
        /// </summary>
        private void DoLineDeleteMarker(Line line)
        {
            int maxTryCount = 0;
            while ((line.MarkerGet() & BreakpointMarkMask) > 0)
            {
                if (maxTryCount > 100)
                    break;
                line.MarkerDelete(BreakpointMark);
                ++maxTryCount;
            }
        }

        private void DeleteBreakpointsBetween(int startLine, int endLine)
        {
            bool breakPointChanged = false;
            for (int i = startLine; i <= endLine; ++i)
            {
                // Indices past the document or below zero are skipped, so callers may pass a range
                // that overruns the text.
                if (!ScintillaHelper.IsLineNumberValid(i, programEditor))
                    continue;
                Line line = programEditor.Lines[i];
                if ((line.MarkerGet() & BreakpointMarkMask) != 0)
                {
                    DoLineDeleteMarker(line);
                    breakPointChanged = true;
                }
           }
           if (breakPointChanged)
           {
                EventTrigger.TriggerEvent(BreakPointChangedEvent, null, null);//只是设置文本编辑框中的改变状态，防止无断点修改文本后，监控卡死情况
            }
        }

        /// <summary>
        /// Zero-based line of the selection start; UnComment uses this pair, whereas Comment takes
        /// its range from StyleAdapter.GetSelectedLines.
        /// </summary>
        private int SelectionStartLine()
        {
            int selStart = programEditor.SelectionStart;
            return programEditor.LineFromPosition(selStart);
        }

        private int SelectionEndLine()
        {
            int selEnd = programEditor.SelectionEnd;
            return programEditor.LineFromPosition(selEnd);
        }

        private OneLineCode GenerateCommentCode(OneLineCode code)
        {
            // A null input yields a placeholder whose LineNumber is uint.MaxValue; cast to int
            // that is -1, the value the validity check in ReplaceLine then sees.
            if (code == null)
                return new OneLineCode { LineNumber = InvalidLineNumber };
            if (!ScintillaHelper.IsLineNumberValid((int)code.LineNumber, programEditor))
                return code;
            int indenrIndex = programEditor.Lines[(int)code.LineNumber].Indentation;
            // The '#' goes into column 0, followed by as many spaces as the line's indentation
            // columns, the trimmed content and CRLF. Example: "\tMoveJ p1;\r\n" with a tab width
            // giving indentation 4 becomes "#    MoveJ p1;\r\n", so tabs turn into spaces; a last
            // line without an ending gains CRLF.
            string temp = '#' + new string(' ', indenrIndex) + code.CodeContent.Trim() + "\r\n";

            code.CodeContent = temp;
            return code;
        }

        /// <summary>
        /// Replaces the whole line span from Position to EndPosition, which includes the line
        /// ending, with CodeContent; the new content must therefore carry its own line break, or
        /// the following line is joined onto it.
        /// </summary>
        private void ReplaceLine(OneLineCode code)
        {
            if (code == null || !ScintillaHelper.IsLineNumberValid((int)code.LineNumber, programEditor))
                return;
            Line line = programEditor.Lines[(int)code.LineNumber];
            int start = line.Position;
            int end = line.EndPosition;
            programEditor.DeleteRange(start, end - start);
            programEditor.InsertText(start, code.CodeContent);
        }

        /// <summary>
        /// 撤销注释
        /// </summary>
        public bool UnComment()
        {
            // Unlike Comment, this takes its range from the raw selection ends and leaves
            // breakpoint markers in place.
            int startLine = SelectionStartLine();
            int endLine = SelectionEndLine();
            programEditor.BeginUndoAction();
            for (int i = startLine; i <= endLine; ++i)
            {
                OneLineCode lineCode = GetOneLineCode(i);
                lineCode = GenerateUnCommentCode(lineCode);
                ReplaceLine(lineCode);
            }
            programEditor.EndUndoAction();
            EventTrigger.TriggerEvent(GlobalCheckRequired, this, EventArgs.Empty);
            programEditor.SelectionStart = programEditor.Lines[startLine].Position;
            programEditor.SelectionEnd = programEditor.Lines[endLine].EndPosition - 1;
            return true;
        }

        /// <summary>
        /// The region lookup starts one position before the caret, at the character just typed or
        /// passed; an invalid region yields null.
        /// </summary>
        private string GetCursorVarStr()
        {
            EditorRegion region = StyleAdapter.GetCursorVarTotalRegion(CurrentPosition - 1);
            if (!region.Valid())
                return null;
            return region.Text;
        }

        /// <summary>
        /// Returns null when the editor lacks focus, the selected text when it is not blank, and
        /// otherwise whatever RcInterpreter.GetKeyStrFromLine extracts from the caret line's full
        /// text.
        /// </summary>
        public string GetSelectedStr()
        {
            if (!programEditor.Focused)
                return null;
            int selStart = programEditor.SelectionStart;
            int selEnd = programEditor.SelectionEnd;
            string selectedStr = programEditor.GetTextRange(selStart, selEnd - selStart);
            if (!string.IsNullOrWhiteSpace(selectedStr))
                return selectedStr;
            Line curLine = programEditor.Lines[programEditor.CurrentLine];
            if (curLine == null)
                return null;
            return RcInterpreter.GetKeyStrFromLine(curLine.Text);
        }

        public void SetBreakpointFlag(bool enable)
        {
            StyleAdapter.SetBreakpointFlag(enable);
        }

        public void AppendText(string str)
        {
            ProgramEditor.AppendText(str);
        }

        public void AddTaskEnterFunc()
        {
            // ReadOnly reads the editor flag directly, so a read-only change still waiting in a
            // posted callback is not yet visible here.
            if (this.ReadOnly)
                return;
            // An existing "Start;" line, in any letter case and with any surrounding whitespace,
            // stops the method, so calling it twice adds the pair only once.
            if (ProgramEditor.Lines.Any(line =>string.Equals(line.Text.Trim(), TaskEnterFuncBegin, StringComparison.CurrentCultureIgnoreCase)))
                return;
            // The optional CRLF and both appended lines form a single undo step. Example: text
            // "A;" becomes "A;\r\nStart;\r\nEnd;\r\n".
            ProgramEditor.BeginUndoAction();
            if (!ProgramEditor.Text.EndsWith("\r\n"))
            {
                ProgramEditor.AppendText("\r\n");
            }
            ProgramEditor.AppendText(TaskEnterFuncBegin + "\r\n");
            ProgramEditor.AppendText(TaskEnterFuncEnd + "\r\n");
            ProgramEditor.EndUndoAction();
        }

        public void Activate()
        {
        }

        private OneLineCode GenerateUnCommentCode(OneLineCode code)
        {
            if (code == null)
                return new OneLineCode { LineNumber = InvalidLineNumber };
            if (!ScintillaHelper.IsLineNumberValid((int)code.LineNumber, programEditor))
                return code;
            string str = code.CodeContent;
            string trimStr = str.Trim();
            if (!trimStr.StartsWith("#"))
                return code;
            // Only the first '#' is removed and the text after it is kept, so "#    MoveJ p1;\r\n"
            // from Comment becomes "    MoveJ p1;\r\n". Lines whose trimmed text does not start
            // with '#' are returned unchanged and rewritten with the same text.
            int index = code.CodeContent.IndexOf('#');
            if (index >= 0)
                code.CodeContent = str.Remove(index, 1);
            return code;
        }

        public bool Find(string keyword, int position, bool isGotoPosition = false)
        {
            // The position must lie in [0, TextLength) and the keyword must be non-empty;
            // otherwise nothing changes and false is returned.
            if (string.IsNullOrEmpty(keyword) || position < 0 || position >= programEditor.TextLength)
                return false;
            if(isGotoPosition)
            {
                programEditor.Focus();
                programEditor.GotoPosition(position);
            }
            // Selections are cleared before the comparison, so a failed match also leaves no
            // selection; the keyword is compared with the text at the position ignoring case and
            // selected only on a match.
            programEditor.ClearSelections();
            if (DralaRa.Util.Text.EqualsIgnoreCase(keyword, programEditor.GetTextRange(position, keyword.Length)))
            {
                programEditor.SetSelection(position, position + keyword.Length);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Search hits use indicator 16 as a red full box at alpha 80. Each position is checked
        /// again against the current text before filling, so stale positions are skipped; the
        /// method returns true even if no position matched.
        /// </summary>
        public bool Highlight(string keyword, int[] position)
        {
            if (string.IsNullOrEmpty(keyword) || position == null || position.Length == 0)
                return false;
            programEditor.IndicatorClearRange(0, programEditor.TextLength);
            programEditor.Indicators[16].ForeColor = Color.Red;
            programEditor.Indicators[16].Alpha = 80;
            programEditor.Indicators[16].Style = IndicatorStyle.FullBox;
            programEditor.IndicatorCurrent = 16;
            foreach (int index in position)
            {
                if(DralaRa.Util.Text.EqualsIgnoreCase(keyword,programEditor.GetTextRange(index,keyword.Length)))
                programEditor.IndicatorFillRange(index, keyword.Length);
            }
            return true;
        }
        public void ClearHighlight()
        {
            // Selects indicator 16 before clearing, because IndicatorClearRange acts on the
            // current indicator only.
            programEditor.IndicatorCurrent = 16;
            programEditor.IndicatorClearRange(0, programEditor.TextLength);
        }

        public bool Replace(string sourceString, string replaceString, int position)
        {
            // Same position rules as Find; the replacement happens only when the text at the
            // position equals sourceString ignoring case, through selecting it and
            // ReplaceSelection.
            if (string.IsNullOrEmpty(sourceString) || position< 0 || position >= programEditor.TextLength)
                return false;
            programEditor.ClearSelections();
            if(DralaRa.Util.Text.EqualsIgnoreCase(sourceString, programEditor.GetTextRange(position, sourceString.Length)))
            {
                programEditor.SelectionStart = position;
                programEditor.SelectionEnd = position + sourceString.Length;
                programEditor.ReplaceSelection(replaceString);
                return true;
            }
            return false;
        }

        private void LoadFile()
        {
            // Only the file name is filled in; loading the text is left to the FileContentRequired
            // handler attached in DoDataBind.
            ProgramFile pf = new ProgramFile { FullFileName = this.Name };
            ProgramFileEventArgs e = new ProgramFileEventArgs(pf);
            EventTrigger.TriggerEvent<ProgramFileEventArgs>(FileContentRequired, this, e);
        }

        private void CodeEditorView_BackColorChanged(object sender, EventArgs e)
        {
            // Passes the new background colour to the presenter's style handler.
            ColorEventArgs cea = new ColorEventArgs(this.BackColor);
            EventTrigger.TriggerEvent(LookAndFeelChanged, this, cea);
        }

        #region ICodeEditorView 成员

        public IPresenter<IView> Presenter
        {
            get
            {
                // Reads the view model from the MVVM context on each access rather than using the
                // EditPresenter field.
                return _mvvmContext.GetViewModel<CodeEditorPresenter>();
            }
        }

        private void OnEditorUpdate(object sender, UpdateUIEventArgs e)
        {
            // Runs on every editor UI update, so brace highlighting follows each caret move and
            // edit.
            StyleAdapter.UpdateBraceMatching();
        }

        public void FormatAll(IDictionary<int, SyntaxAnalyseResult> analyseResults)
        {
            // Each line is first formatted with the Format source: its error indicator is cleared
            // and its indentation recomputed from the line above by GetIndension.
            for (int lineNum = 0; lineNum < programEditor.Lines.Count; ++lineNum)
            {
                FormatOneLineCodeFor((uint)lineNum, analyseResults, SyntaxCheckTriggerSource.Format);                
            }
            // Blank lines are then deleted from the bottom up; the loop stops at index 1, so a
            // blank first line is kept, and an empty last line without an ending has length 0 and
            // is left as it is.
            for (int lineNum = programEditor.Lines.Count - 1; lineNum > 0; --lineNum )
            {
                if (string.IsNullOrWhiteSpace(programEditor.Lines[lineNum].Text))
                    programEditor.DeleteRange(programEditor.Lines[lineNum].Position, programEditor.Lines[lineNum].Length);
            }
        }

        public int[] EdittingPosInfo
        {
            get
            {
                // Returns {1-based line, column}, where the column is the selection start minus
                // the line's start position; example: caret at 57 on line index 3 starting at 50
                // gives {4, 7}.
                int curLineNum = programEditor.CurrentLine;
                //光标坐标为 行 + 列, 从0开始计算.
                return new int[] { curLineNum + 1, programEditor.SelectionStart - programEditor.Lines[curLineNum].Position };
            }
        }

        /// <summary>
        /// Toggled by ProcessCmdKey on each Insert key.
        /// </summary>
        public bool InsertKeyState { get; set; }

        public void SetStartLineMark(int startLine)
        {
            // Posting makes the call usable from any thread; the value is 1-based and anything
            // below 1 means clearing.
            SyncContext.Post(OnSetStartLineMark, startLine);
        }

        [HandleProcessCorruptedStateExceptions]
        private void OnSetStartLineMark(object state)
        {
            try
            {
                // For a value below 1 every start marker is removed first; the following check is
                // then made with the negative index startLine - 1.
                int startLine = (int)state;
                // <1, 表示取消显示
                if(startLine < 1)
                    programEditor.MarkerDeleteAll(StartLineMark);

                if (!ScintillaHelper.IsLineNumberValid(startLine - 1, programEditor))
                {
                    return;
                }
                Line line = programEditor.Lines[startLine - 1];
                // A line that already has the start marker returns early, without moving the
                // caret.
                if ((line.MarkerGet() & StartLineMarkMask) != 0)
                    return;
                // Only one line may carry the start marker: all are removed before it is added,
                // and the caret moves to the start of that line.
                programEditor.MarkerDeleteAll(StartLineMark);
                line.MarkerAdd(StartLineMark);
                programEditor.GotoPosition(line.Position);
            }
            catch (Exception )
            {

            }
        }

        public void SetRunLineMark(int runLineNum)
        {
            // Same posting and 1-based rules as SetStartLineMark, but the run marker does not move
            // the caret.
            SyncContext.Post(OnSetRunLineMark, runLineNum);
        }

        [HandleProcessCorruptedStateExceptions]
        private void OnSetRunLineMark(object state)
        {
            try
            {
                // Callbacks posted before disposal can run after the Disposed handler has set
                // programEditor to null; this check ends them.
                if (programEditor == null)
                    return;
                int runLineNum = (int)state;
                // <1, 表示取消显示
                if (runLineNum < 1)
                    programEditor.MarkerDeleteAll(RunLineMark);
                if (!ScintillaHelper.IsLineNumberValid(runLineNum - 1, programEditor))
                {
                    return;
                }
                Line line = programEditor.Lines[runLineNum - 1];
                if ((line.MarkerGet() & RunLineMarkMask) != 0)
                    return;
                programEditor.MarkerDeleteAll(RunLineMark);
                line.MarkerAdd(RunLineMark);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// lineNumber is zero-based and only selects the line whose error indicator is reset; Click
        /// stops after that reset, EnterKey reindents the lines keyed in analyseResults, and Format
        /// reindents only this line. The caret then moves to the first non-blank character of the
        /// current line.
        /// </summary>
        public void FormatOneLineCodeFor(uint lineNumber, IDictionary<int, SyntaxAnalyseResult> analyseResults, SyntaxCheckTriggerSource triggerSource)
        {
            OneLineCode code = GetOneLineCode((int)lineNumber);
            if (code.LineNumber == InvalidLineNumber)
                return;
            ResetSyntaxError((int)lineNumber);
            if (triggerSource == SyntaxCheckTriggerSource.Click)
            {
                //reset done, donothing
                return;

            }
            if (triggerSource == SyntaxCheckTriggerSource.EnterKey)
            {
                List<int> lineNumToAssign = analyseResults.Keys.ToList();
                if (lineNumToAssign != null)
                {
                    lineNumToAssign.Sort();
                    int lastLevelIndension = 0;
                    for (int i = 0; i < lineNumToAssign.Count; ++i)
                    {
                        if (i == 0)
                        {
                            lastLevelIndension = programEditor.Lines[lineNumToAssign[i]].Indentation + analyseResults[lineNumToAssign[i]].NextIndentation * TabWidth;
                            continue;
                        }
                        AssignIndensionForLine(lineNumToAssign[i], lastLevelIndension);
                        lastLevelIndension += analyseResults[lineNumToAssign[i]].NextIndentation * TabWidth;
                    }
                }
            }
            else if (triggerSource == SyntaxCheckTriggerSource.Format)
            {
                // GetIndension returns indentation levels, and AssignIndensionFor converts them to
                // columns by multiplying by TabWidth.
                int tuneIndension = GetIndension((int)lineNumber, analyseResults);
                AssignIndensionFor((int)lineNumber, tuneIndension);
            }
            

            GoToCurrentLineStartIgnoreWhitespace();
        }

        /// <summary>
        /// An out-of-range index yields LineNumber InvalidLineNumber with CodeContent left at its
        /// default; a valid line's content includes its line ending.
        /// </summary>
        private OneLineCode GetOneLineCode(int lineNumber)
        {
            OneLineCode code = new OneLineCode();
            if (!ScintillaHelper.IsLineNumberValid(lineNumber, programEditor))
            {
                code.LineNumber = InvalidLineNumber;
                return code;
            }
            code.LineNumber = (uint)lineNumber;
            code.CodeContent = programEditor.Lines[lineNumber].Text;
            return code;
        }

        private OneLineCode FindFirstValidLineBefore(int lineNumber)
        {
            OneLineCode resultOneLineCode;
            do
            {
                resultOneLineCode = GetOneLineCode(lineNumber);
                bool isLegal = resultOneLineCode.LineNumber != InvalidLineNumber && !string.IsNullOrWhiteSpace(resultOneLineCode.CodeContent);
                if (isLegal)
                    break;
                lineNumber--;

            } while (lineNumber >= 0);
            return resultOneLineCode;
        }

        /// <summary>
        /// Works in levels. Example: the line above has indentation 8 (level 2), its
        /// NextIndentation is 1 and this line's CurrentIndentation is -1, giving 2 + 1 - 1 = 2.
        /// With the line above at level 1 and NextIndentation 2 the sum 3 is clamped to 2, so a
        /// line moves at most one level from its predecessor. Column counts not divisible by 4
        /// round down, so 6 counts as level 1.
        /// </summary>
        private int GetIndension(int lineNumber, IDictionary<int, SyntaxAnalyseResult> analyseResults)
        {
            int lastLineNum = lineNumber - 1;
            int nextIndension = 0;
            int lastIndension = 0;
            if(ScintillaHelper.IsLineNumberValid(lastLineNum, programEditor))
            {
                lastIndension = programEditor.Lines[lastLineNum].Indentation/TabWidth;
                nextIndension += lastIndension;
            }
            if(analyseResults.ContainsKey(lastLineNum))
            {
                nextIndension += analyseResults[lastLineNum].NextIndentation;
            }
            if(analyseResults.ContainsKey(lineNumber))
            {
                nextIndension += analyseResults[lineNumber].CurrentIndentation;
            }
            //this indention can up/down up to indent of last line
            if (nextIndension > lastIndension + 1)//与上一行缩进入差不能大于缩进量1
                nextIndension = lastIndension + 1;
            if (nextIndension < lastIndension - 1)//与上一行相比不能小于缩进量1
                nextIndension = lastIndension - 1;
            return nextIndension;
        }

        private void ResetSyntaxError(int lineNumber)
        {
            // Clears the error indicator over the whole line span, line ending included; it also
            // leaves the editor's target range set to that line.
            Line curLine = programEditor.Lines[lineNumber];
            if (curLine == null)
                return;
            programEditor.IndicatorCurrent = ErrorIndicator;
            programEditor.TargetStart = curLine.Position;
            programEditor.TargetEnd = curLine.EndPosition;
            programEditor.IndicatorClearRange(programEditor.TargetStart, programEditor.TargetEnd - programEditor.TargetStart);
        }

        private void GoToCurrentLineStartIgnoreWhitespace()
        {
            Line line = programEditor.Lines[programEditor.CurrentLine];
            string lineText = line.Text;
            int pos = line.Position;
            // Counts leading tabs and spaces, each as one position; for a line "\t  x;" the caret
            // goes to the line start plus 3.
            foreach (char indention in lineText)
            {
                if (indention != '\t' && indention != ' ')
                    break;
                pos++;
            }
            programEditor.GotoPosition(pos);
        }

        /// <summary>
        /// lineNum is 1-based. The selection is collapsed at the line start, the editor is focused,
        /// and when the caret has left the line recorded in LastLine the syntax check for that line
        /// is raised.
        /// </summary>
        public void GotoLine(int lineNum)
        {
            if (!ScintillaHelper.IsLineNumberValid(lineNum - 1, programEditor))
                return;
            int pos = programEditor.Lines[lineNum - 1].Position;
            programEditor.SelectionStart = pos;
            programEditor.SelectionEnd = pos;
            programEditor.Focus();
            programEditor.GotoPosition(pos);
            if (LastLine == programEditor.CurrentLine)
                return;
            EditingLineChanged();
        }

        /// <summary>
        /// 显示程序文本总的行数
        /// </summary>
        public int TextLineCount()
        {
            // Compared with the presenter's SaveDotProLinesNumLimit by LoadCode, Paste, Enter
            // handling and clicks.
            return programEditor.Lines.Count();
        }
        public int CurrentLine
        {
            get
            {
                return programEditor.CurrentLine;
            }
        }

        /// <summary>
        /// Takes indentation levels and stores levels times TabWidth columns;
        /// AssignIndensionForLine below takes columns as they are.
        /// </summary>
        private void AssignIndensionFor(int lineNumber, int indention)
        {
            programEditor.Lines[lineNumber].Indentation = indention * TabWidth;
        }

        private void AssignIndensionForLine(int lineNumber, int indention)
        {
            programEditor.Lines[lineNumber].Indentation = indention;
        }

        /// <summary>
        /// Keys are 1-based line numbers, since MarkError subtracts 1; only the keys are used and
        /// the error lists themselves are ignored.
        /// </summary>
        public void MarkErrorLine(IDictionary<int, IList<SyntaxError>> syntaxErrors)
        {
            foreach (KeyValuePair<int, IList<SyntaxError>> pair in syntaxErrors)
            {
                MarkError(pair.Key);
            }
        }

        public void MarkErrorLine(IEnumerable<SyntaxError> syntaxErrors)
        {
            foreach (SyntaxError error in syntaxErrors)
            {
                MarkError(error.LineNumber);
            }
        }

        /// <summary>
        /// lineNumber is 1-based. The error indicator is filled across the whole line span
        /// including its ending and is added to any earlier marks; only ResetSyntaxError and
        /// ClearErrMarks remove it.
        /// </summary>
        public void MarkError(int lineNumber)
        {
            if(!ScintillaHelper.IsLineNumberValid(lineNumber - 1, programEditor))
                return;
            Line line = programEditor.Lines[lineNumber - 1];
            programEditor.IndicatorCurrent = ErrorIndicator;
            programEditor.TargetStart = line.Position;
            programEditor.TargetEnd = line.EndPosition;
            programEditor.IndicatorFillRange(programEditor.TargetStart, programEditor.TargetEnd - programEditor.TargetStart);
        }

        public void SetSyntaxWords(IDictionary<string, SyntaxInfo> reservedWords)
        {
            StyleAdapter.SetSyntaxWords(reservedWords);
        }

        /// <summary>
        /// Returns a snapshot holding the file name from Name and the full current text.
        /// </summary>
        public ProgramFile GetCode()
        {
            ProgramFile pf = new ProgramFile();
            pf.FullFileName = this.Name;
            pf.Text = programEditor.Text;
            return pf;
        }

        public string GetSelectedCode()
        {
            return programEditor.SelectedText;
        }

        /// <summary>
        /// Returns {SelectionStart, SelectionEnd} as document positions.
        /// </summary>
        public int[] GetSelectedPos()
        {
            return new int[] { programEditor.SelectionStart, programEditor.SelectionEnd };
        }

        public void SelectedClear()
        {
            programEditor.ClearSelections();
        }

        public bool ReadOnly
        {
            get
            {
                return programEditor.ReadOnly;
            }
            // The setter only queues the change, so a read right after a set can still return the
            // previous value until the posted callback has run; an exception from Post itself is
            // logged.
            set
            {
                try
                {
                   SyncContext.Post((state) => {
                       SetReadonly(value);
                   }, null);
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            }
        }
        [HandleProcessCorruptedStateExceptions]//2038安全改造,提供CLR异常处理
        [SecurityCritical]
        private void SetReadonly(bool flag)
        {
            //编辑中出现崩溃异常
            try
            {
                // Any exception thrown while setting the editor flag is swallowed here.
                programEditor.ReadOnly = flag;
            }
            catch(Exception e)
            {

            }
        }

        public Scintilla ProgramEditor { get => programEditor; set => programEditor = value; }

        public int CurrentPosition
        {
            get
            {
                return programEditor.CurrentPosition;
            }
        }

        /// <summary>
        /// Grows a region around startPos, testing one character at a time against the regex, so
        /// the pattern should describe a single character. Backward moves Start left while
        /// characters match and then steps back by one, so Start is the first matching character;
        /// Forward does the mirror and End is inclusive. Example: text "ab cd", startPos 1, pattern
        /// "\w", both directions: Start ends at 0, End at 1, Text "ab". A startPos of -1 or at or
        /// past the end returns a default region.
        /// </summary>
        public EditorRegion GetEditorRegion(int startPos, string regex, FindMode findMode = FindMode.Backward)
        {
            if (startPos == -1 || startPos >= programEditor.TextLength)
                return new EditorRegion();
            Regex re = new Regex(regex);
            EditorRegion result = new EditorRegion(startPos, startPos);
            if ((findMode & FindMode.Backward) > 0)
            {
                while (re.IsMatch(((char)programEditor.GetCharAt(result.Start)).ToString()))
                {
                    --result.Start;
                    if (result.Start == -1)
                    {
                        break;
                    }
                }
                ++result.Start;
            }
            if ((findMode & FindMode.Forward) > 0)
            {
                while (re.IsMatch(((char)programEditor.GetCharAt(result.End)).ToString()))
                {
                    ++result.End;
                }
                --result.End;
            }
            result.Text = programEditor.GetTextRange(result.Start, result.End - result.Start + 1);
            return result;
        }

        /// <summary>
        /// Treats End as inclusive, as GetEditorRegion produces it, and makes the delete plus
        /// insert one undo step.
        /// </summary>
        public void ReplaceEditorRegion(EditorRegion region)
        {
            programEditor.BeginUndoAction();
            programEditor.DeleteRange(region.Start, region.End - region.Start + 1);
            programEditor.InsertText(region.Start, region.Text);
            programEditor.EndUndoAction();
        }

        public void SetEditorStyle(CodeEditorStyle style)
        {
            StyleAdapter.SetEditorStyle(style);
        }

        #endregion

        #region UI事件

        private void programEditor_TextChanged(object sender, EventArgs e)
        {
            // Every text change may change the digit count, so the margin check runs first and
            // then the content-changed event goes to the presenter.
            UpdateLineNumberMargin();
            EventTrigger.TriggerEvent<WorkstationNodeDataEventArgs>(ContentChanged, this, new WorkstationNodeDataEventArgs(Node));
        }

        private void UpdateLineNumberMargin()
        {
            // Only a change in digit count resizes the margin; going from 99 to 100 lines changes
            // 2 digits to 3 and triggers a resize, while 100 to 101 does not.
            int currentLines = programEditor.Lines.Count;
            int digitNums = currentLines.ToString().Length;
            if (!NeedUpdateLineNumberMargin(digitNums))
                return;
            UpdateLineNumberMarginBy(digitNums);
        }
        
        private bool NeedUpdateLineNumberMargin(int maxLineNumberCharLength)
        {
            if (maxLineNumberCharLength == MaxLineNumberCharLength)
                return false;
            return true;
        }

        /// <summary>
        /// Measures one more '9' than the digit count in the line-number style; for 3 digits the
        /// string "9999" is measured and 2 pixels of padding are added.
        /// </summary>
        private void UpdateLineNumberMarginBy(int maxLineNumberCharLength)
        {
            // Based on the maximum number of digits required
            // to display the line number, calculate the width
            // required for margin 0 and set its width
            string lineNumberString = new string('9', maxLineNumberCharLength + 1);
            this.programEditor.Margins[LineNumberMargin].Width = this.programEditor.TextWidth(ScintillaNET.Style.LineNumber, lineNumberString) + LineNumberPadding;
            MaxLineNumberCharLength = maxLineNumberCharLength;
        }

        private void programEditor_ZoomChanged(object sender, EventArgs e)
        {
            // Zoom changes the pixel width of the digits even when their count is unchanged, so
            // the margin is always resized here without the digit-count check.
            int digitNums = programEditor.Lines.Count.ToString().Length;
            UpdateLineNumberMarginBy(digitNums);
        }

        private void programEditor_MarginClick(object sender, MarginClickEventArgs e)
        {
            // Only clicks in margin 1 (the breakpoint margin) toggle; the line is found from the
            // click position.
            if (e.Margin != BreakpointMargin)
                return;
            Line line = programEditor.Lines[programEditor.LineFromPosition(e.Position)];
            SetBreakPoint(line);
        }

        /// <summary>
        /// Toggles the breakpoint on a line. On a blank line it can only remove, and only while the
        /// presenter reports Modified; otherwise it logs that blank lines cannot take breakpoints.
        /// On other lines the toggle is posted: removal needs IsCanRemoveBreakpoint, addition needs
        /// IsCanAddBreakpoint, a build request and a successful IsCanSetBreakpoint check with the
        /// file name and 1-based line.
        /// </summary>
        private void SetBreakPoint(Line line)
        {
            if (string.IsNullOrWhiteSpace(line.Text))
            {
                if (EditPresenter.Modified)
                {
                    SyncContext.Post(state =>
                    {
                        if ((line.MarkerGet() & BreakpointMarkMask) != 0)
                        {
                            if (!EditPresenter.IsCanRemoveBreakpoint)
                                return;
                            DoLineDeleteMarker(line);
                            EventTrigger.TriggerEvent(BreakPointChangedEvent, null, null);
                        }
                    }, null);
                }
                else
                    Logger.PrintTranslatedError("空白行不能设置断点");
                return;
            }
            else
            {
                SyncContext.Post(state =>
                {
                    if ((line.MarkerGet() & BreakpointMarkMask) != 0)
                    {
                        if (!EditPresenter.IsCanRemoveBreakpoint)
                            return;
                        DoLineDeleteMarker(line);
                        EventTrigger.TriggerEvent(BreakPointChangedEvent, null, null);//只是设置文本编辑框中的改变状态，防止无断点修改文本后，监控卡死情况
                    }
                    else
                    {
                        if (!EditPresenter.IsCanAddBreakpoint)
                            return;
                        //添加断点时，先进行下载，抓取最新的映射表
                        EventTrigger.TriggerEvent(ReqBuildProgramFileEvent, true, null);
                        //判断断点是否可设置
                        int ret = RcInterpreter.IsCanSetBreakpoint(Name, line.Index + 1);
                        // The marker is added only for SET_BREAKPOINT_SUCCEED; three known failure
                        // codes log their own messages, and any other result adds nothing and logs
                        // nothing.
                        if (ret == (int)ErrType.SET_BREAKPOINT_SUCCEED)
                        {
                            line.MarkerAdd(BreakpointMark);
                            EventTrigger.TriggerEvent(BreakPointChangedEvent, null, null);
                        }
                        else if (ret == (int)ErrType.CHECK_UNFINISHED)
                            Logger.PrintTranslatedError("文件尚未完成编译，不能设置断点");
                        else if (ret == (int)ErrType.NOT_FUNCTION)
                            Logger.PrintTranslatedError("所选行处于函数体外，不能设置断点");
                        else if (ret == (int)ErrType.NOT_CMD_ORIENT || ret == (int)ErrType.NOT_CMD_ORIENT_TOUCH)
                            Logger.PrintTranslatedError("该处设置断点无效");
                    }
                }, null);
            }
        }

        /// <summary>
        /// Shared list reused by the getter: each read clears and refills it, so a list obtained
        /// earlier changes on the next read.
        /// </summary>
        private readonly List<int> _breakPoints = new List<int>();
        public IList<int> BreakPoints
        {
            get
            {
                // Rebuilt from the markers at read time, with 1-based line numbers, which is the
                // format the setter accepts.
                _breakPoints.Clear();
                foreach (Line line in programEditor.Lines)
                {
                    if ((line.MarkerGet() & BreakpointMarkMask) != 0)
                        _breakPoints.Add(line.Index + 1);
                }
                return _breakPoints;
            }
            set
            {
                try
                {
                    // The setter posts the work, so the new breakpoints appear only after the
                    // callback runs; an exception from Post itself is ignored.
                    SyncContext.Post((state) =>
                    {
                        SetBreakPointsLines(value);
                    }, null);
                }
                catch (Exception e)
                {
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]//2038安全改造,提供CLR异常处理
        [SecurityCritical]
        private void SetBreakPointsLines(IList<int> lineNums)
        {
            try
            {
                ClearBreakPoints();
                if (lineNums == null)
                    return;
                foreach (int num in lineNums)
                {
                    // Only numbers from 1 to Count are accepted. The incoming numbers are
                    // 1-based, like those returned by BreakPoints.
                    if (num < 1 || num > programEditor.Lines.Count)
                    {
                        continue;
                    }
                    Line line = programEditor.Lines[num - 1];
                    if (line == null)
                    {
                        continue;
                    }
                    if (string.IsNullOrWhiteSpace(line.Text))
                    {
                        continue;
                    }
                    line.MarkerAdd(BreakpointMark);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// *清空所有红色或蓝色波浪线标记。
        /// </summary>
        public void ClearErrMarks()
        {
            try
            {
                // Resets the error indicator line by line; any exception stops the loop and is
                // ignored.
                for (int num = 0; num < programEditor.Lines.Count; num++)
                    ResetSyntaxError(num);
            }
            catch (Exception ex)
            {
            }
        }

        private void ClearBreakPoints()
        {
            try
            {
                // Runs DoLineDeleteMarker on each line whose marker bits include the breakpoint or
                // start-line bit; exceptions are ignored.
                foreach (Line line in programEditor.Lines)
                {
                    if ((line.MarkerGet() & (BreakpointMarkMask | StartLineMarkMask)) != 0)
                        DoLineDeleteMarker(line);
                }
            } 
            catch(Exception e)
            {

            }
        }

        /// <summary>
        /// Key handling stops at the first stage that claims the key: F1 filtering, debug shortcuts
        /// (which include any Shift combination), then the non-editable check. Only keys that pass
        /// all three reach the editing shortcuts and update LastLine; any exception is swallowed.
        /// </summary>
        private void programEditor_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!IsUsedKey(e))
                    return;
                if (DebugKeyDown(e))
                    return;
                if (OnKeyDownTip(e))
                    return;

                ProcessKeyDown(e);
                UpdateLastLine();
            }
            catch (Exception)
            {

            }
        }

        private bool IsUsedKey(KeyEventArgs e)
        {
            // The host is found two parents up; inside a floating document form, F1 opens the help
            // document through ActOnCallHelpDocument. F1 returns false in every case, so it never
            // reaches the later stages.
            var hostForm = this.Parent.Parent as DevExpress.XtraBars.Docking2010.FloatDocumentForm;//解决弹出窗口form中启用，监控窗口不能按快捷键F1进入帮助手册
            if (hostForm != null && e.KeyCode == Keys.F1)
            {
                ActOnCallHelpDocument();
                return false;
            }
            if (e.KeyCode == Keys.F1)
                return false;
            return true;
        }

        /// <summary>
        /// Marks Shift+F5, F6, F11, F5, F2, F8, F9 without Shift or Alt, and any Shift combination
        /// as handled; only F8 and F9 act here, and a handled key makes programEditor_KeyDown skip
        /// ProcessKeyDown.
        /// </summary>
        private bool DebugKeyDown(KeyEventArgs e)
        {
            bool handled = false;
            #region 停止

            if (e.Shift && e.KeyCode == Keys.F5)
            {
                handled = true;
            }
            #endregion 停止

            if (e.KeyCode == Keys.F6)//快捷步入
                handled = true;
            #region 全速运行
            if (e.KeyCode == Keys.F11)//全速运行
            {
                handled = true;
            }
            #endregion 全速运行

            #region 单句执行

            if (!e.Shift && e.KeyCode == Keys.F5)
            {
                handled = true;
            }
            if (!e.Shift && e.KeyCode == Keys.F2)
            {
                handled = true;
            }
            if (!e.Shift && e.KeyCode == Keys.F8)
            {
                // F8 snapshots the editor (1-based caret line, modified and read-only state, node,
                // debugging info) and sets the start line in the first task returned for that
                // state; an empty task list does nothing.
                CodeEditorState curState = new CodeEditorState() { FullName = this.Name, ReadOnly = this.ReadOnly, Modified = programEditor.Modified, CurrentLine = programEditor.CurrentLine + 1, Node = Node, DebuggingInfo = EditPresenter.DebuggingInfo };

                CodeEditorContextMgr contextMgr = new CodeEditorContextMgr(curState);
                int[] taskList = contextMgr.GetTaskList();
                if (taskList.Length >= 1)
                {
                    ProgDocSetStartLineInTask setStartLine = new ProgDocSetStartLineInTask(contextMgr, taskList[0]);
                    setStartLine.Execute("");
                }
                handled = true;
            }

            #endregion 单句执行
            #region 切换断点
            if (!e.Shift && !e.Alt && e.KeyCode == Keys.F9)
            {
                // F9 toggles the breakpoint on the caret line through the same path as a margin
                // click.
                Line line = programEditor.Lines[programEditor.CurrentLine];
                SetBreakPoint(line);
                handled = true;
            }
            #endregion 切换断点
            // Any key pressed with Shift is reported as handled, so it skips the editing shortcuts
            // and the LastLine update.
            if (e.Shift)//不响应任何按下shift键的处理
                handled = true;
            return handled;
        }
        //解决INSERT按键无法更新状态量问题
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Insert flips InsertKeyState before the presenter is asked to refresh;
            // SetInsertKeyState is called for every command key, not only Insert.
            switch (keyData)
            {
                case Keys.Insert:
                    InsertKeyState = !InsertKeyState;
                    break;
            }
            EditPresenter.SetInsertKeyState();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ProcessKeyDown(KeyEventArgs e)
        {
            if (e == null) return;
            // Ctrl+V goes through the presenter's Paste rather than this view's Paste; Ctrl+X and
            // Ctrl+C call the local Cut and Copy.
            if (e.Control && e.KeyCode == Keys.S)
                EventTrigger.TriggerEvent(FileSaveRequired, this, EventArgs.Empty);
            if (e.Control && e.KeyCode == Keys.K)
                EventTrigger.TriggerEvent(FormatAllRequired, this, EventArgs.Empty);
            if (e.Control && e.KeyCode == Keys.Right)
                StyleAdapter.FindNextEditBlock();
            if (e.Control && e.KeyCode == Keys.Left)
                StyleAdapter.FindPreviousEditBlock();
            if (e.Control && e.KeyCode == Keys.X)
                Cut();
            if (e.Control && e.KeyCode == Keys.V)
                EditPresenter.Paste();
            if (e.Control && e.KeyCode == Keys.C)
                Copy();
            // Keys.D3 is the 3 key on the main row: Ctrl+3 comments the selected lines and Alt+3
            // uncomments them.
            if (e.Control && e.KeyCode == Keys.D3)//注释
            {
                Comment();
            }
            if (e.Alt && e.KeyCode == Keys.D3)//解除注释
            {
                UnComment();
            }
            // Enter only warns once the document is over the line limit; the line break itself is
            // not blocked.
            if (e.KeyCode == Keys.Return && TextLineCount() > EditPresenter.SaveDotProLinesNumLimit)
            {
                Logger.PrintWarning(UITools.GTR("{0} 文本内容超过{1}行, 继续编辑可能无法保存.")
                    .Replace("{0}", System.IO.Path.GetFileName(Name)??"")
                    .Replace("{1}", EditPresenter.SaveDotProLinesNumLimit.ToString()??""));
            }
            // SuppressKeyPress stays false so that KeyPress still fires; programEditor_KeyPress
            // relies on it to start the syntax check for Enter.
            e.Handled = true;
            e.SuppressKeyPress = false;
        }

        private void programEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ReadOnly)
                return;
            // The autocomplete tooltip lasts 3000 ms when the style adapter asks for it and 0 ms
            // otherwise; the property is assigned only when the value differs.
            int toolTipTime = StyleAdapter.NeedShowToolTip() ? 3000 : 0;
            if (autoCompleteMenu.ToolTipDuration != toolTipTime)
                autoCompleteMenu.ToolTipDuration = toolTipTime;
            autoCompleteMenu.AutoPopup = StyleAdapter.NeedShowAutoCompleteMenu(e.KeyChar);
            if (e.KeyChar != '\r')
                return;
            IDictionary<int, OneLineCode> codeLines = new Dictionary<int, OneLineCode>();
            OneLineCode lastLine = GetOneLineCode(programEditor.CurrentLine - 1);
            codeLines.Add((int)lastLine.LineNumber, lastLine);
            OneLineCode nextLine = GetOneLineCode(programEditor.CurrentLine);
            codeLines.Add((int)nextLine.LineNumber, nextLine);
            SyntaxCheckTriggeredFor(programEditor.CurrentLine - 1, codeLines);
        }

        private void SyntaxCheckTriggeredFor(int lineNumber, IDictionary<int, OneLineCode> codeLines)
        {
            // EnterKey tells the handler, and in turn FormatOneLineCodeFor, to reindent the lines
            // in the map.
            AddOneLineCodeEventArgs e = new AddOneLineCodeEventArgs(codeLines, SyntaxCheckTriggerSource.EnterKey, lineNumber);
            EventTrigger.TriggerEvent<AddOneLineCodeEventArgs>(SyntaxCheckTriggered, this, e);
        }

        private void programEditor_Click(object sender, EventArgs e)
        {
            // Nothing happens while the caret stays on the same line, including the warning and
            // the clearing of same-string highlights.
            if (LastLine == programEditor.CurrentLine)
                return;
            EditingLineChanged();
            int textLinesNum = TextLineCount();
            if (textLinesNum > EditPresenter.SaveDotProLinesNumLimit)
            {
                Logger.PrintWarning(UITools.GTR("{0} 文本内容超过{1}行, 继续编辑可能无法保存.")
                    .Replace("{0}", System.IO.Path.GetFileName(Name) ?? "")
                    .Replace("{1}", EditPresenter.SaveDotProLinesNumLimit.ToString()));
            }
            // Clears the double-click occurrence highlights once the caret has moved to another
            // line.
            StyleAdapter.ClearTheSameStringIndicators();
        }

        private void EditingLineChanged()
        {
            IDictionary<int, OneLineCode> codeLines = new Dictionary<int, OneLineCode>();
            OneLineCode lastLine = GetOneLineCode(LastLine);
            codeLines.Add(LastLine, lastLine);
            OneLineCode theSecondLastLine = FindFirstValidLineBefore(LastLine - 1);
            codeLines.Add(LastLine - 1, theSecondLastLine);
            OneLineCode nextLine = GetOneLineCode(LastLine + 1);
            codeLines.Add(LastLine + 1, nextLine);
            AddOneLineCodeEventArgs e = new AddOneLineCodeEventArgs(codeLines, SyntaxCheckTriggerSource.Click, LastLine);
            EventTrigger.TriggerEvent<AddOneLineCodeEventArgs>(SyntaxCheckTriggered, this, e);
            // LastLine moves to the new caret line only after the event, so the event describes
            // the line that was left.
            UpdateLastLine();
        }

        private void UpdateLastLine()
        {
            LastLine = programEditor.CurrentLine;
        }

        private void CodeEditorView_Load(object sender, EventArgs e)
        {
            // The designer leaves TargetControlWrapper null; the autocomplete menu is attached to
            // the editor only here, on Load, before EditorLoaded is raised.
            this.programEditor.Focus();
            programEditor.ScrollWidthTracking = true;
            autoCompleteMenu.TargetControlWrapper = new ScintillaWrapper(programEditor);
            EventTrigger.TriggerEvent(EditorLoaded, this, EventArgs.Empty);
        }

        private void programEditor_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                StyleAdapter.SelectEditBlock();
            }
            else
            {
                // For buttons other than the left one, a state snapshot drives the context menu:
                // 1-based caret line, trimmed line text, the word before the caret and the caret
                // offset inside it. Example: caret 23 in a word starting at 20 gives CursorVarPos
                // 3.
                EditorRegion region =  StyleAdapter.GetCursorVarTotalRegion(CurrentPosition - 1);
                CodeEditorState curState = new CodeEditorState() { FullName = this.Name, ReadOnly = this.ReadOnly, Modified = programEditor.Modified, CurrentLine = programEditor.CurrentLine + 1, CurrentLineStr = programEditor.Lines[programEditor.CurrentLine].Text.Trim(), Node = Node, CursorVarStr = region.Valid() ? region.Text : null, CursorVarPos = region.Valid() ? (CurrentPosition - region.Start) : 0, DebuggingInfo = EditPresenter.DebuggingInfo};
                CodeEditorContextMgr contextMgr = new CodeEditorContextMgr(curState);
                // The executor map is replaced for each menu shown, so a click on an item from an
                // earlier menu finds no executor.
                MenuItenExecutorsDic = MultiLevelContextCreater.Show(contextMgr.GetMenu(), this, PopupMenu, e.Location);
            }
        }
        private void OnContextMenuItemClick(object sender, DXMenuItemEventArgs e)
        {
            if (MenuItenExecutorsDic.ContainsKey(e.Item))
            {
                MenuItenExecutorsDic[e.Item].Execute("");
            }
        }

        private void programEditor_ModifyAttempt(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ModifyAttempt, this, EventArgs.Empty);
        }

        private void programEditor_CharAdded(object sender, CharAddedEventArgs e)
        {
            EventTrigger.TriggerEvent<CharInsertedEventArgs>(CharAdded, this, new CharInsertedEventArgs(e.Char));
        }

        private void programEditor_Enter(object sender, EventArgs e)
        {
            // Gaining focus requests a global check.
            EventTrigger.TriggerEvent(GlobalCheckRequired, this, EventArgs.Empty);
        }
        private void InitTimer()
        {
            // Fires every 3000 ms from construction onward; OnTimer does nothing unless the editor
            // has focus.
            _reqBuildTimer = new System.Windows.Forms.Timer
            {
                Interval = 3000,
                Enabled = true
            };
            _reqBuildTimer.Tick += OnTimer;
        }

        private void OnTimer(object sender, EventArgs e)
        {
            if (!ProgramEditor.Focused)
                return;
            // false in the sender slot marks a periodic build request, as opposed to the true sent
            // when adding a breakpoint.
            EventTrigger.TriggerEvent(ReqBuildProgramFileEvent, false, null);
        }

        /// <summary>
        /// Set by autoCompleteMenu_Selecting to the CRLF-plus-spaces text used for expansion and
        /// reset by autoCompleteMenu_Selected after restoring the item.
        /// </summary>
        private string _replaceStr = "";
        private void autoCompleteMenu_Selecting(object sender, SelectingEventArgs e)
        {
            try
            {
                // For multi-line items, each "\n" becomes CRLF followed by as many spaces as the
                // caret line's indentation columns. Example: indentation 4 turns "If a\nEnd" into
                // "If a\r\n    End". Exceptions are swallowed.
                string item = e.Item.Text;
                if (item.Contains("\n"))
                {
                    //处理tab数
                    int tabindex = ProgramEditor.Lines[CurrentLine].Indentation;
                    _replaceStr = "\r\n";
                    for (int i = 0; i < tabindex; i++)
                        _replaceStr += " ";
                    e.Item.Text = item.Replace("\n", _replaceStr);
                }
            }
            catch (Exception)
            {
            }
        }

        private void autoCompleteMenu_Selected(object sender, SelectedEventArgs e)
        {
            // Reverses the expansion so the stored menu item keeps its "\n" form for the next use.
            string item = e.Item.Text;
            if (_replaceStr != "" && item.Contains(_replaceStr))
            {
                e.Item.Text = item.Replace(_replaceStr, "\n");
                _replaceStr = "";
            }
            // Items containing '<' or '[' move the caret to the next edit block right after
            // insertion.
            if (item.Contains("<") || item.Contains("["))
                StyleAdapter.FindNextEditBlock();
            
        }

        private void programEditor_DoubleClick(object sender, DoubleClickEventArgs e)
        {
            // Old occurrence highlights are cleared first; a blank selection leaves none.
            StyleAdapter.ClearTheSameStringIndicators();
            string selectedStr = programEditor.SelectedText;
            if (string.IsNullOrWhiteSpace(selectedStr))
                return;
            StyleAdapter.IndicatTheSameString(selectedStr);
        }

        /// <summary>
        /// Replaces a point assignment on the first selected line with the controller's current
        /// position. It relies on the line holding '[', ']' and '=', as IsCanGetCurPoint checks.
        /// Example: "JP[3] = {...};" gives type "JP", tag "[3]" and name "JP[3] ", leading
        /// indentation included. The values are read before the user confirms; Cancel or a failed
        /// read returns false and leaves the text as it is.
        /// </summary>
        public bool GetCurPoint()
        {
            Tuple<int, int> selectedLines = StyleAdapter.GetSelectedLines();
            int startLine = selectedLines.Item1;

            OneLineCode lineCode = GetOneLineCode(startLine);
            //检测点对象，获取后点初始化
            string strLineCode = lineCode.CodeContent;
            int startjointTagIndex = strLineCode.IndexOf("[");
            string PositionType = strLineCode.Substring(0, startjointTagIndex).Trim();
            int endjointTagIndex = strLineCode.IndexOf("]");
            string jointTag = strLineCode.Substring(startjointTagIndex, endjointTagIndex - startjointTagIndex + 1);
            int indexEqual = strLineCode.IndexOf("=");
            string pointName = strLineCode.Substring(0, indexEqual);

            // Only "JP" in any letter case reads joint values; LP, P and every other prefix take
            // the Cartesian branch.
            if (PositionType.ToUpper() == "JP" )
            {
                M_JPos jpos = new M_JPos();

                #region 关节点
                
                bool bRet = MController.GetInstance().GetPosition().GetCurJPos(ref jpos);
                if (!bRet)
                {
                    return false;
                }

                // Joint and external-axis values are written with three decimals each, six per
                // group.
                string strJoint = string.Format("({0:F3},{1:F3},{2:F3},{3:F3},{4:F3},{5:F3})", jpos.JointData[0], jpos.JointData[1], jpos.JointData[2], jpos.JointData[3], jpos.JointData[4], jpos.JointData[5]);
                string strExj = string.Format("({0:F3},{1:F3},{2:F3},{3:F3},{4:F3},{5:F3})", jpos.EPosData[0], jpos.EPosData[1], jpos.EPosData[2], jpos.EPosData[3], jpos.EPosData[4], jpos.EPosData[5]);
                lineCode.CodeContent = pointName + "= {" + strJoint + "," + strExj + "};\r\n";

            }
            #endregion
            else
            {
                #region 笛卡尔空间

                // The Cartesian read uses the controller's current tool and work-object ids; the
                // work-object id is cast to M_ReferObj.
                ushort toolNo = MController.GetInstance().GetTool().GetCurrentId();
                ushort wobjNo = MController.GetInstance().GetWobj().GetCurrentId();
                M_RobPos pos = new M_RobPos();
                M_ReadCurPosState posState = M_ReadCurPosState.READ_POS_OK;
                bool bRet = MController.GetInstance().GetPosition().GetCurPos(toolNo, (M_ReferObj)wobjNo, ref posState, ref pos, false);
                if (!bRet)
                {
                    return false;
                }

                string strRPos = string.Format("({0:F3},{1:F3},{2:F3},{3:F3},{4:F3},{5:F3})", pos.RPosData[0], pos.RPosData[1], pos.RPosData[2], pos.RPosData[3], pos.RPosData[4], pos.RPosData[5]);
                // Arm parameters are written without number formatting, four values, between the
                // position and external-axis groups.
                string strArm = string.Format("({0},{1},{2},{3})", pos.ArmParm[0], pos.ArmParm[1], pos.ArmParm[2], pos.ArmParm[3]);
                string strExj = string.Format("({0:F3},{1:F3},{2:F3},{3:F3},{4:F3},{5:F3})", pos.EPosData[0], pos.EPosData[1], pos.EPosData[2], pos.EPosData[3], pos.EPosData[4], pos.EPosData[5]);
                lineCode.CodeContent = pointName + "= {" + strRPos + "," + strArm + "," + strExj + "};\r\n";
            }
            #endregion
            DialogResult result = XtraMessageBox.Show(UITools.GTR("是否替换点") + PositionType + jointTag + "?", UITools.GTR("提示"), System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result != DialogResult.OK)
            {
                return false;
            }
            // The replacement is one undo step and ends with CRLF, as ReplaceLine requires.
            programEditor.BeginUndoAction();
            ReplaceLine(lineCode);
            programEditor.EndUndoAction();
            EventTrigger.TriggerEvent(GlobalCheckRequired, this, EventArgs.Empty);
            programEditor.SelectionStart = programEditor.Lines[startLine].Position;
            return true;
        }

        public bool IsCanGetCurPoint()
        {
            Tuple<int, int> selectedLines = StyleAdapter.GetSelectedLines();
            int startLine = selectedLines.Item1;

            OneLineCode lineCode = GetOneLineCode(startLine);
            //检测点对象，获取后点初始化
            string strLineCode = lineCode.CodeContent;
            // Works on the line with all spaces removed. It accepts "TYPE[n]={...}" where TYPE is
            // JP, LP or P in any case, ']' is the last character before '=', n is "0" or a
            // positive integer, and the right side starts with '{' and contains '}'. Example:
            // "lp[12]={...}" passes; "JP[-1]=..." and "JP[a]=..." fail, the latter because
            // TryParse leaves 0.
            string strTrim = strLineCode.Replace(" ", "").Trim();
            string strZuobiao = "";
            string strJoint = "";
            int indexEqual = strTrim.IndexOf("=");
            if (indexEqual == -1)//非赋值语句
            {
                return false;
            }
            string strLeft = strTrim.Substring(0, indexEqual);
            int startjointTagIndex = strLeft.IndexOf("[");
            if (startjointTagIndex == -1)//非赋值语句
            {
                return false;
            }

            strZuobiao = strLeft.Substring(0, startjointTagIndex);
            if (strZuobiao.ToUpper() != "JP" && strZuobiao.ToUpper() != "LP" && strZuobiao.ToUpper() != "P")
            {
                return false;
            }

            int endjointTagIndex = strLeft.IndexOf("]");
            if (endjointTagIndex == -1 || endjointTagIndex != (strLeft.Length - 1))//非赋值语句
            {
                return false;
            }

            strJoint = strLeft.Substring(startjointTagIndex + 1, endjointTagIndex - startjointTagIndex - 1);

            if (strJoint != "0")
            {
                int nJoint = 0;
                int.TryParse(strJoint, out nJoint);
                if (nJoint == 0 || nJoint < 0)//非赋值语句
                {
                    return false;
                }
            }
            string strPos = strTrim.Substring(indexEqual + 1, strTrim.Length - indexEqual - 1);
            int startPosIndex = strPos.IndexOf("{");
            if (startPosIndex == -1 || startPosIndex != 0)//非赋值语句
            {
                return false;
            }

            int endPosIndex = strPos.IndexOf("}");
            if (endPosIndex == -1)//非赋值语句
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Holds the word under the mouse set by programEditor_MouseMove, or an empty string while
        /// the mouse is over a comment line or not over a word.
        /// </summary>
        public string ContextMgr { get; set; }
        //当前鼠标悬停处字符位置和行数，相当于光标所在处的字符和位置
        public int HoverCursorVarPos { get; set; }
        /// <summary>
        /// Zero-based line under the mouse from the last mouse move.
        /// </summary>
        public int HoverLine { get; set; }
        /// <summary>
        /// Mouse position in editor client coordinates from the last move; ShowMouseVarValue places
        /// the flyout from it.
        /// </summary>
        public Point WorkPoint { get; set; }
        private void programEditor_MouseMove(object sender, MouseEventArgs e)
        {
            // Uses the current cursor position converted to editor client coordinates rather than
            // the event's coordinates.
            Point screenCoordinate = System.Windows.Forms.Control.MousePosition;
            Point clientCoordinate = programEditor.PointToClient(screenCoordinate);
            int pos = ProgramEditor.CharPositionFromPoint(clientCoordinate.X, clientCoordinate.Y);
            EditorRegion region = StyleAdapter.GetCursorVarTotalRegion(pos);
            string cursorVarStr = region.Valid() ? region.Text : null;
            int curLine = programEditor.LineFromPosition(pos);

            //当前鼠标处于正在编辑的字符内部时显示监控
            HoverCursorVarPos = region.Valid() ? (pos - region.Start) : 0;
            ContextMgr = cursorVarStr;
            HoverLine = curLine;
            WorkPoint = clientCoordinate;

            //当前悬停行有效时才去允许显示鼠标监控信息，若悬停行为空或者无效则不执行
            OneLineCode lineCode = GetOneLineCode(curLine);
            string CodeStr = lineCode.CodeContent.TrimStart();
            // Over a comment line or a non-word, the flyout is hidden and its Tag and ContextMgr
            // are emptied; the hover event below is raised on every move either way.
            if (CodeStr.StartsWith("#") || string.IsNullOrWhiteSpace(cursorVarStr))
            {
                HideFlyoutPanel();
                FlyoutPanel.Tag = "";
                ContextMgr = string.Empty;
            }
            EventTrigger.TriggerEvent<MouseEventArgs>(ProgramEditorMouseHover, this, e);
        }
        public void HideFlyoutPanel()
        {
            // Hides only a visible panel, so repeated calls during mouse moves are harmless.
            if (FlyoutPanel.Visible)
            {
                FlyoutPanel.HidePopup(true);
            }
        }
        //传入修改的FlyoutPanel的大小
        public void ChangeFlyoutPanelSize(object sender, EventArgs e)
        {
            try
            {
                // sender must be an int[] of {width, height}; any other sender causes an exception
                // that is logged.
                int[] Data = sender as int[];
                int Width = Data[0];
                int Height = Data[1];
                FlyoutPanel.HidePopup(true);
                // The monitor view is undocked while the panel is resized and docked to fill again
                // before the panel is shown.
                _mouseVarMonitorView.Dock = DockStyle.None;
                _mouseVarMonitorView.IsSelected = false;
                FlyoutPanel.Size = new System.Drawing.Size(Width, Height);
                _mouseVarMonitorView.Dock = DockStyle.Fill;
                FlyoutPanel.ShowPopup(true);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        public void ShowMouseVarValue(string varName)
        {
            //遇到无法发送数据请求的变量则不显示
            if (!EditPresenter.SucessedGetVarData)
                return;
            //显示监控信息之前首先更新Tag为程序执行名称
            FlyoutPanel.Tag = varName;
            //设置景深监控的起始位置，当前悬浮位置的起点，程序行的起点坐标
            int startX = WorkPoint.X;
            int startY = WorkPoint.Y;
            //往下偏移一行的位置
            int endY = WorkPoint.Y;
            //获取屏幕大小
            Rectangle rc = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            if (ProgramEditor.Lines.Count > 0)
            {
                //求出程序行序号
                int locationLine = WorkPoint.Y / ProgramEditor.Lines[0].Height;
                //上一行
                startY = ProgramEditor.Lines[0].Height * (locationLine + 1);
                //下一行
                endY = ProgramEditor.Lines[0].Height * (locationLine);
            }
            //窗口位置
            Point point = programEditor.PointToScreen(WorkPoint);
            // The panel takes the monitor view's ControlSize, width then height, before the fit
            // tests.
            FlyoutPanel.Size = new System.Drawing.Size(_mouseVarMonitorView.ControlSize[0], _mouseVarMonitorView.ControlSize[1]);
            // Fit tests use the primary screen bounds with 50 pixels kept free at the bottom: the
            // panel goes below-right by default, above when too low, left when too far right, and
            // above-left when both. When a sum equals its bound exactly, none of the branches
            // matches and the previous location is kept.
            if (rc.Height - 50 > FlyoutPanel.Height + point.Y && rc.Width > FlyoutPanel.Width + point.X)
            {
                FlyoutPanel.Options.Location = new System.Drawing.Point(startX, startY);
            }
            //当前窗口在上方而控件在下方，设置景深窗口显示在鼠标所在悬浮处的正下方
            else if (rc.Height - 50 < FlyoutPanel.Height + point.Y && rc.Width > FlyoutPanel.Width + point.X)
            {
                FlyoutPanel.Options.Location = new System.Drawing.Point(startX, endY - FlyoutPanel.Height);

            }
            //当前窗口在左方而控件在右方，设置景深窗口显示在鼠标所在悬浮处的左下方
            else if (rc.Height - 50 > FlyoutPanel.Height + point.Y && rc.Width < FlyoutPanel.Width + point.X)
            {
                FlyoutPanel.Options.Location = new System.Drawing.Point(startX - FlyoutPanel.Width, startY);
            }
            //当前窗口在右下角，设置景深窗口显示在悬浮处的左上方
            else if (rc.Height - 50 < FlyoutPanel.Height + point.Y && rc.Width < FlyoutPanel.Width + point.X)
            {
                FlyoutPanel.Options.Location = new System.Drawing.Point(startX - FlyoutPanel.Width, endY - FlyoutPanel.Height);
            }
            FlyoutPanel.ShowPopup(true);
        }
        #endregion

        public void StartUp()
        {
        }

        public void TearDown()
        {
        }

    }
}
