/*
 * Translates a string through the controller's current language, and returns the input unchanged
 * when there is no controller or no language.
 */
namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class Language
    {
        public static string GTR(string inStr)
        {
            var controller = MelraLia.MController.GetInstance();
            if (controller != null)
            {
                var language = controller.GetLanguage();
                if (language != null)
                {
                    return language.GetEntrySimple(inStr);
                }
            }
            return inStr;
        }
    }
}
