/*
 * Lists every RobotParamDataType member for display: Init reads each value as an int, casts it
 * back to the enum, fetches its description text and stores all three in a new model, and ToString
 * returns the description. A fresh list is built per call, ordered as Enum.GetValues returns.
 */
using Braneza.DralaRaLab.BLL.Helper;
using System.Collections.Generic;
using System;


namespace Braneza.DralaRaLab.DTO.Core
{
    public class RobotParamDataTypeModel
    {
        public RobotParamDataType dataType;
        public int type;
        public string desc;


        public override string ToString()
        {
            return desc;
        }

        public static List<RobotParamDataTypeModel> Init()
        {
            List<RobotParamDataTypeModel> dataModeList = new List<RobotParamDataTypeModel>();

            foreach (int i in Enum.GetValues(typeof(RobotParamDataType)))
            {
                RobotParamDataType enumType = (RobotParamDataType)i;
                string desc = (enumType as Enum).GetDescription();

                RobotParamDataTypeModel dataModel = new RobotParamDataTypeModel
                {
                    dataType = enumType,
                    type = i,
                    desc = desc
                };

                dataModeList.Add(dataModel);
            }

            return dataModeList;
        }
    }
}
