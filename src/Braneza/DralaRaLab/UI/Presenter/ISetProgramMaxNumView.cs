/*
 * Declares a settings child view whose program count is a ushort, so values range from 0 to 65535.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface ISetProgramMaxNumView : IParamSettingsChildView, IView
    {
        ushort GetProgramMaxNum();
        void SetProgramMaxNum(ushort programNum);
    }
}
