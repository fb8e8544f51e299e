/*
 * Contract for the view that hosts the step pages. It shows a page by index; sets the step index,
 * title and next button text; toggles the close button, boundary combo box and step buttons; and
 * returns to the main page.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface ISubPageMgr : IView
    {
        bool ShowSubPage(int page);
        /// <summary>每一步的名字</summary>
        string TitleInfo { set; }
        void StepViewEnter();
        /// <summary>回到主界面</summary>
        void BackToMainPage();
        int StepIndex { set; }
        string StepNextBtnText { set; }
        void SetCloseBtnVisible(bool visible);
        void SetCmbBoundaryType(bool visible);
        void SetStepBtnEnable(bool enabled);
        /// <summary>当前传送带类型（线带或圆带）</summary>
        int CurBoundaryType { get; set; }
    }
}
