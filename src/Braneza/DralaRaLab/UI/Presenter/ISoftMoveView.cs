/*
 * Declares a settings child view holding an M_SoftMovePara and a short index, both read-write.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISoftMoveView : IParamSettingsChildView, IView
    {
        M_SoftMovePara ViewParam { get; set; }
        short ParaIndex { get; set; }
    }
}
