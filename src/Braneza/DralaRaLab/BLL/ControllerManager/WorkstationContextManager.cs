/*
 * Subclass of ContextManager whose body is only an empty constructor.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class WorkstationContextManager : ContextManager
    {

        public WorkstationContextManager()
        {

        }
    }

}
