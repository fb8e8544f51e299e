/*
 * Shared step page pair of PageEnter and PageDataSave. Unlike the other views here, it does not
 * extend IView.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IStepPage
    {
        void PageEnter();
        void PageDataSave(bool isForce = false, bool isInquireSave = false);
    }
}
