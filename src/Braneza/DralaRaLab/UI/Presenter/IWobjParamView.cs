/*
 * Work object parameter view: name, text and read-only flag, plus bind, clear and grid setup
 * calls.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{

    public interface IWobjParamView : IView
    {
        string Name { get; set; }
        string Text { get; set; }
        bool ReadOnly { get; set; }

        void BindData(object dataObj);
        void ClearData();
        void InitGridControl();
    }
}
