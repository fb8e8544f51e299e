/*
 * Contract for an axis control view. It carries the selected coordinate, tool, user, speed and
 * step-distance settings, plus the bound Controller.
 */
using System.Threading;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IAxisControlView : IView
    {
        SynchronizationContext SyncContext { get; }

        Controller Controller { get; set; }

        void InitControls();
        int CoordType { get; set; }
        int ToolNo { get; set; }      
        int UserNo { get; set; }      
        int SpeedJogGrade { get; set; }
       
        /// <summary>
        /// PositionValue is write-only: positions are pushed into the view as a double array and
        /// cannot be read back through this contract.
        /// </summary>
        double[] PositionValue { set; }
        int MoveType { get; set; }
        int Speed { get; set; }
        double JointDist { get; set; }
        double PositionDist { get; set; }
        double PoseDist { get; set; }
        string LabelText { get; set; }

        /// <summary>
        /// IsChangedByCode can be set by the presenter, whereas IsChangedByUi is read-only and is
        /// reported by the view.
        /// </summary>
        bool IsChangedByCode { get; set; }

        bool IsChangedByUi { get; }

        bool IsDynamicBraking { get; set; }
    }
}
