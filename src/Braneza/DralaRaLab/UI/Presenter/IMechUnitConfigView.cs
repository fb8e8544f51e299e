/*
 * Settings child view that refreshes its data on request and shows an M_PromptMsg dialog. It also
 * exposes button visibility together with a change event.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMechUnitConfigView : IParamSettingsChildView, IView
    {
        /// <summary>
        /// 机构单元参数发生变更， 刷新界面数据
        /// </summary>
        void ViewDataRefresh();

        void ShowMessageDialog(M_PromptMsg msg);

        bool ButtonVisable { get; }
        void SetButtonVisable();

        event System.EventHandler ButtonVisableChanged;
    }
}
