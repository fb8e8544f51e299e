/*
 * Runs a multi-step setup wizard: one step page at a time is shown in panelContent, with a column
 * of step labels and Last/Next buttons beside it, plus a title, a boundary-type selector and a
 * close icon. The constructor builds an MVVMContext whose view model, SubPageMgrPresenter, is
 * given this view, then subscribes presenter handlers to this control's events, so user actions
 * become events the presenter handles. All step pages are created once and kept in _subPages;
 * ShowSubPage swaps the chosen one into panelContent and records it in _curStepPage. Navigation
 * handlers check write permission, save the current page, raise the navigation event, then relabel
 * the Next button. Button state reads the step held by the presenter's controller, while saving
 * reads _curStepPage.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// 子页面管理视图
    /// </summary>
    public partial class SubPageMgr : XtraUserControl, ISubPageMgr, IView
    {
        /// <summary>
        /// Taken from _mvvmContext in DoDataBind and null until then, so every constructor line
        /// that uses it must come after DoDataBind.
        /// </summary>
        private SubPageMgrPresenter _presenter;
        /// <summary>
        /// Created in InitMvvmContext with this view as the view model's constructor argument;
        /// disposed and set to null by the handler that DoAfterDisposed registers.
        /// </summary>
        private MVVMContext _mvvmContext;
        //子步骤页面字典
        private readonly Dictionary<StepPages, Control> _subPages;
        //当前步骤页面
        private StepPages _curStepPage;
        /// <summary>
        /// 边界类型字典
        /// </summary>
        public static Dictionary<int, string> BoundaryDict = new Dictionary<int, string>
        {
            { 0, UITools.GTR("普通上下界") },
            { 1, UITools.GTR("倾斜上下界") }
        };
        /// <summary>
        /// 视图初始化加载事件
        /// </summary>
        public event EventHandler ViewLoadEvent;
        /// <summary>
        /// 步骤上一步
        /// </summary>
        public event EventHandler StepLastEvent;
        /// <summary>
        /// 步骤下一步
        /// </summary>
        public event EventHandler StepNextEvent;
        /// <summary>
        /// 初始显示页面事件
        /// </summary>
        public event EventHandler InitShowPageEvent;
        /// <summary>
        /// 回到主界面事件
        /// </summary>
        public event EventHandler BackToMainPageEvent;
        /// <summary>
        /// 基本参数设置标签点击事件
        /// </summary>
        public event EventHandler StepBaseClickEvent;
        /// <summary>
        /// 编码器参数设置标签点击事件
        /// </summary>
        public event EventHandler StepEncoderClickEvent;
        /// <summary>
        /// 工件高度参数设置标签点击事件
        /// </summary>
        public event EventHandler StepObjClickEvent;
        /// <summary>
        /// 边界参数设置标签点击事件
        /// </summary>
        public event EventHandler StepBoundaryClickEvent;
        /// <summary>
        /// 检测参数设置标签点击事件
        /// </summary>
        public event EventHandler StepDetectClickEvent;
        /// <summary>
        /// 页面关闭标签点击事件
        /// </summary>
        public event EventHandler ClosePageEvent;
        /// <summary>
        /// 边界类型切换事件
        /// </summary>
        public event EventHandler BoundaryTypeChangedEvent;
        /// <summary>
        /// 分辨率验证页面
        /// </summary>
        public event EventHandler ShowResolutionVerificationEvent;
        /// <summary>
        /// 页面数据发生变化:限位切换、编码器分辨率、传送带方向，传送带速比发生变化
        /// </summary>
        private event EventHandler SettingChangedEvent;
        /// <summary>
        /// 数据保存事件
        /// </summary>
        private event EventHandler SaveDataEvent;
        /// <summary>
        /// 数据刷新事件
        /// </summary>
        private event EventHandler RefreshDataEvent;

        /// <summary>
        /// The call order matters: the dictionary must exist before InitControls, and the MVVM
        /// context must exist before DoDataBind, which sets _presenter for the event wiring and the
        /// Controller assignment further down.
        /// </summary>
        public SubPageMgr(object controller, ICraftFollowView parentView)
        {
            // Created first because InitControls sets the combo index, which can fire
            // cmbBoundaryType_IndexChanged and so PageDataSave; with the dictionary still empty,
            // PageDataSave returns at once, and no presenter handler is subscribed yet to receive
            // BoundaryTypeChangedEvent.
            _subPages = new Dictionary<StepPages, Control>();
            InitializeComponent();
            // DoDataBind reads the view model from this context, so it cannot run before this
            // call.
            InitMvvmContext();
            InitControls();
            DoDataBind();
            // Each page is built once with the same controller and lives as long as this control;
            // ShowSubPage only moves pages in and out of panelContent, so a page keeps its state
            // across navigation. Each key may be added only once, since Add throws on a duplicate.
            _subPages.Add(StepPages.BaseParam, new BaseParamPage(controller));
            _subPages.Add(StepPages.EncoderResolutionSetting, new EncoderResolutionSettingPage(controller));
            _subPages.Add(StepPages.ObjHeightCalib, new ObjHeightCalibPage(controller));
            _subPages.Add(StepPages.BoundarySettingForLine, new BoundarySettingForLinePage(controller));
            _subPages.Add(StepPages.BoundarySettingForCircle, new BoundarySettingForCirclePage(controller));
            _subPages.Add(StepPages.DetectSettingCameraBase, new DetectSettingCameraBaseSettingPage(controller));
            _subPages.Add(StepPages.DetectSettingGetVisionPoints, new DetectSettingVisionPointPage(controller));
            _subPages.Add(StepPages.DetectSettingGetTeachPoins, new DetectSettingTeachPointsPage(controller));
            _subPages.Add(StepPages.DetectSettingSensor, new DetectSettingSensorPage(controller));
            _subPages.Add(StepPages.DetectSettingCameraAndSensor, new DetectSettingCameraAndSensorPage(controller));
            _subPages.Add(StepPages.EncoderResolutionVerification, new EncoderResolutionVerificationPage(controller));
            _subPages.Add(StepPages.TiltBoundarySettingForLine, new TiltBoundarySettingForLinePage(controller));
            _subPages.Add(StepPages.DetectSettingVisionCommunication, new DetectSettingVisionCommunicationPage(controller));
            //事件绑定
            var encoderPage = _subPages[StepPages.EncoderResolutionSetting] as EncoderResolutionSettingPage;
            // The as-cast yields null if a different page type is registered under this key, and
            // the wiring is then skipped.
            if (encoderPage != null)
            {
                // Goes through this view rather than straight to the presenter so that
                // ShowResolutionVerificationPage can both raise the view event and initialise the
                // verification page.
                encoderPage.ResolutionVerificationEvent += ShowResolutionVerificationPage;
            }
            var visionPointPage = _subPages[StepPages.DetectSettingGetVisionPoints] as DetectSettingVisionPointPage;
            if (visionPointPage != null)
            {
                // These two page events go directly to presenter methods, which needs _presenter
                // to be set already.
                visionPointPage.VisionCommunicationEvent += _presenter.ShowVisionCommunicationPage;
            }
            var visionCommunicationPage = _subPages[StepPages.DetectSettingVisionCommunication] as DetectSettingVisionCommunicationPage;
            if (visionCommunicationPage != null)
            {
                visionCommunicationPage.BackToDetectSettingVisionPointEvent += _presenter.BackToDetectSettingVisionPointPage;
            }
            // Load fires after the constructor returns, so OnViewLoad finds Controller already
            // assigned below.
            Load += OnViewLoad;
            // RefreshControlShow and the click handlers read the controller through
            // _presenter.Controller, so it must be set before Load.
            _presenter.Controller = controller as Controller;
            _presenter.ParentView = parentView;
            // Only subscribes a cleanup handler; nothing is released at this point.
            DoAfterDisposed();
        }

        /// <summary>
        /// 步骤索引
        /// </summary>
        public int StepIndex
        {
            // Write-only. The setter first removes the ">" marker from all five step labels and
            // then prefixes the label for the new index, so at most one label is marked. Replace
            // removes every ">" in a label's text, not only the leading one.
            set
            {
                if (labelStepBase.Text.StartsWith(">"))
                    labelStepBase.Text = labelStepBase.Text.Replace(">", "");
                if (labelStepEncoder.Text.StartsWith(">"))
                    labelStepEncoder.Text = labelStepEncoder.Text.Replace(">", "");
                if (labelStepObj.Text.StartsWith(">"))
                    labelStepObj.Text = labelStepObj.Text.Replace(">", "");
                if (labelStepBoundary.Text.StartsWith(">"))
                    labelStepBoundary.Text = labelStepBoundary.Text.Replace(">", "");
                if (labelStepDetect.Text.StartsWith(">"))
                    labelStepDetect.Text = labelStepDetect.Text.Replace(">", "");
                // 0 is base, 1 encoder, 2 workpiece height, 3 boundary, 4 detect. Any other value,
                // for example 7, leaves every label unmarked after the clearing above.
                switch (value)
                {
                    case 0:
                        labelStepBase.Text = ">" + labelStepBase.Text;
                        break;
                    case 1:
                        labelStepEncoder.Text = ">" + labelStepEncoder.Text;
                        break;
                    case 2:
                        labelStepObj.Text = ">" + labelStepObj.Text;
                        break;
                    case 3:
                        labelStepBoundary.Text = ">" + labelStepBoundary.Text;
                        break;
                    case 4:
                        labelStepDetect.Text = ">" + labelStepDetect.Text;
                        break;
                }
            }
        }
        /// <summary>
        /// 标题信息
        /// </summary>
        public string TitleInfo
        {
            set
            {
                // Write-only; it overwrites the title set in the designer.
                labelTitelInfo.Text = value;
            }
        }

        /// <summary>
        /// 当前边界类型
        /// </summary>
        public int CurBoundaryType
        {
            get
            {
                // Returns -1 when nothing is selected. Because InitControls adds the items in key
                // order, the index equals the BoundaryDict key.
                return cmbBoundaryType.SelectedIndex;
            }
            set
            {
                // An unknown key falls back to index 0; for example, value 5 selects index 0. A
                // real index change fires the combo handlers, which save the current page and
                // raise BoundaryTypeChangedEvent.
                if (BoundaryDict.ContainsKey(value))
                    cmbBoundaryType.SelectedIndex = value;
                else
                    cmbBoundaryType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 下一步按钮文字
        /// </summary>
        public string StepNextBtnText
        {
            set
            {
                btnStepNext.Text = value;
            }
        }

        public void StepViewEnter()
        {
            // Does nothing when the current step has no registered page.
            if (!_subPages.ContainsKey(_curStepPage))
                return;
            // Pages that do not implement IStepPage give null here, so the ?. call skips them.
            var page = _subPages[_curStepPage] as IStepPage;
            page?.PageEnter();
        }

        public void InitShowPage()
        {
            // Raised with a null sender; the presenter's OnInitShowPage handles it.
            EventTrigger.TriggerEvent(InitShowPageEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// 返回主界面
        /// </summary>
        public void BackToMainPage()
        {
            EventTrigger.TriggerEvent(BackToMainPageEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// 子页面初始化加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnViewLoad(object sender, EventArgs e)
        {
            // The presenter handles load first, so Authority and the current step are up to date
            // before RefreshControlShow computes button state.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }
        private void Language()
        {
            labelStepDetect.Text = UITools.GTR("检测参数设置");
            labelStepBoundary.Text = UITools.GTR("边界参数设置");
            labelStepObj.Text = UITools.GTR("工件高度校准");
            labelStepEncoder.Text = UITools.GTR("编码器校准");
            labelStepBase.Text = UITools.GTR("基本参数设置");
            btnStepNext.Text = UITools.GTR("下一步");
            btnStepLast.Text = UITools.GTR("上一步");
            labelTitelInfo.Text = UITools.GTR("传送带0: 基本参数");
        }

        private void InitControls()
        {
            // The items go in key order 0 then 1, so combo index and BoundaryDict key match, which
            // CurBoundaryType relies on. Setting index 0 here fires the change handlers while
            // _subPages is still empty.
            cmbBoundaryType.Properties.Items.Add(BoundaryDict[0]);
            cmbBoundaryType.Properties.Items.Add(BoundaryDict[1]);
            cmbBoundaryType.SelectedIndex = 0;
        }
        /// <summary>
        /// 显示分辨率验证页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowResolutionVerificationPage(object sender, EventArgs e)
        {
            // The presenter is notified first, then the verification page is initialised; the
            // lookup expects that key to hold an EncoderResolutionVerificationPage.
            EventTrigger.TriggerEvent(ShowResolutionVerificationEvent, null, EventArgs.Empty);
            var page = _subPages[StepPages.EncoderResolutionVerification] as EncoderResolutionVerificationPage;
            page.InitShowPage();
        }
        #region MVVM

        /// <summary>
        /// MVVM的Binding VM 类
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                // Resolves the view model through the MVVM context, not the cached _presenter
                // field.
                return _mvvmContext.GetViewModel<SubPageMgrPresenter>();
            }
        }
        /// <summary>
        /// 将VM与V绑定
        /// </summary>
        public void InitMvvmContext()
        {
            // Passing this as ViewModelConstructorParameter is how SubPageMgrPresenter receives
            // its view.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SubPageMgrPresenter)
            };
        }

        /// <summary>
        /// MVVM 数据绑定
        /// 视图事件绑定P层函数
        /// P层事件绑定V层函数
        /// </summary>
        public void DoDataBind()
        {
            // Before this line none of the events below have subscribers, so anything raised
            // earlier, such as the combo changes from InitControls, is not seen by the presenter.
            _presenter = _mvvmContext.GetViewModel<SubPageMgrPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            StepLastEvent += _presenter.OnStepLast;
            StepNextEvent += _presenter.OnStepNext;
            StepBaseClickEvent += _presenter.OnlabelStepBase;
            StepEncoderClickEvent += _presenter.OnlabelStepEncoder;
            StepObjClickEvent += _presenter.OnlabelStepObj;
            StepBoundaryClickEvent += _presenter.OnlabelStepBoundary;
            StepDetectClickEvent += _presenter.OnlabelStepDetect;
            InitShowPageEvent += _presenter.OnInitShowPage;
            ShowResolutionVerificationEvent += _presenter.OnShowResolutionVerificationPage;
            ClosePageEvent += _presenter.OnClosePage;
            BoundaryTypeChangedEvent += _presenter.OnBoundaryTypeChanged;
            SettingChangedEvent += _presenter.OnSettingChanged;
            SaveDataEvent += _presenter.OnSaveData;
            RefreshDataEvent += _presenter.OnRefreshData;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Refreshes this control's own buttons, then forwards to every stored page that also
            // implements IView; pages that do not are skipped.
            RefreshControlShow();
            foreach (var kv in _subPages)
            {
                var view = kv.Value as IView;
                if (view == null)
                    continue;
                view.ViewShowRefresh(controller, refreshType);
            }
        }
        /// <summary>
        /// 后台释放资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // Runs when this control is disposed. Pages not currently in panelContent are not
            // children of this control, so this loop is what disposes them.
            Disposed += (sender, args) =>
            {
                try
                {
                    if (_mvvmContext != null)
                    {
                        _mvvmContext.Dispose();
                    }
                    foreach (var kv in _subPages)
                    {
                        if (kv.Value != null)
                        {
                            kv.Value.Dispose();
                        }
                    }
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown. If a page's Dispose throws, the
                    // remaining pages are skipped and _mvvmContext is not set to null.
                    Logger.LogException(ex);
                }

            };
        }
        #endregion

        private void RefreshControlShow()
        {
            // Reads the controller's current step, not _curStepPage. On these two pages both step
            // buttons are disabled whatever the authority.
            if (_presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.EncoderResolutionVerification ||
                _presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.DetectSettingVisionCommunication)//页面作为比较页面，用户不能操作
            {
                btnStepLast.Enabled = false;
                btnStepNext.Enabled = false;
            }
            else
            {
                btnStepLast.Enabled = _presenter.Authority;
                btnStepNext.Enabled = _presenter.Authority;
            }
            // The combo and close icon follow Authority on every page.
            cmbBoundaryType.Enabled = _presenter.Authority;
            pictureEdit1.Enabled = _presenter.Authority;
            //编码器校准页面下，按校准值生成规则，点击下一步,当前状态值可能被改变
            btnStepNext.Text = _presenter.IsFinalPage() == true ? UITools.GTR("完成") : UITools.GTR("下一步");
        }

        //上一步
        private void btnStepLast_Click(object sender, EventArgs e)
        {
            // A false result from the permission check aborts without saving or moving.
            if (!_presenter.Controller.ConfirmCanWriteAndSaveParamFlag(true))
                return;
            // Boundary line pages raise SaveDataEvent with false as the sender before leaving.
            if (_curStepPage == StepPages.BoundarySettingForLine || _curStepPage == StepPages.TiltBoundarySettingForLine)
            {
                EventTrigger.TriggerEvent(SaveDataEvent, false, EventArgs.Empty);
            }
            // Going back from any of these three detect pages asks the presenter to refresh data;
            // going forward does this only from ObjHeightCalib.
            if (_curStepPage == StepPages.DetectSettingSensor || _curStepPage == StepPages.DetectSettingCameraBase
                || _curStepPage == StepPages.DetectSettingCameraAndSensor)
            {
                EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
            }
            if (_curStepPage == StepPages.EncoderResolutionSetting)
            {
                // Values at or below 1e-9 count as zero. For example, 0.0 shows the warning and
                // blocks the move, while 0.002 lets it go ahead.
                if (_presenter.Controller.CraftManager.CraftFollow.EncoderRatioPageTemp <= 1e-9)
                {
                    if (XtraMessageBox.Show(UITools.GTR("编码器分辨率不可为0"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        return;
                    } 
                }
            }
            // Going back passes isInquireSave true, while Next passes false; what each page does
            // with the flag is up to that page.
            PageDataSave(false, true);
            EventTrigger.TriggerEvent(StepLastEvent, null, EventArgs.Empty);
            // Recomputed after the presenter has moved, so the button reads "完成" only on the final
            // page.
            btnStepNext.Text = _presenter.IsFinalPage() == true ? UITools.GTR("完成") : UITools.GTR("下一步");
        }
        //下一步
        private void btnStepNext_Click(object sender, EventArgs e)
        {
            // Same order as going back: check permission, run page-specific saves, validate the
            // encoder ratio, save, then raise StepNextEvent.
            if (!_presenter.Controller.ConfirmCanWriteAndSaveParamFlag(true))
            {
                return;
            }
            if (_curStepPage == StepPages.BoundarySettingForLine || _curStepPage == StepPages.TiltBoundarySettingForLine)
            {
                EventTrigger.TriggerEvent(SaveDataEvent, false, EventArgs.Empty);
            }
            // Only the workpiece height page requests a data refresh when moving forward.
            if (_curStepPage == StepPages.ObjHeightCalib)
            {
                EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
            }
            if (_curStepPage == StepPages.EncoderResolutionSetting)
            {
                if (_presenter.Controller.CraftManager.CraftFollow.EncoderRatioPageTemp <= 1e-9)
                {
                    if (XtraMessageBox.Show(UITools.GTR("编码器分辨率不可为0"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        return;
                    } 
                }
            }
            // Saves without the inquiry flag, unlike the other navigation paths.
            PageDataSave(false, false);
            EventTrigger.TriggerEvent(StepNextEvent, null, EventArgs.Empty);
            btnStepNext.Text = _presenter.IsFinalPage() == true ? UITools.GTR("完成") : UITools.GTR("下一步");
        }
        //关闭窗口
        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            // Only the vision communication page is saved before closing; other pages close
            // without a save from here.
            if (_curStepPage == StepPages.DetectSettingVisionCommunication)
            {
                PageDataSave(false, true);
            }
            EventTrigger.TriggerEvent(ClosePageEvent, null, EventArgs.Empty);
        }
        //边界类型平切换
        private void cmbBoundaryType_IndexChanged(object sender, EventArgs e)
        {
            // The current page is saved before the presenter reacts to the new boundary type.
            PageDataSave(false, true);
            EventTrigger.TriggerEvent(BoundaryTypeChangedEvent, null, EventArgs.Empty);
        }
        public bool ShowSubPage(int page)
        {
            // The int is cast to StepPages; a value with no registered page returns false and
            // leaves panelContent and _curStepPage unchanged.
            if (!_subPages.ContainsKey((StepPages)page))
                return false;
            // Clear removes the previous page without disposing it, so it can be shown again
            // later.
            panelContent.Controls.Clear();
            _subPages[(StepPages)page].Dock = DockStyle.Fill;
            panelContent.Controls.Add(_subPages[(StepPages)page]);
            // The only place _curStepPage changes; saving and the Last/Next/close handlers all
            // read it.
            _curStepPage = (StepPages)page;
            return true;
        }
        /// <summary>
        /// 页面数据保存
        /// 各种保存机制：
        /// 1，强制保存
        /// </summary>
        /// <param name="isForce"></param>
        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            // Returns when the current step has no registered page, as happens during
            // construction.
            if (!_subPages.ContainsKey(_curStepPage))
                return;
            // Boundary line pages also notify the presenter with false as the sender before the
            // page saves itself.
            if (_curStepPage == StepPages.TiltBoundarySettingForLine || _curStepPage == StepPages.BoundarySettingForLine)
            {
                EventTrigger.TriggerEvent(SaveDataEvent, false, EventArgs.Empty);
            }
            var page = _subPages[_curStepPage] as IStepPage;
            page.PageDataSave(isForce, isInquireSave);
        }

        //基本参数设置
        private void labelStepBase_Click(object sender, EventArgs e)
        {
            // Each label handler follows the same pattern: check permission, ignore a click on the
            // step already shown, save with the inquiry flag, raise the step event, then refresh
            // the Next text.
            if (!_presenter.Controller.ConfirmCanWriteAndSaveParamFlag(true))
                return;
            if (_presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.BaseParam)
                return;
            PageDataSave(false, true);
            EventTrigger.TriggerEvent(StepBaseClickEvent, null, EventArgs.Empty);
            btnStepNext.Text = _presenter.IsFinalPage() == true ? UITools.GTR("完成") : UITools.GTR("下一步");
        }

        //编码器参数设置
        private void labelStepEncoder_Click(object sender, EventArgs e)
        {
            if (!_presenter.Controller.ConfirmCanWriteAndSaveParamFlag(true))
                return;
            if (_presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.EncoderResolutionSetting)
                return;
            PageDataSave(false, true);
            EventTrigger.TriggerEvent(StepEncoderClickEvent, null, EventArgs.Empty);
            btnStepNext.Text = _presenter.IsFinalPage() == true ? UITools.GTR("完成") : UITools.GTR("下一步");
        }

        //工件高度参数设置
        private void labelStepObj_Click(object sender, EventArgs e)
        {
            if (!_presenter.Controller.ConfirmCanWriteAndSaveParamFlag(true))
                return;
            if (_presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.ObjHeightCalib)
                return;
            PageDataSave(false, true);
            EventTrigger.TriggerEvent(StepObjClickEvent, null, EventArgs.Empty);
            btnStepNext.Text = _presenter.IsFinalPage() == true ? UITools.GTR("完成") : UITools.GTR("下一步");
        }

        //边界参数设置
        private void labelStepBoundary_Click(object sender, EventArgs e)
        {
            if (!_presenter.Controller.ConfirmCanWriteAndSaveParamFlag(true))
                return;
            // Clicks are ignored only while the controller is on the line or circle boundary page;
            // from any other page, including the tilt boundary page, the save and event go ahead.
            if (_presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.BoundarySettingForCircle || _presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.BoundarySettingForLine)
                return;
            PageDataSave(false, true);
            EventTrigger.TriggerEvent(StepBoundaryClickEvent, null, EventArgs.Empty);
            btnStepNext.Text = _presenter.IsFinalPage() == true ? UITools.GTR("完成") : UITools.GTR("下一步");
        }

        //检测参数设置
        private void labelStepDetect_Click(object sender, EventArgs e)
        {
            if (!_presenter.Controller.ConfirmCanWriteAndSaveParamFlag(true))
                return;
            // Ignored only on the camera-base and sensor detect pages; clicks from other detect
            // sub-pages still save and raise the event.
            if (_presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.DetectSettingCameraBase
                || _presenter.Controller.CraftManager.CraftFollow.CurStepPage == StepPages.DetectSettingSensor)
                return;
            PageDataSave(false, true);
            EventTrigger.TriggerEvent(StepDetectClickEvent, null, EventArgs.Empty);
            btnStepNext.Text = _presenter.IsFinalPage() == true ? UITools.GTR("完成") : UITools.GTR("下一步");
        }
        /// <summary>
        /// 设置关闭按钮的可见性
        /// </summary>
        /// <param name="visible"></param>
        public void SetCloseBtnVisible(bool visible)
        {
            // Hides or shows the close icon; RefreshControlShow controls only whether it is
            // enabled.
            pictureEdit1.Visible = visible;
        }
        /// <summary>
        /// 设置边界类型
        /// </summary>
        /// <param name="visible"></param>
        public void SetCmbBoundaryType(bool visible)
        {
            // Controls visibility only; whether the combo is enabled is set from Authority in
            // RefreshControlShow.
            cmbBoundaryType.Visible = visible;
        }
        public void SetStepBtnEnable(bool enabled)
        {
            // Covers both buttons and all five step labels. A later RefreshControlShow enables the
            // buttons again from Authority or the current page.
            btnStepLast.Enabled = enabled;
            btnStepNext.Enabled = enabled;
            labelStepBase.Enabled = enabled;
            labelStepEncoder.Enabled = enabled;
            labelStepObj.Enabled = enabled;
            labelStepBoundary.Enabled = enabled;
            labelStepDetect.Enabled = enabled;
        }
        private void OnSettingChanged(object sender, EventArgs e)
        {
            // Wired to the combo's SelectedValueChanged and relays it to the presenter's
            // OnSettingChanged with a null sender.
            EventTrigger.TriggerEvent(SettingChangedEvent, null, EventArgs.Empty);
        }
    }
}
