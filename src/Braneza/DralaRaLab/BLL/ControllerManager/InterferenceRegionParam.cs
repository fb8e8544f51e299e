/*
 * Keeps eight interference-region parameter groups for one controller and moves them between this
 * parameter model and controller memory. Each region is one ParamItem with seven sub-parameters in
 * a fixed order: the active flag, then X/Y/Z of point 1, then X/Y/Z of point 2. ReadParameter and
 * WriteParameter resolve a path code through three nested module levels. They pack the flags into
 * one short bitmask and the coordinates into one flat double array with eight slots per region.
 * GetParamAt loads one region into a shared InterferenceRegionPart and remembers its index, and
 * writing that part comes back through WritePartParam, so GetParamAt must be called for a region
 * before its part is written.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 干涉区设定参数，包含8个干涉区设定参数
    /// </summary>
    public class InterferenceRegionParam : ParamCollectionBase
    {
        public const string ParamPointXDesciption = "X(mm)";
        public const string ParamPointYDesciption = "Y(mm)";
        public const string ParamPointZDesciption = "Z(mm)";
        /// <summary>
        /// Number of ParamItems that InitParameter builds; it is also the number of flag bits used,
        /// one per region, which fits in the short bitmask.
        /// </summary>
        public const int RegionCount = 8;
        /// <summary>
        /// Stride of each region in the controller's double array: slots 0 to 5 hold the two points
        /// and slots 6 and 7 are written as zero. For example, region 3's point 2 Z sits at 3 * 8 +
        /// 5 = 29.
        /// </summary>
        private const int CountOfMemFloats = 8;
        /// <summary>
        /// 包含八个干涉区设定参数， 每个参数包含7个参数
        /// </summary>
        public List<ParamItem> Items;
        /// <summary>
        /// Region last returned by GetParamAt, and the target of WritePartParam; it stays 0 until
        /// GetParamAt is called.
        /// </summary>
        private int _curIndex = 0;

        public Controller Controller { get; set; }

        /// <summary>
        /// Instance field, so the GTR text is resolved when each object is constructed, not once
        /// per type.
        /// </summary>
        public readonly string ParamActiveDesciption = DTOTools.GTR("激活状态");

        /// <summary>
        /// A single part object is reused for every region, so only one region can be edited at a
        /// time.
        /// </summary>
        private InterferenceRegionPart _part = null;

        public InterferenceRegionParam(Controller controller)
        {
            this.Controller = controller;
            // Items is not filled here; it is built by the InitParameter override.
            this._part = new InterferenceRegionPart(this);           
        }

        /// <summary>
        /// 获取指定干涉区的部分参数
        /// </summary>
        /// <param name="index">干涉区索引号（0~7）</param>
        /// <returns></returns>
        public InterferenceRegionPart GetParamAt(int index)
        {
            // index must be 0 to 7, or the List indexer throws ArgumentOutOfRangeException before
            // _curIndex changes.
            this._part.InitParameter(this.Items[index].SubItems);
            // Recorded so a later WritePartParam knows which region the edited part belongs to.
            this._curIndex = index;
            return this._part;
        }

        /// <summary>
        /// 将ParameterCollection中的参数拷贝到干涉区参数结构体的成员中
        /// </summary>
        public bool WritePartParam(List<Parameter> partParam)
        {
            // Copies by position, so partParam must keep the sub-item order. More than seven
            // entries throws ArgumentOutOfRangeException, and fewer leaves the remaining sub-items
            // unchanged.
            for (int i = 0; i < partParam.Count; i++)
            {
                this.Items[this._curIndex].SubItems[i] = partParam[i];
            }
            // Writes all eight regions, because flags and coordinates are stored for every region
            // together in two controller members.
            return this.WriteParameter();
        }

        protected override void InitParameter()
        {
            // Builds a fresh list and assigns it at the end, replacing any earlier list and its
            // values.
            List<ParamItem> l_Items = new List<ParamItem>();
            for (int i = 0; i < InterferenceRegionParam.RegionCount; i++)
            {
                l_Items.Add(this.CreateParam(i));
            }

            this.Items = l_Items;
        }
        private ParamItem CreateParam(int regionNum)
        {
            ParamItem item = new ParamItem();
            // The order of this list is the contract with ReadParameter, WriteParameter and
            // InterferenceRegionPart: index 0 is the flag, 1 to 3 are point 1 and 4 to 6 are point
            // 2. "{0:D1}" turns region 3 into "3", so limits and defaults are looked up by the
            // axis description and a key such as "InterferenceRegionParam3Pont1".
            List<Parameter> subItems = new List<Parameter>()
            {
               new BooleanParam()
               {
                   Name = DTOTools.GTR("激活"),
                   GroupLevelNameA = "干涉区 " + string.Format("{0:D1}", regionNum),
                   GroupLevelNameB = DTOTools.GTR("是否激活"),

                   Description = ParamActiveDesciption,
                   Value = false
               },
               // point 1 position
               new ContinuousDoublef3()
               {
                   Name = ParamPointXDesciption,
                   GroupLevelNameA = "干涉区 " + string.Format("{0:D1}", regionNum),
                   GroupLevelNameB = DTOTools.GTR("点1"),

                   Description = ParamPointXDesciption,

                   Lower = ParameterRangeHelper.GetInstance().GetMinValue(ParamPointXDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1",regionNum)),
                   Upper = ParameterRangeHelper.GetInstance().GetMaxValue(ParamPointXDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1", regionNum)),
                   Value = ParameterRangeHelper.GetInstance().GetDefaultValue(ParamPointXDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1", regionNum))
               },
               new ContinuousDoublef3()
               {
                   Name = ParamPointYDesciption,
                   GroupLevelNameA = "干涉区 " + string.Format("{0:D1}", regionNum),
                   GroupLevelNameB = DTOTools.GTR("点1"),

                   Description = ParamPointYDesciption,

                   Lower = ParameterRangeHelper.GetInstance().GetMinValue(ParamPointYDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1", regionNum)),
                   Upper = ParameterRangeHelper.GetInstance().GetMaxValue(ParamPointYDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1", regionNum)),
                   Value = ParameterRangeHelper.GetInstance().GetDefaultValue(ParamPointYDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1", regionNum))
               },
               new ContinuousDoublef3()
               {
                   Name = ParamPointZDesciption,
                   GroupLevelNameA = "干涉区 " + string.Format("{0:D1}", regionNum),
                   GroupLevelNameB = DTOTools.GTR("点1"),

                   Description = ParamPointZDesciption,

                   Lower = ParameterRangeHelper.GetInstance().GetMinValue(ParamPointZDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1", regionNum)),
                   Upper = ParameterRangeHelper.GetInstance().GetMaxValue(ParamPointZDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1", regionNum)),
                   Value = ParameterRangeHelper.GetInstance().GetDefaultValue(ParamPointZDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont1", regionNum))
               },
               // point 2 posiiton
               new ContinuousDoublef3()
               {
                   Name = ParamPointXDesciption,
                   GroupLevelNameA = "干涉区 " + string.Format("{0:D1}", regionNum),
                   GroupLevelNameB = DTOTools.GTR("点2"),

                   Description = ParamPointXDesciption,
                   Lower = ParameterRangeHelper.GetInstance().GetMinValue(ParamPointXDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum)),
                   Upper = ParameterRangeHelper.GetInstance().GetMaxValue(ParamPointXDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum)),
                   Value = ParameterRangeHelper.GetInstance().GetDefaultValue(ParamPointXDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum))
               },
               new ContinuousDoublef3()
               {
                   Name = ParamPointYDesciption,
                   GroupLevelNameA = "干涉区 " + string.Format("{0:D1}", regionNum),
                   GroupLevelNameB = DTOTools.GTR("点2"),

                   Description = ParamPointYDesciption,
                   Lower = ParameterRangeHelper.GetInstance().GetMinValue(ParamPointYDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum)),
                   Upper = ParameterRangeHelper.GetInstance().GetMaxValue(ParamPointYDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum)),
                   Value =  ParameterRangeHelper.GetInstance().GetDefaultValue(ParamPointYDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum))
               },
               new ContinuousDoublef3()
               {
                   Name = ParamPointZDesciption,
                   GroupLevelNameA = "干涉区 " + string.Format("{0:D1}", regionNum),
                   GroupLevelNameB = DTOTools.GTR("点2"),

                   Description = ParamPointZDesciption,
                   Lower = ParameterRangeHelper.GetInstance().GetMinValue(ParamPointZDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum)),
                   Upper = ParameterRangeHelper.GetInstance().GetMaxValue(ParamPointZDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum)),
                   Value =  ParameterRangeHelper.GetInstance().GetDefaultValue(ParamPointZDesciption,
                                                                          String.Format("InterferenceRegionParam{0:D1}Pont2", regionNum))
               },
            };
            item.SubItems = subItems;
            return item;
        }

        protected override bool ReadParameter()
        {
            // With no connection the current values are kept and success is reported, so callers
            // cannot tell a skipped read from a real one.
            if (!this.Controller.IsConnected())
            {
                // Returns success without reading anything.
                return true;
            }
            // The path is resolved step by step: controller path, then robot data, then axis, then
            // the interference-region module. Only the final code is checked, and a blank result
            // makes the read fail.
            string robotCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)DTO.Core.STModuletype.A2RobotData_CLASSID);
            string axesCode = Command.GetItemPathCode(robotCode, (uint)DTO.Core.STModuletype.A3RobotAxis_CLASSID);
            string interPathCode = Command.GetItemPathCode(axesCode, (uint)DTO.Core.STModuletype.A4AxisInteRgion_CLASSID);
            if (string.IsNullOrWhiteSpace(interPathCode))
            {
                return false;
            }
            // Placeholders only; GetData replaces them through ref.
            object interFlags = new object();
            object interRegion = new object();

            int rtn1 = Command.GetData(interPathCode, (uint)DTO.Core.STMemberItem.A4AxisInteRgion_bActEnabled, ref interFlags);
            int rtn2 = Command.GetData(interPathCode, (uint)DTO.Core.STMemberItem.A4AxisInteRgion_axisInterferenceRegion, ref interRegion);
            // Both reads must succeed. On either failure the message is logged and no Items are
            // changed, because assignment happens only after this check.
            if (rtn1 != ReturnState.Success
                || rtn2 != ReturnState.Success)
            {
                Logger.PrintTranslatedMessage("参数读取失败");
                return false;
            }

            // The casts expect a boxed short and a boxed M_INTERFERENCEREGION; any other boxed
            // type throws InvalidCastException.
            short flag = (short)interFlags;
            MelraLia.M_INTERFERENCEREGION region = (MelraLia.M_INTERFERENCEREGION)interRegion;
            int rIndex = 0;
            foreach (var item in this.Items)
            {
                // ">>" binds tighter than "&", so this tests bit rIndex. For example, flag 5
                // (binary 101) marks regions 0 and 2 active.
                item.SubItems[0].Value = (flag >> rIndex & 1) == 1;
                // Region 2 reads slots 16 to 21; slots 22 and 23 are ignored on read.
                item.SubItems[1].Value = region.arrayInterferenceRegion[rIndex * CountOfMemFloats];
                item.SubItems[2].Value = region.arrayInterferenceRegion[rIndex * CountOfMemFloats + 1];
                item.SubItems[3].Value = region.arrayInterferenceRegion[rIndex * CountOfMemFloats + 2];
                item.SubItems[4].Value = region.arrayInterferenceRegion[rIndex * CountOfMemFloats + 3];
                item.SubItems[5].Value = region.arrayInterferenceRegion[rIndex * CountOfMemFloats + 4];
                item.SubItems[6].Value = region.arrayInterferenceRegion[rIndex * CountOfMemFloats + 5];
                rIndex++;
            }
            return true;
        }

        protected override bool WriteParameter()
        {
            string robotCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)DTO.Core.STModuletype.A2RobotData_CLASSID);
            string axesCode = Command.GetItemPathCode(robotCode, (uint)DTO.Core.STModuletype.A3RobotAxis_CLASSID);
            string interPathCode = Command.GetItemPathCode(axesCode, (uint)DTO.Core.STModuletype.A4AxisInteRgion_CLASSID);
            if (string.IsNullOrWhiteSpace(interPathCode))
            {
                return false;
            }
            
            // Starts at zero so every inactive region's bit ends up cleared.
            short interFlags = 0;
            int index = 0;
            MelraLia.M_INTERFERENCEREGION interRegion = new MelraLia.M_INTERFERENCEREGION();

            foreach (var item in this.Items)
            {
                // Sets bit index for an active region. For example, regions 0 and 3 active give 1
                // | 8 = 9.
                if (Convert.ToBoolean(item.SubItems[0].Value)) interFlags |= (short)(1 << index);
                interRegion.arrayInterferenceRegion[index * CountOfMemFloats] = Convert.ToDouble(item.SubItems[1].Value);
                interRegion.arrayInterferenceRegion[index * CountOfMemFloats + 1] = Convert.ToDouble(item.SubItems[2].Value);
                interRegion.arrayInterferenceRegion[index * CountOfMemFloats + 2] = Convert.ToDouble(item.SubItems[3].Value);
                interRegion.arrayInterferenceRegion[index * CountOfMemFloats + 3] = Convert.ToDouble(item.SubItems[4].Value);
                interRegion.arrayInterferenceRegion[index * CountOfMemFloats + 4] = Convert.ToDouble(item.SubItems[5].Value);
                interRegion.arrayInterferenceRegion[index * CountOfMemFloats + 5] = Convert.ToDouble(item.SubItems[6].Value);
                // The two trailing slots of each region are always written as zero.
                interRegion.arrayInterferenceRegion[index * CountOfMemFloats + 6] = 0;
                interRegion.arrayInterferenceRegion[index * CountOfMemFloats + 7] = 0;
                index++;
            }

            // Both writes are attempted even if the first fails, and a failure of either logs the
            // message and returns false.
            int rtn1 = Command.SetData(interPathCode, (uint)DTO.Core.STMemberItem.A4AxisInteRgion_bActEnabled, interFlags);
            int rtn2 = Command.SetData(interPathCode, (uint)DTO.Core.STMemberItem.A4AxisInteRgion_axisInterferenceRegion, interRegion);

            if (rtn1 != ReturnState.Success
                || rtn2 != ReturnState.Success)
            {
                Logger.PrintTranslatedMessage("参数保存失败");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Delegates to each region's item.
        /// </summary>
        public override void ClearModifyState()
        {
            foreach (var item in this.Items)
            {
                item.ClearModifyState();
            }
        }

        /// <summary>
        /// Marks every region's item as saved.
        /// </summary>
        protected override void SetSaved()
        {
            foreach (var item in this.Items)
            {
                item.SetSaved();
            }
        }

        /// <summary>
        /// No authority-dependent behaviour.
        /// </summary>
        public override void UpdateAuthority()
        {
        }
    }
}
