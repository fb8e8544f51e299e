/*
 * Declares a dialog that is given int task ids and string task types. It reports the chosen id and
 * type string, shows a message and can close itself.
 */
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IProgSetAsTaskView : IView
    {
        void InitControls();

        void SetTaskIdItems(int[] items);

        void SetTaskTypeItems(string[] items);

        void CloseForm();

        int TaskId { get; }

        string TaskTypeStr { get; }

        void SetMsgInfo(string msg);
    }
}
