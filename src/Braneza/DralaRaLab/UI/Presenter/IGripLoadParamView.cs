/*
 * Contract for a grip load parameter view. The presenter sets an image, shows or hides grid
 * columns by field name, and tracks a use count, a modified flag and a read-only state.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IGripLoadParamView : IView
    {
        void InitViewShow();

        void SetLoadImage(string imageName);

        void SetGridViewColVisible(string fieldName, bool flag);

        int CurUseNum { get; set; }

        bool IsModified { get; set; }

        bool ReadOnly { get; set; }

        void CloseEditors();
    }
}
