/*
 * Reads a robot parameter tree from a JSON file, flattens it, and converts selected nodes into a
 * flat list of ParameterRangeModel entries that pair each current value with its minimum and
 * maximum; TransUIParamToRangeFile can then write that list to another file. The public readers
 * deserialize a List<RobotParamNode>, ExpandRobotParamNodes flattens the Items children into one
 * list, and the private GetParameterRangeList finds nodes by Definition, sometimes also by Name.
 * It passes each node it finds to an add helper that appends to one shared result list. The robot
 * body type picks between 4-axis and 6-axis label lists and array indices, and array values become
 * a parent model holding one child per label, addressed as StructName->Label.
 */
using Braneza.DralaRaLab.BLL.Helper;
using DralaRa.Business;
using DralaRa.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Has only static methods and no fields, so calls share no state; each call builds its own
    /// lists and never writes to the RobotParamNode objects it reads.
    /// </summary>
    public class RobotParamHelperExt
    {
        /// <summary>
        /// 转换数组后列表
        /// </summary>
        public static List<RobotParamNode> ExpandRobotParamNodes(List<RobotParamNode> originalData)
        {
            // Each top-level node goes in before its descendants, so a parent always precedes its
            // children. An empty input gives an empty list, and a null input throws in the
            // foreach.
            List<RobotParamNode> result = new List<RobotParamNode>();
            // 遍历原始数据列表，通过递归方法将它们和它们的后代加入结果列表  
            foreach (RobotParamNode param in originalData)
            {
                result.Add(param);
                // Descendants come from the private overload, which leaves out the node itself, so
                // adding param first avoids a duplicate. For a root A with children B and C, where
                // B has child D, the result is A, B, C, D: all children of a node are added before
                // any grandchild below it.
                result.AddRange(ExpandRobotParamNodes(param));
            }
            return result;
        }
        /// <summary>
        /// Returns every descendant of robotParamNode but not the node itself. It first adds all
        /// direct Items, then, for each child in turn, that child's own descendants. A node whose
        /// Items is null contributes nothing, which ends the recursion.
        /// </summary>
        private static List<RobotParamNode> ExpandRobotParamNodes(RobotParamNode robotParamNode)
        {
            List<RobotParamNode> result = new List<RobotParamNode>();
            // 如果存在数组属性，则将它们加入结果列表  
            if (robotParamNode.Items != null)
            {
                // Direct children go in as one block before the recursion, so siblings stay next
                // to each other in the output.
                result.AddRange(robotParamNode.Items);
                foreach (RobotParamNode p in robotParamNode.Items)
                {
                    result.AddRange(ExpandRobotParamNodes(p));
                }
            }
            return result;
        }
        /// <summary>
        /// 获取模型列表
        /// </summary>
        /// <param name="sourceFilePath">源文件路径</param>
        public static List<ParameterRangeModel> GetParameterRangeListNoEnc(string sourceFilePath,RobotBodyType robotType)
        {
            // Any failure while reading, parsing or building is caught here and turned into a null
            // result, including one thrown by a helper. GetParameterRangeList(string) differs
            // here, because it lets exceptions reach its caller.
            try
            {
                string jsonContent = JsonHelper.ReadDataFromFileNoEncrypt(sourceFilePath);
                // The file must hold a JSON array of nodes at its root; JSON null deserializes to
                // null, which the next check handles.
                List<RobotParamNode> robotParamNodesTemp = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonContent);
                if (robotParamNodesTemp == null)
                {
                    return null;
                }
                // The lookups search by Definition across the whole tree, so the nested nodes must
                // be flattened first; without this step only top-level nodes would be found.
                List<RobotParamNode> robotParamNodes = ExpandRobotParamNodes(robotParamNodesTemp);
                 return GetParameterRangeList(robotParamNodes, robotType); ;

            }
            catch (Exception ex)
            {
                // The exception is discarded, so a caller cannot tell a missing file from a
                // malformed tree or a failed conversion; all of them give null.
                return null;
            }

        }
        /// <summary>
        /// 获取模型列表
        /// </summary>
        /// <param name="sourceFilePath">源文件路径</param>
        public static List<ParameterRangeModel> GetParameterRangeList(string sourceFilePath,RobotBodyType robotType)
        {
            // Follows the same flow as GetParameterRangeListNoEnc, but reads through
            // JsonHelper.ReadDataFromFile and has no try/catch. Read, parse and conversion
            // exceptions therefore reach the caller, such as TransUIParamToRangeFile.
            string jsonContent = JsonHelper.ReadDataFromFile(sourceFilePath);
            List<RobotParamNode> robotParamNodesTemp = JsonConvert.DeserializeObject<List<RobotParamNode>>(jsonContent);
            if (robotParamNodesTemp == null)
            {
                return null;
            }
            List<RobotParamNode> robotParamNodes = ExpandRobotParamNodes(robotParamNodesTemp);
            return GetParameterRangeList(robotParamNodes,robotType); ;
        }
        /// <summary>
        /// 获取模型列表
        /// </summary>
        /// <param name="result">机器人参数列表</param>
        private static List<ParameterRangeModel> GetParameterRangeList(List<RobotParamNode> result, RobotBodyType robotType)
        {
            // Null or empty input returns null rather than an empty list, and
            // TransUIParamToRangeFile tests for both. Past this check the returned list is a new
            // list, which may be empty if none of the expected Definitions is present.
            if (result == null || result.Count == 0)
            {
                return null;
            }
            // Models are appended in the order of the calls below, so this method fixes the output
            // order, not the order of nodes in the file.
            List<ParameterRangeModel> paraRangeModels = new List<ParameterRangeModel>();
            List<string> sequenceNames4List4 = new List<string> { "J1", "J2", "J3", "J4" };
            List<string> sequenceNames4List6 = new List<string> { "J1", "J2", "J3", "J4", "J5", "J6" };
            // Each lookup takes the first node with that Definition in the flattened order. When
            // several nodes share a Definition, the later ones are ignored. A missing node gives
            // null, which the helpers treat as nothing to add.
            RobotParamNode robotParam = result.Where(p => p.Definition == "dAbsZero").FirstOrDefault();
            // ArticulatedArm_A gets the six J1..J6 labels and every other body type gets four. The
            // number of labels, not the length of the stored array, decides how many child models
            // are built.
            List<string> parasName = getNames(sequenceNames4List4, sequenceNames4List6, robotType);
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "AbsZeroPoint");

            robotParam = result.Where(p => p.Definition == "dRatio").FirstOrDefault();
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "ReductionRatio");

            // Coupling takes a single element of each array rather than the whole array. The
            // indices are 4 and 5 for ArticulatedArm_A and 2 and 3 otherwise, and both elements
            // are stored under the same CouplingParam structure with different labels.
            robotParam = result.Where(p => p.Definition == "dCoupParamMaster").FirstOrDefault();
            if (robotType == RobotBodyType.ArticulatedArm_A)
            {
                addModelBySpecialArrayParam(paraRangeModels, robotParam, 4, "J5(分子)", "CouplingParam");
            }
            else
            {
                addModelBySpecialArrayParam(paraRangeModels, robotParam, 2, "J3(分子)", "CouplingParam");
            }

            robotParam = result.Where(p => p.Definition == "dCoupParamSlave").FirstOrDefault();
            if (robotType == RobotBodyType.ArticulatedArm_A)
            {
                addModelBySpecialArrayParam(paraRangeModels, robotParam, 5, "J6(分母)", "CouplingParam");
            }
            else
            {
                addModelBySpecialArrayParam(paraRangeModels, robotParam, 3, "J4(分母)", "CouplingParam");
            }

            // Joint limits use the degree-suffixed labels, and parasName keeps them for both the
            // positive and the negative limit calls below.
            List<string> angleNamesList4 = new List<string> { "J1(°)", "J2(°)", "J3(°)", "J4(°)" };
            List<string> angleNamesList6 = new List<string> { "J1(°)", "J2(°)", "J3(°)", "J4(°)", "J5(°)", "J6(°)" };
            parasName = getNames(angleNamesList4, angleNamesList6, robotType);
            robotParam = result.Where(p => p.Definition == "dPosLimit").FirstOrDefault();
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "AxisLimitParamForward");

            robotParam = result.Where(p => p.Definition == "dNegLimit").FirstOrDefault();
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "AxisLimitParamBackward");

            // parasName must be reset here because it still holds the degree labels from the limit
            // calls; RunTrackError uses the plain J labels.
            parasName = getNames(sequenceNames4List4, sequenceNames4List6, robotType);
            robotParam = result.Where(p => p.Definition == "dErrPos").FirstOrDefault();
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "RunTrackError");

            List<string> loadRateNames4List4 = new List<string> { "J1(%)", "J2(%)", "J3(%)", "J4(%)" };
            List<string> loadRateNames4List6 = new List<string> { "J1(%)", "J2(%)", "J3(%)", "J4(%)", "J5(%)", "J6(%)" };
            parasName = getNames(loadRateNames4List4, loadRateNames4List6, robotType);
            // The load-rate and torque helpers receive the whole flattened list because each one
            // combines three separate nodes. Both use the percent-suffixed labels chosen just
            // above.
            addModelForRunAvgLoadRate(paraRangeModels, result, parasName, "RunAvgLoadRate");
            RobotParamNode trqLimitController = result.Where(p => p.Definition == "i32AxisSwitch").FirstOrDefault();
            // A missing i32AxisSwitch node, or any value other than 1, selects
            // addModelForRunTorqueLimit. A value of 1 selects addModelForRunTorqueLimit2, which
            // reads its peak and max arrays from different Definitions. Convert.ToInt32 turns a
            // null Value into 0, so a null value also takes the first branch. A non-numeric string
            // throws out of this method.
            if (trqLimitController == null || Convert.ToInt32(trqLimitController.Value) != 1)
            {
                addModelForRunTorqueLimit(paraRangeModels, result, parasName, "RunTorqueLimit");
            }
            else
            {
                addModelForRunTorqueLimit2(paraRangeModels, result, parasName, "RunTorqueLimit");
            }

            // The structure labels differ by body type in names as well as count.
            // Non-ArticulatedArm_A types get the four L1..P labels and ArticulatedArm_A gets the
            // six a1..df labels, each applied to positions of the dRobotStructureParam array.
            List<string> structParamsNameList1 = new List<string> { "L1(mm)", "L2(mm)", "L3(mm)", "P(mm/r)" };
            List<string> structParamsNameList2 = new List<string> { "a1(mm)", "a2(mm)", "a3(mm)", "d4(mm)", "d5(mm)", "df(mm)" };
            parasName = getNames(structParamsNameList1, structParamsNameList2, robotType);
            robotParam = result.Where(p => p.Definition == "dRobotStructureParam").FirstOrDefault();
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "StructParam");

            robotParam = result.Where(p => p.Definition == "d64Threshold").FirstOrDefault();
            // The five scalar nodes below all share the MaintenanceSpring structure name and
            // differ only in their labels, for example MaintenanceSpring->Threshold.
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "Threshold", "MaintenanceSpring");

            robotParam = result.Where(p => p.Definition == "f32LimitStress").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "LimitStress", "MaintenanceSpring");

            robotParam = result.Where(p => p.Definition == "f32SpringDiameter").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "Diameter", "MaintenanceSpring");

            robotParam = result.Where(p => p.Definition == "f32SpringWireDiameter").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "WireDiameter", "MaintenanceSpring");

            robotParam = result.Where(p => p.Definition == "f32MaxJoint2Angle").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "MaxJoint2Angle", "MaintenanceSpring");

            // alpha1 to alpha4 are added for every body type. ArticulatedArm_A also adds alpha5
            // and beta2 below, under the J5 and J6 labels.
            robotParam = result.Where(p => p.Definition == "alpha1").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "J1(°)", "InternalCompensation");

            robotParam = result.Where(p => p.Definition == "alpha2").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "J2(°)", "InternalCompensation");

            robotParam = result.Where(p => p.Definition == "alpha3").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "J3(°)", "InternalCompensation");

            robotParam = result.Where(p => p.Definition == "alpha4").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "J4(°)", "InternalCompensation");

            if (robotType == RobotBodyType.ArticulatedArm_A)
            {
                robotParam = result.Where(p => p.Definition == "alpha5").FirstOrDefault();
                addModelBySpecialSimpleParam(paraRangeModels, robotParam, "J5(°)", "InternalCompensation");

                robotParam = result.Where(p => p.Definition == "beta2").FirstOrDefault();
                addModelBySpecialSimpleParam(paraRangeModels, robotParam, "J6(°)", "InternalCompensation");
            }

            List<string> armLoadNameList = new List<string> { "X(mm)", "Y(mm)", "Z(mm)" };
            // Unlike the single lookups, this collects every orient node and keeps only those
            // whose parent has the Name 臂上负载. The count of kept nodes gives the suffix, so the
            // first becomes ArmLoadParam0 and the next ArmLoadParam1.
            var orients = result.Where(p => p.Definition == "orient").ToList();
            var offsetIndex = 0;
            foreach (var tempItem in orients)
            {
                // The parent is found by matching its ID to tempItem.Parent across the flattened
                // list. A node with no matching parent is skipped and does not use up a suffix.
                var parent = result.Where(p => p.ID == tempItem.Parent).FirstOrDefault();
                if (parent != null && parent.Name == "臂上负载")//臂上负载
                {
                    addModelBySequenceArrayParam(paraRangeModels, tempItem, armLoadNameList, "ArmLoadParam" + offsetIndex);
                    offsetIndex += 1;
                }
            }
            var mass = result.Where(p => p.Definition == "mass").ToList();
            // The counter restarts at zero, so the nth qualifying mass node lands in the same
            // ArmLoadParamN structure as the nth qualifying orient node. The pairing depends only
            // on the order of both lists in the flattened tree.
            offsetIndex = 0;
            foreach (var tempItem in mass)
            {
                var parent = result.Where(p => p.ID == tempItem.Parent).FirstOrDefault();
                if (parent != null && parent.Name == "臂上负载")//臂上负载
                {
                    addModelBySpecialSimpleParam(paraRangeModels, tempItem, "质量(kg)", "ArmLoadParam" + offsetIndex);
                    offsetIndex += 1;
                }
            }

            // Inertia uses the same counting as orient and mass, so its arrays join the matching
            // ArmLoadParamN structure. The three labels below map its first three elements.
            var inertia = result.Where(p => p.Definition == "inertia").ToList();
            List<string> inertiaNameList = new List<string> { "IZ(kg·㎡)", "IZ(kg·㎡)", "IZ(kg·㎡)" };
            offsetIndex = 0;
            foreach (var tempItem in inertia)
            {
                var parent = result.Where(p => p.ID == tempItem.Parent).FirstOrDefault();
                if (parent != null && parent.Name == "臂上负载")//臂上负载
                {
                    addModelBySequenceArrayParam(paraRangeModels, tempItem, inertiaNameList, "ArmLoadParam" + offsetIndex);
                    offsetIndex += 1;
                }
            }

            // dArea is expanded by its own helper into eight regions of two points each. The
            // helper takes no label list because its labels are fixed inside it.
            robotParam = result.Where(p => p.Definition == "dArea").FirstOrDefault();
            addParameterRangeModelForInterference(paraRangeModels, robotParam);


            // Work origins need both the Pos Definition and the Name 工作原点, and every match is kept
            // without a parent check. They are numbered WorkOriginParam0, WorkOriginParam1 and so
            // on in flattened order.
            var workOrigins = result.Where(p => p.Definition == "Pos" && p.Name == "工作原点").ToList();
            parasName = getNames(angleNamesList4, angleNamesList6, robotType);
            var structNameIndex = 0;
            foreach (var item in workOrigins)
            {
                addModelBySequenceArrayParam(paraRangeModels, item, parasName, "WorkOriginParam" + structNameIndex);
                structNameIndex++;
            }

            // parasName is reset to the plain J labels before dPositionError, since it last held
            // the degree labels set for the work origins.
            robotParam = result.Where(p => p.Definition == "dPositionError").FirstOrDefault();
            parasName = getNames(sequenceNames4List4, sequenceNames4List6, robotType);
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "RunBandError");

            List<string> DefinitionErrorNameList4 = new List<string> { "J1(ms)", "J2(ms)", "J3(ms)", "J4(ms)" };
            List<string> DefinitionErrorNameList6 = new List<string> { "J1(ms)", "J2(ms)", "J3(ms)", "J4(ms)", "J5(ms)", "J6(ms)" };
            robotParam = result.Where(p => p.Definition == "dPositionTime").FirstOrDefault();
            parasName = getNames(DefinitionErrorNameList4, DefinitionErrorNameList6, robotType);
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "RunBandErrorTime");

            robotParam = result.Where(p => p.Definition == "dJointStep").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "关节步长(°)", "TeachJogParam");

            robotParam = result.Where(p => p.Definition == "dPositionStep").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "位置步长(mm)", "TeachJogParam");

            robotParam = result.Where(p => p.Definition == "dRStep").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "姿态步长(°)", "TeachJogParam");

            // dMaxAcc, dMaxVel, dStopDec and their R counterparts appear several times under
            // different Names. The Name filter is what separates teach values from run values and
            // position values from joint values. If a Name does not match exactly, that entry is
            // left out.
            robotParam = result.Where(p => p.Definition == "dMaxAcc" && p.Name == "示教最大允许位置加速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许位置加速度(mm/s²)", "TeachAccParam");

            robotParam = result.Where(p => p.Definition == "dMaxRAcc" && p.Name == "示教最大允许姿态加速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许姿态加速度(°/s²)", "TeachAccParam");

            robotParam = result.Where(p => p.Definition == "dMaxVel" && p.Name == "示教最大允许位置速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许位置速度(mm/s)", "TeachVelocityParam");

            robotParam = result.Where(p => p.Definition == "dMaxRVel" && p.Name == "示教最大允许姿态速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许姿态速度(°/s)", "TeachVelocityParam");

            List<string> jointAccNameList4 = new List<string> { "J1(°/s²)", "J2(°/s²)", "J3(°/s²)", "J4(°/s²)" };
            List<string> jointAccNameList6 = new List<string> { "J1(°/s²)", "J2(°/s²)", "J3(°/s²)", "J4(°/s²)", "J5(°/s²)", "J6(°/s²)" };
            // This joint-acceleration array is stored under TeachAccParam, the same structure name
            // as the two scalar teach acceleration entries above, so three models share that
            // structure name; TeachVelocityParam below gets three the same way.
            robotParam = result.Where(p => p.Definition == "dMaxAcc" && p.Name == "示教最大允许关节加速度").FirstOrDefault();
            parasName = getNames(jointAccNameList4, jointAccNameList6, robotType);
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "TeachAccParam");


            List<string> jointVelNameList4 = new List<string> { "J1(°/s)", "J2(°/s)", "J3(°/s)", "J4(°/s)" };
            List<string> jointVelNameList6 = new List<string> { "J1(°/s)", "J2(°/s)", "J3(°/s)", "J4(°/s)", "J5(°/s)", "J6(°/s)" };
            robotParam = result.Where(p => p.Definition == "dMaxVel" && p.Name == "示教最大允许关节速度").FirstOrDefault();
            parasName = getNames(jointVelNameList4, jointVelNameList6, robotType);
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "TeachVelocityParam");

            robotParam = result.Where(p => p.Definition == "dJointCP").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "关节过度单位", "RunTransitionParam");

            robotParam = result.Where(p => p.Definition == "dPositionCP").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "位置过度单位", "RunTransitionParam");

            robotParam = result.Where(p => p.Definition == "dStopDec" && p.Name == "最大允许关节减速度").FirstOrDefault();
            // The joint acceleration labels set here are reused without a reset by the RunAccParam
            // call that follows, so both arrays get the same °/s² labels.
            parasName = getNames(jointAccNameList4, jointAccNameList6, robotType);
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "RunDecreaseAccParam");

            robotParam = result.Where(p => p.Definition == "dMaxAcc" && p.Name == "最大允许关节加速度").FirstOrDefault();
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "RunAccParam");

            robotParam = result.Where(p => p.Definition == "dMaxVel" && p.Name == "最大允许关节速度").FirstOrDefault();
            parasName = getNames(jointVelNameList4, jointVelNameList6, robotType);
            addModelBySequenceArrayParam(paraRangeModels, robotParam, parasName, "RunVelocityParam");

            // The scalar run decelerations, accelerations and velocities below join the structure
            // names of the per-joint arrays added above. As a result, RunDecreaseAccParam,
            // RunAccParam and RunVelocityParam each hold both scalar and array models.
            robotParam = result.Where(p => p.Definition == "dStopDec" && p.Name == "最大允许位置减速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许位置减速度" + "(mm/s²)", "RunDecreaseAccParam");

            robotParam = result.Where(p => p.Definition == "dRStopDec" && p.Name == "最大允许姿态减速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许姿态减速度" + "(°/s²)", "RunDecreaseAccParam");

            robotParam = result.Where(p => p.Definition == "dMaxAcc" && p.Name == "最大允许位置加速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许位置加速度" + "(mm/s²)", "RunAccParam");

            robotParam = result.Where(p => p.Definition == "dMaxRAcc" && p.Name == "最大允许姿态加速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许姿态加速度" + "(°/s²)", "RunAccParam");

            robotParam = result.Where(p => p.Definition == "dMaxVel" && p.Name == "最大允许位置速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许位置速度(mm/s)", "RunVelocityParam");

            robotParam = result.Where(p => p.Definition == "dMaxRVel" && p.Name == "最大允许姿态速度").FirstOrDefault();
            addModelBySpecialSimpleParam(paraRangeModels, robotParam, "最大允许姿态速度" + "(°/s)", "RunVelocityParam");

            return paraRangeModels;
        }
        /// <summary>
        /// 添加机器人参数模型
        /// </summary>
        /// <param name="models">机器人参数列表</param>
        /// <param name="robotParam">机器人参数</param>
        /// <param name="index">下标，标记此参数属于哪轴</param>
        /// <param name="paraName">参数名称</param>
        /// <param name="paraStructName">参数所在结构体的名称</param>
        private static void addModelBySpecialArrayParam(List<ParameterRangeModel> models, RobotParamNode robotParam, int index, string paraName, string paraStructName)
        {
            // Adds at most one scalar model, taken from one position of an array node. Nothing is
            // added for a null list or node, a node that is not an Array, or an index past the end
            // of the array.
            if (models == null || robotParam == null)
            {
                return;
            }
            ParameterRangeModel model = new ParameterRangeModel() 
            { 
                Description = robotParam.Name, 
                NodePath = robotParam.NamePath, 
                StructureName = paraStructName, 
                NodePathName = paraStructName + "->" + paraName
            };
            object[] values = null;
            string[] minValues = null;
            string[] maxValues = null;
            if (robotParam.ObjectType == RobotParamObjectType.Array)
            {
                // A JArray Value is turned into object[] by round-tripping through its JSON text.
                // Any other Value is cast directly, so it must already be an object[] or the cast
                // throws.
                if (robotParam.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                {
                    object item1 = JsonConvert.DeserializeObject(robotParam.Value.ToString());
                    values = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                }
                else
                {
                    values = (object[])robotParam.Value;
                }

                // Limits are stored as comma-separated text with one entry per array position.
                // Empty or null text leaves the bounds array null, and the matching model bound
                // stays unset.
                if (!string.IsNullOrEmpty(robotParam.MinValue))
                    minValues = robotParam.MinValue.Split(',');
                if (!string.IsNullOrEmpty(robotParam.MaxValue))
                    maxValues = robotParam.MaxValue.Split(',');
            }
            // values is still null when the node is not an Array, so the method also ends here in
            // that case.
            if (values == null || index >= values.Length)
            {
                return;
            }
            // Example for ArticulatedArm_A: dCoupParamMaster with values a0..a5 and index 4 gives
            // Value a4.ToString() under CouplingParam->J5(分子). A MinValue of "0,0,0,0,-3,0" gives
            // MinValue "-3".
            model.Value = values[index].ToString();
            // Each bound is taken only when its text has an entry at index; a shorter list leaves
            // that bound unset instead of throwing.
            if (minValues != null && index < minValues.Length)
            {
                model.MinValue = minValues[index];
            }
            if (maxValues != null && index < maxValues.Length)
            {
                model.MaxValue = maxValues[index];
            }
            models.Add(model);
        }

        /// <summary>
        /// 添加机器人参数模型
        /// </summary>
        /// <param name="models">机器人参数列表</param>
        /// <param name="robotParam">机器人参数</param>
        /// <param name="paraName">参数名称</param>
        /// <param name="paraStructName">参数所在结构体的名称</param>
        private static void addModelBySpecialSimpleParam(List<ParameterRangeModel> models, RobotParamNode robotParam, string paraName, string paraStructName)
        {
            if (models == null || robotParam == null)
            {
                return;
            }

            // Copies Value, MinValue and MaxValue as they are, without splitting, so a scalar
            // node's bounds reach the model as raw strings, null included.
            ParameterRangeModel model = new ParameterRangeModel() 
            { 
                Description = robotParam.Name, 
                NodePath = robotParam.NamePath, 
                StructureName = paraStructName, 
                NodePathName = paraStructName + "->" + paraName 
            };
            // Value must not be null, because ToString is called on it directly.
            model.Value = robotParam.Value.ToString();
            model.MinValue = robotParam.MinValue;
            model.MaxValue = robotParam.MaxValue;
            models.Add(model);
        }

        /// <summary>
        /// Returns one of the two given lists itself, not a copy: ArticulatedArm_A gets sixNames
        /// and every other type gets fourNames. The callers set the list lengths, and nothing here
        /// checks them.
        /// </summary>
        private static List<string> getNames(List<string> fourNames, List<string> sixNames, RobotBodyType robotType)
        {
            if (robotType == RobotBodyType.ArticulatedArm_A)
            {
                return sixNames;
            }
            else
            {
                return fourNames;
            }
        }
        /// <summary>
        /// Builds one parent model for an array node, with the node's DefinitionPath as its
        /// NodePathName. It has one child per label, holding the array value at the same position.
        /// Returns true when the model is added and false when nothing is added.
        /// </summary>
        private static bool addModelBySequenceArrayParam(List<ParameterRangeModel> models, RobotParamNode robotParam, List<string> parasName, string paraStructName)
        {
            try
            {
                if (models == null || robotParam == null)
                {
                    return false;
                }
                object[] values = null;
                string[] minValues = null;
                string[] maxValues = null;
                // Only Array nodes are read; for any other ObjectType, values stays null and the
                // method returns false below.
                if (robotParam.ObjectType == RobotParamObjectType.Array)
                {
                    if (robotParam.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(robotParam.Value.ToString());
                        values = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        values = (object[])robotParam.Value;
                    }

                    if (!string.IsNullOrEmpty(robotParam.MinValue))
                        minValues = robotParam.MinValue.Split(',');
                    if (!string.IsNullOrEmpty(robotParam.MaxValue))
                        maxValues = robotParam.MaxValue.Split(',');
                }
                if (values == null)
                {
                    return false;
                }
                // The parent carries the descriptive fields and StructureName, while values and
                // bounds live only on the children. The parent's own Value, MinValue and MaxValue
                // are not set here.
                ParameterRangeModel model = new ParameterRangeModel() { Description = robotParam.Name, NodePath = robotParam.NamePath, StructureName = paraStructName, NodePathName = robotParam.DefinitionPath };
                List<ParameterRangeModel> modelArray = new List<ParameterRangeModel>();
                int offset = 0;
                // The labels drive the loop, so array elements beyond the label count are ignored.
                // Fewer values or bounds than labels throw IndexOutOfRangeException, which is
                // caught below, and the whole model is dropped. Example: labels J1..J4 with values
                // [10,20,30,40] and MinValue "0,0,0,0" give children AbsZeroPoint->J1 with Value
                // "10" and MinValue "0" through AbsZeroPoint->J4 with Value "40".
                foreach (var p in parasName)
                {
                    ParameterRangeModel item = new ParameterRangeModel() { NodePathName = paraStructName + "->" + p, Value = values[offset].ToString(), MinValue = minValues == null ? null : minValues[offset], MaxValue = maxValues == null ? null : maxValues[offset] };
                    offset++;
                    modelArray.Add(item);
                }
                model.Items = modelArray;
                // The parent is added only after all its children are built, so a failure part way
                // through leaves models unchanged.
                models.Add(model);
            }
            catch (Exception)
            {
                // Any exception, including an invalid cast of Value to object[], ends in false
                // with nothing added.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the RunAvgLoadRate model from three nodes. trqAvrgLimitPercent supplies each
        /// axis's value and minimum. Each maximum is computed from the MaxTrqAvrgLimit and
        /// DefaulttrqAvrgLimit arrays at the same position.
        /// </summary>
        private static bool addModelForRunAvgLoadRate(List<ParameterRangeModel> models, List<RobotParamNode> robotParams, List<string> parasName, string paraStructName)
        {
            try
            {
                if (models == null || robotParams == null)
                {
                    return false;
                }
                // A missing node makes the member access below throw, and the catch turns that
                // into false with nothing added.
                RobotParamNode MaxTrqAvrgLimit = robotParams.Where(p => p.Definition == "MaxTrqAvrgLimit").FirstOrDefault();
                object[] MaxTrqAvrgLimitAngle = null;
                int[] MaxTrqAvrgLimitValue = null;
                RobotParamNode DefaulttrqAvrgLimit = robotParams.Where(p => p.Definition == "DefaulttrqAvrgLimit").FirstOrDefault();
                object[] DefaulttrqAvrgLimitAngle = null;
                int[] DefaulttrqAvrgLimitValue = null;
                RobotParamNode trqAvrgLimitPercent = robotParams.Where(p => p.Definition == "trqAvrgLimitPercent").FirstOrDefault();
                object[] values = null;
                string[] minValues = null;
                string[] maxValues = null;
                // The two limit arrays are read only when trqAvrgLimitPercent is an Array.
                // Otherwise values stays null and the method returns false before the arrays are
                // needed.
                if (trqAvrgLimitPercent.ObjectType == RobotParamObjectType.Array)
                {
                    if (trqAvrgLimitPercent.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(trqAvrgLimitPercent.Value.ToString());
                        values = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        values = (object[])trqAvrgLimitPercent.Value;
                    }

                    if (!string.IsNullOrEmpty(trqAvrgLimitPercent.MinValue))
                        minValues = trqAvrgLimitPercent.MinValue.Split(',');
                    if (!string.IsNullOrEmpty(trqAvrgLimitPercent.MaxValue))
                        maxValues = trqAvrgLimitPercent.MaxValue.Split(',');

                    if (MaxTrqAvrgLimit.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(MaxTrqAvrgLimit.Value.ToString());
                        MaxTrqAvrgLimitAngle = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        MaxTrqAvrgLimitAngle = (object[])MaxTrqAvrgLimit.Value;
                    }
                    List<int> valuesTemp = new List<int>();
                    // Elements are turned into int by Convert.ToInt32, which rounds a fractional
                    // value to the nearest integer and takes the even one on a tie, so 2.5 becomes
                    // 2 and 3.5 becomes 4.
                    for (int i = 0; i < MaxTrqAvrgLimitAngle.Length; i++)
                    {
                        valuesTemp.Add(Convert.ToInt32(MaxTrqAvrgLimitAngle[i]));
                    }
                    MaxTrqAvrgLimitValue = valuesTemp.ToArray();
                    if (DefaulttrqAvrgLimit.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(DefaulttrqAvrgLimit.Value.ToString());
                        DefaulttrqAvrgLimitAngle = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        DefaulttrqAvrgLimitAngle = (object[])DefaulttrqAvrgLimit.Value;
                    }
                    List<int> valuesTemp2 = new List<int>();
                    for (int i = 0; i < DefaulttrqAvrgLimitAngle.Length; i++)
                    {
                        valuesTemp2.Add(Convert.ToInt32(DefaulttrqAvrgLimitAngle[i]));
                    }
                    DefaulttrqAvrgLimitValue = valuesTemp2.ToArray();
                }
                if (values == null)
                {
                    return false;
                }
                ParameterRangeModel model = new ParameterRangeModel() { Description = trqAvrgLimitPercent.Name, NodePath = trqAvrgLimitPercent.NamePath, StructureName = paraStructName, NodePathName = trqAvrgLimitPercent.DefinitionPath };
                List<ParameterRangeModel> modelArray = new List<ParameterRangeModel>();
                int offset = 0;
                foreach (var p in parasName)
                {
                    // This is integer arithmetic: the max array value times 100, divided by the
                    // default and truncated toward zero. Max 300 with default 200 gives 150; max
                    // 250 with default 300 gives 83. A zero default throws DivideByZeroException,
                    // which is caught below, so no model is added. The product is computed in int,
                    // so max values above about 21 million wrap around in the default unchecked
                    // context.
                    int maxRatio = MaxTrqAvrgLimitValue[offset] * 100 / DefaulttrqAvrgLimitValue[offset];
                    // The computed ratio becomes every child's MaxValue, while the minimum still
                    // comes from the node's comma-separated MinValue.
                    ParameterRangeModel item = new ParameterRangeModel() { NodePathName = paraStructName + "->" + p, Value = values[offset].ToString(), MaxValue = maxRatio.ToString() };
                    if (minValues != null)
                    {
                        item.MinValue = minValues[offset];
                    }
                    offset++;
                    modelArray.Add(item);
                }
                model.Items = modelArray;
                models.Add(model);
            }
            catch (Exception)
            {
                // As in the other array helpers, a failure anywhere leaves models unchanged and
                // returns false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the RunTorqueLimit model used when i32AxisSwitch is not 1. trqMaxLimitPercent
        /// supplies values and minimums. DefaulttrqMaxLimit is the peak array and SvoMaxTrqLimit
        /// the max array for each axis's computed maximum.
        /// </summary>
        private static bool addModelForRunTorqueLimit(List<ParameterRangeModel> models, List<RobotParamNode> robotParams, List<string> parasName, string paraStructName)
        {
            try
            {
                if (models == null || robotParams == null)
                {
                    return false;
                }
                RobotParamNode trqPeakLimit = robotParams.Where(p => p.Definition == "DefaulttrqMaxLimit").FirstOrDefault();
                object[] peakTorqueAngle = null;
                int[] peakTorqueValue = null;
                RobotParamNode trqMaxLimit = robotParams.Where(p => p.Definition == "SvoMaxTrqLimit").FirstOrDefault();
                object[] maxTorqueAngle = null;
                int[] maxTorqueValue = null;
                RobotParamNode trqMaxLimitPercent = robotParams.Where(p => p.Definition == "trqMaxLimitPercent").FirstOrDefault();
                object[] values = null;
                string[] minValues = null;
                string[] maxValues = null;
                // As in addModelForRunAvgLoadRate, a missing node returns false with nothing added
                // through a caught exception. A non-Array trqMaxLimitPercent returns false through
                // the values check.
                if (trqMaxLimitPercent.ObjectType == RobotParamObjectType.Array)
                {
                    if (trqMaxLimitPercent.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(trqMaxLimitPercent.Value.ToString());
                        values = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        values = (object[])trqMaxLimitPercent.Value;
                    }

                    if (!string.IsNullOrEmpty(trqMaxLimitPercent.MinValue))
                        minValues = trqMaxLimitPercent.MinValue.Split(',');
                    if (!string.IsNullOrEmpty(trqMaxLimitPercent.MaxValue))
                        maxValues = trqMaxLimitPercent.MaxValue.Split(',');

                    if (trqPeakLimit.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(trqPeakLimit.Value.ToString());
                        peakTorqueAngle = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        peakTorqueAngle = (object[])trqPeakLimit.Value;
                    }
                    List<int> valuesTemp = new List<int>();
                    for (int i = 0; i < peakTorqueAngle.Length; i++)
                    {
                        valuesTemp.Add(Convert.ToInt32(peakTorqueAngle[i]));
                    }
                    peakTorqueValue = valuesTemp.ToArray();
                    if (trqMaxLimit.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(trqMaxLimit.Value.ToString());
                        maxTorqueAngle = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        maxTorqueAngle = (object[])trqMaxLimit.Value;
                    }
                    List<int> valuesTemp2 = new List<int>();
                    for (int i = 0; i < maxTorqueAngle.Length; i++)
                    {
                        valuesTemp2.Add(Convert.ToInt32(maxTorqueAngle[i]));
                    }
                    maxTorqueValue = valuesTemp2.ToArray();
                }
                if (values == null)
                {
                    return false;
                }
                ParameterRangeModel model = new ParameterRangeModel() { Description = trqMaxLimitPercent.Name, NodePath = trqMaxLimitPercent.NamePath, StructureName = paraStructName, NodePathName = trqMaxLimitPercent.DefinitionPath };
                List<ParameterRangeModel> modelArray = new List<ParameterRangeModel>();
                int offset = 0;
                foreach (var p in parasName)
                {
                    // The comparison casts peak to double before dividing by the int max, so a
                    // zero max does not throw. A positive peak over a zero max gives infinity,
                    // which is above 0.9, so the maximum is 100.
                    int maxRatio = 100;
                    // If peak/max is above 0.9 the maximum is 100. Otherwise it is 0.9 × max /
                    // peak × 100, truncated. Peak 95 and max 100 give 0.95, so 100. Peak 50 and
                    // max 100 give 0.9 × 100 / 50 × 100 = 180. A zero peak gives 100, as it would
                    // divide by zero below.
                    if (peakTorqueValue[offset] == 0 || ((double)peakTorqueValue[offset] / maxTorqueValue[offset]) > 0.9)
                    {
                        maxRatio = 100;
                    }
                    else
                    {
                        maxRatio = (int)(0.9 * maxTorqueValue[offset] / peakTorqueValue[offset] * 100);
                    }
                    // Each child's MaxValue is the ratio as text and its Value is the percent
                    // array element at the same position. MinValue is set only when MinValue text
                    // exists.
                    ParameterRangeModel item = new ParameterRangeModel() { NodePathName = paraStructName + "->" + p, Value = values[offset].ToString(), MaxValue = maxRatio.ToString() };
                    if (minValues != null)
                    {
                        item.MinValue = minValues[offset];
                    }
                    offset++;
                    modelArray.Add(item);
                }
                model.Items = modelArray;
                models.Add(model);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the same structure and ratio rule as addModelForRunTorqueLimit and runs when
        /// i32AxisSwitch is 1. Only the peak and max arrays differ, coming from f32PeakTqThr and
        /// i16MaxTqThr, while values and minimums still come from trqMaxLimitPercent.
        /// </summary>
        private static bool addModelForRunTorqueLimit2(List<ParameterRangeModel> models, List<RobotParamNode> robotParams, List<string> parasName, string paraStructName)
        {
            try
            {
                if (models == null || robotParams == null)
                {
                    return false;
                }
                RobotParamNode f32PeakTqThr = robotParams.Where(p => p.Definition == "f32PeakTqThr").FirstOrDefault();
                object[] peakTorqueAngle = null;
                int[] peakTorqueValue = null;
                RobotParamNode i16MaxTqThr = robotParams.Where(p => p.Definition == "i16MaxTqThr").FirstOrDefault();
                object[] maxTorqueAngle = null;
                int[] maxTorqueValue = null;
                RobotParamNode trqMaxLimitPercent = robotParams.Where(p => p.Definition == "trqMaxLimitPercent").FirstOrDefault();
                object[] values = null;
                string[] minValues = null;
                string[] maxValues = null;
                if (trqMaxLimitPercent.ObjectType == RobotParamObjectType.Array)
                {
                    if (trqMaxLimitPercent.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(trqMaxLimitPercent.Value.ToString());
                        values = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        values = (object[])trqMaxLimitPercent.Value;
                    }

                    if (!string.IsNullOrEmpty(trqMaxLimitPercent.MinValue))
                        minValues = trqMaxLimitPercent.MinValue.Split(',');
                    if (!string.IsNullOrEmpty(trqMaxLimitPercent.MaxValue))
                        maxValues = trqMaxLimitPercent.MaxValue.Split(',');

                    if (f32PeakTqThr.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(f32PeakTqThr.Value.ToString());
                        peakTorqueAngle = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        peakTorqueAngle = (object[])f32PeakTqThr.Value;
                    }
                    List<int> valuesTemp = new List<int>();
                    for (int i = 0; i < peakTorqueAngle.Length; i++)
                    {
                        // Peak values go through Convert.ToInt32, so fractional thresholds are
                        // rounded to whole numbers before the ratio is taken; a peak of 0.4
                        // becomes 0 and gives the maximum of 100.
                        valuesTemp.Add(Convert.ToInt32(peakTorqueAngle[i]));
                    }
                    peakTorqueValue = valuesTemp.ToArray();
                    if (i16MaxTqThr.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                    {
                        object item1 = JsonConvert.DeserializeObject(i16MaxTqThr.Value.ToString());
                        maxTorqueAngle = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[]>();
                    }
                    else
                    {
                        maxTorqueAngle = (object[])i16MaxTqThr.Value;
                    }
                    List<int> valuesTemp2 = new List<int>();
                    for (int i = 0; i < maxTorqueAngle.Length; i++)
                    {
                        valuesTemp2.Add(Convert.ToInt32(maxTorqueAngle[i]));
                    }
                    maxTorqueValue = valuesTemp2.ToArray();
                }
                if (values == null)
                {
                    return false;
                }
                ParameterRangeModel model = new ParameterRangeModel() { Description = trqMaxLimitPercent.Name, NodePath = trqMaxLimitPercent.NamePath, StructureName = paraStructName, NodePathName = trqMaxLimitPercent.DefinitionPath };
                List<ParameterRangeModel> modelArray = new List<ParameterRangeModel>();
                int offset = 0;
                foreach (var p in parasName)
                {
                    int maxRatio = 100;
                    // The ratio rule matches addModelForRunTorqueLimit: above 0.9 gives 100,
                    // otherwise it is 0.9 × max / peak × 100, truncated; a zero peak gives 100.
                    if (peakTorqueValue[offset] == 0 || ((double)peakTorqueValue[offset] / maxTorqueValue[offset]) > 0.9)
                    {
                        maxRatio = 100;
                    }
                    else
                    {
                        maxRatio = (int)(0.9 * maxTorqueValue[offset] / peakTorqueValue[offset] * 100);
                    }
                    ParameterRangeModel item = new ParameterRangeModel() { NodePathName = paraStructName + "->" + p, Value = values[offset].ToString(), MaxValue = maxRatio.ToString() };
                    if (minValues != null)
                    {
                        item.MinValue = minValues[offset];
                    }
                    offset++;
                    modelArray.Add(item);
                }
                model.Items = modelArray;
                models.Add(model);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 添加干涉模型
        /// </summary>
        /// <param name="models">机器人参数列表</param>
        /// <param name="robotParam">机器人参数</param>
        private static void addParameterRangeModelForInterference(List<ParameterRangeModel> models, RobotParamNode robotParam)
        {
            // Expands the dArea node into children for eight regions, each with two points and X,
            // Y, Z coordinates, all inside one parent model.
            if (models == null || robotParam == null)
            {
                return;
            }

            List<string> parasName = new List<string> { "X(mm)", "Y(mm)", "Z(mm)" };
            string paraStructName = "";
            ParameterRangeModel model = new ParameterRangeModel() { Description = robotParam.Name, NodePath = robotParam.NamePath, NodePathName = robotParam.DefinitionPath };
            object[,] values = null;
            // Only a Double2DArray whose Value is a JArray is read; any other data type or Value
            // form leaves values null and adds nothing.
            if (robotParam.DataType == RobotParamDataType.Double2DArray)
            {
                if (robotParam.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                {
                    object item1 = JsonConvert.DeserializeObject(robotParam.Value.ToString());
                    // ToObject<object[,]> needs a rectangular JSON array of arrays, and rows of
                    // different lengths make the conversion throw. There is no catch here, so the
                    // exception leaves GetParameterRangeList.
                    values = ((Newtonsoft.Json.Linq.JArray)item1).ToObject<object[,]>();
                }
            }
            if (values == null)
                return;

            string[] pMinValues = null;
            string[] pMaxValues = null;
            if (!string.IsNullOrEmpty(robotParam.MinValue))
                pMinValues = robotParam.MinValue.Split(',');
            if (!string.IsNullOrEmpty(robotParam.MaxValue))
                pMaxValues = robotParam.MaxValue.Split(',');
            // Without MinValue text no model is added, even when the coordinates are present.
            // MaxValue text may be missing, which gives empty maximums.
            if (pMinValues == null)
                return;
            List<ParameterRangeModel> itemModels = new List<ParameterRangeModel>();
            // The loops read 8 rows and 6 columns, so a smaller array throws
            // IndexOutOfRangeException out of this method. GetParameterRangeListNoEnc then returns
            // null, while GetParameterRangeList(string) passes the exception on.
            for (int i = 0; i < 8; i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    paraStructName = string.Format("InterferenceRegionParam{0}Pont{1}", i, j);
                    // StructureName on the single parent model is overwritten on every pass, so
                    // after the loops it holds the last name, InterferenceRegionParam7Pont2.
                    model.StructureName = paraStructName;
                    for (int p = 0; p < parasName.Count; p++)
                    {
                        // Point 1 reads columns 0 to 2 and point 2 reads columns 3 to 5. Example:
                        // i = 2, j = 2, p = 1 gives pIndex 4, so values[2, 4] becomes
                        // InterferenceRegionParam2Pont2->Y(mm).
                        int pIndex = 3 * (j - 1) + p;
                        object value = values[i, pIndex];
                        ParameterRangeModel itemModel = new ParameterRangeModel();
                        itemModel.NodePathName = paraStructName + "->" + parasName[p];
                        itemModel.Value = value.ToString();
                        // Each coordinate gets the first entry of the comma-separated bounds, so
                        // all 48 children share one minimum and one maximum; later entries are not
                        // read.
                        itemModel.MinValue = pMinValues == null || pMinValues.Length == 0 ? string.Empty : pMinValues[0];
                        itemModel.MaxValue = pMaxValues == null || pMaxValues.Length == 0 ? string.Empty : pMaxValues[0];
                        itemModels.Add(itemModel);
                    }
                }
            }
            model.Items = itemModels;
            models.Add(model);
        }
        /// <summary>
        /// 将界面转为范围文件
        /// </summary>
        /// <param name="sourceFilePath">源文件路径</param>
        /// <param name="targeFilePath">目标文件路径</param>
        /// <param name="robotName">机器人名称</param>
        public static void TransUIParamToRangeFile(string sourceFilePath, string targeFilePath, string robotName)
        {
            try
            {
                // The robot name sets the body type through RobotParamTypeHelper, and the body
                // type picks the 4-axis or 6-axis labels. The source is read through
                // ReadDataFromFile, and any exception from reading, parsing or conversion goes to
                // the catch.
                List<ParameterRangeModel> paraRangeModels = GetParameterRangeList(sourceFilePath, RobotParamTypeHelper.GetRobotBodyType(robotName));
                // Nothing is written when the result is null or empty, so an existing target file
                // is left as it was.
                if (paraRangeModels != null && paraRangeModels.Count > 0)
                {
                    string newRobotName = robotName;
                    if (RobotParamTypeHelper.IsOldRobotName(newRobotName))
                    {
                        newRobotName = RobotParamTypeHelper.GetRobotName(newRobotName, true);
                    }

                    // The whole model list, parents with their children, is written as indented
                    // JSON to targeFilePath.
                    JsonHelper.WriteDataToFile(paraRangeModels, targeFilePath, Formatting.Indented);
                }

            }
            catch (Exception ex)
            {
                // The caught exception is thrown again, so callers see every failure of this
                // method.
                throw ex;
            }
        }

    }
}
