/*
 * Declares a library window with tree init and update and panels hosted as untyped objects. It
 * focuses nodes by a uint value or selects them by name, and reports an M_EUSER_MODE and the
 * focused node as a uint.
 */
using MelraLia;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IRobotLibraryManagerView : IView
    {
        void InitTreeList();
        void UpdateTreeList();

        void ShowPanel(object tag);

        void AddPanel(object document);
        void Close();
        void FocusNode(uint nodeType);
        void SetNodeSelectedByName(string nodeName);
        void BringToTop();
        void PopupTipMessage(string tipMsg);
        M_EUSER_MODE CurNodeAccessMode { get;}

        void SetButtonVisable(bool isVisable);
        uint CurFocusedNode { get; }
    }
}
