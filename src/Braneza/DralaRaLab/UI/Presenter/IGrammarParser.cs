/*
 * Generic parser contract that exposes its view. The out modifier lets a parser of a derived view
 * type be used as an IGrammarParser<IView>.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IGrammarParser<out TView> where TView : IView
    {
        TView View { get; }
    }
}
