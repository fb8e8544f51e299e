/*
 * Reads and writes per-joint soft limits for a robot, in degrees, as two arrays on the
 * controller's axis soft-limit path. AxisLimitParameter picks a creator by robot type from a
 * static map. The creator builds the parameter list in a fixed order: first group J1..Jn, then
 * second group J1..Jn. ReadParameter fetches both arrays and pushes them into that list by
 * position. WriteParameter has the same creator pack the list back into two arrays and send them.
 * SCARA types use four joints and the six-axis type uses six; list position, not parameter Name,
 * ties each entry to its array slot.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Collections.Generic;
using static Braneza.DralaRaLab.BLL.ControllerManager.ParameterRangeHelper;
using static Braneza.DralaRaLab.DTO.Core.DTOTools;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Soft-limit collection whose controller I/O is done here and whose list layout comes from the
    /// creator for RobotType.
    /// </summary>
    public class AxisLimitParameter : RobotParamCollection
    {
        #region 成员
        /// <summary>
        /// One creator instance per robot type, shared by every AxisLimitParameter because the map
        /// is static. State on a creator, such as SaveResult, is therefore shared by all
        /// collections of that type. A type missing from this map makes Templates[RobotType] throw
        /// KeyNotFoundException in WriteParameter.
        /// </summary>
        private static readonly IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>
        {
            {M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraAxisLimitParamCreator() },
            {M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraAxisLimitParamCreator() },
            {M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointAxisLimitParamCreator() }
        };
        #endregion

        public AxisLimitParameter(Controller controller, M_RBTTYPE_E robotType)
            : base(controller, robotType)
        {
            // Gives the inherited ParamCreators the same static map, so the base class and this
            // class's own Templates lookups resolve to the same creator objects.
            ParamCreators = Templates;
        }

        /// <summary>
        /// Returns true without reading when the controller is offline, so ParameterList keeps
        /// whatever values it already had. Returns false if the path cannot be built or either
        /// GetData call returns non-zero.
        /// </summary>
        protected override bool ReadParameter()
        {
            if (!Controller.IsConnected())
                return true;

            // The path is built in three steps: controller path, then parameter service, then RBM,
            // then axis soft limit. Each step appends one item code to the previous result.
            string paramPath = Command.GetItemPathCode(Controller.PathCode, (uint)DataServicePathCode.PATH_PARAMSERVICE);
            string rbmPath = Command.GetItemPathCode(paramPath, (uint)ParamPathType.PATH_RBM);
            string axisPath = Command.GetItemPathCode(rbmPath, (uint)ParamPathType.PATH_AXIS__SOFTLIMIT);
            // Only the final path is checked for null, empty or whitespace; an earlier failed step
            // shows up here through its effect on the final value.
            if (string.IsNullOrWhiteSpace(axisPath))
            {
                return false;
            }

            // Placeholders that GetData replaces through ref; the casts below need them to hold
            // M_AXIS_DBPARAM once GetData returns 0.
            object softLimitDef = new object();
            object softLimitRun = new object();
            int m = Command.GetData(axisPath, (uint)axisPathType.PATHRIN_SRVAXS_SOFTLIMIT_DEF_d, ref softLimitDef);//读出默认值
            int n = Command.GetData(axisPath, (uint)axisPathType.PATHRIN_SRVAXS_SOFTLIMIT_RUN_d, ref softLimitRun);

            // Both reads must succeed before either array is used, so the list is never
            // half-filled with one array and stale values in the other.
            if (m != 0 || n != 0)
            {
                Logger.PrintTranslatedMessage("参数读取失败");
                return false;
            }

            M_AXIS_DBPARAM mdefault = (M_AXIS_DBPARAM)softLimitDef;
            M_AXIS_DBPARAM mrunning = (M_AXIS_DBPARAM)softLimitRun;
            // The data list is flattened as the first array followed by the second, matching
            // GetParameterCollect order. For SCARA, list index 2 (J3, group 1) gets
            // mdefault.dbValue[2] and index 6 (J3, group 2) gets mrunning.dbValue[2].
            switch (RobotType)
            {
                case M_RBTTYPE_E.RBTYPE_SCARA_A:
                case M_RBTTYPE_E.RBTYPE_SCARA_R:
                    Templates[RobotType].FillParameterCollect(ParameterList, new List<object> {
                            mdefault.dbValue[0],mdefault.dbValue[1],mdefault.dbValue[2],mdefault.dbValue[3],
                            mrunning.dbValue[0],mrunning.dbValue[1],mrunning.dbValue[2],mrunning.dbValue[3]});
                    break;
                case M_RBTTYPE_E.RBTYPE_SIXR_A:
                    // Six-joint layout: entries 0..5 come from mdefault and entries 6..11 from
                    // mrunning. For example, index 9 (J4, group 2) gets mrunning.dbValue[3].
                    Templates[RobotType].FillParameterCollect(ParameterList, new List<object> {
                            mdefault.dbValue[0],mdefault.dbValue[1],mdefault.dbValue[2],mdefault.dbValue[3],mdefault.dbValue[4],mdefault.dbValue[5],
                            mrunning.dbValue[0],mrunning.dbValue[1],mrunning.dbValue[2],mrunning.dbValue[3],mrunning.dbValue[4],mrunning.dbValue[5]});
                    break;
                // Other robot types leave ParameterList unchanged but still report success.
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Builds the same axis soft-limit path as ReadParameter and delegates packing and sending
        /// to the creator. The connection is not checked before the write.
        /// </summary>
        protected override bool WriteParameter()
        {
            string paramPath = Command.GetItemPathCode(Controller.PathCode, (uint)DataServicePathCode.PATH_PARAMSERVICE);
            string rbmPath = Command.GetItemPathCode(paramPath, (uint)ParamPathType.PATH_RBM);
            string axisPath = Command.GetItemPathCode(rbmPath, (uint)ParamPathType.PATH_AXIS__SOFTLIMIT);
            Templates[RobotType].SaveParameters(axisPath, ParameterList);
            // Success is read from the shared creator's SaveResult, which SaveParameters has just
            // set. The value is 0 only when both SetData calls returned 0.
            return Templates[RobotType].SaveResult == 0;
        }

        /// <summary>
        /// Left empty, so the collection applies no authority-based changes.
        /// </summary>
        public override void UpdateAuthority()
        {
        }
    }

    /// <summary>
    /// Four-joint layout: eight ContinuousDoublef3 entries, where indices 0..3 map to the first
    /// array and indices 4..7 map to the second.
    /// </summary>
    public class ScaraAxisLimitParamCreator : ParameterListCreator
    {
        #region 成员
        /// <summary>
        /// GTR runs once per creator instance, when the field initializer executes. The translated
        /// text is then fixed for the life of the static map entry.
        /// </summary>
        public readonly string ParamJ1ForwardDesciption = DTOTools.GTR("轴正向极限，J1(°)");

        public readonly string ParamJ2ForwardDesciption = DTOTools.GTR("轴正向极限，J2(°)");

        public readonly string ParamJ3ForwardDesciption = DTOTools.GTR("轴正向极限，J3(°)");

        public readonly string ParamJ4ForwardDesciption = DTOTools.GTR("轴正向极限，J4(°)");

        public readonly string ParamJ1BackwardDesciption = DTOTools.GTR("轴负向极限，J1(°)");

        public readonly string ParamJ2BackwardDesciption = DTOTools.GTR("轴负向极限，J2(°)");

        public readonly string ParamJ3BackwardDesciption = DTOTools.GTR("轴负向极限，J3(°)");

        public readonly string ParamJ4BackwardDesciption = DTOTools.GTR("轴负向极限，J4(°)");
        #endregion

        /// <summary>
        /// Builds a fresh list on each call. Range and initial value for each entry come from
        /// ParameterRangeHelper, keyed by the joint label and the section name, so changing those
        /// keys changes the limits shown.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            List<Parameter> parameters = new List<Parameter>();
            // Entries 0..3 use section AxisLimitParamForward and group "1 - 正向". Their order must
            // stay J1..J4 because Fill and Save index by position.
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J1",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ1ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°)", "AxisLimitParamForward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J2",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ2ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°)", "AxisLimitParamForward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J3",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description =ParamJ3ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°)", "AxisLimitParamForward")
            });

            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J4",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ4ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°)", "AxisLimitParamForward")
            });
            // Entries 4..7 repeat the names J1..J4. Only GroupLevelNameA and position set them
            // apart from entries 0..3.
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J1",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ1BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°)", "AxisLimitParamBackward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J2",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ2BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°)", "AxisLimitParamBackward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J3",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ3BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°)", "AxisLimitParamBackward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J4",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ4BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°)", "AxisLimitParamBackward")
            });

            return parameters;
        }

        /// <summary>
        /// 将缓存值更新到参数值
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="data"></param>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            // Walks the parameters and indexes data in step with them. data needs at least as many
            // items as parameters, otherwise data[i] throws ArgumentOutOfRangeException; extra
            // items are ignored.
            int i = 0;
            foreach (Parameter p in parameters)
            {
                p.Value = Convert.ToDouble(data[i]);
                i++;
            }
        }

        /// <summary>
        /// 将参数值保存为缓存值
        /// </summary>
        /// <param name="pathCode"></param>
        /// <param name="parameters"></param>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            // Fresh arrays are sent in full, so every slot is written on each save, not only the
            // ones that changed.
            M_AXIS_DBPARAM mdefault = new M_AXIS_DBPARAM();
            M_AXIS_DBPARAM mrunning = new M_AXIS_DBPARAM();
            // Packs entry i into slot i of the first array and entry i+4 into slot i of the
            // second. Example: the list value at index 5 (J2, group 2) goes to
            // mrunning.dbValue[1]. The list needs at least eight entries.
            for (var i = 0; i < 4; i++)
            {
                mdefault.dbValue[i] = Convert.ToDouble(parameters[i].Value);
                mrunning.dbValue[i] = Convert.ToDouble(parameters[i + 4].Value);
            }
            // Both writes are attempted even if the first fails.
            int m = Command.SetData(pathCode, (uint)axisPathType.PATHRIN_SRVAXS_SOFTLIMIT_DEF_d, mdefault);
            int n = Command.SetData(pathCode, (uint)axisPathType.PATHRIN_SRVAXS_SOFTLIMIT_RUN_d, mrunning);

            // One array may have been stored while the other was not; either failure is the result.
            SaveResult = m != 0 ? m : n;
            // Logs once when either write fails; the specific codes are kept only in SaveResult.
            if (m != 0 || n != 0)
            {
                Logger.PrintTranslatedMessage("参数保存失败");
            }
        }
    }

    /// <summary>
    /// Six-joint counterpart of the SCARA creator: twelve entries, indices 0..5 for the first array
    /// and 6..11 for the second. It uses the same range sections and group labels.
    /// </summary>
    public class SixJointAxisLimitParamCreator : ParameterListCreator
    {
        public readonly string ParamJ1ForwardDesciption = DTOTools.GTR("轴正向极限，J1(°)");

        public readonly string ParamJ2ForwardDesciption = DTOTools.GTR("轴正向极限，J2(°)");

        public readonly string ParamJ3ForwardDesciption = DTOTools.GTR("轴正向极限，J3(°)");

        public readonly string ParamJ4ForwardDesciption = DTOTools.GTR("轴正向极限，J4(°)");

        public readonly string ParamJ5ForwardDesciption = DTOTools.GTR("轴正向极限，J5(°)");

        public readonly string ParamJ6ForwardDesciption = DTOTools.GTR("轴正向极限，J6(°)");

        public readonly string ParamJ1BackwardDesciption = DTOTools.GTR("轴负向极限，J1(°)");

        public readonly string ParamJ2BackwardDesciption = DTOTools.GTR("轴负向极限，J2(°)");

        public readonly string ParamJ3BackwardDesciption = DTOTools.GTR("轴负向极限，J3(°)");

        public readonly string ParamJ4BackwardDesciption = DTOTools.GTR("轴负向极限，J4(°)");

        public readonly string ParamJ5BackwardDesciption = DTOTools.GTR("轴负向极限，J5(°)");

        public readonly string ParamJ6BackwardDesciption = DTOTools.GTR("轴负向极限，J6(°)");

        /// <summary>
        /// Same construction as the four-joint version, extended to J5 and J6. The order J1..J6 per
        /// group must match the offset 6 used in SaveParameters.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J1",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ1ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°)", "AxisLimitParamForward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J2",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ2ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°)", "AxisLimitParamForward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J3",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ3ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°)", "AxisLimitParamForward")
            });

            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J4",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ4ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°)", "AxisLimitParamForward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J5",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ5ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J5(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J5(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J5(°)", "AxisLimitParamForward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J6",
                GroupLevelNameA = DTOTools.GTR("1 - 正向"),
                Description = ParamJ6ForwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J6(°)", "AxisLimitParamForward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J6(°)", "AxisLimitParamForward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J6(°)", "AxisLimitParamForward")
            });
            // Second group starts at index 6. Its entries share names with the first group and
            // differ only in group label and position.
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J1",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ1BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°)", "AxisLimitParamBackward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J2",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ2BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°)", "AxisLimitParamBackward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J3",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ3BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°)", "AxisLimitParamBackward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J4",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ4BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°)", "AxisLimitParamBackward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J5",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ5BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J5(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J5(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J5(°)", "AxisLimitParamBackward")
            });
            parameters.Add(new ContinuousDoublef3()
            {
                Name = "J6",
                GroupLevelNameA = DTOTools.GTR("2 - 反向"),
                Description = ParamJ6BackwardDesciption,
                Lower = ParameterRangeHelper.GetInstance().GetMinValue("J6(°)", "AxisLimitParamBackward"),
                Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J6(°)", "AxisLimitParamBackward"),
                Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J6(°)", "AxisLimitParamBackward")
            });


            return parameters;
        }

        /// <summary>
        /// 将缓存值更新到参数值
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="data"></param>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            int i = 0;
            foreach (Parameter p in parameters)
            {
                p.Value = Convert.ToDouble(data[i]);
                i++;
            }
        }

        /// <summary>
        /// 将参数值保存为缓存值
        /// </summary>
        /// <param name="pathCode"></param>
        /// <param name="parameters"></param>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            M_AXIS_DBPARAM mdefault = new M_AXIS_DBPARAM();
            M_AXIS_DBPARAM mrunning = new M_AXIS_DBPARAM();
            // Slot i of the first array takes entry i and slot i of the second takes entry i+6.
            // Example: index 11 (J6, group 2) goes to mrunning.dbValue[5].
            for (var i = 0; i < 6; i++)
            {
                try
                {
                    mdefault.dbValue[i] = Convert.ToDouble(parameters[i].Value);
                    mrunning.dbValue[i] = Convert.ToDouble(parameters[i+6].Value);
                }
                catch (Exception)
                {
                }
            }
            // Sends both arrays in turn, whatever the first result was.
            int m = Command.SetData(pathCode, (uint)axisPathType.PATHRIN_SRVAXS_SOFTLIMIT_DEF_d, mdefault);
            int n = Command.SetData(pathCode, (uint)axisPathType.PATHRIN_SRVAXS_SOFTLIMIT_RUN_d, mrunning);

            // The first failure code wins. With m=0 and n=-2, SaveResult is -2; with m=3 and n=-2,
            // it is 3; it is 0 only when both succeed.
            SaveResult = m != 0 ? m : n;
            if (m != 0 || n != 0)
            {
                Logger.PrintTranslatedMessage("参数保存失败");
            }
        }
    }
}
