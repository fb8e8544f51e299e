// Stand-in for ScintillaNET (the Scintilla code-editor control for WinForms): the document's lines
// as the IDE's code editor (CodeEditorView, RobotLanguageStyleAdapter, ScintillaHelper) reads
// and edits them. A line ends after "\r\n", "\n" or "\r"; its text includes that ending.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ScintillaNET
{
    /// <summary>One line of the document, by index.</summary>
    public class Line
    {
        private readonly Scintilla _owner;

        internal Line(Scintilla owner, int index)
        {
            _owner = owner;
            Index = index;
        }

        public int Index { get; }

        /// <summary>Position of the first character.</summary>
        public int Position => _owner.LineStart(Index);

        /// <summary>Position after the line ending (the start of the next line).</summary>
        public int EndPosition => Index + 1 < _owner.LineCount ? _owner.LineStart(Index + 1) : _owner.TextLength;

        /// <summary>Length including the line ending.</summary>
        public int Length => EndPosition - Position;

        /// <summary>Text including the line ending.</summary>
        public string Text => _owner.GetTextRange(Position, Length);

        /// <summary>Height of the line in pixels.</summary>
        public int Height => _owner.Font.Height;

        /// <summary>Width of the leading blanks in columns (a tab reaches the next tab stop). Setting it rewrites
        /// the leading blanks (with tabs if <see cref="Scintilla.UseTabs"/>).</summary>
        public int Indentation
        {
            get
            {
                string text = Text;
                int column = 0;
                foreach (char c in text)
                {
                    if (c == ' ') column++;
                    else if (c == '\t') column = (column / _owner.TabWidth + 1) * _owner.TabWidth;
                    else break;
                }
                return column;
            }
            set
            {
                if (value < 0) value = 0;
                string text = Text;
                int blanks = 0;
                while (blanks < text.Length && (text[blanks] == ' ' || text[blanks] == '\t'))
                    blanks++;
                string indent = _owner.UseTabs
                    ? new string('\t', value / _owner.TabWidth) + new string(' ', value % _owner.TabWidth)
                    : new string(' ', value);
                _owner.ReplaceRange(Position, blanks, indent);
            }
        }

        /// <summary>Markers on this line, one bit per marker number.</summary>
        public uint MarkerGet() => _owner.MarkerMask(Index);

        /// <summary>Puts marker <paramref name="marker"/> on this line.</summary>
        public void MarkerAdd(int marker) => _owner.SetMarker(Index, marker, true);

        /// <summary>Takes marker <paramref name="marker"/> (-1: every marker) off this line.</summary>
        public void MarkerDelete(int marker) => _owner.SetMarker(Index, marker, false);
    }

    /// <summary>The document's lines. There is always at least one; an index out of range is taken as the nearest
    /// line.</summary>
    public class LineCollection : IEnumerable<Line>
    {
        private readonly Scintilla _owner;

        internal LineCollection(Scintilla owner) { _owner = owner; }

        public int Count => _owner.LineCount;

        public Line this[int index] => new Line(_owner, Math.Max(0, Math.Min(index, Count - 1)));

        public IEnumerator<Line> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return new Line(_owner, i);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
