/*
 * Settings child view that holds the Controller, its time as a DateTime, and a flag recording
 * whether reading that time succeeded.
 */
using System;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IControllerTimeView : IParamSettingsChildView, IView
    {
        Controller Controller { get; set; }

        DateTime ControllerTime { get; set; }

        bool GetTimeSucess { get; set; }
    }
}
