/*
 * Builds a display list of an enum's members: GetAllEnumValues makes one T per value, holding its
 * int, its name and its description text, and ToString returns that description so list controls
 * show it. A TEnum that is not an enum yields an empty list rather than an error.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.DTO.Core
{
    public class EnumModelClass
    {
        public int valueInt;

        public string valueString;

        public string desc;


        public override string ToString()
        {
            return desc;
        }


        public static List<T> GetAllEnumValues<T, TEnum>() where T : EnumModelClass, new() where TEnum : struct
        {
            var enumType = typeof(TEnum);

            List<T> dataModelList = new List<T>();

            if (!enumType.IsEnum)
            {
                return dataModelList;
            }

            foreach (int i in Enum.GetValues(typeof(TEnum)))
            {
                // Boxing the int first lets it be unboxed as TEnum, because a generic struct
                // parameter cannot be cast straight from int.
                object o = Convert.ChangeType(i, typeof(object)); //这里只能用object转换

                TEnum enumModel = (TEnum)o;

                string desc = (enumModel as Enum).GetDescription();

                T dataModel = new T
                {
                    valueInt = i,
                    valueString = enumModel.ToString(),
                    desc = desc
                };

                dataModelList.Add(dataModel);
            }

            return dataModelList;
        }
    }
}
