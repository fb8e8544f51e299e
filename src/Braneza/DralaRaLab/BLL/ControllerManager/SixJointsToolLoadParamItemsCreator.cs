/*
 * Builds a new map of sixteen tool-load entries keyed 0 to 15, each holding ten numeric parameters
 * for one tool. Every entry lists mass, a six-value pose (X, Y, Z in millimetres and A, B, C in
 * degrees) and three moments of inertia. All values start at zero and are grouped under the tool's
 * name and a group label passed through DTOTools.GTR.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;


namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class SixJointsToolLoadParamItemsCreator : ParamItemsCreator
    {
        public override Dictionary<int, ParamItem> Creator()
        {
            var items = new Dictionary<int, ParamItem>();

            // The loop index is both the dictionary key and the number in the group name, so entry
            // 3 is labelled "Tool 3".
            for (int i = 0; i < 16; ++i)
            {
                // 工具索引
                string cateName = "Tool " + $"{i}";

                // Mass and inertia have a lower bound of 0, while pose values span the full double
                // range. Every item in tool 0 is read-only because ReadOnly is set from i == 0.
                List<Parameter> _parameters = new List<Parameter>()
                {
                    // 工具参数
                    new ContinuousDoublef3() {Name= DTOTools.GTR("质量(kg)"), GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("质量"), Lower = 0, Upper = double.MaxValue, Value = 0d,  ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "X(mm)",GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("工具负载坐标系"),Lower = double.MinValue, Upper = double.MaxValue, Value = 0d,  ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "Y(mm)", GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d,  ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "Z(mm)", GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d,  ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "A(°)", GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d,  ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "B(°)", GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d,  ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "C(°)", GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("工具负载坐标系"), Lower = double.MinValue, Upper = double.MaxValue, Value = 0d,  ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "Ix(kg·㎡)", GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("转动惯量"), Lower = 0, Upper = double.MaxValue, Value = 0d, ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "Iy(kg·㎡)", GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("转动惯量"), Lower = 0, Upper = double.MaxValue, Value = 0d, ReadOnly = i==0},
                    new ContinuousDoublef3() {Name= "Iz(kg·㎡)", GroupLevelNameA=cateName, GroupLevelNameB=DTOTools.GTR("转动惯量"), Lower = 0, Upper = double.MaxValue, Value = 0d, ReadOnly = i==0},
                };

                var curitem = new ParamItem()
                {
                    SubItems = _parameters,
                };

                // Add would throw on a repeated key, but each index appears once.
                items.Add(i, curitem);
            }

            return items;
        }
    }
}
