/*
 * Declares a settings window built around a tree list and hosted panels. ShowPanel and AddPanel
 * take untyped objects, while FocusNode and CurFocusedNode use uint node values. CurNodeAccessMode
 * returns an M_EUSER_MODE and can only be read.
 */
using Braneza.DralaRaLab.BLL.Update;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IParameterSettingsView : IView
    {
        void InitTreeList();

        void ShowPanel(object tag);

        void AddPanel(object document);
        void Close();
        void FocusNode(uint nodeType);
        void BringToTop();
        void PopupTipMessage(string tipMsg);
        MelraLia.M_EUSER_MODE CurNodeAccessMode { get;}

        void SetButtonVisable(bool isVisable);
        void SetButtonName(object sender);
        uint CurFocusedNode { get; }
    }
}
