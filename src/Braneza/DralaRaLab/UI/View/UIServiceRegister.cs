/*
 * Calls Instance() on DocumentControlFactory and then on MessageBoxManager.
 */
namespace Braneza.DralaRaLab.UI.View
{
    public class UIServiceRegister
    {
        public static void RegisterUIServices()
        {
            DocumentControlFactory.Instance();
            MessageBoxManager.Instance();
        }
    }
}
