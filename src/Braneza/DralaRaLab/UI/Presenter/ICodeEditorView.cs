/*
 * Contract between the code-editor presenter and its text editor. The presenter loads text with
 * LoadCode and reads the stored program back with GetCode. It passes syntax analysis results in
 * for formatting and error marking, and drives clipboard, undo/redo, comment, find/replace,
 * breakpoint and run-line operations. The editor also implements IService, exposes an autocomplete
 * menu and a settable synchronization context, and hosts a mouse-hover variable monitor.
 */
using System.Collections.Generic;
using System.Threading;
using AutocompleteMenuNS;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ICodeEditorView : IView, IService
    {
        bool ReadOnly { get; set; }
        int CurrentPosition { get; }

        AutocompleteMenu AutocompleteMenu { get; }

        WorkstationNodeData Node { get; }

        /// <summary>
        /// When findMode is omitted it defaults to FindMode.Backward. The match is returned as an
        /// EditorRegion, which ReplaceEditorRegion can take back.
        /// </summary>
        EditorRegion GetEditorRegion(int startPos, string regex, FindMode findMode = FindMode.Backward);

        void ReplaceEditorRegion(EditorRegion region);
        void SetEditorStyle(CodeEditorStyle style);

        /// <summary>
        /// Formats a single line from the analysis results keyed by int and receives the source
        /// that triggered the check.
        /// </summary>
        void FormatOneLineCodeFor(uint lineNumber, IDictionary<int, SyntaxAnalyseResult> analyseResults, SyntaxCheckTriggerSource triggerSource);

        /// <summary>
        /// Unlike FormatOneLineCodeFor, takes the whole result dictionary with no line number and
        /// no trigger source.
        /// </summary>
        void FormatAll(IDictionary<int, SyntaxAnalyseResult> analyseResults);

        /// <summary>
        /// Two overloads: one takes errors grouped in lists under int keys, the other takes a flat
        /// sequence.
        /// </summary>
        void MarkErrorLine(IDictionary<int, IList<SyntaxError>> syntaxErrors);
        void MarkErrorLine(IEnumerable<SyntaxError> syntaxErrors);

        void SetSyntaxWords(IDictionary<string, SyntaxInfo> syntaxInfo);

        /// <summary>
        /// 获取实际存储的代码文本内容
        /// </summary>
        /// <returns>实际的代码文本</returns>
        ProgramFile GetCode();

        string GetSelectedCode();

        int[] GetSelectedPos();

        void SelectedClear();

        /// <summary>
        /// 将指定文本设置为实际编写的代码文本
        /// </summary>
        /// <param name="code">指定的代码文本</param>
        void LoadCode(string code);

        void RemoveEmptyLine();

        void EmptyUndoBuffer();

        void SetSaved();

        //剪切板功能
        bool Copy();
        /// <summary>
        /// Clipboard, undo/redo and comment operations each report their outcome as a bool.
        /// </summary>
        bool Cut();
        bool Paste();

        //撤销重做
        bool Undo();
        bool Redo();

        // 注释/取消
        bool Comment();
        bool UnComment();

        /// <summary>
        /// 激活当前界面
        /// </summary>
        void Activate();

        /// <summary>
        /// 查找指定的关键字
        /// </summary>
        /// <param name="keyword">指定关键字</param>
        /// <param name="position">寻找起始位置索引值</param>
        /// <param name="isGotoPosition">找到后是否跳转到该位置</param>
        /// <returns>查找结果，true：查找成功；false：查找失败</returns>
        bool Find(string keyword, int position, bool isGotoPosition = false);

        /// <summary>
        /// 高亮指定关键字
        /// </summary>
        /// <param name="keyword">指定关键词</param>
        /// <param name="position">当前开始查找位置</param>
        /// <returns>查找并高亮是否成功</returns>
        bool Highlight(string keyword, int[] position);

        /// <summary>
        /// 清除高亮区域
        /// </summary>
        void ClearHighlight();

        /// <summary>
        /// 查找替换操作
        /// </summary>
        /// <param name="sourceString">待替换原始字符串</param>
        /// <param name="replaceString">将要替换字符串</param>
        /// <param name="position">待替换原始字符起始位置</param>
        /// <returns>替换是否成功</returns>
        bool Replace(string sourceString, string replaceString, int position);

        //断点设置
        IList<int> BreakPoints { get; set; }
        //故障行标记


        void ClearErrMarks();
        
        /// <summary>
        /// MarkError marks one line number, and ClearErrMarks removes the marks.
        /// </summary>
        void MarkError(int lineNum);
        //跳转到指定行
        void GotoLine(int lineNum);

        //返回当前行
        int CurrentLine { get; }
        /// <summary>
        /// EdittingPosInfo is an int array; IMainView declares a write-only property with the same
        /// name and type.
        /// </summary>
        int[] EdittingPosInfo { get; }

        /// <summary>
        /// InsertKeyState is both readable and settable here, and IMainView also declares it with a
        /// getter and a setter.
        /// </summary>
        bool InsertKeyState { get; set; }
        void SetStartLineMark(int startLine);

        void SetRunLineMark(int runLineNum);

        /// <summary>
        /// Unlike several other views in this namespace, the editor lets its synchronization
        /// context be assigned from outside.
        /// </summary>
        SynchronizationContext SyncContext { get; set; }

        string GetSelectedStr();

        //设置断点开关
        void SetBreakpointFlag(bool enable);
        void AppendText(string str);
        void AddTaskEnterFunc();
        void ReplaceNewlineSymbol();
        void ReplaceCRbyCRLF();
        /// <summary>
        /// SetBreakpoint and DeleteBreakpoint act on one line, while BreakPoints gets or replaces
        /// the whole set as an IList&lt;int&gt;.
        /// </summary>
        void SetBreakpoint(int lineNum);
        void DeleteBreakpoint(int lineNum);

        string ContextMgr { get; set; }
        /// <summary>
        /// Hover state is kept as an int position and an int line; it sits next to
        /// ShowMouseVarValue and HideFlyoutPanel, which show and hide the value.
        /// </summary>
        int HoverCursorVarPos { get; set; }
        int HoverLine { get; set; }

        /// <summary>
        /// Read-only access to the hover variable monitor view that the editor hosts.
        /// </summary>
        IMouseVarMonitorView MouseVarMonitorView { get; }
        void ShowMouseVarValue(string varName);
        void HideFlyoutPanel();
        int TextLineCount();
        bool GetCurPoint();
        bool IsCanGetCurPoint();
    }
}
