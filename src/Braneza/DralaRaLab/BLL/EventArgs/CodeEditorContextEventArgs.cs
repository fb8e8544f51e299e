/*
 * Bundles a code editor state with context data for one event, both fixed at construction.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class CodeEditorContextEventArgs : System.EventArgs
    {
        /// <summary>
        /// 编辑器状态
        /// </summary>
        public CodeEditorState EditorState { get; private set; }

        /// <summary>
        /// 上下文数据
        /// </summary>
        public ContextData ContextData { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="editorState">编辑器状态</param>
        /// <param name="contextData">上下文数据</param>
        public CodeEditorContextEventArgs(CodeEditorState editorState, ContextData contextData)
        {
            // Both values are stored as given with no null check; the private setters keep them
            // unchanged after construction.
            EditorState = editorState;
            ContextData = contextData;
        }
    }
}
