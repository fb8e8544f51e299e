namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 机型库树的节点类型常量（与RobotBodyUIType的数值一致）
    /// </summary>
    public class ConstSet
    {
        public enum ConstNodeType : uint
        {
            /// <summary>分组结点（六关节、SCARA、Test），不推图元</summary>
            RootNode = RobotBodyUIType.VirtualContainer,
            /// <summary>机型列表结点，推机型数据管理页面</summary>
            FirstNode = RobotBodyUIType.List,
        }
    }
}
