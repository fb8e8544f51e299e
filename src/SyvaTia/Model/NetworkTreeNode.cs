using System;

namespace SyvaTia.Model
{
    /// <summary>
    /// A tree node refers to its parent by Guid rather than by an object reference.
    /// </summary>
    public class NetWorkTreeNode
    {
        /// <summary>
        /// 获取或设置UniqueId
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 获取或设置UniqueId
        /// </summary>
        public Guid ParentID { get; set; }

        /// <summary>
        /// 获取或设置网络节点名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 获取或设置其它类型当初添加节点的对象
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 当前节点类型，例如，CANopenMaster,DeviceNetMaster等
        /// </summary>
        public BusMsType BusMsType { get; set; }

        /// <summary>
        /// 当前节点排序编号
        /// </summary>
        public int Number { get; set; }        
    }
}
