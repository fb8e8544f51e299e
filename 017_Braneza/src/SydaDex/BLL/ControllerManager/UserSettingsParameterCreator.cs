using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Collections.Generic;
using static Braneza.DralaRaLab.DTO.Core.DTOTools;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Builds the permission-level list, which holds a single discrete entry.
    /// </summary>
    public class UserSettingsParameterCreator : ParameterListCreator
    {
        public override List<Parameter> GetParameterCollect()
        {
            List<Parameter> parameters = new List<Parameter>();

            // OptionalValue holds the values stored for the entry and OptionalString the labels
            // shown for them.
            parameters.Add(new DiscreteStringNumber()
            {
                Name = GTR("用户设置"),
                OptionalValue = new List<object>() { M_EUSER_MODE.USERTYPE_MODE_USR, M_EUSER_MODE.USERTYPE_MODE_ADMIN, M_EUSER_MODE.USERTYPE_MODE_EXP,M_EUSER_MODE.USERTYPE_CHECK_PWD, M_EUSER_MODE.USERTYPE_MODE_NONE },
                OptionalString =new List<object>(){ GTR("客户模式"),GTR("用户权限"), GTR("管理权限"), GTR("厂家权限")},
                Value = M_EUSER_MODE.USERTYPE_MODE_USR,
                Description = GTR("用于设置用户的操作权限")
            });

            return parameters;
        }
    }
}
