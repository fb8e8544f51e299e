/*
 * Name and Text repeat members of IView, so one implementing property can satisfy both, and the
 * view adds untyped data binding, clearing and grid setup.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IToolParamView: IView
    {
        string Name { get;  set; }

        string Text { get; set; }

        bool ReadOnly { get; set; }

        void BindData(object dataObj);

        void ClearData();

        void InitGridControl();
    }
}
