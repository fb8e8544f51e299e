/*
 * View whose one member receives search results as an untyped object.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IFindResultsView : IView
    {
        void UpdateSearchResults(object searchResult);
    }
}
