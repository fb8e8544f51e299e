/*
 * Tree-style view contract: nodes are focused and expanded by uint id, and editing can be locked.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IGeneralView : IView
    {
        void InitControls();

        void SetFocusNode(uint id);

        void Expand(uint nodeId);

        bool ReadOnly { get; set; }
        void CloseEditors();
    }
}
