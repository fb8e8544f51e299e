/*
 * Factory that wraps the given network action parameter model in a new NwEthernetIPAddAction on
 * each call.
 */
using SyvaTia.IBusiness;

namespace DralaRa.EthernetIP
{
    public class NwEthernetIPAddActionFactory : INwEthernetIPAddActionFactory
    {
        public IConfigAction CreateEthernetIPAddAction(NetworkActionParamModel networkActionModel)
        {
            return new NwEthernetIPAddAction(networkActionModel);
        }
    }
}
