namespace Braneza.DralaRaLab.UI.View
{
    public partial class CommonHelper
    {
        public static bool IsGridViewValidateError = false;
    }
}
