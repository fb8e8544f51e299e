namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人参数匹配信息
    /// </summary>
    public class RobotParamMatchInfo
    {
        /// <summary>
        /// 本体机器人名称
        /// </summary>
        public string BodyRobotName { get; set; }

        /// <summary>
        /// 控制器机器人名称
        /// </summary>
        public string ControllerRobotName { get; set; }

        /// <summary>
        /// 匹配状态
        /// </summary>
        public MatchType MatchState { get; set; }

        /// <summary>
        /// 工厂标志
        /// </summary>
        public int FactoryFlag { get; set; }

        /// <summary>
        /// 方向类型
        /// </summary>
        public DirectionType Direction { get; set; }

        /// <summary>
        /// 本体伺服硬件版本
        /// </summary>
        public string BodyHardwareVersion { get; set; }

        /// <summary>
        /// 本体伺服软件版本
        /// </summary>
        public string BodySoftwareVersion { get; set; }

        /// <summary>
        /// 本体伺服产品型号
        /// </summary>
        public string BodySN { get; set; }

        /// <summary>
        /// 主控FPGA硬件版本
        /// </summary>
        public string MainFPGAHardwareVersion { get; set; }

        /// <summary>
        /// 主控FPGA软件版本
        /// </summary>
        public string MainFPGASoftwareVersion { get; set; }

        /// <summary>
        /// 控制器系统To伺服产品型号
        /// </summary>
        public string ControllerSN { get; set; }

        /// <summary>
        /// 伺服DB电阻参数
        /// </summary>
        public int[] BodyDB { get; set; }


        /// <summary>
        /// 伺服抱闸参数 第一路PWM值 第二路PWM值
        /// </summary>
        public int[] BodyBrakeType { get; set; }

        /// <summary>
        /// 伺服功率参数
        /// </summary>
        public int[] BodyPower { get; set; }

        /// <summary>
        /// 机器人参数文件版本
        /// </summary>
        public string BodyParamVersion { get; set; }

        /// <summary>
        /// 本体兼容机器人版本
        /// </summary>
        public string BodyParamCompatibilityVersion { get; set; }

        /// <summary>
        /// 控制器兼容机器人版本
        /// </summary>
        public string ControllerParamCompatibilityVersion { get; set; }


        /// <summary>
        /// 控制器力矩型和通用伺服开关
        /// bit0=1 为力矩型，可以导入第二架力矩机器人参数
        /// bit1=1 为通用伺服，可以导入伺服1和伺服2（外部轴）
        /// bit1、bit0 同时等于1
        /// </summary>
        public int GeneralOpen { get; set; }

        /// <summary>
        /// 方向类型
        /// </summary>
        public enum DirectionType
        {
            /// <summary>
            /// Values are fixed explicitly, so reordering members does not change the stored codes.
            /// </summary>
            BodyToController = 0,     // 本体->控制器
            ControllerToBody = 1,     // 控制器->本体
            UserSelection = 2,     // 用户选择
        }


        /// <summary>
        /// 匹配类型
        /// </summary>
        public enum MatchType
        {
            /// <summary>
            /// Checking is 0, the default of MatchState on a new instance.
            /// </summary>
            Checking = 0,     // 检测中...     
            /// <summary>
            /// Only this value means success. Every later code names one cause of mismatch.
            /// </summary>
            Matching = 1,     // 文件匹配成功    
            ParameterUnMatching = 2,     // 文件不匹配       
            /// <summary>
            /// Codes 3 to 6 each point to one hardware check: FPGA versions, power, DB resistor or
            /// brake.
            /// </summary>
            FPGASoftAndHardNoSat = 3,     // 主控与FPGA不匹配
            PowerUnMatching = 4,     // 伺服功率匹配
            DBResistorUnMatching = 5,     // DB电阻匹配
            BrakeTypeUnMatching = 6,     // 伺服抱闸匹配
            ParameterVersionUnMatching = 7,     // 机器人参数版本不匹配
            ModelUnMatching = 8,     // 机器人参数文件不匹配
            /// <summary>
            /// This code is about the controller refusing the operation, not about the file
            /// contents.
            /// </summary>
            ControllerBrush = 9,     // 控制器不支持刷参数操作
        }


    }
}
