/*
 * Reads and writes a robot's coupling parameters on the controller through a creator object chosen
 * by robot type, which maps between the controller's coupling record and the editable
 * ParameterList. Both directions build the same path (standard root, then robot, then base
 * parameters) and use the coupling item id. Reading passes the raw result to FillParameterCollect.
 * Writing calls SaveParameters and then tests SaveResult. Creators live in one static table, so
 * all instances for a robot type share one creator object and any state it keeps.
 */
using Braneza.DralaRaLab.BLL.Core;
using MelraLia;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 耦合参数
    /// </summary>
    public class CouplingParameter : RobotParamCollection
    {
        /// <summary>
        /// Only these three robot types have a creator; indexing the table with any other type
        /// throws KeyNotFoundException.
        /// </summary>
        private static readonly IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>
        {
            {
                M_RBTTYPE_E.RBTYPE_SCARA_A,
                new ScaraCouplingParamCreator()
            },
            {
                M_RBTTYPE_E.RBTYPE_SCARA_R,
                new ScaraCouplingParamCreator()
            },
            {
                M_RBTTYPE_E.RBTYPE_SIXR_A,
                new SixJointCouplingParamCreator()
            }
        };

        /// <summary>
        ///  初始化 <see cref="CouplingParameter"/> 的新实例。
        /// </summary>
        public CouplingParameter(Controller controller, M_RBTTYPE_E robotType)
            : base(controller, robotType)
        {
            ParamCreators = Templates;
        }

        /// <summary>
        /// 读参数
        /// </summary>
        protected override bool ReadParameter()
        {
            if (!Controller.IsConnected())
            {
                // A disconnected controller still reports success, and ParameterList keeps its
                // current values.
                return true;
            }

            //BPSM_STANDARD
            var PathCode_Standard = Command.GetItemPathCode(Controller.PathCode, (uint)E_PATH_ROOT._BPSM_STANDARD);
            var PathCode_Robot = Command.GetItemPathCode(PathCode_Standard, (uint)M_BPSM_STANDARD_E._ROBOT);
            var PathCode_BaseParameter = Command.GetItemPathCode(PathCode_Robot, (uint)_ROBOT_E.BASEPARAMATER);

            object dataResult = new object();
            // If dataResult is still the placeholder object after GetData, the creator's cast to
            // the coupling record yields null and the list is left as it was.
            Command.GetData(PathCode_BaseParameter, (uint)PARAMETERITEM_E.COUPLING_PARAM, ref dataResult);
            Templates[RobotType].FillParameterCollect(ParameterList, new List<object> { dataResult });

            return true;
        }

        /// <summary>
        /// 写参数
        /// </summary>
        protected override bool WriteParameter()
        {
            //BPSM_STANDARD
            var PathCode_Standard = Command.GetItemPathCode(Controller.PathCode, (uint)E_PATH_ROOT._BPSM_STANDARD);
            var PathCode_Robot = Command.GetItemPathCode(PathCode_Standard, (uint)M_BPSM_STANDARD_E._ROBOT);
            var PathCode_BaseParameter = Command.GetItemPathCode(PathCode_Robot, (uint)_ROBOT_E.BASEPARAMATER);

            // Unlike ReadParameter this does not check the connection first.
            Templates[RobotType].SaveParameters(PathCode_BaseParameter, ParameterList);
            // Success means the SetData call inside SaveParameters returned code 0.
            return Templates[RobotType].SaveResult == 0;
        }

        /// <summary>
        /// 用户权限
        /// </summary>
        public override void UpdateAuthority()
        {
        }
    }
}
