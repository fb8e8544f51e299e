/*
 * Builds the SCARA object-load table: sixteen entries keyed 0 to 15, each holding six double
 * parameters in a fixed order (mass, X, Y, Z, A, Iz). ObjectLoadParam reads and writes these by
 * position, so sub-item 0 is mass and sub-item 5 is Iz.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
public class ScaraObjectLoadParamItemsCreator : ParamItemsCreator
{
public override Dictionary<int, ParamItem> Creator()
{
Dictionary<int, ParamItem> pi = new Dictionary<int, ParamItem>();
// Every sub-item of entry 0 gets ReadOnly set through ReadOnly = i == 0, while entries 1 to 15
// stay editable.
for (int i = 0; i < 16; i++)
{
// Each entry is labelled with its key, so key 3 gives the group label "Object 3".
string GroupLevelNameA = string.Format("Object {0}", i);
List<Parameter> ppf4 = new List<Parameter>();
// Only mass has a lower bound of 0; the other five parameters take any double, and all start at 0.
ppf4.Add(new ContinuousDoublef3 { Name = DTOTools.GTR("质量(kg)"), GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("质量"), Lower = 0d, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "X(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("夹持负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Y(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("夹持负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Z(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("夹持负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "A(°)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("夹持负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Iz(kg·㎡)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("转动惯量"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ParamItem item = new ParamItem { SubItems = ppf4 };
pi.Add(i, item);
}
return pi;
}
}
}
