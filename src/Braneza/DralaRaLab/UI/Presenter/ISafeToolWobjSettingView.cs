/*
 * Declares a settings child view that raises ButtonVisableChanged and offers SetButtonVisable.
 */
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISafeToolWobjSettingView: IParamSettingsChildView, IView
    {
        event EventHandler ButtonVisableChanged;

        void SetButtonVisable();
    }
}
