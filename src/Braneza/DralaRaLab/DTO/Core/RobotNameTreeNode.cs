/*
 * Flat tree node for robot names, linked to its parent through the ParentID Guid, carrying a body
 * type, number and untyped tag.
 */
using System;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机器人名字树节点
    /// </summary>
    public class RobotNameTreeNode
    {

        public Guid ID { get; set; }


        public Guid ParentID { get; set; }


        public string Name { get; set; }

        public object Tag { get; set; }


        public RobotBodyUIType RobotBodyType { get; set; }

        public int Number { get; set; }
    }
}
