using Braneza.SydaDex.DTO.Core;

namespace Braneza.SydaDex.BLL.ControllerManager
{
    /// <summary>
    /// Uses the base context behaviour unchanged; adds no menu entries of its own.
    /// </summary>
    public class WorkstationContextManager : ContextManager
    {

        public WorkstationContextManager()
        {

        }
    }

}
