/*
 * Lists every SeriesIDType member for display, with the enum in type, its number in value and its
 * description text in desc, and ToString shows the description. Init builds a new list on each
 * call, ordered as Enum.GetValues returns, so a list index equals value only if the members run 0,
 * 1, 2 without gaps.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class SeriesIDTypeModel
    {
        public SeriesIDType type;
        public int value;
        public string desc;

        public override string ToString()
        {
            return desc;
        }


        public static List<SeriesIDTypeModel> Init()
        {
            List<SeriesIDTypeModel> dataModeList = new List<SeriesIDTypeModel>();

            foreach (int i in Enum.GetValues(typeof(SeriesIDType)))
            {
                SeriesIDType enumType = (SeriesIDType)i;
                string desc = (enumType as Enum).GetDescription();

                SeriesIDTypeModel dataModel = new SeriesIDTypeModel
                {
                    type = enumType,
                    value = i,
                    desc = desc
                };

                dataModeList.Add(dataModel);
            }

            return dataModeList;
        }
    }

}
