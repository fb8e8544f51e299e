/*
 * Settings child view that can expand all groups and refresh, and raises ButtonVisableChanged.
 */
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IInterferenceRegionSettingsView : IParamSettingsChildView, IView
    {
        void ExpandAllGroups();

        event EventHandler ButtonVisableChanged;

        void RefreshView();
    }
}
