using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// Node kinds that WorkstationNodeQueryer looks for above a node; the nodes report them as their
    /// NodeItemType, so the values are the NodeItemType ones.
    /// </summary>
    public enum WorkstationNodeCategoryFlag : uint
    {
        /// <summary>控制柜</summary>
        RC = NodeItemType.ROBOT_CONTROLLER,
    }
}
