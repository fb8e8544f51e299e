/*
 * Holds task constants and lookup tables used to display tasks: type numbers with translated
 * names, and per-status text and colours for the plain, debug and automatic views. Two static
 * helpers parse task labels: one pulls the numeric id out of a Task_ name, and the other maps a
 * translated type name back to its number. All translated strings are built once, when the class
 * is first used.
 */
using System;
using System.Collections.Generic;
using DralaRa.Business;
using System.Drawing;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 任务类型
    /// </summary>
    public class TaskType
    {
        /// <summary>
        /// Plain count constant; nothing in this class checks ids against it.
        /// </summary>
        public const int allTaskNum = 16;

        //主任务Id
        public const int MainTaskId = 0;

        //Xqt任务Id
        public const int XqtTaskId = 100;

        //示教任务的任务类型（TaskTypeDict 之外的类型号）
        public const uint Teach = 4;

        /// <summary>
        /// 任务类型字典
        /// </summary>
        public static IDictionary<uint, string> TaskTypeDict = new Dictionary<uint, string>()
        {
            {0,DTOTools.GTR("主任务")},
            {1,DTOTools.GTR("静态任务")},
            {2,DTOTools.GTR("动态任务")},
            {3,DTOTools.GTR("Xqt任务")},
        };

        /// <summary>
        /// Removes every Task_ occurrence, cuts everything from the first [ onward and parses what
        /// remains; for Task_3[Main] the result is 3.
        /// </summary>
        public static int GetTaskIdByName(string name)
        {
            string s = name.Replace("Task_", "");
            int indexA = s.IndexOf('[');
            string aa;
            // A name without [ gives indexA -1 and Remove throws ArgumentOutOfRangeException; a
            // non-numeric remainder makes Convert.ToInt32 throw FormatException.
            aa = s.Remove(indexA, s.Length - indexA);
            return Convert.ToInt32(aa);
        }

        /// <summary>
        /// Compares against the translated values of TaskTypeDict, so the name must be in the
        /// current translation; a linear scan returns the first key whose value matches.
        /// </summary>
        public static uint GetTaskTypeByName(string name)
        {
            string tempName = name;
            // For a name ending in ], the text compared comes from StringHelper.GetAttrFrom rather
            // than from the whole name.
            if (name.EndsWith("]"))
                tempName = Braneza.DralaRaLab.BLL.Helper.StringHelper.GetAttrFrom(name);
            foreach (var item in TaskTypeDict)
            {
                if (tempName == item.Value)
                {
                    return item.Key;
                }
            }
            // 9999 marks an unmatched name; it lies outside the 0 to 3 keys of TaskTypeDict and
            // differs from Teach.
            return (uint)9999;
        }

        /// <summary>
        /// 任务状态
        /// </summary>
        public static Dictionary<ETaskStatus, string> TaskStatusDict = new Dictionary<ETaskStatus, string>()
        {
            {ETaskStatus.Inactived, DTOTools.GTR("未激活")},
            {ETaskStatus.Stop, DTOTools.GTR("停止")},
            {ETaskStatus.Running, DTOTools.GTR("运行")},
            {ETaskStatus.Step, DTOTools.GTR("运行")},
            {ETaskStatus.Paused, DTOTools.GTR("暂停")},
            {ETaskStatus.Finished, DTOTools.GTR("结束")},
            {ETaskStatus.Free, DTOTools.GTR("未激活")},
            {ETaskStatus.UnKnow, DTOTools.GTR("未知")}
        };

        /// <summary>
        /// 调试：任务状态在界面上的表示
        /// </summary>
        public static Dictionary<ETaskStatus, object[]> TaskStatusShowInDebugDict = new Dictionary<ETaskStatus, object[]>()
        {
            {ETaskStatus.Inactived, new object[]{ DTOTools.GTR("[调试：未激活]"), Color.DarkGray}},
            {ETaskStatus.Stop, new object[]{ DTOTools.GTR("[调试：停止]"), Color.DarkOrange}},
            {ETaskStatus.Running, new object[]{ DTOTools.GTR("[调试：运行]"), Color.Green}},
            {ETaskStatus.Step, new object[]{ DTOTools.GTR("[调试：运行]"), Color.Green}},
            {ETaskStatus.Paused, new object[]{ DTOTools.GTR("[调试：暂停]"), Color.DarkOrange}},
            {ETaskStatus.Finished, new object[]{ DTOTools.GTR("[调试：结束]"), Color.DarkGray}},
            {ETaskStatus.Free, new object[]{ DTOTools.GTR("[调试：未激活]"), Color.DarkGray}},
            {ETaskStatus.UnKnow, new object[]{ "", Color.DarkGray}}
        };
        /// <summary>
        /// 自动：任务状态在界面上的表示
        /// </summary>
        public static Dictionary<ETaskStatus, object[]> TaskStatusShowInRepeatDict = new Dictionary<ETaskStatus, object[]>()
        {
            {ETaskStatus.Inactived, new object[]{ DTOTools.GTR("[自动：未激活]"), Color.DarkGray}},
            {ETaskStatus.Stop, new object[]{ DTOTools.GTR("[自动：停止]"), Color.DarkOrange}},
            {ETaskStatus.Running, new object[]{ DTOTools.GTR("[自动：运行]"), Color.Green}},
            {ETaskStatus.Step, new object[]{ DTOTools.GTR("[自动：运行]"), Color.Green}},
            {ETaskStatus.Paused, new object[]{ DTOTools.GTR("[自动：暂停]"), Color.DarkOrange}},
            {ETaskStatus.Finished, new object[]{ DTOTools.GTR("[自动：结束]"), Color.DarkGray}},
            {ETaskStatus.Free, new object[]{ DTOTools.GTR("[自动：未激活]"), Color.DarkGray}},
            {ETaskStatus.UnKnow, new object[]{ DTOTools.GTR("[自动：未同步]"), Color.DarkGray}}
        };
    }
}
