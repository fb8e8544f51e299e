using MelraLia;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public partial class Controller
    {
        private MMechUnitManage _mechUnitManager;

        /// <summary>The mechanical units (external axes) of this controller, made when first asked for.</summary>
        public MMechUnitManage MechUnitManager
        {
            get { return _mechUnitManager ?? (_mechUnitManager = new MMechUnitManage()); }
        }

        /// <summary>True while the joint axes move to zero started from the axis control panel.</summary>
        public bool IsGoToZero { get; set; }
    }
}
