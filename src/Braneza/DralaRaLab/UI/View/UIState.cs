/*
 * Static fields shared across the whole process hold font size, font family and language as
 * before-and-after pairs, plus FalseString.
 */
namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 记录用户选择的“语言”和“字体”切换前后的值
    /// </summary>
    public class UIState
    {
        public static float BeforeFontSize = 9;
        public static float AfterFontSize = 9;
        public static string BeforeFontFamily = "Tahoma";
        public static string AfterFontFamily = "Tahoma";
        public static string BeforeLanguage = "中文";
        public static string AfterLanguage = "伪英文";
        public static string FalseString = "";
    }
}
