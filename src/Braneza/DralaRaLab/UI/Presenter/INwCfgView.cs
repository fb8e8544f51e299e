/*
 * Declares a view that shows a message tagged with an InoLogLevel.
 */
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface INwCfgView :IView
    {
        void SetMessage(InoLogLevel level, string msg);
    }
}
