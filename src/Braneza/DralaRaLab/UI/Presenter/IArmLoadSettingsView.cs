/*
 * Declares the contract a presenter uses to drive an arm-load settings page, one of the
 * parameter-settings child views.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IArmLoadSettingsView : IParamSettingsChildView, IView
    {
        /// <summary>
        /// 根据关节型号显示图片
        /// </summary>
        /// <param name="image">关节型号</param>
        void ShowImage(string image);

        void ExpandAllGroups();

        void InitWizardControl();
    }
}
