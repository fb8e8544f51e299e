using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// Presenter of the belt setting wizard: base settings, encoder, object height, boundary and
    /// detection steps. The pages of the boundary and detection steps follow the belt type, the
    /// boundary type and the detection type of the current belt.
    /// </summary>
    public class SubPageMgrPresenter : Presenter<ISubPageMgr>
    {
        public Controller Controller { get; set; }

        public ICraftFollowView ParentView { get; set; }

        private CraftFollow CraftFollow => Controller.CraftManager.CraftFollow;

        /// <summary>Set while the presenter itself sets the boundary type combo.</summary>
        private bool _isRefreshing = false;

        private static readonly Dictionary<StepPages, string> PageTitleDict = new Dictionary<StepPages, string>
        {
            { StepPages.BaseParam, DTOTools.GTR("基本参数设置") },
            { StepPages.EncoderResolutionSetting, DTOTools.GTR("编码器校准") },
            { StepPages.EncoderResolutionVerification, DTOTools.GTR("编码器分辨率验证") },
            { StepPages.ObjHeightCalib, DTOTools.GTR("工件高度校准") },
            { StepPages.BoundarySettingForLine, DTOTools.GTR("边界参数设置") },
            { StepPages.TiltBoundarySettingForLine, DTOTools.GTR("边界参数设置") },
            { StepPages.BoundarySettingForCircle, DTOTools.GTR("边界参数设置") },
            { StepPages.DetectSettingCameraBase, DTOTools.GTR("检测参数设置") },
            { StepPages.DetectSettingGetVisionPoints, DTOTools.GTR("检测参数设置") },
            { StepPages.DetectSettingGetTeachPoins, DTOTools.GTR("检测参数设置") },
            { StepPages.DetectSettingSensor, DTOTools.GTR("检测参数设置") },
            { StepPages.DetectSettingCameraAndSensor, DTOTools.GTR("检测参数设置") },
            { StepPages.DetectSettingVisionCommunication, DTOTools.GTR("视觉通讯") },
        };

        public SubPageMgrPresenter(ISubPageMgr view) : base(view)
        {
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The steps of the current belt, in order.
        /// </summary>
        private List<StepPages> stepChain()
        {
            var chain = new List<StepPages> { StepPages.BaseParam, StepPages.EncoderResolutionSetting, StepPages.ObjHeightCalib };
            chain.Add(boundaryPage());
            chain.AddRange(detectPages());
            return chain;
        }

        private StepPages boundaryPage()
        {
            if (CraftFollow.BeltType == (short)CraftFollow.BeltTypes.Circle)
                return StepPages.BoundarySettingForCircle;
            return CraftFollow.BoundaryType == 1 ? StepPages.TiltBoundarySettingForLine : StepPages.BoundarySettingForLine;
        }

        private IEnumerable<StepPages> detectPages()
        {
            switch (CraftFollow.DetectType)
            {
                case (short)CraftFollow.DetectTypes.Sensor:
                    return new[] { StepPages.DetectSettingSensor };
                case (short)CraftFollow.DetectTypes.VisionAndSensor:
                    return new[] { StepPages.DetectSettingCameraBase, StepPages.DetectSettingGetVisionPoints,
                        StepPages.DetectSettingGetTeachPoins, StepPages.DetectSettingCameraAndSensor };
                default:
                    return new[] { StepPages.DetectSettingCameraBase, StepPages.DetectSettingGetVisionPoints,
                        StepPages.DetectSettingGetTeachPoins };
            }
        }

        /// <summary>
        /// Step index of a page as the step labels count them: 0 base, 1 encoder, 2 object, 3
        /// boundary, 4 detection.
        /// </summary>
        private static int stepIndexOf(StepPages page)
        {
            switch (page)
            {
                case StepPages.BaseParam: return 0;
                case StepPages.EncoderResolutionSetting:
                case StepPages.EncoderResolutionVerification: return 1;
                case StepPages.ObjHeightCalib: return 2;
                case StepPages.BoundarySettingForLine:
                case StepPages.TiltBoundarySettingForLine:
                case StepPages.BoundarySettingForCircle: return 3;
                default: return 4;
            }
        }

        private void showPage(StepPages page)
        {
            if (!View.ShowSubPage((int)page)) return;
            CraftFollow.CurStepPage = page;
            int step = stepIndexOf(page);
            View.StepIndex = step;
            string title;
            PageTitleDict.TryGetValue(page, out title);
            View.TitleInfo = string.Format(DTOTools.GTR("传送带{0}：{1}"), CraftFollow.CurBeltIndex, title);
            bool isLineBoundary = page == StepPages.BoundarySettingForLine || page == StepPages.TiltBoundarySettingForLine;
            View.SetCmbBoundaryType(isLineBoundary);
            // The verification and communication pages are side pages: the steps wait until they
            // are closed.
            bool isSidePage = page == StepPages.EncoderResolutionVerification || page == StepPages.DetectSettingVisionCommunication;
            View.SetStepBtnEnable(!isSidePage && Authority);
            View.StepNextBtnText = IsFinalPage() ? DTOTools.GTR("完成") : DTOTools.GTR("下一步");
            View.StepViewEnter();
        }

        public bool IsFinalPage()
        {
            List<StepPages> chain = stepChain();
            return chain[chain.Count - 1] == CraftFollow.CurStepPage;
        }

        public void OnInitShowPage(object sender, EventArgs e)
        {
            showBoundaryType();
            View.SetCloseBtnVisible(true);
            showPage(StepPages.BaseParam);
        }

        private void showBoundaryType()
        {
            _isRefreshing = true;
            View.CurBoundaryType = CraftFollow.BoundaryType;
            _isRefreshing = false;
        }

        public void OnStepNext(object sender, EventArgs e)
        {
            List<StepPages> chain = stepChain();
            int index = chain.IndexOf(CraftFollow.CurStepPage);
            if (index < 0 || index == chain.Count - 1)
            {
                View.BackToMainPage();
                return;
            }
            showPage(chain[index + 1]);
        }

        public void OnStepLast(object sender, EventArgs e)
        {
            List<StepPages> chain = stepChain();
            int index = chain.IndexOf(CraftFollow.CurStepPage);
            if (index <= 0) return;
            showPage(chain[index - 1]);
        }

        public void OnlabelStepBase(object sender, EventArgs e)
        {
            showPage(StepPages.BaseParam);
        }

        public void OnlabelStepEncoder(object sender, EventArgs e)
        {
            showPage(StepPages.EncoderResolutionSetting);
        }

        public void OnlabelStepObj(object sender, EventArgs e)
        {
            showPage(StepPages.ObjHeightCalib);
        }

        public void OnlabelStepBoundary(object sender, EventArgs e)
        {
            showPage(boundaryPage());
        }

        public void OnlabelStepDetect(object sender, EventArgs e)
        {
            foreach (StepPages page in detectPages())
            {
                showPage(page);
                return;
            }
        }

        public void OnShowResolutionVerificationPage(object sender, EventArgs e)
        {
            showPage(StepPages.EncoderResolutionVerification);
        }

        public void ShowVisionCommunicationPage(object sender, EventArgs e)
        {
            showPage(StepPages.DetectSettingVisionCommunication);
        }

        public void BackToDetectSettingVisionPointPage(object sender, EventArgs e)
        {
            showPage(StepPages.DetectSettingGetVisionPoints);
        }

        /// <summary>
        /// Closing a side page returns to the step it was opened from; closing a step returns to
        /// the belt list.
        /// </summary>
        public void OnClosePage(object sender, EventArgs e)
        {
            if (CraftFollow.CurStepPage == StepPages.EncoderResolutionVerification)
                showPage(StepPages.EncoderResolutionSetting);
            else if (CraftFollow.CurStepPage == StepPages.DetectSettingVisionCommunication)
                showPage(StepPages.DetectSettingGetVisionPoints);
            else
                View.BackToMainPage();
        }

        /// <summary>
        /// 普通上下界与倾斜上下界切换
        /// </summary>
        public void OnBoundaryTypeChanged(object sender, EventArgs e)
        {
            if (_isRefreshing) return;
            CraftFollow.BoundaryType = View.CurBoundaryType;
            if (CraftFollow.CurStepPage == StepPages.BoundarySettingForLine
                || CraftFollow.CurStepPage == StepPages.TiltBoundarySettingForLine)
                showPage(boundaryPage());
        }

        public void OnSettingChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised while a line boundary page is left: the boundary type goes with its page.
        /// </summary>
        public void OnSaveData(object sender, EventArgs e)
        {
            CraftFollow.BoundaryType = View.CurBoundaryType;
        }

        public void OnRefreshData(object sender, EventArgs e)
        {
            showBoundaryType();
        }

        public bool Authority => Controller.CraftManager.CraftFollow.CheckAuthority();
    }
}
