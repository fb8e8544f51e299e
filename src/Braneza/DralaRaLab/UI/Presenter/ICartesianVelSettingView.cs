/*
 * Settings child view that raises ButtonVisableChanged and exposes SetButtonVisable to update that
 * button state.
 */
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ICartesianVelSettingView : IParamSettingsChildView, IView
    {
        event EventHandler ButtonVisableChanged;
        void SetButtonVisable();
    }
}
