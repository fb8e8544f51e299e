/*
 * Builds the six-joint object-load table: sixteen entries keyed 0 to 15, each with ten double
 * parameters that ObjectLoadParam reads and writes by position. The order is mass, X, Y, Z, A, B,
 * C, Ix, Iy, Iz, which matches the controller fields mass, cog[0..2], orient[0..2] and
 * inertia[0..2]. Inserting or moving a parameter here therefore shifts every later index used in
 * ReadParameter and WriteParameter.
 */
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
public class SixJointsObjectLoadParamItemsCreator : ParamItemsCreator
{
public override Dictionary<int, ParamItem> Creator()
{
Dictionary<int, ParamItem> pi = new Dictionary<int, ParamItem>();
// Every sub-item of entry 0 gets ReadOnly set; entries 1 to 15 stay editable. Each entry is
// labelled "Object n" with n its key, so key 3 gives "Object 3".
for (int i = 0; i < 16; i++)
{
string GroupLevelNameA = string.Format("Object {0}", i);
List<Parameter> ppf4 = new List<Parameter>();
// Only mass is bounded below by 0. Every value starts at 0 until a controller read replaces it.
ppf4.Add(new ContinuousDoublef3 { Name = DTOTools.GTR("质量(kg)"), GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("质量"), Lower = 0d, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "X(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工件负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Y(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工件负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Z(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工件负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "A(°)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工件负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "B(°)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工件负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "C(°)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工件负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Ix(kg·㎡)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("转动惯量"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Iy(kg·㎡)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("转动惯量"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Iz(kg·㎡)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("转动惯量"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ParamItem item = new ParamItem { SubItems = ppf4 };
pi.Add(i, item);
}
return pi;
}
}
}
