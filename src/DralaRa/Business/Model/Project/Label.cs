using System;
using DralaRa.Model;


namespace DralaRa.Business.Model.Project
{
    /// <summary>
    /// 标签
    /// </summary>
    public class Label
    {
        /// <summary>
        /// 标签类型
        /// </summary>
        public LabelType LabelType { get; set; }
        /// <summary>
        /// 标签为输入输出类型
        /// </summary>
        public IODirection IODirection { get; set; }
        /// <summary>
        /// 标签的数据长度
        /// </summary>
        public DataSize DataSize { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 变量名，编程人员为变量指定。例如“成品光检查完成信号”
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 程序中使用的变量的别名
        /// </summary>
        public string Tag { get; set; }
        /// <summary>
        /// 变量差的说明
        /// </summary>
        public string Description { get; set; }
    }
}
