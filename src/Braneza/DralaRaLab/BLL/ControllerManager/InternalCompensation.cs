/*
 * Exposes the robot's internal compensation values as an editable parameter list and moves them to
 * and from the controller. InternalCompensation picks a ParameterListCreator from a static table
 * keyed by robot type: the two SCARA types map to a four-entry list and the six-axis type to a
 * ten-entry list. Reading fetches the compensation section of the inverse-solution data module and
 * lets the creator copy its array into the parameters by index. Writing lets the creator fetch
 * that section again, overwrite it from the parameters and send it back, and success means
 * SaveResult is 0.
 */
using System;
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Scara的内部补偿参数。
    /// </summary>
    public class InternalCompensation:RobotParamCollection
    {
        /// <summary>
        /// The whole robot-type table becomes ParamCreators; ReadParameter and WriteParameter index
        /// the same table with RobotType, so a robot type not in it throws KeyNotFoundException
        /// there.
        /// </summary>
        public InternalCompensation(Controller controller, MelraLia.M_RBTTYPE_E robotType) : base(controller, robotType)
        {
            this.ParamCreators = Templates;
        }

        /// <summary>
        /// Returns true without touching ParameterList when the controller is not connected. The
        /// section path is built in three steps, module then room then section, each derived from
        /// the previous code by GetItemPathCode.
        /// </summary>
        protected override bool ReadParameter()
        {
            if (!Controller.IsConnected())
                return true;
            
            string itemPathCode = DralaRaLab.BLL.Core.Command.GetItemPathCode(Controller.PathCode, DataModuleType.DM_INVERSESOLUTION);
            string roomIdPathCode = DralaRaLab.BLL.Core.Command.GetItemPathCode(itemPathCode, DataModuleRoom.DMR_INVERSESOLUTION_CFG);
            string sectionIdPathCode = DralaRaLab.BLL.Core.Command.GetItemPathCode(roomIdPathCode, DataModuleSection.DMS_INV_USRVAR_COMPENSATIONCFG);

            // sectionData的类型必须为M_COMPENSATIONPARAMETERS
            object sectionData = new object();
            // sectionData is only a placeholder that GetData replaces through ref; if what comes
            // back is not an M_COMPENSATIONPARAMETERS, FillParameterCollect returns and the list
            // keeps its earlier values.
            Command.GetData(sectionIdPathCode, (uint)InterpreterReadDataExtendMode.IRDEM_USER_DATA, ref sectionData);
            Templates[RobotType].FillParameterCollect(ParameterList, new List<object> { sectionData });  

            return true;
        }

        /// <summary>
        /// Builds the same three-level path as ReadParameter, then leaves the fetch, overwrite and
        /// send to the creator, which records SetData's status in SaveResult; only 0 counts as
        /// success.
        /// </summary>
        protected override bool WriteParameter()
        {
            string itemPathCode = DralaRaLab.BLL.Core.Command.GetItemPathCode(Controller.PathCode, DataModuleType.DM_INVERSESOLUTION);
            string roomIdPathCode = DralaRaLab.BLL.Core.Command.GetItemPathCode(itemPathCode, DataModuleRoom.DMR_INVERSESOLUTION_CFG);
            string sectionIdPathCode = DralaRaLab.BLL.Core.Command.GetItemPathCode(roomIdPathCode, DataModuleSection.DMS_INV_USRVAR_COMPENSATIONCFG);

            Templates[RobotType].SaveParameters(sectionIdPathCode, ParameterList);

            return Templates[RobotType].SaveResult == 0;
        }

        public override void UpdateAuthority()
        {
        }

        /// <summary>
        /// Both SCARA variants get separate ScaraInternalCompensationCreator instances. The table
        /// is static, so each creator, and its SaveResult, is shared by every InternalCompensation
        /// object of that robot type.
        /// </summary>
        private static readonly IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>()
        {
            { M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraInternalCompensationCreator() },
            { M_RBTTYPE_E.RBTYPE_SCARA_R,new ScaraInternalCompensationCreator() },
            { M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointInternalCompensationCreator()},
        };
    }

    /// <summary>
    /// 构建Scara的内部补偿参数集合。
    /// </summary>
    public class ScaraInternalCompensationCreator : ParameterListCreator
    {
        /// <summary>
        /// Static so that SixJointInternalCompensationCreator can reuse these J1 to J4 texts.
        /// </summary>
        public static readonly string ParamJ1Description = "J1轴内部补偿参数".GTR();
        public static readonly string ParamJ2Description = "J2轴内部补偿参数".GTR();
        public static readonly string ParamJ3Description = "J3轴内部补偿参数".GTR();
        public static readonly string ParamJ4Description = "J4轴内部补偿参数".GTR();

        /// <summary>
        /// Builds four ContinuousDoublef3 entries, J1 to J4, whose bounds and starting values are
        /// looked up by name under the InternalCompensation key. The order matters:
        /// FillParameterCollect and SaveParameters map list index i to dCompensationParameters[i].
        /// </summary>
        public override List<Parameter> GetParameterCollect()
        {
            // The group label prefix is 4 by default and 3 for cabinet type ECCT_X3A_DB_CS; the
            // six-axis creator applies the same rule.
            string groupLevelName = DTOTools.GTR("4 - 内部补偿参数");
            if (MController.GetInstance().GetElectricControlCabinetType() == MelraLia.MElectricControlCabinetType.ECCT_X3A_DB_CS)
                groupLevelName = DTOTools.GTR("3 - 内部补偿参数");
            return new List<Parameter>
            {
                new ContinuousDoublef3
                {
                    Name = "J1(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ParamJ1Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°)", "InternalCompensation")
                },
                new ContinuousDoublef3
                {
                    Name = "J2(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ParamJ2Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°)", "InternalCompensation")
                },
                new ContinuousDoublef3
                {
                    Name = "J3(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ParamJ3Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°)", "InternalCompensation")
                },
                new ContinuousDoublef3
                {
                    Name = "J4(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ParamJ4Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°)", "InternalCompensation")
                }
            };
        }

        /// <summary>
        /// Only data[0] is used; if it is not an M_COMPENSATIONPARAMETERS, including null, the
        /// parameters keep their values. Otherwise entry i takes element i, so J3 at index 2 reads
        /// dCompensationParameters[2]; the array needs at least parameters.Count elements or the
        /// lookup throws.
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            M_COMPENSATIONPARAMETERS compensationPara = data[0] as M_COMPENSATIONPARAMETERS;
            if (compensationPara == null)
                return;

            for (int i = 0; i < parameters.Count; ++i)
            {
                parameters[i].Value = compensationPara.dCompensationParameters[i];
            }
        }

        /// <summary>
        /// Read-modify-write: the current section is read in user-data mode, the first
        /// parameters.Count elements are overwritten and the rest keep the controller's values,
        /// then the whole section is written back. The hard cast throws InvalidCastException if
        /// GetData returns another type.
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            object sectionData = new object();
            DralaRaLab.BLL.Core.Command.GetData(pathCode, (uint)InterpreterReadDataExtendMode.IRDEM_USER_DATA, ref sectionData);

            M_COMPENSATIONPARAMETERS compensationPara = (M_COMPENSATIONPARAMETERS)sectionData;

            for (int i = 0; i < parameters.Count; ++i)
            {
                compensationPara.dCompensationParameters[i] = Convert.ToDouble(parameters[i].Value);
            }

            // SaveResult is replaced on every save, so it reflects only the latest call on this
            // shared creator.
            SaveResult = DralaRaLab.BLL.Core.Command.SetData(pathCode, (uint)InterpreterReadDataExtendMode.IRDEM_USER_DATA, compensationPara);
        }
    }

    /// <summary>
    /// Builds the six-axis list: J1 to J6 with ranges from ParameterRangeHelper, then d3, d5, a4
    /// and a5 in millimetres bounded only by double.MinValue and double.MaxValue and starting at 0.
    /// These ten entries map by index to dCompensationParameters.
    /// </summary>
    public class SixJointInternalCompensationCreator : ParameterListCreator
    {
        /// <summary>
        /// Instance fields, unlike the SCARA creator's static ones; the J1 to J4 texts come from
        /// ScaraInternalCompensationCreator instead.
        /// </summary>
        public readonly string ParamJ5Description = "J5轴内部补偿参数".GTR();
        public readonly string ParamJ6Description = "J6轴内部补偿参数".GTR();

        private readonly string Paramd3Description = "d3补偿参数".GTR();
        private readonly string Paramd5Description = "d5补偿参数".GTR();
        private readonly string Parama4Description = "a4补偿参数".GTR();
        private readonly string Parama5Description = "a5补偿参数".GTR();

        public override List<Parameter> GetParameterCollect()
        {
            string groupLevelName = DTOTools.GTR("4 - 内部补偿参数");
            if (MController.GetInstance().GetElectricControlCabinetType() == MelraLia.MElectricControlCabinetType.ECCT_X3A_DB_CS)
                groupLevelName = DTOTools.GTR("3 - 内部补偿参数");
            return new List<Parameter>
            {
                new ContinuousDoublef3
                {
                    // J1 to J4 reuse the SCARA descriptions and the same range keys, so both robot
                    // families get identical bounds and defaults for these joints.
                    Name = "J1(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ScaraInternalCompensationCreator.ParamJ1Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J1(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J1(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J1(°)", "InternalCompensation")
                },
                new ContinuousDoublef3
                {
                    Name = "J2(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ScaraInternalCompensationCreator.ParamJ2Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J2(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J2(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J2(°)", "InternalCompensation")
                },
                new ContinuousDoublef3
                {
                    Name = "J3(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ScaraInternalCompensationCreator.ParamJ3Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J3(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J3(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J3(°)", "InternalCompensation")
                },
                new ContinuousDoublef3
                {
                    Name = "J4(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ScaraInternalCompensationCreator.ParamJ4Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J4(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J4(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J4(°)", "InternalCompensation")
                },
                new ContinuousDoublef3
                {
                    Name = "J5(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ParamJ5Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J5(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J5(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J5(°)", "InternalCompensation")
                },  
                new ContinuousDoublef3
                {
                    Name = "J6(°)",
                    GroupLevelNameA = groupLevelName, 
                    Description = ParamJ6Description,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J6(°)", "InternalCompensation"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J6(°)", "InternalCompensation"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J6(°)", "InternalCompensation")
                },
                new ContinuousDoublef3
                {
                    Name = "d3(mm)",
                    GroupLevelNameA = groupLevelName,
                    Description = Paramd3Description,
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 0,
                },
                new ContinuousDoublef3
                {
                    Name = "d5(mm)",
                    GroupLevelNameA = groupLevelName, 
                    Description = Paramd5Description,
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 0
                },
                new ContinuousDoublef3
                {
                    Name = "a4(mm)",
                    GroupLevelNameA = groupLevelName, 
                    Description = Parama4Description,
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 0
                },
                new ContinuousDoublef3
                {
                    Name = "a5(mm)",
                    GroupLevelNameA = groupLevelName, 
                    Description = Parama5Description,
                    Lower = double.MinValue,
                    Upper = double.MaxValue,
                    Value = 0
                },
            };
        }

        /// <summary>
        /// Same index mapping as the SCARA version: d3, d5, a4 and a5 sit at indices 6 to 9 and
        /// read elements 6 to 9, so the array needs at least ten elements.
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            M_COMPENSATIONPARAMETERS compensationPara = data[0] as M_COMPENSATIONPARAMETERS;
            if (compensationPara == null)
                return;

            for (int i = 0; i < parameters.Count; ++i)
            {
                parameters[i].Value = compensationPara.dCompensationParameters[i];
            }
        }

        /// <summary>
        /// Reads the section in IRDEM_META_DATA mode but writes it in IRDEM_USER_DATA mode, whereas
        /// the SCARA creator uses user data for both. Elements beyond parameters.Count keep
        /// whatever that read returned.
        /// </summary>
        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            object sectionData = new object();
            DralaRaLab.BLL.Core.Command.GetData(pathCode, (uint)InterpreterReadDataExtendMode.IRDEM_META_DATA, ref sectionData);

            M_COMPENSATIONPARAMETERS compensationPara = (M_COMPENSATIONPARAMETERS)sectionData;

            for (int i = 0; i < parameters.Count; ++i)
            {
                compensationPara.dCompensationParameters[i] = Convert.ToDouble(parameters[i].Value);
            }

            // The creator is shared through the static table, so SaveResult reflects the latest
            // save by any collection of this robot type.
            SaveResult = DralaRaLab.BLL.Core.Command.SetData(pathCode, (uint)InterpreterReadDataExtendMode.IRDEM_USER_DATA, compensationPara);
        }


    }


}
