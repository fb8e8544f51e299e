/*
 * Declares a page that only receives an array of doubles and never exposes it back.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface INextParameterBuildPage: IView
    {
        double[] ErrorParameters { set; }
    }
}
