/*
 * Page contract with a grid view call, a read-only focused row index, settable coordinate,
 * parameter and camera strings, and a double array of error parameters.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMainViewPage:IView
    {
        void ViewGrid();
        int FocusedRow { get; }
        string CoordValue { get; set; }
        string BasicParameter { get; set; }
        string CameraName { get; set; }
        string CameraInstallWay { get; set; }
        double[] ErrorParameters { get; set; }//robot abnormity
    }
}
