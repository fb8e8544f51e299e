// Stand-in for AutocompleteMenuNS.ScintillaWrapper, the IDE vendor's customised AutocompleteMenu's
// adapter to the Scintilla editor (CodeEditorView attaches it on load): what the menu reads from
// and writes to the editor.
using System;
using System.Drawing;
using System.Windows.Forms;
using ScintillaNET;

namespace AutocompleteMenuNS
{
    /// <summary>The menu's view of a Scintilla editor.</summary>
    public class ScintillaWrapper
    {
        public ScintillaWrapper(Scintilla target)
        {
            Target = target ?? throw new ArgumentNullException(nameof(target));
        }

        public Scintilla Target { get; }

        internal int CaretPosition => Target.CurrentPosition;

        /// <summary>Text of the caret's line up to the caret.</summary>
        internal string LineTextBeforeCaret()
        {
            int caret = Target.CurrentPosition;
            int start = Target.Lines[Target.LineFromPosition(caret)].Position;
            return Target.GetTextRange(start, caret - start);
        }

        /// <summary>Replaces the text from <paramref name="start"/> to the caret, as one undo step, and puts the caret
        /// after it.</summary>
        internal void ReplaceBeforeCaret(int start, string text)
        {
            int caret = Target.CurrentPosition;
            Target.BeginUndoAction();
            Target.SetSelection(caret, start);
            Target.ReplaceSelection(text);
            Target.EndUndoAction();
        }

        /// <summary>Screen point just below the caret.</summary>
        internal Point CaretScreenPoint()
        {
            Point p;
            try
            {
                p = Target.GetPositionFromCharIndex(Math.Max(0, Math.Min(Target.CurrentPosition, Target.TextLength - 1)));
            }
            catch (Exception)
            {
                p = Point.Empty;
            }
            return Target.PointToScreen(new Point(p.X, p.Y + Target.Font.Height + 2));
        }
    }
}
