/*
 * Declares a factory that builds the configuration action for adding an EtherNet/IP network from
 * the given parameters.
 */
using System.Windows.Forms;
using SyvaTia.IBusiness;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Core;

namespace DralaRa.EthernetIP
{
    public interface INwEthernetIPAddActionFactory
    {
        IConfigAction CreateEthernetIPAddAction(NetworkActionParamModel networkActionModel);
    }
}
