/*
 * Settings child view for one load entry, identified by LoadId and held as M_LoadData. It tracks
 * saved state and button visibility, shows messages, and has a description whose enabled state is
 * write-only.
 */
using System;
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ILoadSettingsView : IParamSettingsChildView, IView
    {
        int LoadId { get; set; }
        M_LoadData LoadData { get; set; }

        bool IsSaved { get; set; }

        event EventHandler ButtonVisableChanged;
        void SetButtonVisable();
        bool ButtonVisable { get; }

        void ShowMessage(string message);


        string LoadDescription { get; set; }
        bool LoadDescriptionEnable { set; }
    }
}
