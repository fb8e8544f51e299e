namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Colours of the code editor, each an ARGB value as Color.ToArgb gives it; the view turns
    /// them back with Color.FromArgb.
    /// </summary>
    public class CodeEditorStyle
    {
        public int EditorDefaultForeColor { get; set; }

        public int EditorDefaultBackColor { get; set; }

        public int MarginForeColor { get; set; }

        public int MarginBackColor { get; set; }

        public int LexerKeywordForeColor { get; set; }

        public int LexerNumberForeColor { get; set; }
    }
}
