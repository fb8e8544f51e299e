/*
 * Declares a page holding a radio choice as an int and a calculate flag.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IParameterBuildPage : IView
    {
        int RaidoChecked { get; set; }

        bool IsCalculateFlag { get; set; }
    }
}
