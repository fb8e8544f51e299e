/*
 * Declares a single method that takes the WorkstationNodeData node to act on.
 */
namespace Braneza.DralaRaLab.DTO.Core
{
    public interface IContextExecutor
    {
        void Execute(WorkstationNodeData node);
    }
}
