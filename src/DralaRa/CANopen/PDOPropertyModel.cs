/*
 * Identifies one PDO of a node by node id, index text, name and direction.
 */
using System;
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    /// <summary>
    /// PDO属性类
    /// </summary>
    public class PDOPropertyModel
    {
        public int NodeId;
        public string Index;
        public string Name;
        public PdoType PdoType;
    }

}
