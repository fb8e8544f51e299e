using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.DTO.Core
{
    public partial class WorkstationNodeData
    {
        /// <summary>Nodes a tool view asks the workstation for to find its controller (the NodeItemType values).</summary>
        public enum RcRootType : uint
        {
            /// <summary>The active controller node itself: its path code is the one ControllerManager knows.</summary>
            AUXILIARY = NodeItemType.ROBOT_CONTROLLER,
        }
    }
}
