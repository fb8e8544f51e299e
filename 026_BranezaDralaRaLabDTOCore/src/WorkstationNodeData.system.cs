using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.DTO.Core
{
    public partial class WorkstationNodeData
    {
        /// <summary>Root nodes below a controller node (the NodeItemType values).</summary>
        public enum RcRootType : uint
        {
            /// <summary>The "工具" node with the auxiliary tools (axis panel, tasks, communication services).</summary>
            AUXILIARY = NodeItemType.TOOL,
        }
    }
}
