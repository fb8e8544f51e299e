/*
 * Declares a diagnose view with a read-write IO config file path.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRemoteIOView: IComSystemDiagnoseView, IView
    {
        void InitControls();
        string IoConfigFilePath { get; set; }
    }
}
