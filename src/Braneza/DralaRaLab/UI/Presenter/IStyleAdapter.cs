/*
 * Is covariant in TWnd, which must be a reference type, and exposes that window along with a style
 * setup call.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IStyleAdapter<out TWnd> where TWnd : class
    {
       TWnd Wnd { get; }
       
       void InitStyle();
    }
}
