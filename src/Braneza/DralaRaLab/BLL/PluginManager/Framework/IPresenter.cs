/*
 * Exposes the view a presenter drives; T is covariant and read-only.
 */
namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public interface IPresenter<out T> where T:IView
    {
        T View { get; }
    }
}
