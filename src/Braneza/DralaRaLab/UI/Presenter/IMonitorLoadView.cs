/*
 * Declares a view that takes menu items as objects, reports the chosen object type and id as ints,
 * and appends text.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IMonitorLoadView:IView
    {
        void SetObjsMenu(object[] items);

        int ObjType { get; }

        int ObjId { get; }

        void AppendText(string text);
    }
}
