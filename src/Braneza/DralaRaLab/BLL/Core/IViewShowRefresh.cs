namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// A view that is refreshed when the controller state changes (the main view presenter calls
    /// every registered view).
    /// </summary>
    public interface IViewShowRefresh
    {
        void OnViewShowRefresh(object controller, uint refreshType);
    }
}
