/*
 * Contract for a view with a general open flag and a progress display. The presenter shows the
 * display, moves it, relabels it, hides it and ends it.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
    public interface IWildcardTraceabilityView : IParamSettingsChildView, IView
    {
        bool GeneralOpenSts { get; set; }

        /// <summary>
        /// Only caption is required; msgInfo and totalTime are optional.
        /// </summary>
        void ShowProgressView(string caption, string msgInfo = "", int totalTime = 0);

        void FinishProgressView();

        void UpdateProgressPosition(int position);

        void UpdateProgressMsgInfo(string msgInfo);

        void EndProgress();

        /// <summary>
        /// 设置进度条可见性
        /// </summary>
        /// <param name="isVisiable"></param>
        void SetProgressBarVisiable(bool isVisiable);
    }
}
