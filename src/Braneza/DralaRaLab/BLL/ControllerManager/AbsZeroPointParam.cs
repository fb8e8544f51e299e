/*
 * Keeps each joint's absolute zero point for one robot controller and moves those values to and
 * from the controller. A static table maps the robot type to a creator object: a four-axis layout
 * for both SCARA types and a six-joint one. ReadParameter and WriteParameter build the same module
 * path and hand the work to that creator. The creator instances are static, so every
 * AbsZeroPointParam of the same robot type shares them, including their SaveResult. The
 * SetDefaultValue and SetCurrentValue methods change only the local list; they reach the
 * controller only when a later write runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Absolute zero-point values per joint; the robot type chooses which creator builds, reads and
    /// saves the list.
    /// </summary>
    public class AbsZeroPointParam : RobotParamCollection
    {
        /// <summary>
        /// The creators are the shared static instances from Templates, not copies, so any state a
        /// creator keeps is seen by every instance of the same robot type.
        /// </summary>
        public AbsZeroPointParam(Controller controller, MelraLia.M_RBTTYPE_E robotType )
            : base(controller, robotType)
        {
            // A robot type missing from Templates makes every lookup below throw a
            // KeyNotFoundException.
            this.ParamCreators = AbsZeroPointParam.Templates;
        }

        /// <summary>
        /// Returns false only if an exception escapes; every path shown here returns true.
        /// </summary>
        protected override bool ReadParameter()
        {
            if (!this.Controller.IsConnected())
            {
                // With no connection the current values are kept and the read still counts as a
                // success.
                return true;
            }
            // Each code is looked up under the one before it: the robot data module under the
            // controller, the axis module under that, then the absolute zero-point module under
            // the axes.
            string controllerCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)DTO.Core.STModuletype.A2RobotData_CLASSID);
            string axesCode = Command.GetItemPathCode(controllerCode, (uint)DTO.Core.STModuletype.A3RobotAxis_CLASSID);
            string absZeroPointCode = Command.GetItemPathCode(axesCode, (uint)DTO.Core.STModuletype.A4AxisAbsZeroPointSet_CLASSID);
            // This placeholder is replaced through the ref argument when the read succeeds; if it
            // is not, the creator's cast to M_AXIS_DBPARAM yields null and nothing is filled.
            object data_dbValue = new object();

            // The return code is ignored; if the read fails, FillParameterCollect sees no usable
            // object and leaves the values unchanged.
            Command.GetData(absZeroPointCode, (uint)DTO.Core.STMemberItem.A4AxisAbsZeroPointSet_dbValue, ref data_dbValue);
            // The creators expect the read result at data[0], so the single object is wrapped in a
            // one-element list.
            AbsZeroPointParam.Templates[this.RobotType].FillParameterCollect(this.ParameterList, new List<object>
            {
                data_dbValue
            });
            return true;
        }

        /// <summary>
        /// Unlike ReadParameter, there is no connection check here; the result rests on the
        /// creator's SaveResult.
        /// </summary>
        protected override bool WriteParameter()
        {
            string controllerCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)DTO.Core.STModuletype.A2RobotData_CLASSID);
            string axesCode = Command.GetItemPathCode(controllerCode, (uint)DTO.Core.STModuletype.A3RobotAxis_CLASSID);
            string absZeroPointCode = Command.GetItemPathCode(axesCode, (uint)DTO.Core.STModuletype.A4AxisAbsZeroPointSet_CLASSID);
            // SaveParameters must run first, because it stores the controller return code that the
            // next line reads.
            AbsZeroPointParam.Templates[this.RobotType].SaveParameters(absZeroPointCode, this.ParameterList);
            // A return code of 0 counts as success. If SaveParameters returned early on a null
            // list or blank path code, SaveResult still holds the value from the last save that
            // reached the controller.
            return AbsZeroPointParam.Templates[this.RobotType].SaveResult == 0;
        }

        /// <summary>
        /// Nothing in this collection depends on user authority, so the override does no work.
        /// </summary>
        public override void UpdateAuthority()
        {
        }

        /// <summary>
        /// Goes through the creator so the loop covers exactly that robot type's axis count.
        /// </summary>
        public void SetDefaultValue()
        {
            // Every creator now in Templates derives from ZeroPointCreator; the null check covers
            // types that do not.
            var creator = AbsZeroPointParam.Templates[RobotType] as ZeroPointCreator;
            if (creator == null)
            {
                return;
            }

            creator.SetDefaultValue(this.ParameterList);
        }

        /// <summary>
        /// The axes path code is passed, not the zero-point module path, because the creator reads
        /// the recorded-value list member of the axis module.
        /// </summary>
        public void SetCurrentValue()
        {
            var creator = AbsZeroPointParam.Templates[RobotType] as ZeroPointCreator;
            if (creator == null)
            {
                return;
            }

            string controllerCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)DTO.Core.STModuletype.A2RobotData_CLASSID);
            string axesCode = Command.GetItemPathCode(controllerCode, (uint)DTO.Core.STModuletype.A3RobotAxis_CLASSID);
            creator.SetCurrentValue(axesCode, this.ParameterList);
        }

        /// <summary>
        /// The index is zero-based: 2 selects J3. The creator checks the range.
        /// </summary>
        public void SetCurrentValueSingleAxis(int axisIndex)
        {
            var creator = AbsZeroPointParam.Templates[RobotType] as ZeroPointCreator;
            if (creator == null)
            {
                return;
            }

            string controllerCode = Command.GetItemPathCode(this.Controller.PathCode, (uint)DTO.Core.STModuletype.A2RobotData_CLASSID);
            string axesCode = Command.GetItemPathCode(controllerCode, (uint)DTO.Core.STModuletype.A3RobotAxis_CLASSID);
            creator.SetCurrentValueSingleAxis(axesCode, this.ParameterList, axisIndex);
        }

        /// <summary>
        /// Both SCARA variants use the four-axis layout; six-axis robots use six joints.
        /// </summary>
        private static readonly IDictionary<MelraLia.M_RBTTYPE_E, ParameterListCreator> Templates
            = new Dictionary<MelraLia.M_RBTTYPE_E, ParameterListCreator>()
            {
                { MelraLia.M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraAbsZeroPointCreator() },
                { MelraLia.M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraAbsZeroPointCreator() },
                { MelraLia.M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointAbsZeroPointCreator()},
            };
    }

    /// <summary>
    /// 描述一个用于生成和设置绝对原点参数集合的辅助类
    /// </summary>
    public abstract class ZeroPointCreator : ParameterListCreator
    {
        /// <summary>
        /// Resets the joint values locally to 0; nothing is sent to the controller until a write.
        /// </summary>
        public abstract void SetDefaultValue(List<Parameter> parameters);

        /// <summary>
        /// Loads the controller's latest recorded zero-point values into the list without saving
        /// them.
        /// </summary>
        public abstract void SetCurrentValue(string controllerPathCode, List<Parameter> parameters);

        public abstract void SetCurrentValueSingleAxis(string controllerPathCode, List<Parameter> parameters, int axisIndex);
    }

    /// <summary>
    /// 一个用于生成和设置scara机器人绝对原点参数集合的辅助类
    /// </summary>
    public class ScaraAbsZeroPointCreator : ZeroPointCreator
    {
        /// <summary>
        /// Bounds every loop in this class, so list entries past index 3 are never read or written.
        /// </summary>
        private const int AxisCount = 4;

        /// <summary>
        /// The entry order J1 to J4 must match dbValue indexes 0 to 3. Each bound and default comes
        /// from ParameterRangeHelper, keyed by joint name and "AbsZeroPoint". The int cast on the
        /// default drops any fraction.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            return new List<Parameter>
            {
                new ContinuousInt
                {
                    Name = "J1(pulse)",
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J1","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J1","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J1","AbsZeroPoint")
                },
                new ContinuousInt
                {
                    Name = "J2(pulse)" ,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J2","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J2","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J2","AbsZeroPoint")
                },
                new ContinuousInt
                {
                    Name = "J3(pulse)" ,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J3","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J3","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J3","AbsZeroPoint")
                },
                new ContinuousInt
                {
                    Name = "J4(pulse)" ,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J4","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J4","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J4","AbsZeroPoint")
                }
            };
        }

        /// <summary>
        /// data[0] must be the dbValue object read from the controller; anything else leaves the
        /// list unchanged.
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            // A null list or null data leaves the current values as they are.
            if (parameters == null || data == null)
            {
                return;
            }
            
            if (data.Count < 1)
            {
                return;
            }

            MelraLia.M_AXIS_DBPARAM NB;
            // `as` yields null both when the read failed and the placeholder object was left, and
            // when another type came back.
            NB = data[0] as MelraLia.M_AXIS_DBPARAM;
            if (NB == null)
            {
                return;
            }
            // The list must hold at least four entries, or indexing throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < AxisCount; i++)
            {
                // The value is cast to int, so the fraction is cut off: 1234.9 becomes 1234.
                parameters[i].Value = (int)NB.dbValue[i];
            }
        }

        /// <summary>
        /// Returns without setting SaveResult when the list is null or the path code is blank.
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            if (parameters == null || string.IsNullOrWhiteSpace(pathCode))
            {
                return;
            }

            // Values are taken from the list, not from a fresh read. For example, a joint set to
            // 1234.5 by SetCurrentValue goes out as 1234.5, while one loaded by
            // FillParameterCollect goes out as 1234.0.
            MelraLia.M_AXIS_DBPARAM dbParams = new MelraLia.M_AXIS_DBPARAM();
            for (int i = 0; i < AxisCount; i++)
            {
                // A new dbValue array is sent, so any slots beyond AxisCount go out with their
                // default values, not the controller's current ones.
                dbParams.dbValue[i] = Convert.ToDouble(parameters[i].Value);
            }
            // The raw return code is kept for the owner to check; this method does not interpret
            // it.
            SaveResult = Command.SetData(pathCode, (uint)DTO.Core.STMemberItem.A4AxisAbsZeroPointSet_dbValue, dbParams);
        }

        /// <summary>
        /// Writes the int 0 directly, so the reset value can differ from the ParameterRangeHelper
        /// default that GetParameterCollect set.
        /// </summary>
        public override void SetDefaultValue(List<Parameter> parameters)
        {
            for (int i = 0; i < AxisCount; i++)
            {
                parameters[i].Value = 0;
            }
        }

        public override void SetCurrentValue(string controllerPathCode, List<Parameter> parameters)
        {
            // The placeholder stays a plain object if the read fails, which makes the cast below
            // null.
            object NB = new object();
            // Reads the recorded list one level up, on the path code passed in, not on the
            // zero-point module path.
            Command.GetData(controllerPathCode, (uint)DTO.Core.STMemberItem.A3RobotAxis_LstAbsZeroPointSet, ref NB);
            MelraLia.M_AXIS_DBPARAM dbParams = NB as MelraLia.M_AXIS_DBPARAM;
            if (dbParams == null)
            {
                return;
            }

            for (int i = 0; i < AxisCount; i++)
            {
                // Unlike FillParameterCollect, this stores a double without truncating it.
                parameters[i].Value = dbParams.dbValue[i];
            }
        }

        /// <summary>
        /// Fetches the whole recorded array but copies just one slot. For example, axisIndex 1 sets
        /// J2 from dbValue[1].
        /// </summary>
        public override void SetCurrentValueSingleAxis(string controllerPathCode, List<Parameter> parameters, int axisIndex)
        {
            // An index out of range is ignored without a message.
            if (!(axisIndex >= 0 && axisIndex < AxisCount))
                return;
            object NB = new object();
            Command.GetData(controllerPathCode, (uint)DTO.Core.STMemberItem.A3RobotAxis_LstAbsZeroPointSet, ref NB);
            MelraLia.M_AXIS_DBPARAM dbParams = NB as MelraLia.M_AXIS_DBPARAM;
            if (dbParams == null)
                return;
            parameters[axisIndex].Value = dbParams.dbValue[axisIndex];
        }

    }

    /// <summary>
    /// 一个用于生成和设置六轴机器人绝对原点参数集合的辅助类
    /// </summary>
    public class SixJointAbsZeroPointCreator : ZeroPointCreator
    {
        /// <summary>
        /// Bounds every loop here, so the list must hold at least six entries.
        /// </summary>
        private const int AxisCount = 6;

        /// <summary>
        /// The same as the four-axis layout plus J5 and J6. The list order must match dbValue
        /// indexes 0 to 5.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            return new List<Parameter>
            {
                new ContinuousInt
                {
                    Name = "J1(pulse)",
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J1","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J1","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J1","AbsZeroPoint")
                },
                new ContinuousInt
                {
                    Name = "J2(pulse)" ,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J2","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J2","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J2","AbsZeroPoint")
                },
                new ContinuousInt
                {
                    Name = "J3(pulse)" ,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J3","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J3","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J3","AbsZeroPoint")
                },
                new ContinuousInt
                {
                    Name = "J4(pulse)" ,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J4","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J4","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J4","AbsZeroPoint")
                },
                new ContinuousInt
                {
                    Name = "J5(pulse)" ,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J5","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J5","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J5","AbsZeroPoint")
                },
                new ContinuousInt
                {
                    Name = "J6(pulse)" ,
                    Lower = ParameterRangeHelper.GetInstance().GetIntMinValue("J6","AbsZeroPoint"),
                    Upper = ParameterRangeHelper.GetInstance().GetIntMaxValue("J6","AbsZeroPoint"),
                    Value = (int)ParameterRangeHelper.GetInstance().GetDefaultValue("J6","AbsZeroPoint")
                }
            };
        }

        /// <summary>
        /// The same guard order as the four-axis creator: null inputs, an empty data list, then a
        /// failed cast each leave the values unchanged.
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            if (parameters == null || data == null)
            {
                return;
            }

            if (data.Count < 1)
            {
                return;
            }

            MelraLia.M_AXIS_DBPARAM NB;
            NB = data[0] as MelraLia.M_AXIS_DBPARAM;
            if (NB == null)
            {
                return;
            }
            for (int i = 0; i < AxisCount; i++)
            {
                // The same truncation applies here: each double is cast to int.
                parameters[i].Value = (int)NB.dbValue[i];
            }
        }

        /// <summary>
        /// A null list or a blank path code returns before SetData, so SaveResult keeps its
        /// previous value.
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            if (parameters == null || string.IsNullOrWhiteSpace(pathCode))
            {
                return;
            }

            MelraLia.M_AXIS_DBPARAM dbParams = new MelraLia.M_AXIS_DBPARAM();
            for (int i = 0; i < AxisCount; i++)
            {
                dbParams.dbValue[i] = Convert.ToDouble(parameters[i].Value);
            }
            // The return code goes to SaveResult, which WriteParameter in the owner compares with
            // 0.
            SaveResult = Command.SetData(pathCode, (uint)DTO.Core.STMemberItem.A4AxisAbsZeroPointSet_dbValue, dbParams);
        }

        /// <summary>
        /// Only the local list changes, and to int 0, not to the configured default.
        /// </summary>
        public override void SetDefaultValue(List<Parameter> parameters)
        {
            for (int i = 0; i < AxisCount; i++)
            {
                parameters[i].Value = 0;
            }
        }

        /// <summary>
        /// The read happens on the axes path code passed in. Values are copied as doubles, so a
        /// later save sends them without truncation.
        /// </summary>
        public override void SetCurrentValue(string controllerPathCode, List<Parameter> parameters)
        {
            object NB = new object();
            Command.GetData(controllerPathCode, (uint)DTO.Core.STMemberItem.A3RobotAxis_LstAbsZeroPointSet, ref NB);
            MelraLia.M_AXIS_DBPARAM dbParams = NB as MelraLia.M_AXIS_DBPARAM;
            if (dbParams == null)
            {
                return;
            }

            for (int i = 0; i < AxisCount; i++)
            {
                parameters[i].Value = dbParams.dbValue[i];
            }
        }

        public override void SetCurrentValueSingleAxis(string controllerPathCode, List<Parameter> parameters, int axisIndex)
        {
            // Valid indexes are 0 to 5; for example, 6 returns at once and changes nothing.
            if (!(axisIndex >= 0 && axisIndex < AxisCount))
                return;
            object NB = new object();
            Command.GetData(controllerPathCode, (uint)DTO.Core.STMemberItem.A3RobotAxis_LstAbsZeroPointSet, ref NB);
            MelraLia.M_AXIS_DBPARAM dbParams = NB as MelraLia.M_AXIS_DBPARAM;
            if (dbParams == null)
                return;
            // Only the chosen joint changes; the other joints keep their edited values.
            parameters[axisIndex].Value = dbParams.dbValue[axisIndex];
        }
    }
}
