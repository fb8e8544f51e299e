/*
 * Reads and writes the reduction ratio of each robot axis as one block of values on the
 * controller. A creator chosen by robot type builds the parameter list, copies the controller's
 * array into it and packs it back for sending. The list has four entries for SCARA and six for
 * six-joint, and list position i always matches array slot i. The creators are static and shared
 * by every instance. Each creator keeps the result of its last send in SaveResult, which
 * WriteParameter reads straight after saving.
 */
using System.Collections.Generic;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class ReductionRatioParam : RobotParamCollection
    {
        /// <summary>
        /// Shared by all instances; SCARA_A and SCARA_R use the same SCARA layout. A RobotType that
        /// has no entry here throws KeyNotFoundException on read or write.
        /// </summary>
        private static readonly IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates =
            new Dictionary<M_RBTTYPE_E, ParameterListCreator>
            {
                {M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraReductionRatioCreator()},
                {M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraReductionRatioCreator()},
                {M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointReductionRatioCreator()}
            };

        public ReductionRatioParam(Controller controller, M_RBTTYPE_E robotType)
            : base(controller, robotType)
        {
            // The base class is given the same table that read and write use, so the list layout
            // and the fill/pack logic come from one creator.
            ParamCreators = Templates;
        }

        /// <summary>
        /// Returns true both when disconnected and when GetData fails. In either case ParameterList
        /// keeps its previous values.
        /// </summary>
        protected override bool ReadParameter()
        {
            if (!Controller.IsConnected())
                return true;
            var itemPathCode = Core.Command.GetItemPathCode(Controller.PathCode, 0x12000000);
            var armPathCode = Core.Command.GetItemPathCode(itemPathCode, 0x12008000);
            var pathCode = Core.Command.GetItemPathCode(armPathCode, 0x12008100);
            //READ M_AXIS_DBPARAM
            object obj = new object();
            // Unlike the arm payload read, no index is passed: the whole block of axes comes back
            // in one record.
            if (Core.Command.GetData(pathCode, 32u, ref obj, null) == 0)
            {
                // Wrapped in a one-element list because the creators read only data[0].
                Templates[RobotType].FillParameterCollect(ParameterList, new List<object> { obj });
            }
            return true;
        }

        /// <summary>
        /// Unlike ReadParameter, this does not check the connection or the path code. It reports
        /// whether the controller took the values.
        /// </summary>
        protected override bool WriteParameter()
        {
            var itemPathCode = Core.Command.GetItemPathCode(Controller.PathCode, 0x12000000);
            var armPathCode = Core.Command.GetItemPathCode(itemPathCode, 0x12008000);
            var pathCode = Core.Command.GetItemPathCode(armPathCode, 0x12008100);
            // SaveParameters stores its status on the shared creator instead of returning it, so
            // it must be read right after the save. A save from another instance of the same robot
            // type would overwrite it.
            Templates[RobotType].SaveParameters(pathCode, ParameterList);
            return Templates[RobotType].SaveResult == 0;
        }

        /// <summary>
        /// This collection has no access rules to update.
        /// </summary>
        public override void UpdateAuthority()
        { }
    }

    /// <summary>
    /// 生成参数列表
    /// </summary>
    public class ScaraReductionRatioCreator : ParameterListCreator
    {
        /// <summary>
        /// Static, so each is translated once when the class is first used.
        /// SixJointReductionRatioCreator reuses these four for its first four axes.
        /// </summary>
        public static readonly string ParamJ1Description = DTOTools.GTR("J1轴减速比");
        public static readonly string ParamJ2Description = DTOTools.GTR("J2轴减速比");
        public static readonly string ParamJ3Description = DTOTools.GTR("J3轴减速比");
        public static readonly string ParamJ4Description = DTOTools.GTR("J4轴减速比");

        /// <summary>
        /// Four ten-decimal entries, J1–J4, whose ranges and defaults come from the
        /// "ReductionRatio" section. Their order fixes which array slot each axis uses.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {

            string groupLevelA = DTOTools.GTR("2 - 减速比");
            return new List<Parameter>
            {
                new ContinuousDoublef10
                {
                    Name = "J1",
                    GroupLevelNameA = groupLevelA,
                    Description = ParamJ1Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1","ReductionRatio")
                },
                new ContinuousDoublef10
                {
                    Name = "J2",
                    GroupLevelNameA = groupLevelA,
                    Description = ParamJ2Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2","ReductionRatio")
                },
                new ContinuousDoublef10
                {
                    Name = "J3",
                    GroupLevelNameA = groupLevelA,
                    Description = ParamJ3Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3","ReductionRatio")
                },
                new ContinuousDoublef10
                {
                    Name = "J4",
                    GroupLevelNameA = groupLevelA,
                    Description = ParamJ4Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4","ReductionRatio")
                }
            };
        }

        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            // The as-cast gives null for any other type, and then the list stays unchanged.
            var axis = data[0] as M_AXIS_DBPARAM;
            if (axis == null)
            {
                return;
            }
            // Parameter i takes dbValue[i]; for SCARA that is slots 0–3. If the array were shorter
            // than the list, this would throw IndexOutOfRangeException.
            for (int i = 0; i < parameters.Count; i++)
            {
                parameters[i].Value = axis.dbValue[i];
            }
        }

        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            M_AXIS_DBPARAM axis = new M_AXIS_DBPARAM();
            int i = 0;
            for (; i < parameters.Count; i++)
            {
                axis.dbValue[i] = System.Convert.ToDouble(parameters[i].Value);
            }
            for (; i < axis.dbValue.Length; i++)
            {
                axis.dbValue[i] = 0;
            }
            // The status is stored rather than returned; ReductionRatioParam.WriteParameter treats
            // 0 as success.
            SaveResult = Core.Command.SetData(pathCode, 32u, axis, null);
        }
    }

    public class SixJointReductionRatioCreator : ParameterListCreator
    {
        /// <summary>
        /// Unlike J1–J4, these are instance fields, translated each time a creator is constructed.
        /// </summary>
        public readonly string ParamJ5Description = DTOTools.GTR("J5轴减速比");
        public readonly string ParamJ6Description = DTOTools.GTR("J6轴减速比");

        /// <summary>
        /// Same layout as SCARA with J5 and J6 added, giving six entries that map to slots 0–5.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            string groupLevelA = DTOTools.GTR("2 - 减速比");
            return new List<Parameter>
            {
                new ContinuousDoublef10
                {
                    Name = "J1",
                    GroupLevelNameA = groupLevelA,
                    Description = ScaraReductionRatioCreator.ParamJ1Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1","ReductionRatio")
                },
                new ContinuousDoublef10
                {
                    Name = "J2",
                    GroupLevelNameA = groupLevelA,
                    Description = ScaraReductionRatioCreator.ParamJ2Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2","ReductionRatio")
                },
                new ContinuousDoublef10
                {
                    Name = "J3",
                    GroupLevelNameA = groupLevelA,
                    Description = ScaraReductionRatioCreator.ParamJ3Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3","ReductionRatio")
                },
                new ContinuousDoublef10
                {
                    Name = "J4",
                    GroupLevelNameA = groupLevelA,
                    Description = ScaraReductionRatioCreator.ParamJ4Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4","ReductionRatio")
                },
                new ContinuousDoublef10
                {
                    Name = "J5",
                    GroupLevelNameA = groupLevelA,
                    Description = ParamJ5Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J5","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J5","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J5","ReductionRatio")
                },
                new ContinuousDoublef10
                {
                    Name = "J6",
                    GroupLevelNameA = groupLevelA,
                    Description = ParamJ6Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J6","ReductionRatio"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J6","ReductionRatio"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J6","ReductionRatio")
                }
            };
        }

        /// <summary>
        /// Same copy as the SCARA creator, here filling six entries from slots 0–5.
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            var axis = data[0] as M_AXIS_DBPARAM;
            if (axis == null)
            {
                return;
            }
            for (int i = 0; i < parameters.Count; i++)
            {
                parameters[i].Value = axis.dbValue[i];
            }
        }

        /// <summary>
        /// Slots 0–5 get the six values and every later slot is zeroed before the block is sent.
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            M_AXIS_DBPARAM axis = new M_AXIS_DBPARAM();
            int i = 0;
            for (; i < parameters.Count; i++)
            {
                axis.dbValue[i] = System.Convert.ToDouble(parameters[i].Value);
            }
            for (; i < axis.dbValue.Length; i++)
            {
                axis.dbValue[i] = 0;
            }
            // Stored for WriteParameter to check, as in the SCARA creator.
            SaveResult = Core.Command.SetData(pathCode, 32u, axis, null);
        }
    }
}
