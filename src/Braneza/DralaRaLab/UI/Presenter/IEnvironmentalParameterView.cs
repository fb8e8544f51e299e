/*
 * Settings child view for temperature and calibration data. TemperatureValueCorrent returns a bool
 * about the temperature value, and ResetView resets the view.
 */
using System.Threading;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IEnvironmentalParameterView : IParamSettingsChildView, IView
    {
        double Temperature { get; set; }

        string CalibData { get; set; }

        bool IsEncoderCalib { get; }
        SynchronizationContext SyncContext { get; set; }

        bool TemperatureValueCorrent();
        void ResetView();
    }
}
