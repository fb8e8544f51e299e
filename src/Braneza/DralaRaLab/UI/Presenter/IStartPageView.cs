/*
 * Declares a start page that adds recent solutions by name and path, clears them and reports how
 * many there are.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IStartPageView : IView
    {
        void InitControls();
        void AddRecentSolutionItem(string name, string path);
        void ClearRecentSolutionItems();
        int SolutionItemCount { get; }
    }
}
