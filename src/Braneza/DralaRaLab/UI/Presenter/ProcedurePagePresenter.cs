using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;


namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// Moves the wizard between its pages. The page enum order is used as arithmetic, so adding
    /// pages or reordering them changes navigation.
    /// </summary>
    public class ProcedurePagePresenter : Presenter<IProcedurePage>
    {
        public ProcedurePagePresenter(IProcedurePage view)
            : base(view)
        {

        }

        public Controller Controller { get; set; }

        public IVisionCalibrationView ParentView { set; get; }

        /// <summary>
        /// 显示指定的page
        /// </summary>
        /// <param name="page"></param>
        public void OnShowPage(VisitionPage page)
        {
            View.ShowPage(page);
        }

        public void OnLastStep()
        {
            VisitionPage tmpPage;
            switch (Controller.VisionCaliManager.CurrentPage)
            {
                case VisitionPage.ManualNinePointTeachPage:
                case VisitionPage.SemiAutoNinePointTeachPage:
                case VisitionPage.AutoNinePointTeachPage:
                    tmpPage = VisitionPage.BasicPointTeachPage;
                    break;

                case VisitionPage.CoordinateInfo:
                    // Reverses the forward jump taken from BasicPointTeachPage, which goes
                    // VisionKind+1 pages ahead, across the three method pages to CoordinateInfo. For
                    // example, VisionKind 0 steps back 3 pages.
                    tmpPage = Controller.VisionCaliManager.CurrentPage - (4 - (int)Controller.VisionCaliManager.GetVisionParameterObj().VisionKind - 1);
                    break;
                default:
                    tmpPage = Controller.VisionCaliManager.CurrentPage - 1;
                    break;
            }

            // Stepping back past the first page lands on MainViewPage, which returns to the main
            // page.
            if (tmpPage == VisitionPage.MainViewPage)

                View.BackToMainPage();
            else
                View.ShowPage(tmpPage);
        }

        public void OnNextStep()
        {
            VisitionPage tmpPage;
            switch (Controller.VisionCaliManager.CurrentPage)
            {
                case VisitionPage.BasicPointTeachPage:
                    // VisionKind chooses one of the method pages directly after
                    // BasicPointTeachPage. For example, VisionKind 1 skips 2 pages.
                    tmpPage = Controller.VisionCaliManager.CurrentPage + (int)Controller.VisionCaliManager.GetVisionParameterObj().VisionKind + 1;
                    break;

                case VisitionPage.ManualNinePointTeachPage:
                case VisitionPage.SemiAutoNinePointTeachPage:
                case VisitionPage.AutoNinePointTeachPage:
                    tmpPage = VisitionPage.CoordinateInfo;
                    break;
                default:
                    tmpPage = Controller.VisionCaliManager.CurrentPage + 1;
                    break;
            }
            View.ShowPage(tmpPage);
        }
    }
}
