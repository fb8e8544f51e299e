/*
 * Reads and writes a controller's default run parameters, using a per-robot-type creator to turn
 * raw values into ParameterList entries and back. ReadParameter and WriteParameter build the same
 * three-level path code from the controller's path: parameters, then run parameters, then the
 * default subclass. Reading fetches eleven values by field ID and hands them, in read order, to
 * the creator chosen by RobotType. Writing passes ParameterList to that creator's SaveParameters.
 * Every instance shares the static Templates map, which is also given to the base class through
 * ParamCreators.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class RunParameter : RobotParamCollection
    {
        public RunParameter(Controller controller, M_RBTTYPE_E robotType)
            : base(controller, robotType)
        {
            // Gives the base class the same static map used below, so both look up creators by
            // robot type.
            ParamCreators = Templates;
        }

        protected override bool ReadParameter()
        {
            // When the controller is offline the read reports success without touching
            // ParameterList, so the list keeps whatever values it had.
            if (!this.Controller.IsConnected())
            {
                return true;
            }

            string pathCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)OBTYPE_E.OT_CTLPARAMS);

            string parameterPathCode = Command.GetItemPathCode(pathCode, (uint)OBTYPE_E.OT_CTLRUNPARAMS);

            string defaultPathCode = Command.GetItemPathCode(parameterPathCode, (uint)CTLRUNPARAMSSCLS_E.CTLRUNPARAMSSCLS_DEFAULT);

            // Only the final path is checked; an empty or whitespace result means no value is read
            // and the call reports failure.
            if (string.IsNullOrWhiteSpace(defaultPathCode))
            {
                return false;
            }

            object cvelratio = new object();
            object cacctime = new object();
            object cvelcand = new object();
            object jvelratio = new object();
            object jacctime = new object();
            object jvelcand = new object();
            object movevelratio = new object();
            object moveacctime = new object();
            object movevelcand = new object();
            object ovlpvel = new object();
            object ovlpacc = new object();


            // Each value is read into its own boxed slot. If a read fails, this is treated as a read failure.
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_CVELRATIO, ref cvelratio) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_CACCTIME, ref cacctime) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_CVELCAND, ref cvelcand) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_JVELRATIO, ref jvelratio) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_JACCTIME, ref jacctime) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_JVELCAND, ref jvelcand) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_MOVEVELRATIO, ref movevelratio) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_MOVEACCTIME, ref moveacctime) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_MOVEVELCAND, ref movevelcand) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_OVLPVEL, ref ovlpvel) < 0) { return false; }
            if (Command.GetData(defaultPathCode, (uint)CTLRUNPARAMSSCLS_BTYPE_E.CTL_OVLPACC, ref ovlpacc) < 0) { return false; }

            // Values are passed in the same order they were read, so reordering either side
            // changes which value the creator receives at each position. Templates[RobotType]
            // throws KeyNotFoundException for a robot type not in the map.
            Templates[RobotType].FillParameterCollect(ParameterList, new List<object>() {
                cvelratio, cacctime, cvelcand, jvelratio, jacctime, jvelcand,
                movevelratio, moveacctime, movevelcand, ovlpvel, ovlpacc
            });

            return true;
        }

        protected override bool WriteParameter()
        {
            string pathCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)OBTYPE_E.OT_CTLPARAMS);

            string parameterPathCode = Command.GetItemPathCode(pathCode, (uint)OBTYPE_E.OT_CTLRUNPARAMS);

            string defaultPathCode = Command.GetItemPathCode(parameterPathCode, (uint)CTLRUNPARAMSSCLS_E.CTLRUNPARAMSSCLS_DEFAULT);

            // Returns true whatever SaveParameters does, and makes no connection or path check of
            // the kind ReadParameter makes.
            Templates[RobotType].SaveParameters(defaultPathCode, ParameterList);

            return true;
        }


        public override void UpdateAuthority()
        {
        }


        /// <summary>
        /// Only three robot types have entries, and the two SCARA types each get their own
        /// ScaraRunParamCreator instance.
        /// </summary>
        static readonly IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>
        {
            { M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraRunParamCreator()},
            { M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraRunParamCreator()},
            { M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointRunParamCreator()},
        };
    }
}
