/*
 * Loads and stores a robot's structural parameters on the controller. A static table picks a
 * creator for each robot type. ReadParameter fetches one data object from the robot-parameter item
 * and lets that creator copy its values into ParameterList. WriteParameter has the creator pack
 * the list and send it. The creator keeps the return code in SaveResult, and the write counts as
 * successful only when that code is 0. ScaraStructParamCreator defines three lengths and a pitch,
 * taking their ranges and defaults from ParameterRangeHelper, and maps them by position to
 * M_AXIS_DBPARAM.dbValue.
 */
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using MelraLia;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 控制器参数集合类
    /// </summary>
    public class StructuralParameter : RobotParamCollection
    {
        /// <summary>
        /// Set only in the constructor, to a picture under ImageHelper.Dir chosen by RobotType.
        /// </summary>
        public string ImageName { get; private set; }

        #region Private Member
        /// <summary>
        /// One shared instance serves both the 4AXIS and 4110 types, which use the same four-value
        /// layout.
        /// </summary>
        private static readonly ScaraStructParamCreator ScaraStructParamCreator = new ScaraStructParamCreator();
        /// <summary>
        /// The table is static, so all instances share the same creator objects. SaveResult
        /// therefore lives on a shared creator, and WriteParameter has to read it straight after
        /// its own SaveParameters call.
        /// </summary>
        private static readonly IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>
        {
            { M_RBTTYPE_E.RBTYPE_SCARA_A, ScaraStructParamCreator },
            { M_RBTTYPE_E.RBTYPE_SCARA_R, ScaraStructParamCreator },
            { M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointStructParamCreator() },
        };

        #endregion Private Member

        #region Constructor

        public StructuralParameter(Controller controller, M_RBTTYPE_E robotType) : base(controller, robotType)
        {
            // Types that are not in Templates get the 4-axis picture, but reading or writing with
            // them makes the dictionary lookup throw.
            ParamCreators = Templates;


            switch (RobotType)
            {
                case M_RBTTYPE_E.RBTYPE_SCARA_A:
                    ImageName = ImageHelper.Dir + @"teach_set_robot_type_4.jpg";
                    break;
                case M_RBTTYPE_E.RBTYPE_SCARA_R:
                    ImageName = ImageHelper.Dir + @"teach_set_robot_type_4110.jpg";
                    break;
                case M_RBTTYPE_E.RBTYPE_SIXR_A:
                    ImageName = ImageHelper.Dir + @"teach_set_robot_type_6.jpg";
                    break;
                default:
                    ImageName = ImageHelper.Dir + @"teach_set_robot_type_4.jpg";
                    break;
            }
        }

        #endregion Constructor

        #region Protected Method

        /// <summary>
        /// 读取参数
        /// </summary>
        protected override bool ReadParameter()
        {
            // When the controller is offline, reading reports success and the current values stay
            // as they are.
            if (!Controller.IsConnected()) return true;

            // Builds the path in three steps: controller, then system parameters, then robot
            // parameters. WriteParameter builds the same path, so reads and writes address the
            // same item.
            string ctrlPathCode = Command.GetItemPathCode(Controller.PathCode, PathCode.CONTROLLER);
            string SystemPathCode = Command.GetItemPathCode(ctrlPathCode, PathCode.SYSPARAM);
            string RobotPathCode = Command.GetItemPathCode(SystemPathCode, PathCode.ROBOTPARAM);

            // Placeholder object that GetData replaces. If it is not replaced,
            // FillParameterCollect leaves the list unchanged.
            object data = new object();
            Command.GetData(RobotPathCode, CmdID.ROBOT_STRUCT_PARAM, ref data);
            // The data is wrapped in a one-element list because creators take a list. The SCARA
            // creator reads only data[0].
            Templates[RobotType].FillParameterCollect(ParameterList, new List<object>() { data });


            // Returns true whenever the controller is connected. A failed read shows only as
            // values that stay unchanged.
            return true;
        }

        /// <summary>
        /// Unlike ReadParameter, this method does no connection check. Its result depends only on
        /// the creator's SaveResult.
        /// </summary>
        protected override bool WriteParameter()
        {
            string ctrlPathCode = Command.GetItemPathCode(this.Controller.PathCode, PathCode.CONTROLLER);
            string SystemPathCode = Command.GetItemPathCode(ctrlPathCode, PathCode.SYSPARAM);
            string RobotPathCode = Command.GetItemPathCode(SystemPathCode, PathCode.ROBOTPARAM);

            Templates[RobotType].SaveParameters(RobotPathCode, ParameterList);
            // SaveResult holds the SetData return code, and 0 is treated as success.
            return Templates[RobotType].SaveResult == 0;
        }

        #endregion Protected Method

        #region Public Method

        public override void UpdateAuthority()
        {
        }

       

        #endregion Public Method
    }

    /// <summary>
    /// Scara结构参数管理器
    /// </summary>
    public class ScaraStructParamCreator : ParameterListCreator
    {
        /// <summary>
        /// L1
        /// </summary>
        public readonly string ParamL1Description = DTOTools.GTR("杆长L1");

        /// <summary>
        /// L2
        /// </summary>
        public readonly string ParamL2Description = DTOTools.GTR("杆长L2");

        /// <summary>
        /// L3
        /// </summary>
        public readonly string ParamL3Description = DTOTools.GTR("杆长L3");

        /// <summary>
        /// P(mm/r)
        /// </summary>
        public readonly string ParamPDescription = DTOTools.GTR("螺距P");

        /// <summary>
        /// Builds a new list on each call. Each entry's Name is also the key passed to
        /// ParameterRangeHelper in the "StructParam" section for its lower bound, upper bound and
        /// default. The order L1, L2, L3, P fixes the dbValue index of each entry as 0 to 3.
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            string strGroup1Name = DTOTools.GTR("1 - 结构参数");
            return new List<Parameter>
            {
                new ContinuousDoublef3
                {
                    // This string must match the range table key, since the three lookups below
                    // use it.
                    Name = "L1(mm)",
                    GroupLevelNameA = strGroup1Name,
                    Description = ParamL1Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("L1(mm)", "StructParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("L1(mm)", "StructParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("L1(mm)", "StructParam"),
                },
                new ContinuousDoublef3
                {
                    Name = "L2(mm)",
                    GroupLevelNameA = strGroup1Name,
                    Description = ParamL2Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("L2(mm)", "StructParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("L2(mm)", "StructParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("L2(mm)", "StructParam"),
                },
                new ContinuousDoublef3
                {
                    Name = "L3(mm)",
                    GroupLevelNameA = strGroup1Name,
                    Description = ParamL3Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("L3(mm)", "StructParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("L3(mm)", "StructParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("L3(mm)", "StructParam"),
                },
                new ContinuousDoublef3
                {
                    Name = "P(mm/r)",
                    GroupLevelNameA = strGroup1Name,
                    Description = ParamPDescription,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("P(mm/r)", "StructParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("P(mm/r)", "StructParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("P(mm/r)", "StructParam"),
                }
            };
        }

        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            // Any other type returns at once and leaves every value as it was. That includes the
            // placeholder object ReadParameter passes in when GetData does not replace it.
            if (!(data[0] is M_AXIS_DBPARAM dbParam))
                return;
            // Parameter i maps to dbValue[i], so dbValue must have at least as many entries as the
            // list.
            for (int i = 0; i < parameters.Count; ++i)
            {
                // With the four parameters from GetParameterCollect, L1, L2, L3 and P take
                // dbValue[0] to dbValue[3].
                parameters[i].Value = dbParam.dbValue[i];
            }
        }

        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            var dbParam = new M_AXIS_DBPARAM();
            int i = 0;
            for (; i < parameters.Count; ++i)
            {
                dbParam.dbValue[i] = Convert.ToDouble(parameters[i].Value);
            }

            // Slots beyond the parameter list are zeroed so no stale values are sent to the
            // controller.
            for (; i < dbParam.dbValue.Length; ++i)
                dbParam.dbValue[i] = 0;

            // SaveParameters returns void, so the return code is stored in SaveResult for
            // WriteParameter to compare with 0.
            SaveResult = Command.SetData(pathCode, CmdID.ROBOT_STRUCT_PARAM, dbParam);
        }
    }
}
