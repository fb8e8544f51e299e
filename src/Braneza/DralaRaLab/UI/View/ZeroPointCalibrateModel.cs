/*
 * Shared constants for the zero-point calibration view: axis counts, a test-mode value, a load
 * count, a default status placeholder and the instruction texts for standard and high-precision
 * modes.
 */
using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;
using ScintillaNET;
using System.Windows;
using DralaRa.EtherCAT;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.View
{
    public class ZeroPointCalibrateModel
    {
        /// <summary>
        /// Both axis counts are mutable statics, so any assignment changes them for every user.
        /// </summary>
        public static int AXIS_NUM=8;
        public static int AXIS_NUM_SIX=6;
        public static int TEST_MODE = 4;    //取值为4,,用于测试
        /// <summary> 夹持物数量 </summary>
        public static int LOAD_NUM = 16;    //取值为16，负载数量

        /// <summary>激活页，状态栏默认赋值为“-”</summary>
        public static string DEFAULT_STATUS = "-";
        /// <summary>
        /// Each instruction text runs through DTOTools.GTR once, when the class is first
        /// initialized.
        /// </summary>
        public static readonly string StandardModeInstruction1 = DTOTools.GTR("1.请按照引导说明进行零点校准操作");
        public static readonly string StandardModeInstruction2 = DTOTools.GTR("2.请注意机器人运动区域是否存在干涉区");
        public static readonly string HighPrecsionModeInstruction1 = DTOTools.GTR("1.高精度模式支持负载状态校准，首次使用请激活负载记录(非0编号)");
        public static readonly string HighPrecsionModeInstruction2 = DTOTools.GTR("2.激活负载记录会将夹持物的零点偏置保存至对应工具或工件号(详情请参考说明书)");



    }


}
