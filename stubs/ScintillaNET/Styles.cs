// Stand-in for ScintillaNET (the Scintilla code-editor control for WinForms): text styles, markers,
// margins and indicators as the IDE's code editor (RobotLanguageStyleAdapter, CodeEditorView)
// sets them. They are kept as editor state; the default style's font and colours are applied to the
// text box the editor is built on.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ScintillaNET
{
    /// <summary>One text style (by index), plus the indexes of the predefined and lexer styles.</summary>
    public class Style
    {
        /// <summary>Style every other style starts from.</summary>
        public const int Default = 32;
        /// <summary>Style of the line-number margin.</summary>
        public const int LineNumber = 33;
        /// <summary>Style of a matched brace pair.</summary>
        public const int BraceLight = 34;
        /// <summary>Style of an unmatched brace.</summary>
        public const int BraceBad = 35;

        /// <summary>Styles the Python lexer assigns.</summary>
        public static class Python
        {
            public const int Default = 0;
            public const int CommentLine = 1;
            public const int Number = 2;
            public const int String = 3;
            public const int Character = 4;
            public const int Word = 5;
            public const int Operator = 10;
            public const int CommentBlock = 12;
            public const int StringEol = 13;
            public const int Word2 = 14;
        }

        private readonly Scintilla _owner;
        private Color _foreColor = SystemColors.WindowText;
        private Color _backColor = SystemColors.Window;
        private string _font = "Consolas";
        private int _size = 10;

        internal Style(Scintilla owner, int index)
        {
            _owner = owner;
            Index = index;
        }

        public int Index { get; }

        public Color ForeColor { get => _foreColor; set { _foreColor = value; Changed(); } }
        public Color BackColor { get => _backColor; set { _backColor = value; Changed(); } }
        /// <summary>Font family name.</summary>
        public string Font { get => _font; set { _font = value; Changed(); } }
        /// <summary>Font size in points.</summary>
        public int Size { get => _size; set { _size = value; Changed(); } }

        internal void CopyFrom(Style other)
        {
            _foreColor = other._foreColor;
            _backColor = other._backColor;
            _font = other._font;
            _size = other._size;
        }

        private void Changed()
        {
            if (Index == Default)
                _owner.ApplyDefaultStyle();
        }
    }

    /// <summary>The editor's styles by index; a style not yet used starts as a copy of the default style.</summary>
    public class StyleCollection
    {
        private readonly Scintilla _owner;
        private readonly Dictionary<int, Style> _styles = new Dictionary<int, Style>();

        internal StyleCollection(Scintilla owner) { _owner = owner; }

        public Style this[int index]
        {
            get
            {
                if (!_styles.TryGetValue(index, out var style))
                {
                    style = new Style(_owner, index);
                    if (index != Style.Default)
                        style.CopyFrom(this[Style.Default]);
                    _styles[index] = style;
                }
                return style;
            }
        }

        internal void ResetDefault()
        {
            var fresh = new Style(_owner, Style.Default);
            this[Style.Default].CopyFrom(fresh);
        }

        internal void ClearAll()
        {
            var def = this[Style.Default];
            foreach (var style in _styles.Values)
                if (style != def)
                    style.CopyFrom(def);
        }
    }

    /// <summary>One line marker (by number): its look, plus the numbers of the fold markers.</summary>
    public class Marker
    {
        // The fold markers take the numbers 25..31 (the code editor styles them as one range).
        public const int FolderEnd = 25;
        public const int FolderOpenMid = 26;
        public const int FolderMidTail = 27;
        public const int FolderTail = 28;
        public const int FolderSub = 29;
        public const int Folder = 30;
        public const int FolderOpen = 31;
        /// <summary>Mask of the fold marker numbers.</summary>
        public const uint MaskFolders = 0xFE000000;

        internal Marker(int index) { Index = index; }

        public int Index { get; }
        public MarkerSymbol Symbol { get; set; }
        public Color ForeColor { get; private set; } = Color.Black;
        public Color BackColor { get; private set; } = Color.White;
        /// <summary>Image drawn for <see cref="MarkerSymbol.RgbaImage"/>.</summary>
        public Bitmap Image { get; private set; }

        public void SetForeColor(Color color) { ForeColor = color; }
        public void SetBackColor(Color color) { BackColor = color; }
        public void DefineRgbaImage(Bitmap image) { Image = image; }
    }

    /// <summary>The editor's 32 markers.</summary>
    public class MarkerCollection
    {
        private readonly Marker[] _markers = new Marker[32];

        public Marker this[int index]
        {
            get
            {
                if (index < 0 || index >= _markers.Length)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return _markers[index] ?? (_markers[index] = new Marker(index));
            }
        }
    }

    /// <summary>One margin left of the text.</summary>
    public class Margin
    {
        internal Margin(int index) { Index = index; }

        public int Index { get; }
        public int Width { get; set; }
        public MarginType Type { get; set; }
        /// <summary>Markers (by bit) this margin shows.</summary>
        public uint Mask { get; set; }
        /// <summary>Whether a click raises <see cref="Scintilla.MarginClick"/>.</summary>
        public bool Sensitive { get; set; }
        public MarginCursor Cursor { get; set; }
        public Color BackColor { get; set; } = SystemColors.Control;
    }

    /// <summary>The editor's margins.</summary>
    public class MarginCollection
    {
        private readonly Margin[] _margins = new Margin[5];

        public Margin this[int index]
        {
            get
            {
                if (index < 0 || index >= _margins.Length)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return _margins[index] ?? (_margins[index] = new Margin(index));
            }
        }

        /// <summary>Total width of the margins.</summary>
        internal int TotalWidth
        {
            get
            {
                int width = 0;
                foreach (var m in _margins)
                    width += m?.Width ?? 0;
                return width;
            }
        }
    }

    /// <summary>One indicator: how its ranges are painted.</summary>
    public class Indicator
    {
        internal Indicator(int index) { Index = index; }

        public int Index { get; }
        public Color ForeColor { get; set; } = Color.Green;
        public int Alpha { get; set; } = 30;
        public IndicatorStyle Style { get; set; }
        /// <summary>Painted under the text rather than over it.</summary>
        public bool Under { get; set; }
    }

    /// <summary>The editor's indicators.</summary>
    public class IndicatorCollection
    {
        private readonly Indicator[] _indicators = new Indicator[36];

        public Indicator this[int index]
        {
            get
            {
                if (index < 0 || index >= _indicators.Length)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return _indicators[index] ?? (_indicators[index] = new Indicator(index));
            }
        }
    }
}
