/*
 * Flat tree node for parameter settings, linked to its parent through the ParentID Guid, with a
 * name, number and untyped tag.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人参数设置树节点
    /// </summary>
    public class RobotParamTreeNode
    {

        public Guid ID { get; set; }


        public Guid ParentID { get; set; }


        public string Name { get; set; }

        public object Tag { get; set; }

        public int Number { get; set; }
    }
}
