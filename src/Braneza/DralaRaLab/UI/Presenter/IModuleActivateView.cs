/*
 * View contract that can close, refresh, and show or close a wait form.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IModuleActivateView : IView
    {
        void Close();
        void RefreshView();

        void ShowWaitForm();
        void CloseWaitForm();
    }
}
