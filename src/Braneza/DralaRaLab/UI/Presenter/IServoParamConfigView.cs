/*
 * Declares a settings child view that takes ServoResult monitor data, returns a list of
 * ServoUIParam and saves servo data.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IServoParamConfigView : IParamSettingsChildView, IView
    {
        void UpdateMonitorData(List<ServoResult> servoResults);

        List<ServoUIParam> GetServoUIParams();

        void SaveServoData();
    }
}
