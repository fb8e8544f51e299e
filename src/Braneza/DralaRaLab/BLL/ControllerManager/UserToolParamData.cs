/*
 * Holds the numbered parameter lists for tool coordinate systems, user coordinate systems and
 * gripper loads, with each entry's calibration method, points and record flags. InitZero fills
 * each list with sixteen default entries, so index-based access works after it runs. CsCalibMethod
 * maps method numbers to display names and gives the point-name list that sizes the calibration
 * tables. Tool methods 1 to 4 give 3, 5, 6 or 8 names, and any nonzero user method gives 3.
 */
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 工具坐标数据参数
    /// </summary>
    public class ToolCsParamData
    {
        /// <summary>
        /// ItemsCount is a separate, writable field; InitZero uses MaxCsItemCount, so changing
        /// ItemsCount does not change how many entries are created.
        /// </summary>
        public int ItemsCount = 16;
        public const int MaxCsItemCount = 16;

        /// <summary>
        /// 设置坐标编号
        /// </summary>
        public List<M_Position> Items = new List<M_Position>();
        /// <summary>
        /// 设置负载编号
        /// </summary>
        public List<M_LoadData> LoadParams = new List<M_LoadData>();
        /// <summary>
        /// 坐标标定信息
        /// </summary>
        public List<CsCalibPoints> MethodDatas = new List<CsCalibPoints>();
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitZero()
        {
            // Clearing first means repeated calls reset each list to exactly sixteen entries
            // rather than appending.
            Items.Clear();
            MethodDatas.Clear();
            LoadParams.Clear();
            for (int i = 0; i < MaxCsItemCount; i++)
            {
                Items.Add(new M_Position());
                LoadParams.Add(new M_LoadData());
                // Each entry starts with method 0, an empty point list and eight false flags,
                // matching the eight-slot flag array of CsParamCalibPoints.
                MethodDatas.Add(new CsCalibPoints
                {
                    MethodType = 0,
                    Points = new List<M_Position>(),
                    RecordFlags = new bool[8],
                });
            }
        }
    }

    /// <summary>
    /// 工件坐标数据设置
    /// </summary>
    public class UserCsParamData
    {
        public int ItemsCount = 16;
        public const int MaxCsItemCount = 16;

        /// <summary>
        /// 设置坐标编号
        /// </summary>
        public List<M_Position> Items = new List<M_Position>();
        /// <summary>
        /// 坐标标定信息
        /// </summary>
        public List<CsCalibPoints> MethodDatas = new List<CsCalibPoints>();
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitZero()
        {
            // Same reset as ToolCsParamData.InitZero, without a load list.
            Items.Clear();
            MethodDatas.Clear();
            for (int i = 0; i < MaxCsItemCount; i++)
            {
                Items.Add(new M_Position());
                MethodDatas.Add(new CsCalibPoints
                {
                    MethodType = 0,
                    Points = new List<M_Position>(),
                    RecordFlags = new bool[8],
                });
            }
        }
    }

    /// <summary>
    /// 夹爪负载数据
    /// </summary>
    public class GripLoadParamData
    {
        public int ItemsCount = 16;

        public const int MaxItemCount = 16;

        /// <summary>
        /// 设置负载编号
        /// </summary>
        public List<M_LoadData> LoadParams = new List<M_LoadData>();

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitZero()
        {
            LoadParams.Clear();
            for (int i = 0; i < MaxItemCount; i++)
                LoadParams.Add(new M_LoadData());
        }
    }

    /// <summary>
    /// 坐标标定参数
    /// </summary>
    public class CsCalibPoints
    {
        /// <summary>
        /// 标定方式 0：直接法，1：三点法，2：五点法
        /// </summary>
        public int MethodType = 0;

        /// <summary>
        /// 工具坐标系三点法为8个点
        /// </summary>
        public List<M_Position> Points;

        /// <summary>
        /// 记录标志
        /// </summary>
        public bool[] RecordFlags = new bool[8];
    }

    /// <summary>
    /// 常加工艺之坐标参数标定方式与点名
    /// </summary>
    public class CsCalibMethod
    {
        /// <summary>
        /// Tool标定方法
        /// </summary>
        public static readonly Dictionary<int, string> ToolDict = new Dictionary<int, string>{
                    {0, DTOTools.GTR("直接法")},
                    {1, DTOTools.GTR("三点法TCP")},
                    {2, DTOTools.GTR("五点法TCP")},
                    {3, DTOTools.GTR("三点法TCP+ZX")},
                    {4, DTOTools.GTR("五点法TCP+ZX")},
        };
        /// <summary>
        /// User 标定方法
        /// </summary>
        public static readonly Dictionary<int, string> UserDict = new Dictionary<int, string>{
                    {0, DTOTools.GTR("直接法")},
                    {1, DTOTools.GTR("三点法")},
                    {2, DTOTools.GTR("旋转法")},
        };

        /// <summary>
        /// Names are compared by exact string equality. A name not in ToolDict returns 0, which is
        /// also the key of the direct method, so the result alone cannot tell the two apart.
        /// </summary>
        public static int GetToolMethodIndex(string methodName)
        {
            foreach (var item in ToolDict)
            {
                if (item.Value == methodName)
                    return item.Key;
            }
            return 0;
        }
        /// <summary>
        /// Same lookup over UserDict, with the same fallback to 0.
        /// </summary>
        public static int GetUserMethodIndex(string methodName)
        {
            foreach (var item in UserDict)
            {
                if (item.Value == methodName)
                    return item.Key;
            }
            return 0;
        }

        /// <summary>
        /// Method 1 gives points 1 to 3, and method 3 adds the base, Z extension and X extension
        /// points for six names. Method 2 gives five points, and method 4 adds the same three for
        /// eight. Method 0 or any other value gives an empty list.
        /// </summary>
        public static List<string> GetToolCalibPointNames(int methodType)
        {
            List<string> toolPointNames = new List<string>();
            if (methodType == 1 || methodType == 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    toolPointNames.Add(DTOTools.GTR("点") + (i + 1).ToString());
                }
                if (methodType == 3)
                {
                    toolPointNames.Add(DTOTools.GTR("基准点"));
                    toolPointNames.Add(DTOTools.GTR("Z延伸点"));
                    toolPointNames.Add(DTOTools.GTR("X延伸点"));
                }
            }
            if (methodType == 2 || methodType == 4)
            {
                for (int i = 0; i < 5; i++)
                {
                    toolPointNames.Add(DTOTools.GTR("点") + (i + 1).ToString());
                }
                if (methodType == 4)
                {
                    toolPointNames.Add(DTOTools.GTR("基准点"));
                    toolPointNames.Add(DTOTools.GTR("Z延伸点"));
                    toolPointNames.Add(DTOTools.GTR("X延伸点"));
                }
            }
            return toolPointNames;
        }

        public static List<string> GetUserCalibPointNames(int methodType)
        {
            List<string> userPointNames = new List<string>();
            // Any nonzero value, including one not in UserDict, yields the three names.
            if (methodType != 0)//三点法，旋转法
            {
                for (int i = 0; i < 3; i++)
                    userPointNames.Add(string.Format(DTOTools.GTR("点{0}"), i + 1));
            }
            return userPointNames;
        }

    }
}
