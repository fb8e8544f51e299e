// Stand-in for ScintillaNET (the Scintilla code-editor control for WinForms): the event data of
// the editor events the IDE's code editor (CodeEditorView) handles.
using System;

namespace ScintillaNET
{
    /// <summary>A character was typed into the document.</summary>
    public class CharAddedEventArgs : EventArgs
    {
        public CharAddedEventArgs(int ch) { Char = ch; }

        /// <summary>The character typed.</summary>
        public int Char { get; }
    }

    /// <summary>The text was double-clicked.</summary>
    public class DoubleClickEventArgs : EventArgs
    {
        public DoubleClickEventArgs(int position) { Position = position; }

        /// <summary>Document position under the mouse.</summary>
        public int Position { get; }
    }

    /// <summary>A sensitive margin was clicked.</summary>
    public class MarginClickEventArgs : EventArgs
    {
        public MarginClickEventArgs(int margin, int position) { Margin = margin; Position = position; }

        /// <summary>Index of the margin clicked.</summary>
        public int Margin { get; }

        /// <summary>Document position of the start of the line clicked.</summary>
        public int Position { get; }
    }

    /// <summary>Text, selection or scroll position changed: the view must bring its decorations up to date.</summary>
    public class UpdateUIEventArgs : EventArgs
    {
    }
}
