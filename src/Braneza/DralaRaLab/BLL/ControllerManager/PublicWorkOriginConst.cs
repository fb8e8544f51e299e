/*
 * Holds shared constants and display labels for work-origin configuration: the number of work
 * origins, external-axis and offset-range limits, an extra row count, and localized group, child
 * and work-mode texts. Each label is produced by DTOTools.GTR in a static field initializer.
 * Static initializers run only once per type, so each label keeps the text returned at first use
 * of the class, and every property returns that cached string.
 */
using System;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 公用工作原点配置 常量
    /// </summary>
    public class PublicWorkOriginConst
    {
        /// <summary>
        /// SCARA机器人坐标系的负限位值，作为位置无效的判断依据
        /// </summary>
        public static MelraLia.M_AXIS_DBPARAM RobotNegativeLimit = new MelraLia.M_AXIS_DBPARAM();
        /// <summary>
        /// SCARA机器人坐标系的正限位值，作为位置无效的判断依据
        /// </summary>
        public static MelraLia.M_AXIS_DBPARAM RobotPositivetiveLimit = new MelraLia.M_AXIS_DBPARAM();

        /// <summary>
        /// 工作原点组件控件标签
        /// </summary>
        public const int WorkOriginNums = 5;

        /// <summary>
        /// 外部轴上限
        /// </summary>
        public const double ExAxisUpperLimit = 10000;
        /// <summary>
        /// 外部轴下限
        /// </summary>
        public const double ExAxisLowerLimit = -10000;

        /// <summary>
        /// 补偿范围参数下限
        /// </summary>
        public const double AxisOffsetLowerLimit = 0.01;
        /// <summary>
        /// 补偿范围参数上限
        /// </summary>
        public const double AxisOffsetUpperLimit = 10;

        /// <summary>
        /// 额外行数
        /// </summary>
        public const int ExteraRows = 2;

        /// <summary>
        /// Resolved once when the class is initialized, not on each property read.
        /// </summary>
        private static string groupLabel1 = DTO.Core.DTOTools.GTR("工作原点");
        public static string GroupLabel1
        {
            get{ return groupLabel1;}
        }

        /// <summary>
        /// The numeric prefix is fixed and only the title after it is localized.
        /// </summary>
        private static string chileLabel1 = "1. " + DTO.Core.DTOTools.GTR("工作原点");
        public static string ChileLabel1
        {
            get { return chileLabel1; }
        }

        private static string chileLabel2 = "2. " + DTO.Core.DTOTools.GTR("输出信号触发设定");
        public static string ChileLabel2
        {
            get { return chileLabel2; }
        }

        /// <summary>
        /// The three work-mode texts are independent strings; nothing here links them to a numeric
        /// mode value.
        /// </summary>
        private static string workMode1 = DTOTools.GTR("关闭自动识别，不发出信号");
		public static string WorkMode1
        {
            get { return workMode1; }
        }

        private static string workMode2 = DTOTools.GTR("开启J1-J6自动识别，接近原点，发出信号");
        public static string WorkMode2
        {
            get { return workMode2; }
        }

        private static string workMode3 = DTOTools.GTR("开启J1-J6、E1-E6自动识别，接近原点，发出信号");
        public static string WorkMode3
        {
            get { return workMode3; }
        }

        /// <summary>
        /// Cached like the other labels and exposed read-only.
        /// </summary>
        private static string range = DTO.Core.DTOTools.GTR("偏差范围");
        public static string Range{get{return range;}}
    }

}
