using DralaRa.Business.Model;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// Holds the fixed label strings for robot model parameters. They are const, so their values
    /// are compiled into every assembly that references them, and a change here only reaches those
    /// assemblies once they are rebuilt. Some labels embed their unit in the text, such as "(kg)"
    /// or "(mm)", so any lookup that matches on these strings has to match the unit as well.
    /// </summary>
    public class RobotParamNameConst
    {
        /// <summary>
        /// 机型名称
        /// </summary>
        public const string RobotName = "机型名称";
        /// <summary>
        /// 机器人类型
        /// </summary>
        public const string RobotType = "机器人类型";
        /// <summary>
        /// 机臂长度
        /// </summary>
        public const string LinkLen = "臂长";
        /// <summary>
        /// 负载
        /// </summary>
        public const string LoadMass = "负载";
        /// <summary>
        /// 伺服参数是否被修改
        /// </summary>
        public const string ServoUpdateFlag = "伺服参数是否更新";
        /// <summary>
        /// 伺服特殊参数节点名称
        /// </summary>
        public const string ServoDefineName = "stParam";
        /// <summary>
        /// 耦合参数(分子)
        /// </summary>
        public const string CouplingParamMaster = "(分子)";
        /// <summary>
        /// 耦合参数(分母)
        /// </summary>
        public const string CouplingParamSlave = "(分母)";
        /// <summary>
        /// 臂上负载
        /// </summary>
        public const string ArmLoadParam = "臂上负载";
        /// <summary>
        /// 质量
        /// </summary>
        public const string Mass = "质量(kg)";
        /// <summary>
        /// 工作原点
        /// </summary>
        public const string WorkOriginParam = "工作原点";

        #region 示教参数
        /// <summary>
        /// 关节步长参数
        /// </summary>
        public const string TeachJogParamJointStep = "关节步长(°)";
        /// <summary>
        /// 位置步长参数
        /// </summary>
        public const string TeachJogParamPositionStep = "位置步长(mm)";
        /// <summary>
        /// 姿态步长参数
        /// </summary>
        public const string TeachJogParamStep = "姿态步长(°)";
        #endregion

        #region 加速度限制参数

        /// <summary>
        /// 最大允许位置减速度
        /// </summary>
        public const string DecreaseAccParamStopDec = "最大允许位置减速度";
        /// <summary>
        /// 最大允许位置加速度
        /// </summary>
        public const string AccParamMaxAcc = "最大允许位置加速度";
        /// <summary>
        /// 最大允许姿态减速度
        /// </summary>
        public const string DecreaseAccParamRStopDec = "最大允许姿态减速度";
        /// <summary>
        /// 最大允许姿态加速度
        /// </summary>
        public const string AccParamRAcc = "最大允许姿态加速度";
        /// <summary>
        /// 最大允许位置速度
        /// </summary>
        public const string AccParamMaxVel = "最大允许位置速度";
        /// <summary>
        /// 最大允许姿态速度
        /// </summary>
        public const string AccParamMaxRVel = "最大允许姿态速度";
        /// <summary>
        /// 示教
        /// </summary>
        public const string Teach = "示教";
        /// <summary>
        /// 最大允许关节加速度
        /// </summary>
        public const string AccParamJointMaxAcc = "最大允许关节加速度";
        /// <summary>
        /// 最大允许关节速度
        /// </summary>
        public const string AccParamJointMaxVel = "最大允许关节速度";
        /// <summary>
        /// 最大允许关节减速度
        /// </summary>
        public const string AccParamJointMaxStopDec = "最大允许关节减速度";

        #endregion

        /// <summary>
        /// 关节运动过渡单位
        /// </summary>
        public const string RunTransitionParamJointCP = "关节过度单位";
        /// <summary>
        /// 位置运动过渡单位
        /// </summary>
        public const string RunTransitionParamPositionCP = "位置过度单位";

        /// <summary>
        /// 转动惯量参数
        /// </summary>
        public const string MomentInertia = "转动惯量(kg·㎡)";

    }
    /// <summary>
    /// Container for parameter-related text constants. The nested UIConst class holds the captions
    /// used for the bulk editing actions.
    /// </summary>
    public class RobotParamConst
    {
        /// <summary>
        /// These fields are static rather than const because each value comes from a DTOTools.GTR
        /// call, which runs once when the class is first initialised. A caption therefore keeps the
        /// result of that first call. Reassigning a field later changes the caption for every
        /// reader that looks it up after that.
        /// </summary>
        public class UIConst
        {
            /// <summary>
            /// Each caption passes its Chinese source text to GTR, so that source text must stay
            /// exactly as written for the same lookup to be made.
            /// </summary>
            public static string AddParam = DTOTools.GTR("新增参数");
            public static string BatchAddParam = DTOTools.GTR("批量新增参数");
            public static string BatchModifyParam = DTOTools.GTR("批量修改参数");
            public static string BatchDeleteParam = DTOTools.GTR("批量删除参数");
            public static string BatchAddRootNodeParam = DTOTools.GTR("批量新增根节点");
            public static string BatchAddChildNodeParam = DTOTools.GTR("批量新增子节点");
            public static string BatchImportReplaceParam = DTOTools.GTR("批量导入替换参数");
            public static string BatchParamCopy = DTOTools.GTR("参数批量复制到机型");
            public static string BatchParamCopyToOtherVer = DTOTools.GTR("参数批量迁移到其他版本");
        }
    }
}
