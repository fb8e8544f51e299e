using Braneza.DralaRaLab.UI.Presenter;
using System.Drawing;

namespace Braneza.DralaRaLab.BLL.Config
{
    /// <summary>
    /// The colours of the code editor.
    /// </summary>
    public interface ICodeEditorConfig
    {
        /// <summary>
        /// Follows the look and feel: the editor takes the given background colour, with text
        /// colours that read on it.
        /// </summary>
        void UpdateStyle(Color backColor);

        CodeEditorStyle GetCurrentStyle();
    }

    /// <summary>
    /// The code editor's colours: a light style (dark text) on a light background, a dark style
    /// (light text) on a dark one.
    /// </summary>
    public class CodeEditorConfig : ICodeEditorConfig
    {
        private static readonly CodeEditorConfig _instance = new CodeEditorConfig();

        private CodeEditorStyle _style = MakeStyle(Color.White);

        public static ICodeEditorConfig Instance()
        {
            return _instance;
        }

        public void UpdateStyle(Color backColor)
        {
            _style = MakeStyle(backColor);
        }

        public CodeEditorStyle GetCurrentStyle()
        {
            return _style;
        }

        private static CodeEditorStyle MakeStyle(Color backColor)
        {
            bool dark = backColor.GetBrightness() < 0.5f;
            return new CodeEditorStyle
            {
                EditorDefaultBackColor = backColor.ToArgb(),
                EditorDefaultForeColor = (dark ? Color.Gainsboro : Color.Black).ToArgb(),
                MarginBackColor = backColor.ToArgb(),
                MarginForeColor = (dark ? Color.DarkGray : Color.Gray).ToArgb(),
                LexerKeywordForeColor = (dark ? Color.DeepSkyBlue : Color.Blue).ToArgb(),
                LexerNumberForeColor = (dark ? Color.LightGreen : Color.DarkRed).ToArgb(),
            };
        }
    }
}
