/*
 * Reads and writes five work-origin groups on a robot controller and shows them as one flat,
 * editable parameter list. WorkOriginParam picks a creator by robot type from Templates: SCARA and
 * Delta use 4 joints and six-joint robots use 6, each with 6 external axes. Every creator hands
 * off to static helpers in AnyTypeRobotWorkOriginParamCreator. On a real controller each group
 * also carries home-trigger-out data (mode, out port, per-axis offsets), so the list layout and
 * the read data differ from the virtual controller. Saving goes group by group, stores failures in
 * static arrays, and ProcessResult turns them into the static isWriteParameterSucess flag that
 * WriteParameter returns.
 */
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工作原点相关参数
    /// </summary>
    public class WorkOriginParam : RobotParamCollection
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="robotType"></param>
        public WorkOriginParam(Controller controller, MelraLia.M_RBTTYPE_E robotType) : base(controller, robotType)
        {
            // 初始化模板
            ParamCreators = Templates;
        }

        /// <summary>
        /// 所有机型模板集合
        /// </summary>
        private static readonly IDictionary<MelraLia.M_RBTTYPE_E, ParameterListCreator> Templates = new Dictionary<MelraLia.M_RBTTYPE_E, ParameterListCreator>
        {
            {MelraLia.M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraWorkOriginParamCreator()},
            {MelraLia.M_RBTTYPE_E.RBTYPE_DELTA_A, new ScaraWorkOriginParamCreator()},
            {MelraLia.M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointWorkOriginParamCreator()}
        };

        protected override bool ReadParameter()
        {
            // When the controller is not connected, nothing is read and ParameterList keeps its
            // current values.
            if (!Controller.IsConnected())
                return false;
            // Each path code is derived from the one before it: controller, then the work item,
            // then its group root, then the item that GetData reads.
            var workOriginPathcode = Command.GetItemPathCode(Controller.PathCode, (uint)MelraLia.M_RBTCHILD_E.E_RBT_WORK);
            var moduleGroupTriggerOutPathcode = Command.GetItemPathCode(workOriginPathcode, (uint)MelraLia.M_GDMCHILD_E.E_RBT_MGT_ROOT);
            var moduleGroupTriggerOutEPathcode = Command.GetItemPathCode(moduleGroupTriggerOutPathcode, (uint)MelraLia.M_GDMCHILD_E.E_GMT_MOT_EXT_TRG);
            var datas = new List<object>();
            // Position reads and trigger-out reads are counted apart, so each kind of failure gets
            // its own warning.
            int readFaild = 0;
            int readHomeTrigerOutFaild = 0;
            // Loops over groups 0 to 4, the same five groups that SetCurrentValue and the save
            // methods handle.
            for (var index = 0; index < 5; index++)
            {
                var data = new object();
                Command.GetData(moduleGroupTriggerOutEPathcode, (uint)MelraLia.M_GDMDATA_E.M_GDMD_MOT_EXT_GOT, ref data, index);
                // If GetData leaves anything other than an M_JPos in data, the as-cast yields null
                // and counts as a failed read.
                var jPos = data as MelraLia.M_JPos;
                // A failed read still adds a default M_JPos, so the positions in datas stay
                // aligned. Group g's position is at g on a virtual controller and at 2g on a real
                // one.
                if (jPos == null)
                {
                    readFaild += 1;
                    jPos = new MelraLia.M_JPos();
                    datas.Add(jPos);
                }
                else
                {
                    datas.Add(jPos.Copy());
                }
                // 虚拟控制器不支持Home触发Out信号功能
                if (!RobotController.IsVritualController)
                {
                    // On a real controller the trigger data follows its group's position, giving
                    // datas ten entries ordered position0, trigger0, position1, trigger1, and so
                    // on.
                    MelraLia.M_JHomeTriggerOutData out_data = new MelraLia.M_JHomeTriggerOutData
                    {
                        index = index
                    };
                    int retCode = MelraLia.MController.GetInstance().GetPosition().GetHomeTriggerOutData(ref out_data);
                    // A non-zero return code is a failure. Init(index) resets the record for this
                    // group, and it is still added so the pairs stay in order.
                    if (retCode != 0)
                    {
                        readHomeTrigerOutFaild += 1;
                        out_data.Init(index);
                    }
                    datas.Add(out_data.Copy());
                }
            }
            // RobotType must be one of the three keys in Templates, or this lookup throws
            // KeyNotFoundException. The fill runs even after failed reads, so failed groups show
            // their default values.
            Templates[RobotType].FillParameterCollect(ParameterList, datas);

            if (readFaild == 0 && readHomeTrigerOutFaild == 0) return true;

            // Both warnings can be logged in one call. The method returns false if either kind of
            // read failed.
            if (readHomeTrigerOutFaild > 0)  Logger.PrintWarning(DTOTools.GTR("Home点触发Out信号功能数据更新失败！请检查版本信息和通讯状态！"));

            if (readFaild > 0) Logger.PrintWarning(DTOTools.GTR("工作原点数据更新失败！请检查通讯状态！"));

            return false;
        }

        /// <summary>
        /// Success is read from a static flag set by ProcessResult. If nothing changed,
        /// ProcessResult is skipped and the flag is set to true.
        /// </summary>
        protected override bool WriteParameter()
        {
            // Uses the same chain of path codes as ReadParameter, but checks no connection first.
            var workOriginPathcode = Command.GetItemPathCode(Controller.PathCode, (uint)MelraLia.M_RBTCHILD_E.E_RBT_WORK);
            var moduleGroupTriggerOutPathcode = Command.GetItemPathCode(workOriginPathcode, (uint)MelraLia.M_GDMCHILD_E.E_RBT_MGT_ROOT);
            var moduleGroupTriggerOutEPathcode = Command.GetItemPathCode(moduleGroupTriggerOutPathcode, (uint)MelraLia.M_GDMCHILD_E.E_GMT_MOT_EXT_TRG);
            // The creator sets Saved on each parameter it accepts and fills the static result flag
            // that is read on the next line.
            Templates[RobotType].SaveParameters(moduleGroupTriggerOutEPathcode, ref ParameterList);
            // The flag is static, so every WorkOriginParam shares it. Reading it right after
            // SaveParameters on the same thread gives the outcome of this save.
            return AnyTypeRobotWorkOriginParamCreator.isWriteParameterSucess;
        }

        public override void UpdateAuthority() { }

        public void SetCurrentValue(int index)
        {
            // Valid indexes are 0 to 4, one per group. Any other index does nothing.
            if (index < 0 || index > 4)
                return;
            if (!(Templates[RobotType] is WorkOriginParamCreator creator))
                return;
            creator.SetCurrentValue(Controller.PathCode, index, ParameterList);
        }
    }
    // 工作原点Creator
    public abstract class WorkOriginParamCreator : ParameterListCreator
    {
        /// <summary>
        /// Writes the robot's current joint and external-axis position into the position entries of
        /// the group at index.
        /// </summary>
        public abstract void SetCurrentValue(string controllerPathCode, int index, List<Parameter> parameters);
    }

    // Scara/Delta
    public class ScaraWorkOriginParamCreator : WorkOriginParamCreator
    {
        public override List<Parameter> GetParameterCollect()
        {
            // SCARA and Delta both map to this creator in Templates, giving each group 4 joints
            // and 6 external axes.
            return AnyTypeRobotWorkOriginParamCreator.GetParameterList(4, 6);
        }

        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            AnyTypeRobotWorkOriginParamCreator.FillWorkOriginCollect(parameters, data, 4, 6);
        }

        public override void SaveParameters(string pathCode, ref List<Parameter> parameters)
        {
            AnyTypeRobotWorkOriginParamCreator.SaveParameters(pathCode, ref parameters, 4, 6);
        }

        public override void SetCurrentValue(string controllerPathCode, int index, List<Parameter> parameters)
        {
            AnyTypeRobotWorkOriginParamCreator.SetCurrentValues(controllerPathCode, index, parameters, 4, 6);
        }
    }

    // Six
    public class SixJointWorkOriginParamCreator : WorkOriginParamCreator
    {
        public override List<Parameter> GetParameterCollect()
        {
            // Six-joint robots get 6 joints and 6 external axes in each group.
            return AnyTypeRobotWorkOriginParamCreator.GetParameterList(6, 6);
        }

        public override void FillParameterCollect(List<Parameter> parameters, List<object> data)
        {
            AnyTypeRobotWorkOriginParamCreator.FillWorkOriginCollect(parameters, data, 6, 6);
        }

        public override void SaveParameters(string pathCode, ref List<Parameter> parameters)
        {
            AnyTypeRobotWorkOriginParamCreator.SaveParameters(pathCode, ref parameters, 6, 6);
        }

        public override void SetCurrentValue(string controllerPathCode, int index, List<Parameter> parameters)
        {
            AnyTypeRobotWorkOriginParamCreator.SetCurrentValues(controllerPathCode, index, parameters, 6, 6);
        }
    }

    // 工作原点: 任意类型机型
    public class AnyTypeRobotWorkOriginParamCreator : WorkOriginParamCreator
    {
        /// <summary>
        /// 针对Creator类的多组数据保存工作原点数据时，保存一组中发生错误的原点数据Num
        /// </summary>
        private static int recordNeedSaved = 0;

        /// <summary>
        /// 针对Creator类的多组数据保存工作原点数据时，保存一组中每组的工作原点数据SaveWorkOriginParameters是否出现错误
        /// </summary>
        private static int[] stateWorkOrigin = new int[5];

        /// <summary>
        /// 针对Creator类的多组数据保存工作原点数据时，保存一组中每组工作原点数据SaveWorkOriginOffsetParameters是否出现错误
        /// </summary>
        private static int[] stateWorkOriginOffet = new int[5];

        /// <summary>
        /// 针对Creator类的多组数据保存工作原点数据时，该组是否成功，供wizard界面确认是否过度的标志
        /// </summary>
        public static bool isWriteParameterSucess = false;

        /// <summary>
        /// Instances add no behaviour; the creators for each robot type call the static helpers
        /// below instead.
        /// </summary>
        public override void SetCurrentValue(string controllerPathCode, int index, List<Parameter> parameters)
        {
        }

        public override List<Parameter> GetParameterCollect()
        {
            return new List<Parameter>();
        }

        /// <summary>
        /// 获取参数列表
        /// </summary>
        /// <param name="axisNum">轴数</param>
        /// <param name="exAxisNum">外部轴数</param>
        /// <returns></returns>
        public static List<Parameter> GetParameterList(int axisNum, int exAxisNum)
        {
            // Groups are added in order 0 to 4, so group g starts at g times the size of one
            // group.
            var list = new List<Parameter>();
            for (var group = 0; group < 5; group++)
            {
                list.AddRange(GetWorkOrigin(group, axisNum, exAxisNum));
            }
            return list;
        }

        /// <summary>
        /// 获取工作原点
        /// </summary>
        public static List<Parameter> GetWorkOrigin(int group, int axisNum, int exAxisNum)
        {
            var list = new List<Parameter>();
            // triggerOutListVR,triggerOutList用于Out端口号下拉框
            var triggerOutListVR = new List<object>();
            // The two lists run in parallel: display text at position k belongs with port value k.
            // "NULL" maps to -1, then ports 0 to 127 and 512 to 4607 follow, 4225 entries in all.
            var triggerOutList = new List<object>();
            triggerOutListVR.Add("NULL");
            triggerOutList.Add(-1);
            for (var i = 0; i < 128; i++)
            {
                // The D1 format means at least one digit, so numbers print in full, for example
                // Out[5] or Out[4607].
                var s = "Out[" + string.Format("{0:D1}", i) + "]";
                triggerOutListVR.Add(s);
                triggerOutList.Add(i);
            }

            for (var i = 512; i < 4608; i++)
            {
                var s = "Out[" + string.Format("{0:D1}", i) + "]";
                triggerOutListVR.Add(s);
                triggerOutList.Add(i);
            }

            // 编组1
            string gp = PublicWorkOriginConst.GroupLabel1 + group.ToString();

            // 参数
            axisNum += 1;
            // Both counts are raised by one so the loops below run from 1 to n inclusive. With
            // axisNum 4, the names are J1 to J4.
            exAxisNum += 1;

            for (var index = 1; index < axisNum; index++)
            {
                // Joint bounds come from the robot limit arrays at index-1. The default value is
                // looked up by this name under the key "WorkOriginParam" plus the group number.
                var span = "J" + string.Format("{0:D1}", index) + "(°)";
                list.AddRange(new List<Parameter>
                {
                new ContinuousDoublef3
                {
                    Name = span,
                    GroupLevelNameA = gp,
                    GroupLevelNameB = PublicWorkOriginConst.ChileLabel1,
                    Lower = PublicWorkOriginConst.RobotNegativeLimit.dbValue[index - 1],
                    Upper = PublicWorkOriginConst.RobotPositivetiveLimit.dbValue[index - 1],
                    Value = ParameterRangeHelper.GetInstance().GetDefaultValue(span, "WorkOriginParam" + group.ToString())
                }
            });
            }

            for (var index = 1; index < exAxisNum; index++)
            {
                // External axes have a fixed range of -10000 to 10000 with default 0.
                // SaveWorkOriginParameters checks the same bounds.
                var span = "E" + string.Format("{0:D1}", index) + "(°)";
                list.AddRange(new List<Parameter>
                {
                new ContinuousDoublef3
                {
                    Name = span,
                    GroupLevelNameA = gp,
                    GroupLevelNameB = PublicWorkOriginConst.ChileLabel1,
                    Lower = -10000,
                    Upper = 10000,
                    Value = 0
                }
            });
            }

            // 虚拟控制器不支持Home触发Out信号功能
            if (RobotController.IsVritualController) return list;

            // This point is reached only on a real controller, so a virtual group ends after its
            // position entries. Here the mode (0, 1 or 2) and the out port (default -1, the NULL
            // option) are added.
            list.AddRange(new List<Parameter>
            {
                    new DiscreteStringNumber
                    {
                        Name =DTOTools.GTR("工作模式"),
                        GroupLevelNameA = gp,
                        GroupLevelNameB = PublicWorkOriginConst.ChileLabel2,
                        OptionalValue = new List<object> { 0, 1,2},
                        OptionalString = new List<object> { PublicWorkOriginConst.WorkMode1, PublicWorkOriginConst.WorkMode2, PublicWorkOriginConst.WorkMode3 },
                        Value=0,
                        Description = DTOTools.GTR("用于设置触发方式"),
                        IsCustomRange=true,
                        CustomRange="1."+PublicWorkOriginConst.WorkMode1+"  2."+PublicWorkOriginConst.WorkMode2+"  3."+PublicWorkOriginConst.WorkMode3
                    },
                    new DiscreteStringNumber
                    {
                        Name = DTOTools.GTR("Out端口号"),
                        Description = DTOTools.GTR("指定要输出信号的编号值，NULL或Out[0]~Out[127]或Out[512]~Out[4607]"),
                        GroupLevelNameA = gp,
                        GroupLevelNameB = PublicWorkOriginConst.ChileLabel2,
                        OptionalValue = triggerOutList,
                        OptionalString = triggerOutListVR,
                        Value = -1,// 默认为NULL
                        IsCustomRange = true,
                        CustomRange = DTOTools.GTR("NULL 或Out[0]~Out[127] 或Out[512]~Out[4607]")
                    }
            });

            for (var index = 1; index < axisNum; index++)
            {
                // These entries carry the Range label, but FillWorkOriginCollect and
                // SaveWorkOriginOffsetParameters map them to the trigger's JointOffsetData.
                var span = "J" + string.Format("{0:D1}", index) + " " + PublicWorkOriginConst.Range + "(°)";
                list.AddRange(new List<Parameter>
                {
                new ContinuousDoublef3
                {
                    Name = span,
                    GroupLevelNameA = gp,
                    GroupLevelNameB = PublicWorkOriginConst.ChileLabel2,
                    Lower = 0.01,
                    Upper = 10,// 实机默认为1，这里为测试修改为10
                    Value = 0.01
                }
            });
            }

            for (var index = 1; index < exAxisNum; index++)
            {
                // These entries map in the same way to EPosOffsetData, with the same 0.01 to 10
                // bounds.
                var span = "E" + string.Format("{0:D1}", index) + " " + PublicWorkOriginConst.Range + "(°)";
                list.AddRange(new List<Parameter>
                {
                new ContinuousDoublef3
                {
                    Name = span,
                    GroupLevelNameA = gp,
                    GroupLevelNameB = PublicWorkOriginConst.ChileLabel2,
                    Lower = 0.01,
                    Upper = 10,// 实机默认为1，这里为测试修改为10
                    Value = 0.01
                }
            });
            }

            // One group has a+e entries on a virtual controller and 2(a+e)+2 on a real one. For
            // SCARA that is 10 or 22 per group, and 50 or 110 for all five.
            return list;
        }

        public static void FillWorkOriginCollect(List<Parameter> parameters, List<object> data, int axisNum, int exAxisNum)
        {
            if (data == null || parameters == null)
                return;
            // A real controller needs all ten interleaved entries from ReadParameter; with fewer,
            // the parameters are left unchanged. The virtual branch has no such check and reads
            // data[0] to data[4].
            if (data.Count < 10 && !RobotController.IsVritualController)
            {
                return;
            }

            if (RobotController.IsVritualController)
            {
                for (var group = 0; group < 5; group++)
                {
                    // 每组:轴数+外部轴数
                    // 每一组（）：参数名（轴数）+参数名（Ex1-n）
                    var count = axisNum + exAxisNum;
                    // Virtual group g starts at g(a+e). For SCARA group 2 that is 20: joints at 20
                    // to 23 and external axes at 24 to 29.
                    count *= group;

                    var jPos = data[group] as MelraLia.M_JPos;
                    // 参数名（轴数）
                    for (var jIndex = 0; jIndex < axisNum; jIndex++)
                    {
                        parameters[count + jIndex].Value = jPos.JointData[jIndex];
                    }

                    //加上轴数
                    count += axisNum;

                    // 参数名（Ex1-n）
                    for (var eIndex = 0; eIndex < exAxisNum; eIndex++)
                    {
                        parameters[count + eIndex].Value = jPos.EPosData[eIndex];
                    }

                    //加上exAxisNum
                    count += exAxisNum;
                }
            }
            else
            {
                for (var group = 0; group < 5; group++)
                {
                    // 每组:轴数+外部轴数
                    // 每一组（）：参数名（轴数）+参数名（Ex1-n）
                    var count = (axisNum + exAxisNum) * 2 + 2;
                    count *= group;

                    // These indexes match the position-then-trigger order in which ReadParameter
                    // fills data.
                    var jPos = data[group * 2] as MelraLia.M_JPos;
                    var jHomeTriggerOutData = data[group * 2 + 1] as MelraLia.M_JHomeTriggerOutData;
                    // 参数名（轴数）
                    for (var jIndex = 0; jIndex < axisNum; jIndex++)
                    {
                        parameters[count + jIndex].Value = jPos.JointData[jIndex];
                    }

                    //加上轴数
                    count += axisNum;

                    // 参数名（Ex1-n）
                    for (var eIndex = 0; eIndex < exAxisNum; eIndex++)
                    {
                        parameters[count + eIndex].Value = jPos.EPosData[eIndex];
                    }

                    //加上exAxisNum
                    count += exAxisNum;

                    // Mode and port sit between the position block and the offset block, in the
                    // same order that GetWorkOrigin builds them.
                    parameters[count].Value = jHomeTriggerOutData.mode;
                    count++;
                    parameters[count].Value = jHomeTriggerOutData.outNum;
                    count++;

                    // 触发时偏移量(参数名J1-n)
                    for (var jIndex = 0; jIndex < axisNum; jIndex++)
                    {
                        parameters[count + jIndex].Value = jHomeTriggerOutData.JointOffsetData[jIndex];
                    }

                    //加上轴数
                    count += axisNum;

                    // 触发时偏移量(参数名Ex1-n)
                    for (var eIndex = 0; eIndex < exAxisNum; eIndex++)
                    {
                        parameters[count + eIndex].Value = jHomeTriggerOutData.EPosOffsetData[eIndex];
                    }

                    //加上exAxisNum
                    count += exAxisNum;
                }
            }
        }

        public static void SaveParameters(string pathCode, ref List<Parameter> parameters, int axisNum, int exAxisNum)
        {
            // 如果没有参数变更，不去下发，提示没有参数变更，解决若在原点只读权限下，选择保存参数会提示下发失败的问题
            recordNeedSaved = 0;
            // The count of unchanged sections starts at zero, so this must run first. Each
            // unchanged group adds one here.
            SaveWorkOriginParameters(pathCode, ref parameters, axisNum, exAxisNum);
            // On a real controller each group's trigger section is counted as well, adding up to
            // five more.
            if(!RobotController.IsVritualController) SaveWorkOriginOffsetParameters(pathCode, ref parameters, axisNum, exAxisNum);

            // In virtual mode only 5 sections are counted, so 5 means nothing changed there.
            if (recordNeedSaved == (RobotController.IsVritualController ? 5 : 10))
            {
                // On a real controller, 10 means none of the 5 groups changed in either section.
                // The flag is set true without calling ProcessResult.
                isWriteParameterSucess = true;
                Logger.PrintWarning(DTOTools.GTR("提示：当前页面无变更！"));
            }
            else ProcessResult();
        }

        public static void ProcessResult()
        {
            // stateFlag counts the failed groups and stateJudg counts the commas written so far.
            int stateFlag = 0, stateJudg = 0;
            bool[] result = new bool[] { true, true, true, true, true, };
            for (var group = 0; group < 5; group++)
            {
                // A group fails if either its position section or its trigger section reported a
                // non-zero state.
                if (stateWorkOrigin[group] != 0 || stateWorkOriginOffet[group] != 0)
                {
                    stateFlag++;
                    result[group] = false;
                }
            }

            if (stateFlag > 0)
            {
                string tip = "";
                for (var group = 0; group < 5; group++)
                {
                    if (!result[group])
                    {
                        tip += group.ToString();
                        // A comma goes after each failed group except the last. If groups 1 and 3
                        // fail, stateFlag is 2 and tip becomes "1,3".
                        if (stateJudg < stateFlag - 1)
                        {
                            tip += ",";
                            stateJudg++;
                        }
                    }
                }

                // 324101-1-1120324【工作原点】参数保存错误问题
                isWriteParameterSucess = false;
                // The group list is put in place of {0} in the translated text. The message says
                // the other valid groups are still saved, as each group is handled on its own.
                Logger.PrintWarning(
                   DTOTools.GTR("工作原点{0}的数据保存失败.").Replace("{0}",tip) +
                   DTOTools.GTR("请检查范围是否超限,Out端口号是否被其它工作原点或其它功能占用,通讯是否正常,版本是否匹配.其他合理数据将继续保存"));
            }
            else
            {
                isWriteParameterSucess = true;
            }
        }


        public static void SaveWorkOriginParameters(string pathCode, ref List<Parameter> parameters, int axisNum, int exAxisNum)
        {
            // 每一组（）：参数名（轴数）+参数名（Ex1-n）

            if (RobotController.IsVritualController)
            {
                for (int group = 0; group < 5; group++)
                {
                    // Each group's state is reset before it is checked. An unchanged group keeps
                    // 0, so ProcessResult counts it as a success.
                    stateWorkOrigin[group] = 0; // 初始化为成功

                    // 每组:轴数+外部轴数
                    // 每一组（）：参数名（轴数）+参数名（Ex1-n）
                    var count = axisNum + exAxisNum;
                    // Uses the virtual layout, the same start index as FillWorkOriginCollect:
                    // g(a+e).
                    count *= group;

                    // 如果该组数据未发生变更，recordNeedSaved加1.当recordNeedSaved=5时，即都未发生变更，弹出提示
                    if (!Modified(count, count + (axisNum + exAxisNum) - 1, parameters))
                    {
                        recordNeedSaved = recordNeedSaved + 1;
                        continue;
                    }

                    var pchResult = new MelraLia.M_JPos();
                    // 参数名（轴数）
                    for (var jIndex = 0; jIndex < axisNum; jIndex++)
                    {
                        // The cast to ContinuousDoublef3 matches the position entries that
                        // GetWorkOrigin creates. Checking goes on after a failure, and the state
                        // stays 0xFFFF.
                        pchResult.JointData[jIndex] = Convert.ToDouble(parameters[count + jIndex].Value);
                        if (pchResult.JointData[jIndex] < ((ContinuousDoublef3)parameters[count + jIndex]).Lower ||
                           pchResult.JointData[jIndex] > ((ContinuousDoublef3)parameters[count + jIndex]).Upper)
                        {
                            // An out-of-range value marks the group as failed, so it is neither
                            // sent below nor marked Saved.
                            stateWorkOrigin[group] = 0xFFFF;
                        }
                    }
                    // 参数名（Ex1-n）
                    for (var eIndex = 0; eIndex < exAxisNum; eIndex++)
                    {
                        pchResult.EPosData[eIndex] = Convert.ToDouble(parameters[count + axisNum + eIndex].Value);
                        // The same fixed bounds of -10000 to 10000 that GetWorkOrigin gives the
                        // external axes.
                        if (pchResult.EPosData[eIndex] < -10000 || pchResult.EPosData[eIndex] > 10000)
                        {
                            stateWorkOrigin[group] = 0xFFFF;
                        }
                    }

                    if (stateWorkOrigin[group] != 0) continue;

                    // 软件下发操作（偏移值为0）
                    for (var index = 0; index < axisNum + exAxisNum; index++) parameters[count + index].Saved = true;

                    // 下发(返回值为int，但是返回其实已经无意义了，从结构体移出来的SetData函数均有返回值，所以保留)
                    Command.SetData(pathCode, (uint)MelraLia.M_GDMDATA_E.M_GDMD_MOT_EXT_GOT, pchResult, group);
                }
            }
            else
            {
                for (int group = 0; group < 5; group++)
                {
                    stateWorkOrigin[group] = 0;// 初始化为成功

                    // 每组:轴数+外部轴数
                    // 每一组（）：参数名（轴数）+参数名（Ex1-n）
                    var count = (axisNum + exAxisNum) * 2 + 2;
                    // Uses the real layout, so the position block starts at g(2(a+e)+2). For SCARA
                    // group 1 that is 22.
                    count *= group;

                    // 如果该组数据未发生变更，recordNeedSaved加1.当recordNeedSaved=5时，即都未发生变更，弹出提示
                    if (!Modified(count, count + (axisNum + exAxisNum) - 1, parameters))
                    {
                        recordNeedSaved = recordNeedSaved + 1;
                        continue;
                    }

                    var pchResult = new MelraLia.M_JPos();
                    // 参数名（轴数）
                    for (var jIndex = 0; jIndex < axisNum; jIndex++)
                    {
                        pchResult.JointData[jIndex] = Convert.ToDouble(parameters[count + jIndex].Value);
                        if (pchResult.JointData[jIndex] < ((ContinuousDoublef3)parameters[count + jIndex]).Lower ||
                           pchResult.JointData[jIndex] > ((ContinuousDoublef3)parameters[count + jIndex]).Upper)
                        {
                            stateWorkOrigin[group] = 0xFFFF;
                        }
                    }
                    // 参数名（Ex1-n）
                    for (var eIndex = 0; eIndex < exAxisNum; eIndex++)
                    {
                        pchResult.EPosData[eIndex] = Convert.ToDouble(parameters[count + axisNum + eIndex].Value);
                        // After a failure the remaining values are still converted, but the group
                        // will not be sent.
                        if (pchResult.EPosData[eIndex] < -10000 || pchResult.EPosData[eIndex] > 10000)
                        {
                            stateWorkOrigin[group] = 0xFFFF;
                        }
                    }

                    if (stateWorkOrigin[group] != 0) continue;

                    // Only the a+e position entries are marked here. The trigger section is marked
                    // by SaveWorkOriginOffsetParameters.
                    for (var index = 0; index < axisNum + exAxisNum; index++) parameters[count + index].Saved = true;

                    // 下发(返回值为int，但是返回其实已经无意义了，从结构体移出来的SetData函数均有返回值，所以保留)
                    Command.SetData(pathCode, (uint)MelraLia.M_GDMDATA_E.M_GDMD_MOT_EXT_GOT, pchResult, group);
                }
            }
        }

        public static void SaveWorkOriginOffsetParameters(string pathCode, ref List<Parameter> parameters, int axisNum, int exAxisNum)
        {
            for (int group = 0; group < 5; group++)
            {
                stateWorkOriginOffet[group] = 0; // 初始化为成功

                var count = (axisNum + exAxisNum) * 2 + 2;
                // The trigger section starts right after the positions. For SCARA group 2 that is
                // 44 + 10 = 54, the mode entry.
                count = count * group + axisNum + exAxisNum;

                // Kept because count moves forward past mode and port, while marking Saved must
                // start from the section's first entry.
                var tmp = count; // 记录起始点

                // 如果该组数据未发生变更，recordNeedSaved加1.当recordNeedSaved=5时，即都未发生变更，弹出提示
                if (!Modified(count, count + (axisNum + exAxisNum + 2) - 1, parameters))
                {
                    recordNeedSaved = recordNeedSaved + 1;
                    continue;
                }

                var pchResult = new MelraLia.M_JHomeTriggerOutData();
                pchResult.index = group;
                // 工作模式
                pchResult.mode = Convert.ToInt32(parameters[count].Value);
                count++;
                // out端口号
                pchResult.outNum = Convert.ToInt32(parameters[count].Value);
                count++;

                // 触发时偏移量(参数名J1-n)
                for (var jIndex = 0; jIndex < axisNum; jIndex++)
                {
                    pchResult.JointOffsetData[jIndex] = Convert.ToDouble(parameters[count + jIndex].Value);
                }

                // 触发时偏移量(参数名Ex1-n)
                for (var eIndex = 0; eIndex < exAxisNum; eIndex++)
                {
                    // count already points past mode and port, so the external offsets start at
                    // count + axisNum.
                    pchResult.EPosOffsetData[eIndex] = Convert.ToDouble(parameters[count + axisNum + eIndex].Value);
                }

                // 下发(返回值为int)
                stateWorkOriginOffet[group] = MelraLia.MController.GetInstance().GetPosition().SetHomeTriggerOutData(pchResult);

                if (stateWorkOriginOffet[group] != 0)
                {
                    continue;// 这里失败了就不写入文件
                }
                else
                {
                    // Only a section the controller accepted gets Saved, counted from the start
                    // index kept in tmp.
                    for (var index = 0; index < axisNum + exAxisNum + 2; index++) parameters[tmp + index].Saved = true;
                }
            }
        }

        public static void SetCurrentValues(string controllerPathCode, int index, List<Parameter> parameters, int axisNum, int exAxisNum)
        {
            // Only the lower bound is checked here; WorkOriginParam.SetCurrentValue rejects
            // indexes above 4 first.
            if (index < 0 || parameters == null) return;

            var currentRangeData = new MelraLia.M_JPos();

            // If GetCurJPos reports failure, a warning is logged and no parameter is changed.
            var test = MelraLia.MController.GetInstance().GetPosition().GetCurJPos(ref currentRangeData);
            if (!test)
            {
                Logger.PrintWarning(DTOTools.GTR("获取当前点失败！"));
            }
            else
            {
                var count = 0;
                // Uses the same start indexes as FillWorkOriginCollect. For a real SCARA
                // controller, index 3 starts at 66.
                if (RobotController.IsVritualController) count = index * (axisNum + exAxisNum);
                else count = index * ((axisNum + exAxisNum) * 2 + 2);

                // 参数名（轴数）
                for (var jIndex = 0; jIndex < axisNum; jIndex++)
                {
                    // Only the position entries are replaced, and Saved is not set. The new values
                    // reach the controller only through a later SaveParameters.
                    parameters[jIndex + count].Value = currentRangeData.JointData[jIndex];
                }

                // 参数名（Ex1-n）
                for (var eIndex = 0; eIndex < exAxisNum; eIndex++)
                {
                    parameters[eIndex + axisNum + count].Value = currentRangeData.EPosData[eIndex];
                }
            }
        }
    }
}
