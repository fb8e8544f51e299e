/*
 * Creates a NwCanopenAddAction from the given parameter model for each request.
 */
using SyvaTia.IBusiness;

namespace DralaRa.CANopen
{
    public class NwCanopenAddActionFactory : INwCanopenAddActionFactory
    {
        public IConfigAction CreateCanopenAddAction(NetworkActionParamModel networkActionModel)
        {
            return new NwCanopenAddAction(networkActionModel);
        }
    }
}
