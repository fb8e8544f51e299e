// Stand-in for ScintillaNET (the Scintilla code-editor control for WinForms): the enums the IDE's
// code editor (CodeEditorView, RobotLanguageStyleAdapter) sets. Values are kept as editor state.
using System;

namespace ScintillaNET
{
    /// <summary>What the editor does with fold points by itself (kept as state).</summary>
    [Flags]
    public enum AutomaticFold
    {
        None = 0,
        Show = 1,
        Click = 2,
        Change = 4,
    }

    /// <summary>Lines drawn around contracted fold points (kept as state).</summary>
    [Flags]
    public enum FoldFlags
    {
        LineBeforeContracted = 1,
        LineAfterContracted = 2,
    }

    /// <summary>How an indicator paints its ranges (kept as state).</summary>
    public enum IndicatorStyle
    {
        RoundBox,
        FullBox,
    }

    /// <summary>The lexer that colours the text (kept as state).</summary>
    public enum Lexer
    {
        Python,
    }

    /// <summary>Mouse cursor over a margin.</summary>
    public enum MarginCursor
    {
        Arrow,
    }

    /// <summary>What a margin shows.</summary>
    public enum MarginType
    {
        Symbol,
    }

    /// <summary>The symbol a marker draws in a symbol margin.</summary>
    public enum MarkerSymbol
    {
        BoxPlus,
        BoxPlusConnected,
        BoxMinus,
        BoxMinusConnected,
        LCorner,
        TCorner,
        VLine,
        RgbaImage,
    }

    /// <summary>How <see cref="Scintilla.SearchInTarget"/> matches.</summary>
    [Flags]
    public enum SearchFlags
    {
        None = 0,
        WholeWord = 1,
        MatchCase = 2,
    }
}
