/*
 * Declares a burn view holding a Controller. It shows a file name, a chip info DataTable and a
 * percent progress, and switches control enablement on or off.
 */
using System.Data;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IServoBurnView : IView
    {
        Controller Controller { get; set; }
        void SetBurnFileText(string strBurnFileName);
        void ShowChipInfo(DataTable chipInfo);
        void SetUiControlEnablity(bool bEnable);
        void SetBurnProgress(int nPercent);
    }
}
