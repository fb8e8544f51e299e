using DralaRa.Model;


namespace DralaRa.Business.Model.Project
{
    /// <summary>
    /// 关节位置点
    /// 会在GlobalPointRepository.xml文件中存储
    /// </summary>
    public class JointPoint
    {
        /// <summary>
        /// 位置点点ID
        /// </summary>
        public int PointID { get; set; }

        /// <summary>
        /// 位置点自定义标签
        /// </summary>
        public string Tag { get; set; } 
        /// <summary>
        /// 位置点或者自定义说明信息
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 机械臂１关节角度多圈信息，无单位(rad)
        /// </summary>
        public decimal J1 { get; set; }

        /// <summary>
        /// 机械臂２关节角度多圈信息，无单位(rad)
        /// </summary>
        public decimal J2 { get; set; }

        /// <summary>
        /// 机械臂３关节角度多圈信息，无单位(rad)
        /// </summary>
        public decimal J3 { get; set; }

        /// <summary>
        /// 机械臂４关节角度多圈信息，无单位(rad)
        /// </summary>
        public decimal J4 { get; set; }

        /// <summary>
        /// 机械臂５关节角度多圈信息，无单位(rad)
        /// </summary>
        public decimal J5 { get; set; }

        /// <summary>
        /// 机械臂６关节角度多圈信息，无单位(rad)
        /// </summary>
        public decimal J6 { get; set; }

        /// <summary>
        /// 机械臂７关节角度多圈信息，无单位(rad)
        /// </summary>
        public decimal J7 { get; set; }

        /// <summary>
        /// 机械臂８关节角度多圈信息，无单位(rad)
        /// </summary>
        public decimal J8 { get; set; }

        /// <summary>
        /// 附加关节１位置信息，单位依据附加轴的类型
        /// </summary>
        public decimal E1 { get; set; }

        /// <summary>
        /// 附加关节2位置信息，单位依据附加轴的类型
        /// </summary>
        public decimal E2 { get; set; }

        /// <summary>
        /// 附加关节3位置信息，单位依据附加轴的类型
        /// </summary>
        public decimal E3 { get; set; }

        /// <summary>
        /// 附加关节4位置信息，单位依据附加轴的类型
        /// </summary>
        public decimal E4 { get; set; }

        /// <summary>
        /// 附加关节5位置信息，单位依据附加轴的类型
        /// </summary>
        public decimal E5 { get; set; }

        /// <summary>
        /// 附加关节6位置信息，单位依据附加轴的类型
        /// </summary>
        public decimal E6 { get; set; }
    }
}
