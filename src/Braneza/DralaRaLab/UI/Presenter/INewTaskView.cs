/*
 * Declares a dialog that is given task id and task type items as object arrays. It reports the
 * chosen id, type and Enterprogram, can close itself, and binds its tree list.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface INewTaskView : IView
    {
        void SetTaskIdItems(object[] items);

        void SetTaskTypeItems(object[] items);

        void CloseForm();

        int TaskId { get; }

        string TaskType { get; }

        string Enterprogram { get; }

        void TreeListBindData();
    }
}
