// Stand-in for ScintillaNET's Scintilla control (the Scintilla code editor for WinForms), as the
// IDE's robot-program editor (CodeEditorView, RobotLanguageStyleAdapter, ScintillaHelper;
// CodeEditorPresenter through the view) uses it. It is a multi-line WinForms TextBox: the text,
// positions, lines, selection, targets and search, undo/redo (with undo groups and a save point),
// zoom and the typing events are real; markers, indicators, margins, styles, keywords, lexer and
// fold settings are kept as state (the default style's font and colours are applied to the box; a
// line that carries a marker is drawn tinted).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ScintillaNET
{
    /// <summary>The code editor.</summary>
    public class Scintilla : TextBox
    {
        /// <summary>Position returned when there is none (no match, no brace partner).</summary>
        public const int InvalidPosition = -1;

        private readonly StyleCollection _styles;
        private readonly MarkerCollection _markers = new MarkerCollection();
        private readonly MarginCollection _margins = new MarginCollection();
        private readonly IndicatorCollection _indicators = new IndicatorCollection();
        private readonly Dictionary<int, uint> _lineMarkers = new Dictionary<int, uint>();
        private readonly Dictionary<int, List<KeyValuePair<int, int>>> _indicatorRanges = new Dictionary<int, List<KeyValuePair<int, int>>>();
        private readonly HashSet<Keys> _clearedCmdKeys = new HashSet<Keys>();
        private readonly Dictionary<int, string> _keywordSets = new Dictionary<int, string>();
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        // Document cache: the text and where each line starts (rebuilt after a change).
        private string _text;
        private List<int> _lineStarts;
        // Text as of the last change seen, to work out what the next change did.
        private string _lastText = string.Empty;

        // Undo: groups of changes; a change is (position, removed text, inserted text).
        private sealed class Change
        {
            public int Position;
            public string Removed;
            public string Inserted;
        }
        private readonly List<List<Change>> _undo = new List<List<Change>>();
        private readonly List<List<Change>> _redo = new List<List<Change>>();
        private List<Change> _openGroup;
        private int _undoGroupDepth;
        private bool _applyingHistory;
        private bool _typing;
        private bool _lastGroupTyped;
        private int _savePoint;

        private int _pendingChar;
        private int _zoom;
        private float _baseFontSize = 10f;

        public Scintilla()
        {
            _styles = new StyleCollection(this);
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            HideSelection = false;
            Lines = new LineCollection(this);
            ApplyDefaultStyle();
        }

        #region Document

        /// <summary>The document's lines.</summary>
        public new LineCollection Lines { get; }

        public int TextLength => Document.Length;

        /// <summary>The whole document. A read-only document is not replaced: <see cref="ModifyAttempt"/> is
        /// raised.</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                if (ReadOnly)
                {
                    ModifyAttempt?.Invoke(this, EventArgs.Empty);
                    return;
                }
                base.Text = value;
                Select(0, 0); // the caret at the start, nothing selected: a first focus does not select it all
            }
        }

        private string Document => _text ?? (_text = base.Text ?? string.Empty);

        internal int LineCount => LineStarts.Count;

        internal int LineStart(int line) => LineStarts[line];

        private List<int> LineStarts
        {
            get
            {
                if (_lineStarts == null)
                    _lineStarts = ComputeLineStarts(Document);
                return _lineStarts;
            }
        }

        private static List<int> ComputeLineStarts(string text)
        {
            var starts = new List<int> { 0 };
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\r')
                {
                    if (i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    starts.Add(i + 1);
                }
                else if (c == '\n')
                {
                    starts.Add(i + 1);
                }
            }
            return starts;
        }

        private static int CountLineBreaks(string text)
        {
            return ComputeLineStarts(text).Count - 1;
        }

        /// <summary>Index of the line that holds <paramref name="position"/>.</summary>
        public int LineFromPosition(int position)
        {
            var starts = LineStarts;
            position = Clamp(position, 0, TextLength);
            int index = starts.BinarySearch(position);
            return index >= 0 ? index : ~index - 1;
        }

        /// <summary>Character at <paramref name="position"/>, 0 outside the text.</summary>
        public int GetCharAt(int position)
        {
            string text = Document;
            return position >= 0 && position < text.Length ? text[position] : 0;
        }

        /// <summary>The text from <paramref name="position"/>, <paramref name="length"/> characters (clipped to the
        /// text).</summary>
        public string GetTextRange(int position, int length)
        {
            string text = Document;
            int start = Clamp(position, 0, text.Length);
            int end = Clamp(position + Math.Max(0, length), start, text.Length);
            return text.Substring(start, end - start);
        }

        /// <summary>Column of <paramref name="position"/> on its line (a tab reaches the next tab stop).</summary>
        public int GetColumn(int position)
        {
            position = Clamp(position, 0, TextLength);
            int line = LineFromPosition(position);
            string text = Document;
            int column = 0;
            for (int i = LineStart(line); i < position; i++)
                column = text[i] == '\t' ? (column / TabWidth + 1) * TabWidth : column + 1;
            return column;
        }

        /// <summary>Columns per tab stop.</summary>
        public int TabWidth { get; set; } = 8;

        /// <summary>Whether indentation is written with tabs.</summary>
        public bool UseTabs { get; set; } = true;

        #endregion

        #region Editing

        /// <summary>Inserts <paramref name="text"/> at <paramref name="position"/> (-1: the caret).</summary>
        public void InsertText(int position, string text)
        {
            if (position < 0)
                position = CurrentPosition;
            ReplaceRange(position, 0, text);
        }

        /// <summary>Deletes <paramref name="length"/> characters from <paramref name="position"/>.</summary>
        public void DeleteRange(int position, int length)
        {
            ReplaceRange(position, length, string.Empty);
        }

        /// <summary>Replaces the selection (or inserts at the caret) with <paramref name="text"/>; the caret ends
        /// after it.</summary>
        public void ReplaceSelection(string text)
        {
            int start = SelectionStart;
            ReplaceRange(start, SelectionEnd - start, text);
            if (!ReadOnly)
                base.Select(start + (text ?? string.Empty).Length, 0);
        }

        /// <summary>Replaces a range of the document as one undo step, keeping the selection where the text around
        /// it stays. A read-only document is not changed: <see cref="ModifyAttempt"/> is raised.</summary>
        internal void ReplaceRange(int position, int length, string text)
        {
            text = text ?? string.Empty;
            int docLength = TextLength;
            position = Clamp(position, 0, docLength);
            length = Clamp(length, 0, docLength - position);
            if (length == 0 && text.Length == 0)
                return;
            if (ReadOnly)
            {
                ModifyAttempt?.Invoke(this, EventArgs.Empty);
                return;
            }

            int selStart = base.SelectionStart, selEnd = selStart + base.SelectedText.Length;
            int delta = text.Length - length;
            selStart = MovePosition(selStart, position, length, delta);
            selEnd = MovePosition(selEnd, position, length, delta);

            BeginUndoAction();
            try
            {
                SelectRange(position, length);
                base.SelectedText = text;
            }
            finally
            {
                EndUndoAction();
            }
            SelectRange(selStart, Math.Max(0, selEnd - selStart));
        }

        /// <summary>Selects a range from a caret at its start: Mono's Select moves the start keeping the length selected
        /// before, and after a selection that reached past a line break a range across one came out empty.</summary>
        private void SelectRange(int start, int length)
        {
            base.Select(start, 0);
            base.Select(start, length);
        }

        private static int MovePosition(int pos, int position, int length, int delta)
        {
            if (pos <= position) return pos;
            if (pos >= position + length) return pos + delta;
            return position;
        }

        /// <summary>Undoes the last change or undo group (not in a read-only document).</summary>
        public new void Undo()
        {
            if (_undo.Count == 0 || ReadOnly)
                return;
            var group = _undo[_undo.Count - 1];
            _undo.RemoveAt(_undo.Count - 1);
            ApplyHistory(group, true);
            _redo.Add(group);
            _lastGroupTyped = false;
        }

        /// <summary>Redoes the last undone change or undo group (not in a read-only document).</summary>
        public void Redo()
        {
            if (_redo.Count == 0 || ReadOnly)
                return;
            var group = _redo[_redo.Count - 1];
            _redo.RemoveAt(_redo.Count - 1);
            ApplyHistory(group, false);
            _undo.Add(group);
            _lastGroupTyped = false;
        }

        private void ApplyHistory(List<Change> group, bool undo)
        {
            _applyingHistory = true;
            try
            {
                int caret = 0;
                if (undo)
                {
                    for (int i = group.Count - 1; i >= 0; i--)
                    {
                        var c = group[i];
                        SelectRange(c.Position, c.Inserted.Length);
                        base.SelectedText = c.Removed;
                        caret = c.Position + c.Removed.Length;
                    }
                }
                else
                {
                    foreach (var c in group)
                    {
                        SelectRange(c.Position, c.Removed.Length);
                        base.SelectedText = c.Inserted;
                        caret = c.Position + c.Inserted.Length;
                    }
                }
                base.Select(Clamp(caret, 0, TextLength), 0);
            }
            finally
            {
                _applyingHistory = false;
            }
        }

        /// <summary>Starts an undo group: the changes up to <see cref="EndUndoAction"/> undo as one.</summary>
        public void BeginUndoAction()
        {
            if (_undoGroupDepth++ == 0)
                _openGroup = null;
        }

        public void EndUndoAction()
        {
            if (_undoGroupDepth == 0)
                return;
            if (--_undoGroupDepth == 0)
                _openGroup = null;
        }

        /// <summary>Forgets the undo history; the document counts as unmodified from here.</summary>
        public void EmptyUndoBuffer()
        {
            _savePoint = 0;
            _undo.Clear();
            _redo.Clear();
            _openGroup = null;
            _lastGroupTyped = false;
        }

        /// <summary>Marks the document as saved: <see cref="Modified"/> is false until it changes again.</summary>
        public void SetSavePoint()
        {
            _savePoint = _undo.Count;
            _lastGroupTyped = false;
        }

        /// <summary>Whether the document differs from its last save point.</summary>
        public new bool Modified => _savePoint != _undo.Count;

        protected override void OnTextChanged(EventArgs e)
        {
            _text = null;
            _lineStarts = null;
            string now = Document;
            RecordChange(_lastText, now);
            _lastText = now;
            base.OnTextChanged(e);
            if (_pendingChar != 0)
            {
                int ch = _pendingChar;
                _pendingChar = 0;
                CharAdded?.Invoke(this, new CharAddedEventArgs(ch));
            }
            RaiseUpdateUI();
        }

        private void RecordChange(string before, string after)
        {
            if (before == after)
                return;
            int prefix = 0, max = Math.Min(before.Length, after.Length);
            while (prefix < max && before[prefix] == after[prefix])
                prefix++;
            int suffix = 0;
            while (suffix < max - prefix && before[before.Length - 1 - suffix] == after[after.Length - 1 - suffix])
                suffix++;
            var change = new Change
            {
                Position = prefix,
                Removed = before.Substring(prefix, before.Length - prefix - suffix),
                Inserted = after.Substring(prefix, after.Length - prefix - suffix),
            };
            MoveMarkers(before, change);
            // The box repaints only the lines it thinks changed; lines moved by a line break (a paste, an undo) are
            // drawn again.
            if (change.Removed.Contains("\n") || change.Inserted.Contains("\n"))
                Invalidate();
            if (_applyingHistory)
                return;

            _redo.Clear();
            if (_savePoint > _undo.Count)
                _savePoint = -1;
            if (_undoGroupDepth > 0 && _openGroup != null)
            {
                _openGroup.Add(change);
                return;
            }
            // Typing goes into one undo step as long as it continues where it left off.
            if (_typing && _lastGroupTyped && _undoGroupDepth == 0 && _undo.Count > 0 && _savePoint != _undo.Count)
            {
                var last = _undo[_undo.Count - 1];
                var prev = last[last.Count - 1];
                if (change.Removed.Length == 0 && prev.Removed.Length == 0 && prev.Position + prev.Inserted.Length == change.Position)
                {
                    last.Add(change);
                    return;
                }
            }
            var group = new List<Change> { change };
            _undo.Add(group);
            if (_undoGroupDepth > 0)
                _openGroup = group;
            _lastGroupTyped = _typing;
        }

        /// <summary>Keeps markers on their lines when lines are inserted or removed above them.</summary>
        private void MoveMarkers(string before, Change change)
        {
            if (_lineMarkers.Count == 0)
                return;
            int removed = CountLineBreaks(change.Removed);
            int inserted = CountLineBreaks(change.Inserted);
            if (removed == inserted)
                return;
            string head = before.Substring(0, change.Position);
            int firstLine = CountLineBreaks(head);
            // A change at the very start of a line: lines inserted go above it, and lines removed take its own
            // markers, so markers stay with the text they were put on.
            bool atLineStart = head.Length == 0 || head.EndsWith("\n") ||
                               (head.EndsWith("\r") && (change.Position >= before.Length || before[change.Position] != '\n'));
            if (atLineStart)
                firstLine--;
            var moved = new Dictionary<int, uint>();
            foreach (var pair in _lineMarkers)
            {
                if (pair.Key <= firstLine)
                    moved[pair.Key] = moved.TryGetValue(pair.Key, out var m) ? m | pair.Value : pair.Value;
                else if (pair.Key > firstLine + removed)
                    moved[pair.Key + inserted - removed] = pair.Value;
            }
            _lineMarkers.Clear();
            foreach (var pair in moved)
                _lineMarkers[pair.Key] = pair.Value;
        }

        #endregion

        #region Selection and caret

        /// <summary>Start of the selection.</summary>
        public new int SelectionStart
        {
            get => base.SelectionStart;
            set
            {
                value = Clamp(value, 0, TextLength);
                int end = Math.Max(SelectionEnd, value);
                SelectRange(value, end - value);
            }
        }

        /// <summary>End of the selection: where the selected text ends (Mono's SelectionLength counts two more per line
        /// break selected than the text holds).</summary>
        public int SelectionEnd
        {
            get => base.SelectionStart + base.SelectedText.Length;
            set
            {
                value = Clamp(value, 0, TextLength);
                int start = Math.Min(base.SelectionStart, value);
                SelectRange(start, value - start);
            }
        }

        /// <summary>The caret position; setting it puts the caret there with nothing selected.</summary>
        public int CurrentPosition
        {
            get => SelectionEnd;
            set => base.Select(Clamp(value, 0, TextLength), 0);
        }

        /// <summary>Index of the line the caret is on.</summary>
        public int CurrentLine => LineFromPosition(CurrentPosition);

        /// <summary>Selects from <paramref name="anchor"/> to <paramref name="caret"/>.</summary>
        public void SetSelection(int caret, int anchor)
        {
            int start = Clamp(Math.Min(caret, anchor), 0, TextLength);
            int end = Clamp(Math.Max(caret, anchor), 0, TextLength);
            SelectRange(start, end - start);
        }

        /// <summary>Drops the selection, leaving the caret where it is.</summary>
        public void ClearSelections()
        {
            base.Select(CurrentPosition, 0);
        }

        /// <summary>Puts the caret at <paramref name="position"/> and scrolls it into view.</summary>
        public void GotoPosition(int position)
        {
            base.Select(Clamp(position, 0, TextLength), 0);
            ScrollToCaret();
        }

        /// <summary>Document position nearest to a point of the control, -1 off the text.</summary>
        public int CharPositionFromPoint(int x, int y)
        {
            if (TextLength == 0)
                return 0;
            try
            {
                return Clamp(GetCharIndexFromPosition(new Point(x, y)), 0, TextLength);
            }
            catch (Exception)
            {
                return InvalidPosition;
            }
        }

        #endregion

        #region Target and search

        /// <summary>Start of the range <see cref="SearchInTarget"/> searches; set to the match when found.</summary>
        public int TargetStart { get; set; }

        /// <summary>End of the search range; set to the end of the match when found.</summary>
        public int TargetEnd { get; set; }

        public SearchFlags SearchFlags { get; set; }

        /// <summary>Finds <paramref name="text"/> between <see cref="TargetStart"/> and <see cref="TargetEnd"/>
        /// (backwards when the start is after the end). Returns its position, or -1.</summary>
        public int SearchInTarget(string text)
        {
            if (string.IsNullOrEmpty(text))
                return InvalidPosition;
            string doc = Document;
            bool backwards = TargetStart > TargetEnd;
            int from = Clamp(Math.Min(TargetStart, TargetEnd), 0, doc.Length);
            int to = Clamp(Math.Max(TargetStart, TargetEnd), 0, doc.Length);
            var comparison = (SearchFlags & SearchFlags.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int last = to - text.Length;
            for (int k = 0; k <= last - from; k++)
            {
                int pos = backwards ? last - k : from + k;
                if (string.Compare(doc, pos, text, 0, text.Length, comparison) != 0)
                    continue;
                if ((SearchFlags & SearchFlags.WholeWord) != 0 &&
                    ((pos > 0 && IsWordChar(doc[pos - 1])) || (pos + text.Length < doc.Length && IsWordChar(doc[pos + text.Length]))))
                    continue;
                TargetStart = pos;
                TargetEnd = pos + text.Length;
                return pos;
            }
            return InvalidPosition;
        }

        private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';

        #endregion

        #region Braces

        /// <summary>Position of the brace that matches the one at <paramref name="position"/>, or -1.</summary>
        public int BraceMatch(int position)
        {
            const string open = "([{<", close = ")]}>";
            int ch = GetCharAt(position);
            int kind = open.IndexOf((char)ch);
            int step = 1;
            if (kind < 0)
            {
                kind = close.IndexOf((char)ch);
                step = -1;
            }
            if (ch == 0 || kind < 0)
                return InvalidPosition;
            char same = (char)ch, other = step > 0 ? close[kind] : open[kind];
            string doc = Document;
            int depth = 0;
            for (int i = position; i >= 0 && i < doc.Length; i += step)
            {
                if (doc[i] == same) depth++;
                else if (doc[i] == other && --depth == 0) return i;
            }
            return InvalidPosition;
        }

        /// <summary>Highlighted brace pair (-1: none).</summary>
        public void BraceHighlight(int position1, int position2)
        {
            BraceHighlightPositions = new[] { position1, position2 };
            BraceBadPosition = InvalidPosition;
        }

        /// <summary>Marks the brace at <paramref name="position"/> as unmatched (-1: none).</summary>
        public void BraceBadLight(int position)
        {
            BraceBadPosition = position;
            BraceHighlightPositions = new[] { InvalidPosition, InvalidPosition };
        }

        internal int[] BraceHighlightPositions { get; private set; } = { InvalidPosition, InvalidPosition };
        internal int BraceBadPosition { get; private set; } = InvalidPosition;

        /// <summary>Column of the highlighted indentation guide (0: none).</summary>
        public int HighlightGuide { get; set; }

        #endregion

        #region Markers and indicators

        public MarkerCollection Markers => _markers;

        internal uint MarkerMask(int line) => _lineMarkers.TryGetValue(line, out var mask) ? mask : 0;

        internal void SetMarker(int line, int marker, bool on)
        {
            uint mask = MarkerMask(line);
            uint bit = marker < 0 ? uint.MaxValue : 1u << marker;
            mask = on ? mask | bit : mask & ~bit;
            if (mask == 0)
                _lineMarkers.Remove(line);
            else
                _lineMarkers[line] = mask;
            Invalidate();
        }

        /// <summary>Tints of the marked lines, by marker number (0 red, 1 yellow, 2 green, 3 blue, then again).</summary>
        private static readonly Color[] MarkerTints = { Color.Red, Color.Yellow, Color.LimeGreen, Color.DodgerBlue };

        // The area the box's last paint drew again: the tint is laid there only, once over the text just drawn.
        private Region _painted;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            _painted = e.Graphics.Clip;
            _painted.Intersect(e.ClipRectangle); // the clip reaches a pixel below each rectangle drawn again
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && _painted != null) // WM_PAINT
                DrawMarkedLines();
        }

        /// <summary>A character's place in the box. Mono's text box adds the vertical scroll where .NET takes it off;
        /// the first character, at Y 1 unscrolled, tells the scroll.</summary>
        public override Point GetPositionFromCharIndex(int index)
        {
            Point at = base.GetPositionFromCharIndex(index);
            return new Point(at.X, at.Y - 2 * (base.GetPositionFromCharIndex(0).Y - 1));
        }

        /// <summary>No margin is drawn: a line that carries markers other than the fold markers shows with its
        /// background tinted in the colour of each (a breakpoint and the run line together: orange), left of the vertical
        /// scroll bar's column, whose corner below the bar no paint draws again.</summary>
        private void DrawMarkedLines()
        {
            using (Graphics g = CreateGraphics())
            using (Region painted = _painted)
            {
                _painted = null;
                g.Clip = painted;
                foreach (var pair in _lineMarkers)
                {
                    if (pair.Key >= LineCount)
                        continue;
                    Point at = GetPositionFromCharIndex(LineStart(pair.Key));
                    for (int marker = 0; marker < Marker.FolderEnd; marker++)
                        if ((pair.Value & (1u << marker)) != 0)
                            using (var brush = new SolidBrush(Color.FromArgb(96, MarkerTints[marker % MarkerTints.Length])))
                                g.FillRectangle(brush, 0, at.Y, ClientSize.Width - SystemInformation.VerticalScrollBarWidth, Font.Height);
                }
            }
        }

        /// <summary>Takes marker <paramref name="marker"/> (-1: every marker) off every line.</summary>
        public void MarkerDeleteAll(int marker)
        {
            foreach (int line in new List<int>(_lineMarkers.Keys))
                SetMarker(line, marker, false);
        }

        public IndicatorCollection Indicators => _indicators;

        /// <summary>Indicator that <see cref="IndicatorFillRange"/> and <see cref="IndicatorClearRange"/> act on.</summary>
        public int IndicatorCurrent { get; set; }

        /// <summary>Puts the current indicator on a range.</summary>
        public void IndicatorFillRange(int position, int length)
        {
            if (length <= 0)
                return;
            IndicatorClearRange(position, length);
            Ranges(IndicatorCurrent).Add(new KeyValuePair<int, int>(position, position + length));
        }

        /// <summary>Takes the current indicator off a range.</summary>
        public void IndicatorClearRange(int position, int length)
        {
            int end = position + Math.Max(0, length);
            var ranges = Ranges(IndicatorCurrent);
            var kept = new List<KeyValuePair<int, int>>();
            foreach (var r in ranges)
            {
                if (r.Value <= position || r.Key >= end) { kept.Add(r); continue; }
                if (r.Key < position) kept.Add(new KeyValuePair<int, int>(r.Key, position));
                if (r.Value > end) kept.Add(new KeyValuePair<int, int>(end, r.Value));
            }
            ranges.Clear();
            ranges.AddRange(kept);
        }

        private List<KeyValuePair<int, int>> Ranges(int indicator)
        {
            if (!_indicatorRanges.TryGetValue(indicator, out var list))
                _indicatorRanges[indicator] = list = new List<KeyValuePair<int, int>>();
            return list;
        }

        /// <summary>Whether <paramref name="indicator"/> is on at <paramref name="position"/>.</summary>
        internal bool IndicatorAt(int indicator, int position)
        {
            foreach (var r in Ranges(indicator))
                if (position >= r.Key && position < r.Value)
                    return true;
            return false;
        }

        #endregion

        #region Styles, margins, look

        public StyleCollection Styles => _styles;

        public MarginCollection Margins => _margins;

        /// <summary>Resets the default style to the editor's defaults.</summary>
        public void StyleResetDefault()
        {
            _styles.ResetDefault();
            ApplyDefaultStyle();
        }

        /// <summary>Makes every style a copy of the default style.</summary>
        public void StyleClearAll()
        {
            _styles.ClearAll();
            ApplyDefaultStyle();
        }

        /// <summary>Shows the text in the default style's font and colours (at the current zoom).</summary>
        internal void ApplyDefaultStyle()
        {
            var style = _styles[Style.Default];
            base.ForeColor = style.ForeColor;
            base.BackColor = style.BackColor;
            _baseFontSize = style.Size;
            ApplyFont();
        }

        private void ApplyFont()
        {
            var style = _styles[Style.Default];
            float size = Math.Max(2f, _baseFontSize + _zoom);
            base.Font = new Font(style.Font, size);
        }

        /// <summary>Width in pixels of <paramref name="text"/> in style <paramref name="style"/>.</summary>
        public int TextWidth(int style, string text)
        {
            var s = _styles[style];
            using (var font = new Font(s.Font, Math.Max(2f, s.Size + _zoom)))
                return TextRenderer.MeasureText(text ?? string.Empty, font, Size.Empty, TextFormatFlags.NoPadding).Width;
        }

        /// <summary>Zoom in points added to every style's size (Ctrl + mouse wheel).</summary>
        public int Zoom
        {
            get => _zoom;
            set
            {
                value = Clamp(value, -10, 20);
                if (value == _zoom)
                    return;
                _zoom = value;
                ApplyFont();
                ZoomChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Lexer Lexer { get; set; }

        /// <summary>Sets keyword list <paramref name="set"/> (space-separated words) for the lexer.</summary>
        public void SetKeywords(int set, string keywords)
        {
            _keywordSets[set] = keywords ?? string.Empty;
        }

        /// <summary>Sets a lexer property.</summary>
        public void SetProperty(string name, string value)
        {
            _properties[name] = value;
        }

        public bool AutoCIgnoreCase { get; set; }
        public AutomaticFold AutomaticFold { get; set; }
        public FoldFlags FoldFlags { get; private set; }
        public void SetFoldFlags(FoldFlags flags) { FoldFlags = flags; }
        public Color? FoldMarginColor { get; private set; }
        public Color? FoldMarginHighlightColor { get; private set; }
        public void SetFoldMarginColor(bool use, Color color) { FoldMarginColor = use ? color : (Color?)null; }
        public void SetFoldMarginHighlightColor(bool use, Color color) { FoldMarginHighlightColor = use ? color : (Color?)null; }

        public bool CaretLineVisible { get; set; }
        public Color CaretForeColor { get; set; }
        public Color CaretLineBackColor { get; set; }
        public int CaretLineBackColorAlpha { get; set; }
        public bool MouseSelectionRectangularSwitch { get; set; }
        /// <summary>Width in pixels the horizontal scroll range covers.</summary>
        public int ScrollWidth { get; set; }
        public bool ScrollWidthTracking { get; set; }
        /// <summary>Column of the long-line edge.</summary>
        public int EdgeColumn { get; set; }

        /// <summary>Whether the editor's own context menu shows on right-click.</summary>
        public void UsePopup(bool enablePopup)
        {
            // An empty menu keeps the text box's built-in one from showing.
            ContextMenu = enablePopup ? null : new ContextMenu();
        }

        /// <summary>Takes the editor's own command off a key, so the key reaches the window's shortcuts.</summary>
        public void ClearCmdKey(Keys keyDefinition)
        {
            _clearedCmdKeys.Add(keyDefinition);
        }

        #endregion

        #region Events

        public event EventHandler<CharAddedEventArgs> CharAdded;
        public new event EventHandler<DoubleClickEventArgs> DoubleClick;
        public event EventHandler<MarginClickEventArgs> MarginClick;
        /// <summary>The user tried to change the text while it is read-only.</summary>
        public event EventHandler<EventArgs> ModifyAttempt;
        public event EventHandler<UpdateUIEventArgs> UpdateUI;
        public event EventHandler<EventArgs> ZoomChanged;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Keys key = e.KeyData;
            if (_clearedCmdKeys.Contains(key))
            {
                e.Handled = true;
                return;
            }
            if (key == (Keys.Control | Keys.Z))
            {
                Undo();
                e.Handled = e.SuppressKeyPress = true;
                return;
            }
            if (key == (Keys.Control | Keys.Y))
            {
                Redo();
                e.Handled = e.SuppressKeyPress = true;
                return;
            }
            if (ReadOnly && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
                ModifyAttempt?.Invoke(this, EventArgs.Empty);
            // Enter makes the line break on the key itself, before the key's character is raised, as the
            // editor's key map does; it ends the line with "\r\n", the editor's line ending.
            if (e.KeyCode == Keys.Return && !e.Control && !e.Alt && !e.SuppressKeyPress)
            {
                _typing = true;
                if (!ReadOnly)
                    _pendingChar = '\n';
                ReplaceSelection("\r\n");
                ScrollToCaret();
            }
            // A handler marking the key handled does not stop the editor's caret keys; only a suppressed key
            // press is swallowed.
            if (!e.SuppressKeyPress)
                e.Handled = false;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled)
                return;
            char c = e.KeyChar;
            if (c == '\r')
            {
                // The line break was made on the key (OnKeyDown); the box's own would be "\n".
                e.Handled = true;
                return;
            }
            if (c < ' ' && c != '\t')
                return;
            if (ReadOnly)
            {
                ModifyAttempt?.Invoke(this, EventArgs.Empty);
                return;
            }
            _typing = true;
            _pendingChar = c;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            _typing = false;
            base.OnKeyUp(e);
            RaiseUpdateUI();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            RaiseUpdateUI();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            DoubleClick?.Invoke(this, new DoubleClickEventArgs(CurrentPosition));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != 0)
            {
                Zoom += e.Delta > 0 ? 1 : -1;
                return;
            }
            base.OnMouseWheel(e);
        }

        private void RaiseUpdateUI()
        {
            UpdateUI?.Invoke(this, new UpdateUIEventArgs());
        }

        #endregion

        private static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
    }
}
