using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class Controller
    {
        private ServoBurnManager _servoBurner;

        /// <summary>The servo firmware burner of this controller, made on first use.</summary>
        public ServoBurnManager ServoBurner => _servoBurner ?? (_servoBurner = new ServoBurnManager(this));

        /// <summary>The open module-activation page of this controller (null while none is open).</summary>
        public IFloatFormInterface ModuleActivatePresenter { get; set; }
    }
}
