using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Tool coordinate settings; the tool counterpart of IUserCoordSettingsView.
    /// </summary>
    public interface IToolCoordSettingsView : IParamSettingsChildView, IView
    {
        void SetCalibrationMethods(List<string> methods, int currentSelect);

        void SetCoords(List<string> coords, int currentCoordIndex);

        void ExpandAllLevels();

        void RefreshImage(string name);

        int GetCurrentPointIndex();
    }
}
