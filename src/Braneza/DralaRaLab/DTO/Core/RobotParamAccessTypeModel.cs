/*
 * Builds a display list of every RobotParamAccessType member: Init makes one model per value,
 * holding the enum, its int and its description text, and ToString returns that description so
 * list controls show it. Each call builds a new list, in the order Enum.GetValues returns, which
 * is sorted by the values' unsigned magnitude.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class RobotParamAccessTypeModel
    {
        public RobotParamAccessType accessType;
        public int type;
        public string desc;

        public override string ToString()
        {
            return desc;
        }


        public static List<RobotParamAccessTypeModel> Init()
        {
            List<RobotParamAccessTypeModel> accessModeList = new List<RobotParamAccessTypeModel>();

            foreach (int i in Enum.GetValues(typeof(RobotParamAccessType)))
            {
                RobotParamAccessType enumType = (RobotParamAccessType)i;
                string desc = (enumType as Enum).GetDescription();

                RobotParamAccessTypeModel dataModel = new RobotParamAccessTypeModel
                {
                    accessType = enumType,
                    type = i,
                    desc = desc
                };

                accessModeList.Add(dataModel);
            }

            return accessModeList;
        }
    }
}
