/*
 * Connects the teach speed and acceleration parameters to the controller, choosing the parameter
 * layout by robot type. The SCARA and Delta types use the four-joint creator, and the six-axis
 * type uses the six-joint one. The static Templates map is also handed to the base class as
 * ParamCreators. Reads and writes use the same node path: from the controller path through the
 * model-process node, the teach cell and the teach-parameter cell.
 */
using MelraLia;

using System.Collections.Generic;
using System.Linq;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 机器人示教功能相关的参数操作类
    /// </summary>
    public class TeachParameter : RobotParamCollection
    {
        /// <summary>
        /// Static, so one creator per robot type is shared by all TeachParameter objects. The two
        /// types that use ScaraTeachParamCreator each get their own instance.
        /// </summary>
        private static readonly IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>
        {
            { M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraTeachParamCreator() },
            { M_RBTTYPE_E.RBTYPE_DELTA_A, new ScaraTeachParamCreator() },
            { M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointTeachParamCreator() }
        };



        /// <summary>
        /// 机器人示教相关参数
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="robotType"></param>
        public TeachParameter(Controller controller, M_RBTTYPE_E robotType)
            : base(controller, robotType)
        {
            ParamCreators = Templates;
        }
        protected override bool ReadParameter()
        {
            // Without a connection, the read reports success and leaves ParameterList as it was.
            if (!Controller.IsConnected()) return true;
            var modelProcPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)M_OSP_NODEID.NID_MODEL_PROC_MAN);
            var speedPathCode = Command.GetItemPathCode(modelProcPathCode, (uint)ModelProcCellID.TEACH_CELL);
            var paramPathCode = Command.GetItemPathCode(speedPathCode, (uint)ModelProcCellID.TEACHPARM_CELL);
            //示教速度
            object posSpeed = new object();
            object angleSpeed = new object();
            object jointSpeed = new object();
            //示教加速度
            object posAcc = new object();
            object angleAcc = new object();
            object jointAcc = new object();

            // The six reads must stay in this order, because the creators index data by position:
            // 0 pos speed, 1 angle speed, 2 joint speed array, 3 pos acc, 4 angle acc, 5 joint acc
            // array. A failed read is treated as a read failure.
            if (Command.GetData(paramPathCode, (int)ParamCommandID.TEACHPARAM_MAXPOSSPEED, ref posSpeed) < 0) { return false; }
            if (Command.GetData(paramPathCode, (int)ParamCommandID.TEACHPARAM_MAXANGLESPEED, ref angleSpeed) < 0) { return false; }
            if (Command.GetData(paramPathCode, (int)ParamCommandID.TEACHPARAM_MAXJOINTSPEED, ref jointSpeed) < 0) { return false; }
            if (Command.GetData(paramPathCode, (int)ParamCommandID.TEACHPARAM_MAXPOSACC, ref posAcc) < 0) { return false; }
            if (Command.GetData(paramPathCode, (int)ParamCommandID.TEACHPARAM_MAXANGLEACC, ref angleAcc) < 0) { return false; }
            if (Command.GetData(paramPathCode, (int)ParamCommandID.TEACHPARAM_MAXJOINTACC, ref jointAcc) < 0) { return false; }

            // For a robot type missing from Templates, all six reads still run, but nothing is
            // copied into ParameterList.
            if (Templates.Keys.Contains(RobotType))
            {
                Templates[RobotType]
                    .FillParameterCollect(ParameterList, new List<object> { posSpeed, angleSpeed, jointSpeed, posAcc, angleAcc, jointAcc });
            }


            return true;
        }

        protected override bool WriteParameter()
        {
            var modelProcPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)M_OSP_NODEID.NID_MODEL_PROC_MAN);
            var speedPathCode = Command.GetItemPathCode(modelProcPathCode, (uint)ModelProcCellID.TEACH_CELL);
            var paramPathCode = Command.GetItemPathCode(speedPathCode, (uint)ModelProcCellID.TEACHPARM_CELL);
            // The indexer throws KeyNotFoundException if RobotType is not one of the three
            // Templates keys. Each Save method skips unchanged ranges, and this method returns
            // true whatever SetData returned.
            Templates[RobotType].SaveParameters(paramPathCode, ParameterList);

            return true;
        }



        public override void UpdateAuthority()
        {

        }
    }
}
