using System;
using System.Collections.Generic;
using DralaRa.Model;
using DralaRa.Business.Model.Controller;
using DralaRa.Business.Model.Workstation;

using DralaRa.Util;

namespace DralaRa.Business.Model.Project
{
    /// <summary>
    /// 关节位置点
    /// 会在GlobalPoints.xml文件中存储
    /// </summary>
    public class GlobalJointPoints
    {
        /// <summary>
        /// 枚举信息的版本
        /// 这里的版本更多指精算信息的完整度，详细约定如下：
        /// 1.0：表示落地精算信息并确认，用于产品出货。
        /// 0.5：表示采用表单或者仿真数据构建位置信息。
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 更新时间，到分钟即可，格式可以为 2020-04-11 11:27
        /// </summary>
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 机器人名称，用于区别地区编程中的组件，用于适配。
        /// </summary>
        public string RobotName { get; set; }
        /// <summary>
        /// 位置点集
        /// </summary>
        public List<JointPoint> Points { get; set; }
    }
}
