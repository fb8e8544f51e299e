namespace DralaRa.EtherCAT
{
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Grid;
    using Braneza.DralaRaLab.BLL.ControllerManager;
    using SyvaTia.Business;
    using SyvaTia.IBusiness;
    using SyvaTia.Model;
    using DevExpress.XtraEditors.Repository;
    /// <summary>
    /// EtherCataconfig 模拟量卡
    /// </summary>
    public partial class EtherCATCardBoard : DevExpress.XtraEditors.XtraUserControl
    {  
        /// <summary>
        /// 输出模式 设备对应的值
        /// </summary>
        public sealed class ANALOGOUTMODE
        {
            /// <summary>
            /// 混合模式
            /// </summary>
            public const int FIXED_SECTION = 0;

            /// <summary>
            /// 本地模式
            /// </summary>
            public const int EXCEED_SECTION = 1;
        }

        /// <summary>
        /// 滤波参数选项设备对应值
        /// </summary>
        public sealed class DA2
        {
            /// <summary>
            /// 驱动器侧
            /// </summary>
            public const int DRIVE_SIDE = 0;

            /// <summary>
            /// 控制器侧
            /// </summary>
            public const int CONTROLLERS_SIDE = 1;

        }

        /// <summary>
        /// 停止后输出状态
        /// </summary>
        public sealed class STOP_OUTPUT_MODE
        {
            /// <summary>
            /// 输出清零
            /// </summary>
            public const int CLEARINGZERO = 1;

            /// <summary>
            /// 输出保持
            /// </summary>
            public const int OUTPUT_HOLDING = 2;

            /// <summary>
            /// 输出预设值
            /// </summary>
            public const int PRESETVALUE = 3;

        }

        /// <summary>
        /// 通道
        /// </summary>
        public sealed class AD_FILTERTIME
        {
            /// <summary>
            /// 通道0
            /// </summary>
            public const int CLEARINGZERO = 0;

            /// <summary>
            /// 通道1
            /// </summary>
            public const int OUTPUT_HOLDING = 1;

            /// <summary>
            /// 通道2
            /// </summary>
            public const int PRESETVALUE = 2;

            /// <summary>
            /// 通道3
            /// </summary>
            public const int PRESETVALUE_3 = 3;
        }

        /// <summary>
        /// 数字量范围
        /// </summary>
        public class DIGITAL_QUANTITY
        {
            /// <summary>
            /// 10000
            /// </summary>
            public const string TEN_THOUSAND = "10000";
            /// <summary>
            /// 20400
            /// </summary>
            public const string TWENTY_HUNDRED = "20400";

        }
    }
}
