/*
 * View whose one member activates either the find tab or the replace tab, depending on the bool.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IFindAndReplaceView:IView
    {
        void TabActive(bool isActiveReplace);
    }
}
