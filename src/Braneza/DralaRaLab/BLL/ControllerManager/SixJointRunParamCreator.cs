/*
 * Builds, fills and saves the run-parameter list for a six-joint arm by reusing the SCARA
 * creator's blocks and appending J5 and J6 entries after each block. GetParameterCollect fixes the
 * order: the velocity block with J5/J6, the acceleration block with J5/J6, the deceleration block
 * with J5/J6, then the transition parameters. FillParameterCollect and SaveParameters rely on that
 * order through hard-coded indices, so the three methods must change together. SaveParameters
 * passes the six-joint index constants to a ScaraRunParamCreator so that its save routines read
 * this layout.
 */
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Collections.Generic;
using System;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 六关节参数管理器
    /// </summary>
    public class SixJointRunParamCreator : ParameterListCreator
    {

        /// <summary>
        /// Start index of each six-value joint run in the list. Two velocity scalars put the speeds
        /// at 2..7, two acceleration scalars give 2+6+2=10 for accelerations at 10..15, and two
        /// deceleration scalars give 10+6+2=18 for decelerations at 18..23.
        /// </summary>
        public const int JointSpeedIdx  = 2;
        public const int JointAccIdx    = 10;
        public const int JointDecIdx    = 18;
        public override List<Parameter> GetParameterCollect()
        {
            List<Parameter> parameters = new List<Parameter>();
            // The fill indices assume this block holds two scalars followed by four joint entries,
            // so the J5 and J6 entries appended next land at indices 6 and 7.
            parameters.AddRange(ScaraRunParamCreator.GetRunVelocityParam());
            parameters.AddRange(new List<Parameter> {
                new ContinuousDoublef3
                {
                    // Lower, upper and default values are all looked up in ParameterRangeHelper
                    // with this same name string under the RunVelocityParam group.
                    Name = "J5(°/s)",
                    GroupLevelNameA = ScaraRunParamCreator.GroupRunVelocity,
                    GroupLevelNameB = ScaraRunParamCreator.GroupMaxJointVelocity,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J5(°/s)", "RunVelocityParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J5(°/s)", "RunVelocityParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J5(°/s)", "RunVelocityParam"),
                },
                new ContinuousDoublef3
                {
                    Name = "J6(°/s)",
                    GroupLevelNameA = ScaraRunParamCreator.GroupRunVelocity,
                    GroupLevelNameB = ScaraRunParamCreator.GroupMaxJointVelocity,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J6(°/s)", "RunVelocityParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J6(°/s)", "RunVelocityParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J6(°/s)", "RunVelocityParam"),
                }
            });

            // groupName holds the same key as the RunAccParam literals used beside it in these
            // entries.
            string groupName = "RunAccParam";
            parameters.AddRange(ScaraRunParamCreator.GetRunAccParam());
            parameters.AddRange(new List<Parameter> {
                new ContinuousDoublef3
                {
                    Name = "J5(°/s²)",
                    GroupLevelNameA = ScaraRunParamCreator.GroupRunAcc,
                    GroupLevelNameB = ScaraRunParamCreator.GroupMaxJointAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J5(°/s²)", groupName),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J5(°/s²)", "RunAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J5(°/s²)", "RunAccParam"),
                },
                new ContinuousDoublef3
                {
                    Name = "J6(°/s²)",
                    GroupLevelNameA = ScaraRunParamCreator.GroupRunAcc,
                    GroupLevelNameB = ScaraRunParamCreator.GroupMaxJointAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J6(°/s²)", groupName),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J6(°/s²)", "RunAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J6(°/s²)", "RunAccParam"),
                }
            });

            // Deceleration entries are looked up under the RunDecreaseAccParam group and follow
            // the same two-scalars-then-joints layout, ending at index 23.
            parameters.AddRange(ScaraRunParamCreator.GetDecreaseAccParam());
            parameters.AddRange(new List<Parameter>
            {
                new ContinuousDoublef3
                {
                    Name = "J5(°/s²)",
                    GroupLevelNameA = ScaraRunParamCreator.GroupDecreaseAcc,
                    GroupLevelNameB = ScaraRunParamCreator.GroupMaxJointDecreaseAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J5(°/s²)", "RunDecreaseAccParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J5(°/s²)", "RunDecreaseAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J5(°/s²)", "RunDecreaseAccParam"),
                },
                new ContinuousDoublef3
                {
                    Name = "J6(°/s²)",
                    GroupLevelNameA = ScaraRunParamCreator.GroupDecreaseAcc,
                    GroupLevelNameB = ScaraRunParamCreator.GroupMaxJointDecreaseAcc,
                    Lower = ParameterRangeHelper.GetInstance().GetMinValue("J6(°/s²)", "RunDecreaseAccParam"),
                    Upper = ParameterRangeHelper.GetInstance().GetMaxValue("J6(°/s²)", "RunDecreaseAccParam"),
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue("J6(°/s²)", "RunDecreaseAccParam"),
                },
            });
            // Transition parameters go last, at indices 24 and 25 as FillParameterCollect expects.
            parameters.AddRange(ScaraRunParamCreator.GetTransitionParam());
            return parameters;
        }

        /// <summary>
        /// data is positional. Elements 0-1, 3-4 and 6-7 are scalars converted to double; 2, 5 and
        /// 8 must be M_AXIS_DBPARAM with at least six dbValue entries; 9 and 10 are stored without
        /// conversion.
        /// </summary>
        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            parameters[0].Value = Convert.ToDouble(data[0]);
            parameters[1].Value = Convert.ToDouble(data[1]);

            // If this element is not an M_AXIS_DBPARAM the method returns, leaving every later
            // entry with its previous value; data[5] and data[8] are handled the same way.
            if (!(data[2] is M_AXIS_DBPARAM jointSpeeds))
                return;

            for (int i = 0; i < 6; i++)
                parameters[i + JointSpeedIdx].Value = jointSpeeds.dbValue[i];

            // Indices 8 and 9 are the two scalar acceleration entries just before JointAccIdx; 16
            // and 17 play the same role before JointDecIdx.
            parameters[8].Value = Convert.ToDouble(data[3]);
            parameters[9].Value = Convert.ToDouble(data[4]);
            if (!(data[5] is M_AXIS_DBPARAM jointAccs))
                return;
            for (int i = 0; i < 6; i++)
                parameters[i + JointAccIdx].Value = Convert.ToDouble(jointAccs.dbValue[i]);

            parameters[16].Value = Convert.ToDouble(data[6]);
            parameters[17].Value = Convert.ToDouble(data[7]);
            if (!(data[8] is M_AXIS_DBPARAM jointDecAccs))
                return;

            for (int i = 0; i < 6; i++)
                parameters[i + JointDecIdx].Value = Convert.ToDouble(jointDecAccs.dbValue[i]);
            // The transition values are assigned as the raw objects from data, with no conversion.
            parameters[24].Value = data[9];
            parameters[25].Value = data[10];

        }

        public override void SaveParameters(string pathCode, List<Parameter> parameters)
        {
            // The initializer replaces the helper's joint start indices with this layout's 2, 10
            // and 18 so its save routines read the right entries.
            var scaraRunParamCreator = new ScaraRunParamCreator
            {
                JointSpeedIdx = JointSpeedIdx,
                JointAccIdx = JointAccIdx,
                JointDecIdx = JointDecIdx
            };

            scaraRunParamCreator.SaveMaxPosSpeed(pathCode, parameters);
            scaraRunParamCreator.SaveMaxAngleSpeed(pathCode, parameters);
            // The joint-based saves receive a joint count of 6; the two speed saves above take no
            // count.
            scaraRunParamCreator.SaveMaxJointSpeed(pathCode, parameters, 6);
            scaraRunParamCreator.SaveMaxPosAcc(pathCode, parameters, 6);
            scaraRunParamCreator.SaveMaxAngleAcc(pathCode, parameters, 6);
            scaraRunParamCreator.SaveMaxJointAcc(pathCode, parameters, 6);
            scaraRunParamCreator.SaveMaxPosDec(pathCode, parameters, 6);
            scaraRunParamCreator.SaveMaxAngleDec(pathCode, parameters, 6);
            scaraRunParamCreator.SaveMaxJointDec(pathCode, parameters, 6);
            scaraRunParamCreator.SaveJointTransient(pathCode, parameters, 6);
            scaraRunParamCreator.SavePosTransient(pathCode, parameters, 6);
        }
    }
}
