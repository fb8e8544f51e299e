/*
 * Declares a project list view bound from a DataTable. The presenter reads the selected project
 * name, writes the active project and an enable flag, and can read or set the Controller. It can
 * also record and restore the top index and focus a node by int id.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IProjectsManagerView : IView
    {
        Controller Controller { get; set; }

        string CurrentSelectProject { get; }

        string ActiveProject { set; }

        bool EnableOp { set; }

        void InitControls();
        void CloseView();
        void BindDt(DataTable dt);

        void RecordTopIndex();

        void RestoreTopIndex();

        void SetNodeFocusById(int id);
    }
}
