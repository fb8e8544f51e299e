/*
 * Parameter collection for user mode. Every supported robot type maps to its own
 * UserSettingsParameterCreator, so all types get the same single-entry list. Reading and writing
 * are left entirely to RobotParamCollection.
 */
using MelraLia;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class UserSettingsParameter : RobotParamCollection
    {

        #region 成员
        private static readonly IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>
        {
            {M_RBTTYPE_E.RBTYPE_SCARA_A, new UserSettingsParameterCreator() },
            {M_RBTTYPE_E.RBTYPE_SCARA_R, new UserSettingsParameterCreator() },
            {M_RBTTYPE_E.RBTYPE_SIXR_A, new UserSettingsParameterCreator() }
        };
        #endregion

        public UserSettingsParameter(Controller controller, M_RBTTYPE_E robotType)
            : base(controller, robotType)
        {
            // Hands the shared static map to the base class, which picks the creator by robot
            // type.
            ParamCreators = Templates;
        }
    }
}
