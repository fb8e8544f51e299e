/*
 * Translates a string through the MController language, or returns it unchanged when no language
 * exists.
 */
namespace Braneza.DralaRaLab.BLL.Helper
{
    using MelraLia;

    public class HelperTools
    {
        public static string GTR(string inStr)
        {
            var controller = MController.GetInstance();

            var language = controller?.GetLanguage();

            return language == null ? inStr : language.GetEntrySimple(inStr);
        }
    }
}
