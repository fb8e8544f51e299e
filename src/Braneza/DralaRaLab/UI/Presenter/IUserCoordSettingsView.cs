/*
 * Declares a user coordinate child view in which calibration methods and coordinates each have two
 * overloads. The current entry is chosen either by int index or by string item, so callers pass
 * whichever form they hold. It also expands all levels, refreshes an image by name and returns the
 * current point index.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IUserCoordSettingsView: IParamSettingsChildView, IView
    {
        void SetCalibrationMethods(List<string> methods, int currentSelect);

        void SetCalibrationMethods(List<string> methods, string currentItem);

        void SetCoords(List<string> coords, int currentCoordIndex);

        void SetCoords(List<string> coords, string currentCoord);

        void ExpandAllLevels();

        void RefreshImage(string name);

        int GetCurrentPointIndex();
    }
}
