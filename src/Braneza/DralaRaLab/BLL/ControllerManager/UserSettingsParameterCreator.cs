/*
 * Builds the one-entry list for user mode. It is a DiscreteStringNumber whose OptionalValue holds
 * M_EUSER_MODE members and whose OptionalString holds the translated labels. The initial value is
 * USER_CUSTOMER, stored as its int value.
 */
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Collections.Generic;
using static Braneza.DralaRaLab.DTO.Core.DTOTools;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class UserSettingsParameterCreator : ParameterListCreator
    {
        public override List<Parameter> GetParameterCollect()
        {
            List<Parameter> parameters = new List<Parameter>();

            parameters.Add(new DiscreteStringNumber()
            {
                Name = DTOTools.GTR("用户设置"),
                OptionalValue = new List<object>() { M_EUSER_MODE.USER_CUSTOMER, M_EUSER_MODE.USER_EDIT, M_EUSER_MODE.USER_MANAGE,M_EUSER_MODE.USER_FACTORY, M_EUSER_MODE.USER_UNKNOW },
                OptionalString =new List<object>(){ DTOTools.GTR("客户模式"),DTOTools.GTR("用户权限"), DTOTools.GTR("管理权限"), DTOTools.GTR("厂家权限")},
                Value = (int)M_EUSER_MODE.USER_CUSTOMER,
                Description = DTOTools.GTR("用于设置用户的操作权限")
            });

            return parameters;
        }
    }
}
