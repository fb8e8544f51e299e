/*
 * Looks up the translation of a string through the MelraLia controller's current language,
 * returning the input unchanged when there is no controller or language.
 */
namespace DralaRa.Business
{
    public class GetTranslate
    {

        public static string GTR(string inStr)
        {
            MelraLia.MController Controller = MelraLia.MController.GetInstance();
            if (Controller != null)
            {
                MelraLia.MLanguage Language = Controller.GetLanguage();
                if (Language != null)
                {
                    return Language.GetEntrySimple(inStr);
                }
            }

            return inStr;
        }
    }
}
