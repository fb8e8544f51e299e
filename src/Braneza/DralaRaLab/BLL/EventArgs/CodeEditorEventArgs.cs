/*
 * Event data holding only a code editor state, set once in the constructor.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class CodeEditorEventArgs : System.EventArgs
    {
        /// <summary>
        /// 编辑器状态
        /// </summary>
        public CodeEditorState EditorState { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="editorState">编辑器状态</param>
        public CodeEditorEventArgs(CodeEditorState editorState)
        {
            // Stored as passed; the private setter means handlers can read it but not replace it.
            EditorState = editorState;
        }
    }
}
