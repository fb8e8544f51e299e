namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Snapshot of a code editor taken when its context menu opens: the document, the cursor line
    /// and the variable under the cursor. The menu handlers act on it.
    /// </summary>
    public class CodeEditorState
    {
        /// <summary>文档全名</summary>
        public string FullName { get; set; }
        public bool ReadOnly { get; set; }
        public bool Modified { get; set; }
        /// <summary>当前行号(从1开始)</summary>
        public int CurrentLine { get; set; }
        /// <summary>当前行内容</summary>
        public string CurrentLineStr { get; set; }
        /// <summary>工作台上文档对应的节点</summary>
        public WorkstationNodeData Node { get; set; }
        /// <summary>光标处的变量文本</summary>
        public string CursorVarStr { get; set; }
        /// <summary>光标在变量文本中的位置</summary>
        public int CursorVarPos { get; set; }
        public DocumentDebuggingInfo DebuggingInfo { get; set; }
    }
}
