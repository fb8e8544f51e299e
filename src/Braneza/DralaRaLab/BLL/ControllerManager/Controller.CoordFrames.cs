using System.Linq;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Log;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// The coordinate frames and the move-to-point helpers that the coordinate-settings and
    /// calibration presenters use.
    /// </summary>
    public partial class Controller
    {
        private ToolCoordParam _toolCoordParam;
        private UserCoordParam _userCoordParam;

        /// <summary>工具坐标系参数</summary>
        public ToolCoordParam ToolCoordParam => _toolCoordParam ?? (_toolCoordParam = new ToolCoordParam(this));

        /// <summary>用户坐标系参数</summary>
        public UserCoordParam UserCoordParam => _userCoordParam ?? (_userCoordParam = new UserCoordParam(this));

        /// <summary>The point a move-to-point runs to; null while none runs.</summary>
        public M_Position TagetPoint { get; set; }

        /// <summary>
        /// True when the tool and user coordinate parameters of the project are on the controller
        /// (nothing waits to be synchronised); showTips logs the refusal.
        /// </summary>
        public bool ConfirmToolAndUserParamSynchronized(bool showTips = true)
        {
            return ConfirmNeedSync(false, showTips);
        }

        /// <summary>
        /// True when the target's arm parameters are those of the current position; showTips logs
        /// the difference.
        /// </summary>
        public bool ConfrimArmParamsSameWithCurrent(M_Position target, bool showTips = true)
        {
            M_Position current = RobotPositionReader.ReadCurrentPositionFor(PathCode);
            if (target == null || current == null) return false;
            if (target.ArmParm.SequenceEqual(current.ArmParm)) return true;
            if (showTips) Logger.PrintTranslatedWarning("目标点臂参数与当前位置臂参数不一致");
            return false;
        }

        /// <summary>Reads the current position; false (showTips logs it) without a connection or data.</summary>
        public bool GetCurPosition(ref M_Position position, bool showTips = true)
        {
            if (!ConfirmConnected(showTips)) return false;
            M_Position current = RobotPositionReader.ReadCurrentPositionFor(PathCode);
            if (current == null) return false;
            position = current;
            return true;
        }
    }
}
