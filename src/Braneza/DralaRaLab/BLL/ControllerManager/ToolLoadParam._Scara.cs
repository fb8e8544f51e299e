/*
 * Builds the SCARA tool-load table: sixteen entries keyed 0 to 15, labelled "Tool n", each with
 * six double parameters in the order mass, X, Y, Z, A, Iz. ToolLoadParam maps these by position to
 * mass, cog[0..2], orient[0] and inertia[2].
 */
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using MelraLia;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
public class ScaraToolLoadParamItemsCreator : ParamItemsCreator
{
public override Dictionary<int, ParamItem> Creator()
{
Dictionary<int, ParamItem> pi = new Dictionary<int, ParamItem>();
// Entry 0 has ReadOnly set on every sub-item; entries 1 to 15 stay editable.
for (int i = 0; i < 16; i++)
{
string GroupLevelNameA = string.Format("Tool {0}", i);
List<Parameter> ppf4 = new List<Parameter>();
ppf4.Add(new ContinuousDoublef3 { Name = DTOTools.GTR("质量(kg)"), GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("质量"), Lower = 0d, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "X(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Y(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "Z(mm)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ppf4.Add(new ContinuousDoublef3 { Name = "A(°)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
// Here Iz, like mass, has a lower bound of 0, while X, Y, Z and A accept any double.
ppf4.Add(new ContinuousDoublef3 { Name = "Iz(kg·㎡)", GroupLevelNameA = GroupLevelNameA, GroupLevelNameB = DTOTools.GTR("转动惯量"), Lower = 0d, Upper = double.MaxValue, Value = 0d, ReadOnly = i == 0 });
ParamItem item = new ParamItem { SubItems = ppf4 };
pi.Add(i, item);
}
return pi;
}
}

}
