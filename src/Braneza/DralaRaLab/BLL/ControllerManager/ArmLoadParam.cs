/*
 * Keeps the payload settings of each robot arm (mass, centre-of-gravity offset and inertia) for
 * SCARA or six-joint robots, and moves them between an in-memory table and the controller.
 * ArmLoadParam builds its table once, using a creator picked by robot type. GetParamAt selects an
 * arm, reads that arm from the controller and loads its values into a single ArmLoadParamPart for
 * editing. When that part is written, it goes back through WritePartParam, which copies the edited
 * list into the selected arm and sends it. The selected arm index is state shared by the read, the
 * part and the write, so GetParamAt must come before writing the part.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Owns the payload table for every arm, but reads and writes only one arm at a time: the arm
    /// last picked by GetParamAt.
    /// </summary>
    public class ArmLoadParam : ParamCollectionBase
    {
        #region 单个item参数生成器

        /// <summary>
        /// Image key per arm index for six-joint robots; its three keys match the arms 0–2 built by
        /// SixJointsArmLoadParamItemsCreator.
        /// </summary>
        private readonly Dictionary<int, string> _robotSixImageForAxisDict = new Dictionary<int, string>
        {
            {0, ImageHelper.SettingArm1LoadSixJoint},
            {1, ImageHelper.SettingArm2LoadSixJoint},
            {2, ImageHelper.SettingArm3LoadSixJoint}
        };

        /// <summary>
        /// Image key per arm index for SCARA robots; its two keys match the arms 0–1 built by
        /// ScaraArmLoadParamItemsCreator.
        /// </summary>
        private readonly Dictionary<int, string> _robotScaraImageForAxisDict = new Dictionary<int, string>
        {
            {0, ImageHelper.SettingArm1LoadScara},
            {1, ImageHelper.SettingArm2LoadScara}
        };

        public M_RBTTYPE_E RobotType { get; set; }

        #endregion

        #region 方法

        public ArmLoadParam(Controller controller, M_RBTTYPE_E robotType)
        {
            Controller = controller;
            // Any other type, SCARA_R included, is stored as SCARA_A, so after construction
            // RobotType only selects between the SCARA and six-joint layouts below.
            if (robotType != M_RBTTYPE_E.RBTYPE_SCARA_A && robotType != M_RBTTYPE_E.RBTYPE_SIXR_A)
            {
                robotType = M_RBTTYPE_E.RBTYPE_SCARA_A;
            }
            RobotType = robotType;
            // Cleared so that the next InitParameter builds Items for this robot type.
            isTotalParmInitialized = false;
            // One part object is reused for every arm; GetParamAt reloads it with the chosen arm's
            // sub-items.
            _part = new ArmLoadParamPart(this);
        }

        /// <summary>
        /// The order matters. _curIndex must be set first because ReadParameter reads it. The read
        /// fills Items[index], the part is then loaded from those values, and the modify flags are
        /// cleared so that freshly read values do not count as edits. The read's result is ignored,
        /// so a failed or skipped read hands the part whatever Items already held (the defaults or
        /// the last read). An index that is not a key of Items (0–1 SCARA, 0–2 six-joint) throws
        /// KeyNotFoundException.
        /// </summary>
        public ArmLoadParamPart GetParamAt(int index)
        {
            _curIndex = index;
            ReadParameter();
            _part.InitParameter(Items[index].SubItems);
            ClearModifyState();
            return _part;
        }

        /// <summary>
        /// An arm number with no entry falls back to the image for arm 0. For example, Image(5) on
        /// a six-joint robot returns SettingArm1LoadSixJoint. Every type other than SIXR_A uses the
        /// SCARA table.
        /// </summary>
        public string Image(int armNum)
        {
            switch (RobotType)
            {
                case M_RBTTYPE_E.RBTYPE_SIXR_A:
                    return _robotSixImageForAxisDict.ContainsKey(armNum) ? _robotSixImageForAxisDict[armNum] : _robotSixImageForAxisDict[0];
                default:
                    return _robotScaraImageForAxisDict.ContainsKey(armNum) ? _robotScaraImageForAxisDict[armNum] : _robotScaraImageForAxisDict[0];
            }
        }

        #endregion

        #region 实现抽象基类

        /// <summary>
        /// Keyed by arm index. Each SubItems list holds, by position, mass, X, Y, Z and then IZ
        /// (SCARA) or IX, IY, IZ (six-joint). Read and write map controller fields to these
        /// positions, so the creators' order must not change. The field stays null until
        /// InitParameter runs.
        /// </summary>
        public IDictionary<int, ParamItem> Items;

        private IDictionary<M_RBTTYPE_E, ParamItemsCreator> _creators;

        /// <summary>
        /// Arm selected by the last GetParamAt; ReadParameter, WriteParameter and WritePartParam
        /// all act on it.
        /// </summary>
        private int _curIndex = 0;

        /// <summary>
        /// 机器人负载部分参数
        /// </summary>
        private ArmLoadParamPart _part = null;

        /// <summary>
        /// Stops InitParameter from rebuilding Items, which would throw away values already read or
        /// edited.
        /// </summary>
        private bool isTotalParmInitialized = false;

        protected override void InitParameter()
        {
            if (isTotalParmInitialized) return;

            // A RobotType with no entry here, which can only arrive through the public setter,
            // throws KeyNotFoundException.
            _creators = new Dictionary<M_RBTTYPE_E, ParamItemsCreator>
            {
                {M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraArmLoadParamItemsCreator()},
                {M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraArmLoadParamItemsCreator()},
                {M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointsArmLoadParamItemsCreator()}
            };
            Items = _creators[RobotType].Creator();

            isTotalParmInitialized = true;
        }

        /// <summary>
        /// Returns true without reading when the controller is disconnected, so callers keep the
        /// current values and see no error.
        /// </summary>
        protected override bool ReadParameter()
        {
            if (!Controller.IsConnected())
                return true;
            // The path is resolved in three steps from the controller's own path; an empty result
            // means it cannot be resolved and the read reports false.
            var itemPathCode = Core.Command.GetItemPathCode(Controller.PathCode, 0x12000000);
            var armPathCode = Core.Command.GetItemPathCode(itemPathCode, 0x12008000);
            var pathCode = Core.Command.GetItemPathCode(armPathCode, 0x12008600);
            if (string.IsNullOrWhiteSpace(pathCode))
            {
                return false;
            }

            int i = _curIndex;
            object obj = new object();
            // The arm index goes in as the last argument here, whereas WriteParameter carries it
            // in linkNum; any non-zero result counts as failure.
            int iResult = Core.Command.GetData(pathCode, 48u, ref obj, i);
            if (iResult != 0)
            {
                Logger.PrintTranslatedMessage("参数读取失败");
                return false;
            }

            // If GetData left obj as the plain object created above, this cast throws
            // InvalidCastException.
            M_ArmLoadPara tmpLoad = (M_ArmLoadPara)obj;
            switch (RobotType)
            {
                // SCARA keeps only inertia[2] (about Z) in sub-item 4; six-joint puts inertia 0–2
                // into sub-items 4–6. Orientation is never read. Any other type leaves Items
                // unchanged but still returns true.
                case M_RBTTYPE_E.RBTYPE_SCARA_A:
                    Items[i].SubItems[0].Value = tmpLoad.load.mass;
                    Items[i].SubItems[1].Value = tmpLoad.load.cog[0];
                    Items[i].SubItems[2].Value = tmpLoad.load.cog[1];
                    Items[i].SubItems[3].Value = tmpLoad.load.cog[2];
                    Items[i].SubItems[4].Value = tmpLoad.load.inertia[2];
                    break;
                case M_RBTTYPE_E.RBTYPE_SIXR_A:
                    Items[i].SubItems[0].Value = tmpLoad.load.mass;
                    Items[i].SubItems[1].Value = tmpLoad.load.cog[0];
                    Items[i].SubItems[2].Value = tmpLoad.load.cog[1];
                    Items[i].SubItems[3].Value = tmpLoad.load.cog[2];
                    Items[i].SubItems[4].Value = tmpLoad.load.inertia[0];
                    Items[i].SubItems[5].Value = tmpLoad.load.inertia[1];
                    Items[i].SubItems[6].Value = tmpLoad.load.inertia[2];
                    break;
            }
            return true;
        }

        protected override bool WriteParameter()
        {
            var itemPathCode = Core.Command.GetItemPathCode(Controller.PathCode, 0x12000000);
            var armPathCode = Core.Command.GetItemPathCode(itemPathCode, 0x12008000);
            var pathCode = Core.Command.GetItemPathCode(armPathCode, 0x12008600);
            if (string.IsNullOrWhiteSpace(pathCode))
            {
                return false;
            }
            M_ArmLoadPara tmpLoad = new M_ArmLoadPara();
            Int16 curIndex = (Int16)_curIndex;
            // The arm index travels inside the record, since SetData below gets null instead of an
            // index.
            tmpLoad.linkNum = curIndex;
            switch (RobotType)
            {
                case M_RBTTYPE_E.RBTYPE_SCARA_A:
                    tmpLoad.load.mass = Convert.ToDouble(Items[curIndex].SubItems[0].Value);
                    tmpLoad.load.cog[0] = Convert.ToDouble(Items[curIndex].SubItems[1].Value);
                    tmpLoad.load.cog[1] = Convert.ToDouble(Items[curIndex].SubItems[2].Value);
                    tmpLoad.load.cog[2] = Convert.ToDouble(Items[curIndex].SubItems[3].Value);
                    // Orientation is always sent as zero; for SCARA, inertia X and Y are zero as
                    // well, leaving IZ as the only inertia it writes.
                    tmpLoad.load.orient[0] = 0;
                    tmpLoad.load.orient[1] = 0;
                    tmpLoad.load.orient[2] = 0;
                    tmpLoad.load.inertia[0] = 0;
                    tmpLoad.load.inertia[1] = 0;
                    tmpLoad.load.inertia[2] = Convert.ToDouble(Items[curIndex].SubItems[4].Value);
                    break;
                case M_RBTTYPE_E.RBTYPE_SIXR_A:
                    tmpLoad.load.mass = Convert.ToDouble(Items[curIndex].SubItems[0].Value);
                    tmpLoad.load.cog[0] = Convert.ToDouble(Items[curIndex].SubItems[1].Value);
                    tmpLoad.load.cog[1] = Convert.ToDouble(Items[curIndex].SubItems[2].Value);
                    tmpLoad.load.cog[2] = Convert.ToDouble(Items[curIndex].SubItems[3].Value);
                    tmpLoad.load.orient[0] = 0;
                    tmpLoad.load.orient[1] = 0;
                    tmpLoad.load.orient[2] = 0;
                    tmpLoad.load.inertia[0] = Convert.ToDouble(Items[curIndex].SubItems[4].Value);
                    tmpLoad.load.inertia[1] = Convert.ToDouble(Items[curIndex].SubItems[5].Value);
                    tmpLoad.load.inertia[2] = Convert.ToDouble(Items[curIndex].SubItems[6].Value);
                    break;
            }
            int iResult = Core.Command.SetData(pathCode, 48u, tmpLoad, null);
            if (iResult != 0)
            {
                Logger.PrintTranslatedMessage("参数保存失败");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Clears every arm, not only the selected one, and throws if Items has not been built yet.
        /// </summary>
        public override void ClearModifyState()
        {
            foreach (KeyValuePair<int, ParamItem> keyValuePair in Items)
            {
                keyValuePair.Value.ClearModifyState();
            }
        }

        /// <summary>
        /// Marks every arm as saved, even though a write sends only the selected arm.
        /// </summary>
        protected override void SetSaved()
        {
            foreach (KeyValuePair<int, ParamItem> keyValuePair in Items)
            {
                keyValuePair.Value.SetSaved();
            }
        }

        /// <summary>
        /// This collection has no access rules to update.
        /// </summary>
        public override void UpdateAuthority()
        { }
        #endregion

        /// <summary>
        /// Replaces the current arm's parameters position by position, so the list must keep the
        /// creator's order and length. Returns false if the write fails.
        /// </summary>
        public bool WritePartParam(List<Parameter> parameterList)
        {
            // A shorter list leaves the remaining sub-items as they were. A longer one fails when
            // it indexes past the end of SubItems.
            for (int i = 0; i < parameterList.Count; i++)
            {
                Items[_curIndex].SubItems[i] = parameterList[i];
            }
            return WriteParameter();
        }
    }
    #region 参数生成器
    /// <summary>
    /// Builds two arms, keys 0 and 1, each holding five three-decimal values in the order read and
    /// write expect. Every range and default is looked up under the "ArmLoadParam0" section.
    /// </summary>
    public class ScaraArmLoadParamItemsCreator : ParamItemsCreator
    {
        public override Dictionary<int, ParamItem> Creator()
        {
            var items = new Dictionary<int, ParamItem>();
            string nameM = "质量(kg)";
            for (int i = 0; i < 2; i++)
            {
                // Labels are one-based: key 0 is shown as "Arm 1".
                string armStr = "Arm " + string.Format("{0}", i+1);
                var parameters = new List<Parameter>
                {
                    new ContinuousDoublef3
                    {
                        // Only the display name is translated; the range lookup uses the
                        // untranslated nameM, so the lookup key does not depend on the language.
                        Name = DTOTools.GTR("质量(kg)"),
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("质量"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue(nameM,"ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue(nameM, "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue(nameM, "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "X(mm)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("臂上负载坐标系"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("X(mm)","ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("X(mm)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("X(mm)", "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "Y(mm)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("臂上负载坐标系"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("Y(mm)", "ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("Y(mm)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("Y(mm)", "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "Z(mm)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("臂上负载坐标系"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("Z(mm)", "ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("Z(mm)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("Z(mm)", "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "IZ(kg·㎡)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("转动惯量"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("IZ(kg·㎡)", "ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("IZ(kg·㎡)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("IZ(kg·㎡)", "ArmLoadParam0")
                    }
                };
                ParamItem item = new ParamItem
                {
                    SubItems = parameters
                };
                items.Add(i, item);
            }
            return items;
        }
    }

    /// <summary>
    /// Builds three arms with seven values each: mass, X, Y, Z, IX, IY, IZ. All three inertia
    /// entries take their limits and default from the "IZ(kg·㎡)" range key.
    /// </summary>
    public class SixJointsArmLoadParamItemsCreator : ParamItemsCreator
    {
        public override Dictionary<int, ParamItem> Creator()
        {
            var items = new Dictionary<int, ParamItem>();
            string nameM = "质量(kg)";
            for (int i = 0; i < 6; i++)
            {
                // Only indices 0–2 are kept, so Items has keys 0, 1 and 2, matching the six-joint
                // image table.
                if (i != 0 && i != 1 && i != 2)
                {
                    continue;
                }
                // As for SCARA, key i is labelled "Arm i+1".
                string armStr = "Arm " + string.Format("{0}", i+1);
                var parameters = new List<Parameter>
                {
                    new ContinuousDoublef3
                    {
                        Name = DTOTools.GTR("质量(kg)"),
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("质量"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue(nameM,"ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue(nameM, "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue(nameM, "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "X(mm)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("臂上负载坐标系"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("X(mm)","ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("X(mm)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("X(mm)", "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "Y(mm)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("臂上负载坐标系"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("Y(mm)", "ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("Y(mm)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("Y(mm)", "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "Z(mm)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("臂上负载坐标系"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("Z(mm)", "ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("Z(mm)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("Z(mm)", "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "IX(kg·㎡)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("转动惯量"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("IZ(kg·㎡)", "ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("IZ(kg·㎡)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("IZ(kg·㎡)", "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "IY(kg·㎡)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("转动惯量"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("IZ(kg·㎡)", "ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("IZ(kg·㎡)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("IZ(kg·㎡)", "ArmLoadParam0")
                    },
                    new ContinuousDoublef3
                    {
                        Name = "IZ(kg·㎡)",
                        GroupLevelNameA = armStr,
                        GroupLevelNameB = DTOTools.GTR("转动惯量"),
                        Lower = ParameterRangeHelper.GetInstance().GetMinValue("IZ(kg·㎡)", "ArmLoadParam0"),
                        Upper = ParameterRangeHelper.GetInstance().GetMaxValue("IZ(kg·㎡)", "ArmLoadParam0"),
                        Value = ParameterRangeHelper.GetInstance().GetDefaultValue("IZ(kg·㎡)", "ArmLoadParam0")
                    }
                };
                ParamItem item = new ParamItem
                {
                    SubItems = parameters
                };
                items.Add(i, item);
            }
            return items;
        }
    }
    #endregion

    /// <summary>
    /// Editable view of one arm's values. It has no index of its own and relies on the owner's
    /// current arm.
    /// </summary>
    public class ArmLoadParamPart : ParameterCollection
    {
        private ArmLoadParam _totalParam = null;

        public ArmLoadParamPart(ArmLoadParam totalParam)
        {
            _totalParam = totalParam;
        }

        /// <summary>
        /// Saves by handing its list to the owner, which writes it into the arm last chosen by
        /// GetParamAt; the result is the controller's success flag.
        /// </summary>
        protected override bool WriteParameter()
        {
            return _totalParam.WritePartParam(ParameterList);
        }
    }
}
