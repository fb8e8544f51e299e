/*
 * Declares a settings child view that raises ButtonVisableChanged and offers SetButtonVisable.
 */
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISafeLowSpeedSettingView : IParamSettingsChildView, IView
    {
        event EventHandler ButtonVisableChanged;

        void SetButtonVisable();
    }
}
