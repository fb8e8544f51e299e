/*
 * Declares a grid view with a read-write ReadOnly flag, editor closing and row selection by index.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IUserDefineWarningView : IView
    {
        void InitControls();

        bool ReadOnly { get; set; }

        void CloseEditors();

        void SelectRow(int index);
    }
}
