/*
 * Runs a load parameter page for a robot controller. One panel edits the stored data of a selected
 * load, and a second panel walks the operator through an empty-arm calibration and a load
 * identification as wizard pages 1 to 8. DataBind must run first: it sets the presenter and
 * attaches the controller's IdentifyStatusChanged event and the control handlers. InitControls
 * then fills the load list, and ViewShowRefresh sets the authority, the controller-version flags
 * and the button states. Button handlers set a running flag on the load object before starting a
 * run, and the controller's status event reaches OnShowPage, where getPageIndex turns the status
 * and that flag into a page number that is posted to the UI thread through SyncContext.
 * ReleaseModelEvents unhooks the event, stops any run in progress and restores the shared permit
 * flag that keeps this wizard and the other identify function from running together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes.Operations;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using ScintillaNET;
using DralaRaLabUI = Braneza.DralaRaLab.BLL.Core.RobotController;
using Logger = Braneza.DralaRaLab.BLL.Log.Logger;
using IPresenter = Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using System.Runtime.Remoting.Messaging;
using TelveRia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Hosts the load editor panel and the identify wizard panel inside panelMain.
    /// btnIdentifyFuntion_Click and btnIDExit_Click switch between the two, and only one of them is
    /// visible at a time.
    /// </summary>
    public class LoadSettingsSubView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Id of the load whose data the editors hold. combLoad_SelectedValueChanged saves unsaved
        /// edits to it before moving it to the new selection, and the wizard sends its identify run
        /// and applies its result to this id.
        /// </summary>
        private int _lastLoadID;
        /// <summary>
        /// Tool number chosen on the mass-set page. It stays 0 until the tool combo raises a
        /// change, and it is used both for the tool-held check and in the identification request.
        /// </summary>
        private int _curToolID;
        /// <summary>
        /// Work object number chosen on the mass-set page. It stays 0 until its combo raises a
        /// change, and only newer controllers receive it in the identification request.
        /// </summary>
        private int _curWobjID;
        /// <summary>
        /// Eleven panels are created with the control. addPanel puts the first two into panelMain
        /// and the nine wizard pages inside the identify panel's main area.
        /// </summary>
        public LoadSettingsLoadView _panelLoad = new LoadSettingsLoadView();
        public LoadSettingsLoadIdetifyView _panelLoadIdetify = new LoadSettingsLoadIdetifyView();
        public LoadIDTrajectoryInfoView _panelIDTrajectoryInfo = new LoadIDTrajectoryInfoView();
        public LoadIDCalibrateView _panelIDCalibrate = new LoadIDCalibrateView();
        public LoadIDCalibOngoningView _panelIDCalibOngoning = new LoadIDCalibOngoningView();
        public LoadIDCalibFinishView _panelIDCalibFinish = new LoadIDCalibFinishView();
        public LoadIDMassSetView _panelIDMassSet = new LoadIDMassSetView();
        public LoadIDidentifyView _panelIDidentify = new LoadIDidentifyView();
        public LoadIDidentifyV4R24C3View _panelIDidentifyV4R24C3 = new LoadIDidentifyV4R24C3View();
        public LoadIDidentifyOngoingView _panelIDidentifyOngoing = new LoadIDidentifyOngoingView();
        public LoadIDidentifyFinishView _panelIDidentifyFinish = new LoadIDidentifyFinishView();
        /// <summary>
        /// Starts true. SettingChangeEvent sets it to false when an editor changes outside a
        /// refresh, and the load switch consults it to decide whether to offer a save.
        /// </summary>
        private bool _isSaved = true;
        /// <summary>
        /// Raised only for the duration of the LoadData setter, so the change events caused by
        /// filling the editors are ignored.
        /// </summary>
        private bool _isRefreshing = false;
        /// <summary>
        /// Recomputed by ViewShowRefresh from the controller version. When true, the wizard starts
        /// at mass set, shows the three-trajectory page as page 6 and sends six identify points
        /// instead of two.
        /// </summary>
        private bool _isNewerThan24C3 = false;
        /// <summary>
        /// Also set by ViewShowRefresh. It governs the work object picker, the tool-held rule on
        /// the mass-set page and whether the identify button shows for robot types other than
        /// RBTYPE_SIXR_A.
        /// </summary>
        private bool _isNewerThan24C4 = false;
        /// <summary>
        /// Drives the dot animation on the calibrating and identifying labels. It starts when the
        /// controller accepts a run, and it stops when a stop is accepted or when a status event
        /// changes the page.
        /// </summary>
        private System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Custom speeds for trajectories 2 and 3. Each wizard open resets them to 30 or 100 by
        /// axis count, InoEditTraj23Speed_Validating clamps them to 1..100, and they are sent only
        /// when the matching checkbox is set.
        /// </summary>
        private double _traj2Speed = 30;
        private double _traj3Speed = 100;
        /// <summary>
        /// Checkbox state for the trajectory 2 and 3 custom speeds, kept apart because the page
        /// shows a single shared checkbox for whichever trajectory is being edited.
        /// </summary>
        private bool _speed2IsCheck = false;
        private bool _speed3IsCheck = false;
        /// <summary>
        /// Wizard page now shown, 1 to 8, or 0 before the wizard is first opened. Prev and Next
        /// choose their target from it, and ViewShowRefresh uses it to disable them.
        /// </summary>
        private int _identifyCurPage = 0;
        /// <summary>
        /// Passed to RunStop wherever a run is stopped; this class never reassigns it.
        /// </summary>
        private Int16 _endIdentifyFlag = 4;
        /// <summary>
        /// False while a result shown on page 8 has not been applied. Leaving page 8 by exit, the
        /// previous step or go-back then asks for confirmation.
        /// </summary>
        private bool _saveIdentifyResuleFlag = true;
        /// <summary>
        /// Index of the trajectory edited on the newer identify page, 0 to 2. The previous and next
        /// trajectory buttons never move it outside that range.
        /// </summary>
        private byte _curEditTrajNo = 0;
        private bool _thirdTrajIsEdit = false;
        /// <summary>
        /// True except while UpdateEditValue writes the joint editors, so the authority check can
        /// tell typed changes from programmatic ones.
        /// </summary>
        private bool _isPageEdit = true;
        /// <summary>
        /// Base texts of the two running labels. PageTextChange compares each label with its base
        /// plus 0 to 3 dots to pick the next step.
        /// </summary>
        private readonly string calibratingMsg = UITools.GTR("空载校准中");
        private readonly string identificatingMsg = UITools.GTR("负载辨识中");
        private System.Windows.Forms.Panel panelMain;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Assigned by DataBind. LoadId, InitControls and the event handlers use it without a null
        /// check, so DataBind has to run before any of them.
        /// </summary>
        public LoadSettingsPresenter Presenter { get; set; }

        /// <summary>
        /// Finds the id whose name matches the combo text, or returns 0 if none does. The setter
        /// falls back to the name of id 0 when an id has no name.
        /// </summary>
        public int LoadId
        {
            get
            {
                // The combo text must match a name exactly. The first id in the order
                // Enum.GetValues returns that matches wins, so duplicate names resolve to that
                // first id.
                foreach (MLoadID id in Enum.GetValues(typeof(MLoadID)))
                {
                    if (this.Presenter.MLoad.LoadIDNameSearch(id).Equals(this._panelLoad.combLoad.Text))
                        return (int)id;
                }
                return 0;
            }
            set
            {
                // An id with no name shows the name of id 0, so reading LoadId afterwards returns
                // the id that carries that name, not the value that was set.
                if (String.IsNullOrEmpty(this.Presenter.MLoad.LoadIDNameSearch((MLoadID)value)))
                    this._panelLoad.combLoad.Text = this.Presenter.MLoad.LoadIDNameSearch(0);
                else
                    this._panelLoad.combLoad.Text = this.Presenter.MLoad.LoadIDNameSearch((MLoadID)value);
            }
        }

        public double LoadMass
        {
            get
            {
                return Convert.ToDouble(this._panelLoad.txtTLoadMass.Text);
            }
            set
            {
                // Always writes three decimals: for example, 2.5 becomes "2.500". The write raises
                // EditValueChanged, which reaches SettingChangeEvent.
                this._panelLoad.txtTLoadMass.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// The setter raises _isRefreshing so the editor change events it triggers do not mark the
        /// page unsaved.
        /// </summary>
        public M_LoadData LoadData
        {
            get
            {
                // A new M_LoadData gets its mass from LoadMass, and GetPosEditValue fills the
                // remaining fields from loadEdit by ref.
                M_LoadData data = new M_LoadData();
                data.mass = this.LoadMass;
                UITools.GetPosEditValue(this._panelLoad.loadEdit, ref data);
                return data;
            }
            set
            {
                _isRefreshing = true;
                // The position fields are written before the mass. Both writes can raise
                // SettingChangeEvent, which returns early while _isRefreshing is true.
                UITools.SetPosEditValue(this._panelLoad.loadEdit, value);
                this.LoadMass = value.mass;
                _isRefreshing = false;
            }
        }

        /// <summary>
        /// Plain access to the description text box. combLoad_SelectedValueChanged and
        /// InitDescription fill it from the presenter's user data.
        /// </summary>
        public string LoadDescription
        {
            get
            {
                return this._panelLoad.txtDescription.Text;
            }
            set
            {
                this._panelLoad.txtDescription.Text = value;
            }
        }

        /// <summary>
        /// Write-only. InitDescription uses it to lock the description for load 0.
        /// </summary>
        public bool LoadDescriptionEnable
        {
            set
            {
                this._panelLoad.txtDescription.Enabled = value;
            }
        }

        /// <summary>
        /// The private setter is used only in the constructor, which records the context of the
        /// creating thread.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// Lets the presenter read or reset the unsaved flag that SettingChangeEvent sets to false.
        /// </summary>
        public bool IsSaved
        {
            get
            {
                return this._isSaved;
            }
            set
            {
                this._isSaved = value;
            }
        }

        public LoadSettingsSubView()
        {
            InitializeComponent();
            // addPanel adds the panels to panelMain, which only exists after InitializeComponent
            // has run.
            this.addPanel();
            // Captured here, so the control must be built on the UI thread. OnShowPage,
            // PageTextChange and InitDescription all post their work back through it.
            this.SyncContext = SynchronizationContext.Current;
            // Ticks every 600 ms. The Windows Forms timer raises Tick on the UI thread, and
            // PageTextChange still posts its update through SyncContext.
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 600;
            _timer.Tick += PageTextChange;
            // Created stopped. Only the two run-start handlers call Start, and only after the
            // controller has accepted the run.
            _timer.Stop();

            // The work object picker and its label start hidden.
            // combIDToolNum_SelectedIndexChanged is the only place that shows them.
            this._panelIDMassSet.combIDWobjNum.Visible = false;
            this._panelIDMassSet.inoLabelWobjNo.Visible = false;
        }

        /// <summary>
        /// Handlers are attached with +=, so each call adds one more subscription. DataBind is the
        /// caller.
        /// </summary>
        void subViewsDataBind()
        {
           
            // The settings panel is bound before the wizard, but neither binding depends on the
            // other.
            this.DoDataBindLoadView();
            this.DoDataBindLoadIdetifyView();
        }

        public void DoDataBindLoadView()
        {
            // An empty description shows the translated prompt text instead of blank space.
            this._panelLoad.txtDescription.Properties.NullValuePromptShowForEmptyValue = true;
            this._panelLoad.txtDescription.Properties.NullValuePrompt = UITools.GTR("备注");
            UIHelper.LimitTextEditDescription(this._panelLoad.txtDescription, 100);
            this._panelLoad.combLoad.SelectedValueChanged += combLoad_SelectedValueChanged;
            this._panelLoad.btnClear.Click += this.btnClear_Click;
            // The value limits are applied only when a presenter exists. DataBind sets the
            // presenter before it calls this method.
            if (this.Presenter != null)
                this._panelLoad.loadEdit.ValueLimit(this.Presenter.LoadEditValuedLimit);
            // EditsValuedChanged is assigned rather than added to, so this replaces any handler
            // loadEdit had before.
            this._panelLoad.loadEdit.EditsValuedChanged = this.SettingChangeEvent;
            this._panelLoad.txtTLoadMass.EditValueChanged += this.SettingChangeEvent;
            // Empty mass text is replaced with "0" before the range check; see
            // txtTLoadMass_CheckValueValid.
            this._panelLoad.txtTLoadMass.Validating += new CancelEventHandler(this.txtTLoadMass_CheckValueValid);
            this._panelLoad.btnIdentifyFuntion.Click += this.btnIdentifyFuntion_Click;
        }

        /// <summary>
        /// Wires every wizard button and editor to its handler. The older and newer page-6 variants
        /// each get their own controls but share some handlers.
        /// </summary>
        public void DoDataBindLoadIdetifyView()
        {
            this._panelLoadIdetify.btnNextStep.Click += this.btnNextStep_Click;
            this._panelLoadIdetify.btnPrevStep.Click += this.btnPrevStep_Click;
            this._panelLoadIdetify.btnIDExit.Click += this.btnIDExit_Click;
            this._panelIDTrajectoryInfo.btnIDReCalibrate.Click += this.btnIDReCalibrate_Click;
            this._panelIDMassSet.combIDToolNum.SelectedIndexChanged += this.combIDToolNum_SelectedIndexChanged;
            this._panelIDMassSet.combIDWobjNum.SelectedIndexChanged += this.combIDWobjNum_SelectedIndexChanged;
            this._panelIDCalibFinish.btnIDCalibOK.Click += this.btnIDCalibOK_Click;
            this._panelIDidentifyFinish.btnPage8GoBack.Click += this.btnPage8GoBack_Click;
            this._panelIDidentifyFinish.btnIDidentifyApply.Click += this.btnIDidentifyApply_Click;
            this._panelIDidentifyOngoing.btnIDidentifyEnd.Click += this.btnIDidentifyEnd_Click;
            // The go-to buttons use MouseDown and MouseUp instead of Click, so the start and stop
            // motion calls match the press and release of the button.
            this._panelIDidentify.btnIDGotoP1.MouseDown += this.btnIDGotoP1_MouseDown;
            this._panelIDidentify.btnIDGotoP1.MouseUp += this.btnIDGotoP1_MouseUp;
            this._panelIDidentify.btnIDGotoP2.MouseDown += this.btnIDGotoP2_MouseDown;
            this._panelIDidentify.btnIDGotoP2.MouseUp += this.btnIDGotoP2_MouseUp;
            this._panelIDidentify.btnIDidentifyStart.Click += this.btnIDidentifyStart_Click;
            // The mass-set page reuses the validator of the settings page, so both mass fields get
            // the same empty-to-zero rule and the same range check.
            this._panelIDMassSet.txtPage5Mass.Validating += this.txtTLoadMass_CheckValueValid;
            this._panelIDMassSet.radiobtnMassYes.CheckedChanged += this.radiobtnMassYes_CheckedChanged;
            this._panelIDCalibOngoning.btnIDCalibEnd.Click += this.btnIDCalibEnd_Click;
            this._panelIDCalibrate.btnIDCalibStart.Click += this.btnIDCalibStart_Click;
            this._panelIDCalibrate.btnGetCurJP2.Click += this.btnGetCurJP2_Click;
            this._panelIDCalibrate.btnIDGoToCalibP2.MouseDown += this.btnIDGoToCalibP2_MouseDown;
            this._panelIDCalibrate.btnIDGoToCalibP2.MouseUp += this.btnIDGoToCalibP2_MouseUp;
            this._panelIDCalibrate.btnPage2GoBack.Click += this.btnPage2GoBack_Click;
            this._panelIDCalibrate.btnGetCurJP1.Click += this.btnGetCurJP1_Click;
            this._panelIDCalibrate.btnIDGoToCalibP1.MouseDown += this.btnIDGoToCalibP1_MouseDown;
            this._panelIDCalibrate.btnIDGoToCalibP1.MouseUp += this.btnIDGoToCalibP1_MouseUp;
            this._panelIDidentifyV4R24C3.inoBtnUseLastValue.Click += this.btnUseLastTrajValue_Click;
            this._panelIDidentifyV4R24C3.inoBtnUseRecommendValue.Click += this.btnUseRecommendTrajValue_Click;
            this._panelIDidentifyV4R24C3.inoBtnLastTraj.Click += this.btnPrevTraj_Click;
            this._panelIDidentifyV4R24C3.inoBtnNextTraj.Click += this.btnNextTraj_Click;
            // Both start buttons, on the older and the newer page 6, share
            // btnIDidentifyStart_Click, which branches on _isNewerThan24C3.
            this._panelIDidentifyV4R24C3.btnIDidentifyStartC3.Click += this.btnIDidentifyStart_Click;
            this._panelIDidentifyV4R24C3.inoBtnGetCurC3.Click += this.btnGetCurPosV4R24C3_Click;
            this._panelIDidentifyV4R24C3.btnIDGotoStartC3.MouseDown += this.btnIDGotoStartC3_MouseDown;
            this._panelIDidentifyV4R24C3.btnIDGotoStartC3.MouseUp += this.btnIDGotoStartOrEndC3_MouseUp;
            this._panelIDidentifyV4R24C3.btnIDGotoEndC3.MouseDown += this.btnIDGotoEndC3_MouseDown;
            this._panelIDidentifyV4R24C3.btnIDGotoEndC3.MouseUp += this.btnIDGotoStartOrEndC3_MouseUp;
            // Six editors per row, one for each joint J1 to J6 at index 0 to 5. Each gets a range
            // check on Validating and an authority check on EditValueChanging.
            for (int i = 0; i < 6; i++)
            {
                _panelIDidentifyV4R24C3.j1J6EditStartC3.GetTextEditObject(i).Validating += J1J6EditStartC3_Validating;
                _panelIDidentifyV4R24C3.j1J6EditEndC3.GetTextEditObject(i).Validating += J1J6EditEndC3_Validating;
                _panelIDidentifyV4R24C3.j1J6EditStartC3.GetTextEditObject(i).EditValueChanging += ToolSettingsSubView_EditValueChanging;
                _panelIDidentifyV4R24C3.j1J6EditEndC3.GetTextEditObject(i).EditValueChanging += ToolSettingsSubView_EditValueChanging;
            }
            // The checkbox and the speed box act on whichever trajectory, 2 or 3, is being edited;
            // see UpdateTraj23SpeedCtrl.
            _panelIDidentifyV4R24C3.inoLabelTraj23Speed.CheckedChanged += this.InoLabelTraj23Speed_CheckedChanged;
            _panelIDidentifyV4R24C3.inoEditTraj23Speed.Validating += InoEditTraj23Speed_Validating;
        }

        /// <summary>
        /// Only _panelLoad starts visible. The identify panel is hidden, and the nine pages inside
        /// it keep their own Visible state until ShowPage or HidePage sets it.
        /// </summary>
        private void addPanel()
        {
           
            this.panelMain.Controls.Add(this._panelLoad);
            this._panelLoad.Dock = DockStyle.Fill;
            this._panelLoad.Visible = true;
            this.panelMain.Controls.Add(this._panelLoadIdetify);
            this._panelLoadIdetify.Visible = false;
            this._panelLoadIdetify.Dock = DockStyle.Fill;
            // All nine wizard pages share panelLoadIdtifyMain, so ShowPage has to hide the others
            // before showing one.
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDTrajectoryInfo);
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDMassSet);
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDidentify);
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDidentifyOngoing);
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDidentifyFinish);
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDCalibrate);
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDCalibOngoning);
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDCalibFinish);
            this._panelLoadIdetify.panelLoadIdtifyMain.Controls.Add(this._panelIDidentifyV4R24C3);
        }

        /// <summary>
        /// Sets the presenter before binding, because DoDataBindLoadView reads its value limits.
        /// The status event attached here is removed again in ReleaseModelEvents.
        /// </summary>
        public void DataBind(LoadSettingsPresenter presenter)
        {
      
            this.Presenter = presenter;
            // The handler is attached on the controller singleton's event object, so status
            // changes reach OnShowPage whichever page is visible.
            MController.GetInstance().GetRobotControllerEvents().IdentifyStatusChanged += OnShowPage;
            subViewsDataBind();
        }

        /// <summary>
        /// Unhooks the status event first, so no page change is posted during teardown. A run still
        /// in progress is stopped before the thread. The permit flag is then restored so the other
        /// identify function can start again.
        /// </summary>
        public void ReleaseModelEvents()
        {
            // When GetLoad() returns null, the event is not unhooked, but the steps below still
            // run.
            if (MController.GetInstance().GetLoad() != null)
            {
                MController.GetInstance().GetRobotControllerEvents().IdentifyStatusChanged -= OnShowPage;
            }
            if (MelraLia.MController.GetInstance().GetIdentifyState())
            {
                this.Presenter.MLoad.RunStop(_endIdentifyFlag);
            }
            // StopThread is called whether or not a run was active.
            this.Presenter.MLoad.StopThread();
            MController.GetInstance().SetIdentifyState(false);
            MController.GetInstance().SetIdentifyPermitFlag(true);
            // The timer is disposed here rather than in Dispose, so this method has to run before
            // the control is discarded.
            _timer.Dispose();
        }

        /// <summary>
        /// True while the settings panel is shown and false while the wizard is shown.
        /// </summary>
        public bool ButtonVisable
        {
            get
            {
                return this._panelLoad.Visible;
            }
        }

        /// <summary>
        /// With load 0 selected, only the combo follows the authority check, and the other controls
        /// keep the state SetControlsEnabled gave them. Any other load gets every listed button set
        /// from the same check.
        /// </summary>
        public void ViewShowRefresh()
        {
            // flg is the result of the presenter's authority check and enables or disables all the
            // controls below alike.
            bool flg = this.Presenter.MLoad.CheckAuthority();
            if (this.LoadId == 0)
                this._panelLoad.combLoad.Enabled = flg;
            else
            {
                this._panelLoad.combLoad.Enabled = flg;
                this._panelLoad.btnClear.Enabled = flg;
                this._panelLoad.btnIdentifyFuntion.Enabled = flg;
                this._panelLoadIdetify.btnPrevStep.Enabled = flg;
                this._panelLoadIdetify.btnNextStep.Enabled = flg;
                this._panelIDTrajectoryInfo.btnIDReCalibrate.Enabled = flg;
                this._panelIDCalibrate.btnGetCurJP1.Enabled = flg;
                this._panelIDCalibrate.btnGetCurJP2.Enabled = flg;
                this._panelIDCalibrate.btnPage2GoBack.Enabled = flg;
                this._panelIDCalibrate.btnIDCalibStart.Enabled = flg;
                this._panelIDCalibOngoning.btnIDCalibEnd.Enabled = flg;
                this._panelIDMassSet.radiobtnMassYes.Enabled = flg;
                this._panelIDMassSet.radiobtnMassNo.Enabled = flg;
                this._panelIDidentify.btnIDidentifyStart.Enabled = flg;
                this._panelIDidentifyOngoing.btnIDidentifyEnd.Enabled = flg;
                this._panelIDidentifyFinish.btnPage8GoBack.Enabled = flg;
                this._panelIDidentifyFinish.btnIDidentifyApply.Enabled = flg;
                this._panelLoad.txtDescription.Enabled = flg;
            }
            //设置页面关键功能应用与显示状态
            string version = FileHelper.GetControllerVersion("");
            version = FileHelper.GetVRCVersion(version, true);
            // Both flags are recomputed on every call. ShowPage, the wizard open and the tool
            // checks read whatever the latest call left.
            _isNewerThan24C3 = FileHelper.CheckVRCVersion(version, 4024, 3);
            _isNewerThan24C4 = FileHelper.CheckVRCVersion(version, 4024,4);
            // The Next rules below apply only while the controller is connected. When it is not,
            // the button keeps its previous state.
            if (MelraLia.MController.GetInstance().GetConnection().GetConnectionStatus() == MelraLia.MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                // Older controllers allow Next only after an empty-arm calibration has been
                // recorded (calibrateFlag 1). Newer controllers always allow it.
                if (!this._isNewerThan24C3)
                {
                    M_LoadIdentifyData trajectoryData = new M_LoadIdentifyData();
                    // calibrateFlag 0 disables Next. A value other than 0 or 1 leaves Next as it
                    // was.
                    this.Presenter.MLoad.GetTrajectory(ref trajectoryData);
                    if (trajectoryData.calibrateFlag == 0)
                    {
                        this._panelLoadIdetify.btnNextStep.Enabled = false;
                    }
                    else if (trajectoryData.calibrateFlag == 1)
                    {
                        this._panelLoadIdetify.btnNextStep.Enabled = true;
                    }
                }
                else
                {
                    this._panelLoadIdetify.btnNextStep.Enabled = true;
                }
            }

            // Pages 1 to 4 have no previous step, and pages 6 to 8 move forward only through their
            // own buttons.
            if (this._identifyCurPage == 1 || this._identifyCurPage == 2 || this._identifyCurPage == 3 || this._identifyCurPage == 4)
            {
                this._panelLoadIdetify.btnPrevStep.Enabled = false;
            }


            if (this._identifyCurPage == 6 || this._identifyCurPage == 7 || this._identifyCurPage == 8)
            {
                this._panelLoadIdetify.btnNextStep.Enabled = false;
            }

            // The robot type comes from the connected controller's singleton, not from the
            // structural parameters that setImage reads.
            M_RBTTYPE_E robotType = MelraLia.MController.GetInstance().GetRobotType();
            // The identify button shows only for the R24_6A type or controllers at version 4024.4
            // or later, and never on a virtual controller.
            if (robotType != M_RBTTYPE_E.RBTYPE_SIXR_A&&!this._isNewerThan24C4)
            {
                this._panelLoad.btnIdentifyFuntion.Visible = false;
            }
            else
            {
                if (!DralaRaLabUI.IsVritualController)
                    this._panelLoad.btnIdentifyFuntion.Visible = true;
                else
                    this._panelLoad.btnIdentifyFuntion.Visible = false;
            }
        }

        /// <summary>
        /// Has to follow DataBind, because it uses Presenter for the load names and starts the
        /// background description load.
        /// </summary>
        public void InitControls()
        {
            ////载入负载数据
            this._panelLoad.combLoad.Properties.Items.Clear();
            foreach (MLoadID id in Enum.GetValues(typeof(MLoadID)))
            {
                if (!String.IsNullOrEmpty(this.Presenter.MLoad.LoadIDNameSearch(id)))
                    this._panelLoad.combLoad.Properties.Items.Add(this.Presenter.MLoad.LoadIDNameSearch(id));
            }
            // Index 0 is selected first. _lastLoadID is then set to the id whose name matches, and
            // that is the load a later change compares against.
            this._panelLoad.combLoad.SelectedIndex = 0;
            foreach (MLoadID i in Enum.GetValues(typeof(MLoadID)))
            {
                if (this.Presenter.MLoad.LoadIDNameSearch(i).Equals(this._panelLoad.combLoad.Text))
                    _lastLoadID = (int)i;
            }
            // Load 0 gets read-only editors. InitDescription below also disables its description.
            if (this.LoadId == 0)
                this.SetControlsEnabled(false);
            else
                this.SetControlsEnabled(true);
            // The load image follows the robot type; see setImage().
            this.setImage();
            this._panelLoad.txtDescription.Validating += TxtDescription_Validating;
            InitDescription();
        }

        /// <summary>
        /// The text is trimmed before DescriptionPresenter checks it. A failed check cancels
        /// validation, which keeps focus in the box.
        /// </summary>
        private void TxtDescription_Validating(object sender, CancelEventArgs e)
        {
            string currentVale = this._panelLoad.txtDescription.Text.Trim();
            if (!DescriptionPresenter.CheckDescriptionValueValid(currentVale))
                e.Cancel = true;
        }

        /// <summary>
        /// Reads user data off the UI thread. The editors are updated through SyncContext.
        /// </summary>
        private void InitDescription()
        {
            Task.Run(() =>
            {
                // The posted update runs only when RefreshLoadUserData returns true. Otherwise the
                // description keeps its current text.
                if (this.Presenter.RefreshLoadUserData())
                {
                    SyncContext.Post((state) =>
                    {
                        //负载0不支持编辑详细信息
                        LoadDescriptionEnable = LoadId != 0;
                        // LoadId is read when the UI thread runs the post, so the description
                        // matches the load selected at that moment, not the one selected when the
                        // task started.
                        LoadDescription = DescriptionPresenter.GetLoadDescription(LoadId, this.Presenter.LoadUserDataFromFile);
                    }, null);
                }
            });
        }
        /// <summary>
        /// Loads the four-axis picture unless the flag says six-axis. Image.FromFile keeps the file
        /// locked while the image lives and throws if the path does not exist.
        /// </summary>
        private void setImage(bool isSixAxisRobot)
        {
            if (!isSixAxisRobot)
            {
                this._panelLoad.picLoad.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolLoadLoad4);
            }
            else
            {
                this._panelLoad.picLoad.Image = Image.FromFile(DTO.Core.ImageHelper.ImageHelper.ToolLoadLoad6);
            }
        }

        /// <summary>
        /// Picks the image from the structural parameters first. An online controller's robot type
        /// then overrides it. An unlisted online type returns early and keeps the first image.
        /// </summary>
        private void setImage()
        {
            bool isSixAxisRobot = false;
            // Each step of the chain from controller to robot to structural parameters is
            // null-checked. Any null leaves the four-axis picture.
            Controller activeController = BLL.ControllerManager.ControllerManager.GetActiveController();
            if (activeController != null)
            {
                Robot activeRobot = activeController.RobotCollect.CurrentRobot;
                if (activeRobot != null)
                {
                    StructuralParameter structuralParameter = activeRobot.GetStructuralParameter();
                    if (structuralParameter != null)
                    {
                        structuralParameter.GetParameter();
                        switch (structuralParameter.RobotType)
                        {
                            case M_RBTTYPE_E.RBTYPE_SIXR_A:
                            case M_RBTTYPE_E.RBTYPE_SIXR_B:
                            case M_RBTTYPE_E.RBTYPE_SIXR_C:
                            case M_RBTTYPE_E.RBTYPE_SIXR_D:
                                isSixAxisRobot = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // The picture from the structural parameters is set even when the online check below
            // replaces it.
            this.setImage(isSixAxisRobot);
            // The singleton and its connection are both null-checked before the connection status
            // is compared.
            if (MController.GetInstance() != null && MController.GetInstance().GetConnection() != null && MController.GetInstance().GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
            {
                switch (MController.GetInstance().GetRobotType())
                {
                    case M_RBTTYPE_E.RBTYPE_SCARA_A:
                    case M_RBTTYPE_E.RBTYPE_SCARA_C:
                    case M_RBTTYPE_E.RBTYPE_SCARA_E:
                    case M_RBTTYPE_E.RBTYPE_SCARA_R:
                    case M_RBTTYPE_E.RBTYPE_SCARA_D:
                    case M_RBTTYPE_E.RBTYPE_PALLET_A:
                    case M_RBTTYPE_E.RBTYPE_PALLET_B:
                    case M_RBTTYPE_E.RBTYPE_SCARA_SCREW_FOUR:
                    case M_RBTTYPE_E.RBTYPE_FOUR_NA:
                        isSixAxisRobot = false;
                        break;
                    case M_RBTTYPE_E.RBTYPE_SIXR_A:
                    case M_RBTTYPE_E.RBTYPE_SIXR_B:
                    case M_RBTTYPE_E.RBTYPE_SIXR_C:
                    case M_RBTTYPE_E.RBTYPE_SIXR_D:
                        isSixAxisRobot = true;
                        break;
                    default:
                        return;
                }
                this.setImage(isSixAxisRobot);
            }
        }

        /// <summary>
        /// Used as the tool number for the tool parameter read and the identification request.
        /// </summary>
        public int ToolId
        {
            get
            {
                // The selected index is used as the tool number. With no selection it is -1.
                Int16 txtToolNoValue = (Int16)this._panelIDMassSet.combIDToolNum.SelectedIndex;
                return txtToolNoValue;
            }
        }
        /// <summary>
        /// Same rule as ToolId: the selected index is the work object number, and with no selection
        /// it is -1.
        /// </summary>
        public int WobjId
        {
            get
            {
                Int16 txtToolNoValue = (Int16)this._panelIDMassSet.combIDWobjNum.SelectedIndex;
                return txtToolNoValue;
            }
        }
        /// <summary>
        /// Enables or disables the five load editing controls together. The combo is left alone so
        /// another load can still be picked.
        /// </summary>
        private void SetControlsEnabled(bool flag)
        {
            this._panelLoad.txtTLoadMass.Enabled = flag;
            this._panelLoad.loadEdit.Enabled = flag;
            this._panelLoad.btnClear.Enabled = flag;
            this._panelLoad.btnIdentifyFuntion.Enabled = flag;
            this._panelLoad.txtDescription.Enabled = flag;
        }

        /// <summary>
        /// Hides all nine wizard pages. Every ShowPage branch calls this before it shows its own
        /// page.
        /// </summary>
        private void HidePage()
        {
            this._panelIDTrajectoryInfo.Visible = false;
            this._panelIDCalibrate.Visible = false;
            this._panelIDCalibOngoning.Visible = false;
            this._panelIDCalibFinish.Visible = false;
            this._panelIDMassSet.Visible = false;
            this._panelIDidentify.Visible = false;
            this._panelIDidentifyOngoing.Visible = false;
            this._panelIDidentifyFinish.Visible = false;
            this._panelIDidentifyV4R24C3.Visible = false;
        }

        /// <summary>
        /// Each page hides all the others first, so only one page is ever visible. Page 6 depends
        /// on the controller version. Page 8 loads the result and marks it unapplied.
        /// </summary>
        private void ShowPage(int pageNumber)
        {
            // A number outside 1..8 matches no branch and changes nothing, not even the hidden
            // state of the pages.
            if (pageNumber == 1)
            {
                HidePage();
                _panelIDTrajectoryInfo.Visible = true;
            }
            else if (pageNumber == 2)
            {
                HidePage();
                _panelIDCalibrate.Visible = true;
            }
            else if (pageNumber == 3)
            {
                HidePage();
                _panelIDCalibOngoning.Visible = true;
            }
            else if (pageNumber == 4)
            {
                HidePage();
                _panelIDCalibFinish.Visible = true;
            }
            else if (pageNumber == 5)
            {
                HidePage();
                _panelIDMassSet.Visible = true;
            }
            else if (pageNumber == 6)
            {
                HidePage();
                if (this._isNewerThan24C3)
                {
                    _panelIDidentifyV4R24C3.Visible = true;
                }
                else
                {
                    _panelIDidentify.Visible = true;
                }
            }
            else if (pageNumber == 7)
            {
                HidePage();
                _panelIDidentifyOngoing.Visible = true;
                _panelIDidentifyOngoing.Dock = DockStyle.Fill;
            }
            else if (pageNumber == 8)
            {
                HidePage();
                // The result fields are filled before the page becomes visible, so it never
                // appears with the previous run's values.
                UpdateIdentifyResult();
                _panelIDidentifyFinish.Visible = true;
                _saveIdentifyResuleFlag = false;
            }
        }

        /// <summary>
        /// Reads the last result from the controller and shows the mass with three decimals and the
        /// other fields in loadIdResEdit. btnIDidentifyApply_Click later reads these editors back,
        /// not the controller.
        /// </summary>
        private void UpdateIdentifyResult()
        {
            M_LoadIdentifyResult identifyResult = new M_LoadIdentifyResult();
            this.Presenter.MLoad.GetIdentfyResult(ref identifyResult);
            this._panelIDidentifyFinish.txtIDResultMass.Text = string.Format("{0:F3}", identifyResult.resultData.mass);
            UITools.SetPosEditValue(_panelIDidentifyFinish.loadIdResEdit, identifyResult.resultData);

        }

        /// <summary>
        /// true means a calibration is on record: the two points and the tip show, the
        /// no-trajectory label hides, and the yes/no label is set to match.
        /// </summary>
        private void ShowTrajectoryInfo(bool showFlag)
        {
            this._panelIDTrajectoryInfo.JPosPage1P1.Visible = showFlag;
            this._panelIDTrajectoryInfo.JPosPage1P2.Visible = showFlag;
            this._panelIDTrajectoryInfo.labelPage1Tips.Visible = showFlag;
            this._panelIDTrajectoryInfo.labelNoTrajectoryInfo.Visible = !showFlag;
            if (showFlag)
            {
                this._panelIDTrajectoryInfo.labelCalibYOrN.Text = UITools.GTR("是");
            }
            else
            {
                this._panelIDTrajectoryInfo.labelCalibYOrN.Text = UITools.GTR("否");
            }
        }

        /// <summary>
        /// The same two stored points fill the info page and the older page 6. On older
        /// controllers, btnIDidentifyStart_Click reads them back from the page-6 labels.
        /// </summary>
        private void RefreshTrajectoryInfo(M_LoadIdentifyData trajectoryData)
        {
            UITools.SetJPosLabelData(this._panelIDTrajectoryInfo.JPosPage1P1, trajectoryData.jPos[0]);
            UITools.SetJPosLabelData(this._panelIDTrajectoryInfo.JPosPage1P2, trajectoryData.jPos[1]);
            UITools.SetJPosLabelData(this._panelIDidentify.JposPage6P1, trajectoryData.jPos[0]);
            UITools.SetJPosLabelData(this._panelIDidentify.JposPage6P2, trajectoryData.jPos[1]);
        }

        /// <summary>
        /// Raised by the controller events, so it may run off the UI thread. Page changes are
        /// therefore posted through SyncContext. The sender carries the status as a boxed int and
        /// is unboxed directly. Events are ignored while no identify function is selected.
        /// </summary>
        private void OnShowPage(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;
            M_IdentifyFunctionType curNum = MController.GetInstance().GetIdentifyFunctionType();
            if (curNum == M_IdentifyFunctionType.IDENTIFY_NONE)
                return;
            int status = (int)sender;
            // getPageIndex runs on the thread that raised the event, so its SetIdentifyState calls
            // take effect before the page change is posted.
            int index = getPageIndex(status);
            // Logged before the post, so the log shows the computed index even when it is -1 or -2
            // and no page changes.
            Logger.LogMessage(UITools.GTR("负载页面显示切换，显示页面：{0}").Replace("{0}",index.ToString()));
            // The animation timer stops before the page changes, so the "..." text stops cycling
            // once a run ends.
            SyncContext.Post((state) =>
            {
                if (index > 0)
                {
                    _timer.Stop();
                    ShowPage(index);
                    // _identifyCurPage changes here only after the page has been shown, so Prev
                    // and Next see the page the controller moved to.
                    _identifyCurPage = index;
                }
                else if (index == -1)
                {
                    return;
                }
                else if (index == -2)
                {
                    return;
                }
            }, null);
        }

        /// <summary>
        /// Cycles each label through base, ".", "..", "..." and back to base on every 600 ms tick.
        /// Any other text resets the label to the base message. Both labels advance on every tick,
        /// whichever page is shown.
        /// </summary>
        private void PageTextChange(object sender, System.EventArgs e)
        {
            SyncContext.Post((state) =>
            {
                // Each label moves one step per tick, for example from the base text plus ".." to
                // the base text plus "...", and on the next tick back to the base text.
                if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg)
                {
                    _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + ".";
                }
                else if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg + ".")
                {
                    _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + "..";
                }
                else if (_panelIDCalibOngoning.labelPage3Tips.Text == calibratingMsg + "..")
                {
                    _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + "...";
                }
                else
                {
                    // The start handlers set the label to the base text plus "...", so the first
                    // tick after a start resets it to the base text.
                    _panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg;
                }
                if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg)
                {
                    _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + ".";
                }
                else if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg + ".")
                {
                    _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "..";
                }
                else if (_panelIDidentifyOngoing.labelPage7Tips.Text == identificatingMsg + "..")
                {
                    _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "...";
                }
                else
                {
                    _panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg;
                }
            }, null);
        }

        /// <summary>
        /// Turns a controller status and the running flag into a wizard page. Running flag 0 means
        /// an empty-arm calibration run and 1 means an identification run. Status 1 (finished)
        /// gives page 4 or 8, status 2 gives page 2 or 6, and status 0 gives -1 or -2, which leave
        /// the page unchanged. For example, status 2 with running flag 1 gives page 6. If the
        /// running flag is neither 0 nor 1, the default of 1 shows the trajectory info page.
        /// Statuses 1 and 2 also clear the identify state.
        /// </summary>
        private int getPageIndex(int status)
        {
            int pageIndex = 1;
            // The running flag is the one the start handlers set through SetRunningFlag just
            // before starting a run.
            int runningflag = MController.GetInstance().GetLoad().GetRunningFlag();
            if (status == 0)
            {
                if (runningflag == 0)
                {
                    pageIndex = -1;
                }
                else if (runningflag == 1)
                {
                    pageIndex = -2;
                }
            }
            else if (status == 1)
            {
                if (runningflag == 0)
                {
                    pageIndex = 4;
                }
                else if (runningflag == 1)
                {
                    pageIndex = 8;
                }
                // Finish and abort both clear the identify state, so a later exit or release does
                // not send RunStop for a run that has already ended.
                MController.GetInstance().SetIdentifyState(false);
            }
            else if (status == 2)
            {
                if (runningflag == 0)
                {
                    pageIndex = 2;
                }
                else if (runningflag == 1)
                {
                    pageIndex = 6;
                }
                MController.GetInstance().SetIdentifyState(false);
            }
            return pageIndex;
        }

        /// <summary>
        /// Resets all three labels to black, then colours the current one blue. Any value above 1
        /// colours the third label.
        /// </summary>
        private void LabelColorful(byte curEditTrajNo)
        {
            this._panelIDidentifyV4R24C3.inoLabelTraj1.ForeColor = Color.Black;
            this._panelIDidentifyV4R24C3.inoLabelTraj2.ForeColor = Color.Black;
            this._panelIDidentifyV4R24C3.inoLabelTraj3.ForeColor = Color.Black;
            if (curEditTrajNo == 0)
            {
                this._panelIDidentifyV4R24C3.inoLabelTraj1.ForeColor = Color.Blue;
            }
            else if (curEditTrajNo == 1)
            {
                this._panelIDidentifyV4R24C3.inoLabelTraj2.ForeColor = Color.Blue;
            }
            else
            {
                this._panelIDidentifyV4R24C3.inoLabelTraj3.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Trajectory n keeps its start point in row 2n and its end point in row 2n+1. For example,
        /// trajectory 2 uses rows 4 and 5. Values go from float to double for the editors.
        /// </summary>
        private void UpdateEditValue(byte trajNo, float[][] pointValue)
        {
            // Any trajNo above 1 maps to row 4, the third trajectory.
            int trajNo1 = 0;
            if (trajNo == 0)
            {
                trajNo1 = 0;
            }
            else if (trajNo == 1)
            {
                trajNo1 = 2;
            }
            else
            {
                trajNo1 = 4;
            }
            // Marks the next writes as programmatic, so ToolSettingsSubView_EditValueChanging does
            // not reject them for lack of user authority.
            _isPageEdit = false;
            // Each float row becomes a new double array for the editor. pointValue needs at least
            // trajNo1 + 2 rows.
            this._panelIDidentifyV4R24C3.j1J6EditStartC3.EditValue = pointValue[trajNo1].Select(x=>(double)x).ToArray();
            this._panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue = pointValue[trajNo1 + 1].Select(x => (double)x).ToArray();
            _isPageEdit = true;
        }

        /// <summary>
        /// The start point stays fully editable. The end point allows only the joints that
        /// trajectory moves: none for trajectory 0, J4 (4-axis) or J6 for trajectory 1, and J1, J2,
        /// J4 (4-axis) or J5, J6 for trajectory 2.
        /// </summary>
        private void UpdateEditState(int curTrajNo)
        {
            // Hiding J5 and J6 on both editors makes the pages show four joints on 4-axis robots.
            // The hidden values are still read by the go-to and request handlers.
            if (Presenter.RobotAxisNum == 4)
            {
                _panelIDidentifyV4R24C3.j1J6EditEndC3.ShowJ5J6 = false;
                _panelIDidentifyV4R24C3.j1J6EditStartC3.ShowJ5J6 = false;
            }
            else
            {
                _panelIDidentifyV4R24C3.j1J6EditEndC3.ShowJ5J6 = true;
                _panelIDidentifyV4R24C3.j1J6EditStartC3.ShowJ5J6 = true;
            }
            // All end joints are locked first, and the branch below reopens only those that this
            // trajectory moves, so trajectory 0 keeps all six locked.
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ1 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ2 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ3 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ4 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ5 = false;
            _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ6 = false;
            if (curTrajNo == 1)
            {
                if (Presenter.RobotAxisNum == 4)
                {
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ4 = true;
                }
                else
                {
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ6 = true;
                }
            }
            else if (curTrajNo == 2)
            {
                if (Presenter.RobotAxisNum == 4)
                {
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ1 = true;
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ2 = true;
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ4 = true;
                }
                else
                {
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ5 = true;
                    _panelIDidentifyV4R24C3.j1J6EditEndC3.EnableJ6 = true;
                }
            }
        }

        /// <summary>
        /// The flag is only ever set to true here, and it is cleared only by btnIDExit_Click.
        /// </summary>
        private void UpdateTrajIsEditFlag(int curTrajNo)
        {
            if (curTrajNo == 2)
            {
                _thirdTrajIsEdit = true;
            }
        }

        /// <summary>
        /// The custom speed controls show for trajectory 2 only on 4-axis robots and always for
        /// trajectory 3. Each trajectory keeps its own value and checkbox.
        /// </summary>
        private void UpdateTraj23SpeedCtrl(int curTrajNo)
        {
            // Starts hidden. Trajectory 0 and any index other than 1 or 2 keep the controls
            // hidden.
            bool showFlag = false;

            if (curTrajNo == 1)
            {
                if (Presenter.RobotAxisNum == 4)
                {
                    showFlag = true;
                }
                else
                {
                    showFlag = false;
                }
                _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Text = DTOTools.GTR("自定义轨迹2速度");
                // Text and checkbox are reloaded from the stored fields. Setting Checked may raise
                // InoLabelTraj23Speed_CheckedChanged, which writes the same state back for the
                // current trajectory.
                _panelIDidentifyV4R24C3.inoEditTraj23Speed.Text = _traj2Speed.ToString();
                _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked = _speed2IsCheck;
            }
            else if (curTrajNo == 2)
            {
                showFlag = true;
                _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Text = DTOTools.GTR("自定义轨迹3速度");
                _panelIDidentifyV4R24C3.inoEditTraj23Speed.Text = _traj3Speed.ToString();
                _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked = _speed3IsCheck;
            }
            else
            {
                showFlag = false;
            }
            // The label, the box and the tip text share one visibility flag.
            _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Visible = showFlag;
            _panelIDidentifyV4R24C3.inoEditTraj23Speed.Visible = showFlag;
            _panelIDidentifyV4R24C3.inoLabelSpeedTips.Visible = showFlag;
        }

        #region ## 界面控件数据绑定有关函数

        /// <summary>
        /// Clears the selected load only after Yes. The editors are not reloaded by this method.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            DialogResult flag = XtraMessageBox.Show(UITools.GTR("将清除负载数据，是否清除"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (flag == DialogResult.Yes)
            {
                this.Presenter.ClearLoadData(this.LoadId);
            }
        }

        /// <summary>
        /// Runs when the load selection changes. If there are unsaved edits, they are first
        /// compared with the stored data of the previous load (_lastLoadID), and the operator is
        /// asked to save only when they differ. The save goes to the previous id, and only then is
        /// the new load shown. _lastLoadID moves to the new load at the end. An early return after
        /// a failed refresh of the previous load leaves _lastLoadID and _isSaved unchanged.
        /// </summary>
        private void combLoad_SelectedValueChanged(object sender, System.EventArgs e)
        {
            string currentActiveProjectName = BLL.ControllerManager.ControllerManager.GetActiveController().GetActiveProjectInRc();
            bool currentProNameValid = !string.IsNullOrWhiteSpace(currentActiveProjectName);
            // The editors and the description follow the new selection before any save prompt, so
            // the prompt appears with the new load's description already shown.
            if (this.LoadId == 0)
            {
                this.SetControlsEnabled(false);
                LoadDescription = string.Empty;
            }
            else
            {
                this.SetControlsEnabled(true);
                LoadDescription = DescriptionPresenter.GetLoadDescription(this.LoadId, this.Presenter.LoadUserDataFromFile);
            }
            if (!_isSaved)
            {
                // tempData is filled with the stored data of the previous load and compared with
                // the values still in the editors.
                M_LoadData tempData = new M_LoadData();
                if (!this.Presenter.MLoad.Refresh(_lastLoadID, ref tempData))
                    return;

                // Unsaved edits that match the stored data need no prompt: the chosen load is shown as after a save.
                if (tempData.Compare(this.LoadData))
                {
                    _isSaved = true;
                    // The recursive call re-enters with _isSaved true, takes the plain refresh
                    // branch and moves _lastLoadID there.
                    combLoad_SelectedValueChanged(sender, e);
                    return;
                }
                DialogResult flag = XtraMessageBox.Show(UITools.GTR("负载{0}的数据被修改，是否保存？").Replace("{0}", Presenter.MLoad.LoadIDNameSearch((MLoadID)_lastLoadID)), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (flag == DialogResult.Yes)
                {
                    // this.LoadData still holds the edited values here, because the new load's
                    // data has not yet been written into the editors.
                    this.Presenter.MLoad.Save(_lastLoadID, this.LoadData);
                    _isSaved = true;
                    M_LoadData savedData = new M_LoadData();
                    // A failed refresh returns after the save but before _lastLoadID moves.
                    if (!this.Presenter.MLoad.Refresh(this.LoadId, ref savedData))
                        return;
                    this.LoadData = savedData;
                }
                else
                {
                    // Declining discards the edits by loading the new load's stored data over
                    // them. A failed refresh still marks the page saved.
                    M_LoadData refreshData = new M_LoadData();
                    if (!this.Presenter.MLoad.Refresh(this.LoadId, ref refreshData))
                    {
                        _isSaved = true;
                        return;
                    }
                    this.LoadData = refreshData;
                    _isSaved = true;
                }
            }
            else
            {
                // No unsaved edits: the new load's stored data is loaded directly.
                M_LoadData refreshData = new M_LoadData();
                if (!this.Presenter.MLoad.Refresh(this.LoadId, ref refreshData))
                {
                    _isSaved = true;
                    return;
                }
                this.LoadData = refreshData;
                _isSaved = true;
            }
            // Reached only when the refresh of the new load succeeded.
            _lastLoadID = this.LoadId;
        }

        private void txtTLoadMass_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            var textEdit = sender as DevExpress.XtraEditors.TextEdit;
            if (textEdit.Text == "")
            {
                textEdit.Text = "0";
            }
            double value = Convert.ToDouble(textEdit.Text);
            if (!this.Presenter.CheckMassValueValid(value))
                e.Cancel = true;
        }

        /// <summary>
        /// Same pattern as the mass check, applied to a centre-of-gravity value through
        /// CheckCogValueValid.
        /// </summary>
        private void txtTLoadCog_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            var textEdit = sender as DevExpress.XtraEditors.TextEdit;
            double value = Convert.ToDouble(textEdit.Text);
            if (!this.Presenter.CheckCogValueValid(value))
                e.Cancel = true;
        }

        /// <summary>
        /// Same pattern, applied to an orientation value through CheckOrientValueValid.
        /// </summary>
        private void txtTLoadOrient_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            var textEdit = sender as DevExpress.XtraEditors.TextEdit;
            double value = Convert.ToDouble(textEdit.Text);
            if (!this.Presenter.CheckOrientValueValid(value))
                e.Cancel = true;
        }

        /// <summary>
        /// Same pattern, applied to an inertia value through CheckInertiaValueValid.
        /// </summary>
        private void txtInertia_CheckValueValid(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            var textEdit = sender as DevExpress.XtraEditors.TextEdit;
            double value = Convert.ToDouble(textEdit.Text);
            if (!this.Presenter.CheckInertiaValueValid(value))
                e.Cancel = true;
        }

        /// <summary>
        /// 设置值有变化，标记为未保存
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e"></param>
        private void SettingChangeEvent(object sender, System.EventArgs e)
        {
            // Ignores changes made while LoadData is being filled.
            if (this._isRefreshing)
                return;
            this._isSaved = false;
        }

        /// <summary>
        /// The permit flag keeps this wizard and the other load identify function from running
        /// together. It is cleared here and set again on exit or release.
        /// </summary>
        private void btnIdentifyFuntion_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识"));
            // If the permit is held elsewhere, the method returns before it touches any wizard
            // state.
            if (!MelraLia.MController.GetInstance().GetIdentifyPermitFlag())
            {
                Logger.PrintTranslatedMessage("请先退出【工具-负载辨识】功能后，再进行此操作！");
                return;
            }
            Presenter.ShowMessage(UITools.GTR("※建议完成热机后再进行空载校准/带载辨识。"));
            MelraLia.MController.GetInstance().SetIdentifyPermitFlag(false);
            // Function type LOAD_IDENTIFY lets OnShowPage handle status events. Under
            // IDENTIFY_NONE they are dropped.
            MelraLia.MController.GetInstance().SetIdentifyFunctionType(MelraLia.M_IdentifyFunctionType.LOAD_IDENTIFY);
            M_LoadIdentifyData trajectoryData = new M_LoadIdentifyData();
            // The stored trajectory decides whether the info page shows points. The page-6 labels
            // are filled in either case.
            this.Presenter.MLoad.GetTrajectory(ref trajectoryData);
            this.RefreshTrajectoryInfo(trajectoryData);
            if (trajectoryData.calibrateFlag == 1)
            {
                this.ShowTrajectoryInfo(true);
            }
            else if (trajectoryData.calibrateFlag == 0)
            {
                this.ShowTrajectoryInfo(false);
            }
            this._panelLoad.Visible = false;
            this._panelLoadIdetify.Visible = true;

            // Newer controllers skip the calibration pages 1 to 4 and start at mass set (page 5).
            // Rows 1 and 2 are set to zero height to hide the calibration step label.
            if (this._isNewerThan24C3)
            {
                // Default trajectory speeds are 30 for 4-axis robots and 100 otherwise. The
                // custom-speed checkboxes start unchecked, so these defaults apply until the
                // operator opts in.
                if (Presenter.RobotAxisNum == 4)
                {
                    _traj3Speed = 30;
                    _traj2Speed = 30;
                }
                else
                {
                    _traj3Speed = 100;
                    _traj2Speed = 100;
                }
                _speed2IsCheck = false;
                _speed3IsCheck = false;
                // Page 5 becomes the start page. Prev stays disabled because nothing comes before
                // it on this path.
                this._identifyCurPage = 5;
                this._panelLoadIdetify.btnNextStep.Enabled = true;
                this._panelLoadIdetify.btnPrevStep.Enabled = false;
                this._panelLoadIdetify.labelIDCalibStep.Visible = false;
                this._panelLoadIdetify.labelIDLine1.Visible = false;
                this._panelLoadIdetify.tableLayoutPanel5.RowStyles[1] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F);
                this._panelLoadIdetify.tableLayoutPanel5.RowStyles[2] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F);
                this._panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                this._panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
                this._panelLoadIdetify.labelIDidentifyStep.Text =  UITools.GTR("负载辨识");
                this._panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Black;
                // Editing always restarts at the first trajectory, whose end joints are all
                // locked.
                _curEditTrajNo = 0;
                LabelColorful(_curEditTrajNo);
                UpdateEditState(_curEditTrajNo);
                // If reading the previous trajectory from the controller fails, the editors keep
                // the values they already had.
                bool getPointflag = Presenter.GetIdentifyTrajectoryFromRc();
                if (getPointflag)
                {
                    UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
                }
                // Later trajectory requests and the identify start read the install angles from
                // Presenter.Alpha and Presenter.Beta.
                Presenter.GetInstallAngle();
                // Start stays disabled until the operator has visited the third trajectory at
                // least once in this wizard session.
                _panelIDidentifyV4R24C3.btnIDidentifyStartC3.Enabled = _thirdTrajIsEdit;
                UpdateTraj23SpeedCtrl(_curEditTrajNo);
            }
            else
            {
                // Older controllers start at the info page, and Next follows the calibrateFlag
                // read above.
                _identifyCurPage = 1;
                if (trajectoryData.calibrateFlag == 0)
                {
                    this._panelLoadIdetify.btnNextStep.Enabled = false;
                }
                else if (trajectoryData.calibrateFlag == 1)
                {
                    this._panelLoadIdetify.btnNextStep.Enabled = true;
                }
                this._panelLoadIdetify.btnPrevStep.Enabled = false;
                this._panelLoadIdetify.labelIDCalibStep.Visible = true;
                this._panelLoadIdetify.labelIDLine1.Visible = true;
                // Restores the two rows to 12.5 percent each, which the newer path sets to zero
                // height.
                this._panelLoadIdetify.tableLayoutPanel5.RowStyles[1] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F);
                this._panelLoadIdetify.tableLayoutPanel5.RowStyles[2] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F);
                this._panelLoadIdetify.labelIDCalibStep.Text = UITools.GTR(">空载校准");
                this._panelLoadIdetify.labelIDCalibStep.ForeColor = Color.Blue;
                this._panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR("质量设置");
                this._panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Black;
                this._panelLoadIdetify.labelIDidentifyStep.Text =  UITools.GTR("负载辨识");
                this._panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Black;
                // Default calibration points put J5 and J6 at -90 for P1 and 90 for P2, with the
                // other joints at 0.
                _panelIDCalibrate.txtP1.EditValue = new double[] { 0, 0, 0, 0, -90, -90 };
                _panelIDCalibrate.txtP2.EditValue = new double[] { 0, 0, 0, 0, 90, 90 };
            }

            // The label shows the load id fixed when the wizard opens. Later combo changes do not
            // affect it.
            this._panelIDidentifyFinish.labelIDCurLoadNum.Text = "Load" + Convert.ToString(this._lastLoadID);
            // Each open resets the mass choice to unknown and the mass field to "0".
            this._panelIDMassSet.radiobtnMassNo.CheckState = CheckState.Checked;
            this._panelIDMassSet.txtPage5Mass.Text = "0";
            // ShowPage consults _isNewerThan24C3 only for page 6, so the start page here is plain
            // page 1 or page 5.
            this.ShowPage(_identifyCurPage);
            this._panelIDCalibrate.txtP1.EditValue = new double[] { 0, 0, 0, 0, -90, -90 };
            this._panelIDCalibrate.txtP2.EditValue = new double[] { 0, 0, 0, 0, 90, 90 };
            // StopThread runs on every open, whichever path was taken above.
            this.Presenter.MLoad.StopThread();
            // Lets the presenter update its buttons now that the wizard has replaced the settings
            // panel.
            this.Presenter.SetButtonVisable();
        }

        private void btnIDExit_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->退出负载辨识"));
            // A result shown on page 8 that has not been applied needs confirmation before it is
            // discarded.
            if (!_saveIdentifyResuleFlag)
            {
                DialogResult flag = XtraMessageBox.Show(UITools.GTR("检测到您还未应用此辨识结果，是否放弃当前辨识结果，并退出当前页面？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (flag != DialogResult.Yes)
                {
                    Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->退出负载辨识->否"));
                    return;
                }
                else
                    Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->退出负载辨识->是"));
            }
            // The settings panel comes back first. HidePage also hides every wizard page so the
            // next open starts from a hidden state.
            this._panelLoad.Visible = true;
            this._panelLoadIdetify.Visible = false;
            this.HidePage();
            this.Presenter.SetButtonVisable();
            // The run is stopped only while the identify state is set. The state and the permit
            // flag are always reset afterwards.
            this.Presenter.MLoad.StopThread();
            if (MelraLia.MController.GetInstance().GetIdentifyState())
            {
                this.Presenter.MLoad.RunStop(_endIdentifyFlag);
            }
            MelraLia.MController.GetInstance().SetIdentifyState(false);
            _saveIdentifyResuleFlag = true;
            MelraLia.MController.GetInstance().SetIdentifyPermitFlag(true);
            Presenter.ShowMessage("");
            // Clearing the flag means the newer page's Start button stays disabled on the next
            // open until the third trajectory is visited again.
            _thirdTrajIsEdit = false;
        }

        private void combIDToolNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no selection ToolId is -1, and the (UInt16) cast below turns that into 65535.
            _curToolID = this.ToolId;
            Console.WriteLine("{0}", _curToolID);
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->Tool") + _curToolID.ToString());
            M_ToolData mtoolData = new M_ToolData();
            // The tool parameters are read to learn whether the robot holds the tool.
            MController.GetInstance().GetTool().GetToolParam((UInt16)_curToolID, ref mtoolData); 
            // The work object picker appears only for tools not held by the robot, on version
            // 4024.4 or later.
            if (mtoolData.RobHold == false && _isNewerThan24C4)
            {
                this._panelIDMassSet.combIDWobjNum.Visible = true;
                this._panelIDMassSet.inoLabelWobjNo.Visible = true;
            }
            else
            {
                this._panelIDMassSet.combIDWobjNum.Visible = false;
                this._panelIDMassSet.inoLabelWobjNo.Visible = false;
            }
        }

        private void combIDWobjNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only records and logs the choice. Its RobHold value is checked when Next leaves page
            // 5.
            _curWobjID = this.WobjId;
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->Wobj") + _curWobjID.ToString());
        }

        private void btnIDReCalibrate_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->空载校准"));
            // Jumps straight from the info page to the calibration page, where the points can be
            // edited.
            this.ShowPage(2);
            this._identifyCurPage = 2;
        }

        private void btnPrevStep_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->上一步"));
            // From mass set, Prev returns to the info page. On newer controllers Prev is disabled
            // on page 5, so this branch serves the older path.
            if (this._identifyCurPage == 5)
            {
                this.ShowPage(1);
                this._identifyCurPage = 1;
                this._panelLoadIdetify.btnPrevStep.Enabled = false;
                this._panelLoadIdetify.labelIDCalibStep.Text = UITools.GTR(">空载校准");
                this._panelLoadIdetify.labelIDCalibStep.ForeColor = Color.Blue;
                this._panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR("质量设置");
                this._panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Black;
            }
            else if (this._identifyCurPage == 6)
            {
                this.ShowPage(5);
                this._identifyCurPage = 5;
                this._panelLoadIdetify.btnNextStep.Enabled = true;
                this._panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                this._panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
                this._panelLoadIdetify.labelIDidentifyStep.Text = UITools.GTR("负载辨识");
                this._panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Black;
                // On newer controllers, page 5 is the first page, so Prev is turned off again.
                if (_isNewerThan24C3)
                {
                    this._panelLoadIdetify.btnNextStep.Enabled = true;
                    this._panelLoadIdetify.btnPrevStep.Enabled = false;
                }
            }
            else if (this._identifyCurPage == 7)
            {
                // Page 7 refuses to go back while a run is in progress.
                Logger.PrintTranslatedMessage("负载辨识程序未完成，无法进行此操作！");
            }
            else if (this._identifyCurPage == 8)
            {
                if (!_saveIdentifyResuleFlag)
                {
                    DialogResult flag = XtraMessageBox.Show(UITools.GTR("检测到您还未应用此辨识结果，是否放弃当前辨识结果，并退出当前页面？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (flag != DialogResult.Yes)
                    {
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->上一步->否"));
                        return;
                    }
                    else
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->上一步->是"));
                }
                this.ShowPage(5);
                this._identifyCurPage = 5;
                this._panelLoadIdetify.btnNextStep.Enabled = true;
                this._panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                this._panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
                this._panelLoadIdetify.labelIDidentifyStep.Text = UITools.GTR("负载辨识");
                this._panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Black;
                _saveIdentifyResuleFlag = true;
                // On older controllers, page 5 has the info page before it, so Prev stays enabled.
                if (_isNewerThan24C3)
                {
                    this._panelLoadIdetify.btnPrevStep.Enabled = false;
                }
                else
                {
                    this._panelLoadIdetify.btnPrevStep.Enabled = true;
                }
            }
        }

        private void btnNextStep_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->下一步"));

            // Pages 1 and 2 both skip ahead to mass set. The calibration pages 3 and 4 refuse, and
            // Next is disabled on entering page 6.
            if (this._identifyCurPage == 1)
            {
                this._panelLoadIdetify.btnPrevStep.Enabled = true;
                this.ShowPage(5);
                this._identifyCurPage = 5;
                this._panelLoadIdetify.labelIDCalibStep.Text = UITools.GTR("空载校准");
                this._panelLoadIdetify.labelIDCalibStep.ForeColor = Color.Black;
                this._panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                this._panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
            }
            else if (this._identifyCurPage == 2)
            {
                this._panelLoadIdetify.btnPrevStep.Enabled = true;
                this.ShowPage(5);
                this._identifyCurPage = 5;
                this._panelLoadIdetify.labelIDCalibStep.Text = UITools.GTR("空载校准");
                this._panelLoadIdetify.labelIDCalibStep.ForeColor = Color.Black;
                this._panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR(">质量设置");
                this._panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Blue;
            }
            else if (this._identifyCurPage == 3)
            {
                Logger.PrintTranslatedMessage("空载校准程序未完成，无法进行此操作！");
            }
            else if (this._identifyCurPage == 4)
            {
                Logger.PrintTranslatedMessage("空载校准程序未完成，无法进行此操作！");
            }
            else if (this._identifyCurPage == 5)
            {
                // The tool and work object are read by the numbers last chosen in the combos,
                // which are 0 if no choice was ever made.
                M_ToolData mtoolData = new M_ToolData();
                MController.GetInstance().GetTool().GetToolParam((UInt16)_curToolID, ref mtoolData);
                M_WobjData mwobjData = new M_WobjData();
                MController.GetInstance().GetWobj().GetWobjParam((UInt16)_curWobjID, ref mwobjData);
                // If the tool is not held by the robot, older controllers refuse the run. Newer
                // controllers accept it only when the selected work object is held.
                if (!_isNewerThan24C4)
                {
                    if (mtoolData.RobHold == false)
                    {
                        Logger.PrintTranslatedMessage("ECP模式（工具非夹持）下，暂不支持Load负载辨识");
                        return;
                    }
                }
                else
                {
                    if (mtoolData.RobHold == false && mwobjData.RobHold == false)
                    {
                        Logger.PrintTranslatedMessage("ECP模式（工具非夹持）下，当前所选工件非夹持，请重新选择");
                        return;
                    }
                }
                // A known mass must be at least 0.001 kg. "Unknown" sends 0.0 to the controller
                // later.
                if (this._panelIDMassSet.radiobtnMassYes.Checked)
                {
                    double mass = Convert.ToDouble(this._panelIDMassSet.txtPage5Mass.Text);
                    if (mass < 0.001)
                    {
                        Logger.PrintTranslatedMessage("在质量已知的情况下，设置的质量值需大于0.001kg");
                        return;
                    }
                }
                this.ShowPage(6);
                this._identifyCurPage = 6;
                this._panelLoadIdetify.btnNextStep.Enabled = false;
                this._panelLoadIdetify.labelIDMassSetStep.Text = UITools.GTR("质量设置");
                this._panelLoadIdetify.labelIDMassSetStep.ForeColor = Color.Black;
                this._panelLoadIdetify.labelIDidentifyStep.Text =  UITools.GTR(">负载辨识");
                this._panelLoadIdetify.labelIDidentifyStep.ForeColor = Color.Blue;
                // The tip is built once and copied to both page-6 variants, whichever one ShowPage
                // made visible. For example, tool 1, load 3 and mass text 2.5 give "Tool1",
                // "Load3" and "2.5 kg".
                if (this._panelIDMassSet.radiobtnMassYes.Checked)
                {
                    this._panelIDidentify.labelPage6Tips.Text = UITools.GTR("将对工具 Tool{0} 所夹持的负载 Load{1} 进行负载辨识，Load{1} 的质量为 {2} kg。")
                        .Replace("{0}", _curToolID.ToString()).Replace("{1}", _lastLoadID.ToString()).Replace("{2}", this._panelIDMassSet.txtPage5Mass.Text);
                    this._panelIDidentifyV4R24C3.labelPage6Tips.Text = this._panelIDidentify.labelPage6Tips.Text;
                }
                else if (this._panelIDMassSet.radiobtnMassNo.Checked)
                {
                    this._panelIDidentify.labelPage6Tips.Text =  UITools.GTR("将对工具 Tool{0} 所夹持的负载 Load{1} 进行负载辨识，Load{1} 的质量未知。").Replace("{0}", _curToolID.ToString()).Replace("{1}", _lastLoadID.ToString());
                    this._panelIDidentifyV4R24C3.labelPage6Tips.Text = this._panelIDidentify.labelPage6Tips.Text;
                }
                // On the newer path, page 5 is first, so Prev on page 6 is the only way back to
                // mass set.
                if (this._isNewerThan24C3)
                {
                    this._panelLoadIdetify.btnPrevStep.Enabled = true;
                }
            }
        }

        private void btnGetCurJP1_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->P1取当前点"));
            M_JPos curjpos = new M_JPos();
            // The editor changes only when the current position is read. Otherwise it keeps its
            // previous values.
            if (MController.GetInstance().GetPosition().GetCurJPos(ref curjpos))
            {
                UITools.SetPosEditValue(this._panelIDCalibrate.txtP1, curjpos);
            }
        }

        private void btnGetCurJP2_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->P2取当前点"));
            M_JPos curjpos = new M_JPos();
            if (MController.GetInstance().GetPosition().GetCurJPos(ref curjpos))
            {
                UITools.SetPosEditValue(this._panelIDCalibrate.txtP2, curjpos);
            }
        }

        /// <summary>
        /// Returns from the calibration page to the info page without starting anything.
        /// </summary>
        private void btnPage2GoBack_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->返回"));
            this.ShowPage(1);
            this._identifyCurPage = 1;
        }

        /// <summary>
        /// The calibration run sends the P1 and P2 joints with idOrCalFlag 0. A point that fails to
        /// parse shows the retake-point prompt.
        /// </summary>
        private void btnIDCalibStart_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->开始空载校准"));
            M_LoadIdentifyData curLoadData = new M_LoadIdentifyData();
            // An OK/Cancel confirmation, where Cancel does nothing.
            DialogResult flag = XtraMessageBox.Show(UITools.GTR("即将进行空载校准，请确认：\n（1）没有负载安装在机器人末端；\n（2）已经切换至“自动模式”；\n（3）无人靠近机器人。"), UITools.GTR("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (flag == DialogResult.OK)
            {
                try
                {
                    // jPos[0] carries P1 and jPos[1] carries P2, read from the two calibration
                    // editors.
                    UITools.GetPosEditValue(this._panelIDCalibrate.txtP1, ref curLoadData.jPos[0]);
                    UITools.GetPosEditValue(this._panelIDCalibrate.txtP2, ref curLoadData.jPos[1]);
                    curLoadData.idOrCalFlag = 0;
                    // An illegal trajectory returns before the running flag is touched, and this
                    // method shows no message of its own.
                    if(!this.Presenter.IsTrajectoryLegal(curLoadData))
                    { return;}
                    // Must be set before the run starts. getPageIndex reads this flag later to
                    // send the finish event to the calibration pages (4/2) instead of the
                    // identification pages (8/6).
                    this.Presenter.MLoad.SetRunningFlag(0);
                    // If NoLoadCalib fails, the page stays at 2 and the running flag remains 0.
                    bool b_flag = this.Presenter.MLoad.NoLoadCalib(curLoadData);
                    if (b_flag)
                    {
                        // The identify state is set only after the controller accepts the run, so
                        // exit and release send RunStop only for accepted runs.
                        MelraLia.MController.GetInstance().SetIdentifyState(true);
                        _timer.Start();
                        this.ShowPage(3);
                        this._panelIDCalibOngoning.labelPage3Tips.Text = calibratingMsg + "...";
                        this._identifyCurPage = 3;
                    }
                }
                catch (Exception error)
                {
                    XtraMessageBox.Show(UITools.GTR("点位数据异常，请重新取点！"), UITools.GTR("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    Logger.LogError(error.ToString());
                }
            }
        }

        /// <summary>
        /// The page and state revert only if the controller accepts the stop.
        /// </summary>
        private void btnIDCalibEnd_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->终止校准"));
            // A refused stop leaves page 3, the timer and the identify state as they were.
            bool flag = this.Presenter.MLoad.RunStop(_endIdentifyFlag);
            if (flag)
            {
                _timer.Stop();
                this.ShowPage(2);
                this._identifyCurPage = 2;
                // StopThread follows the accepted stop, matching the cleanup on exit.
                this.Presenter.MLoad.StopThread();
                MelraLia.MController.GetInstance().SetIdentifyState(false);
            }
        }

        /// <summary>
        /// Re-reads the trajectory, so the info page shows the points just calibrated.
        /// </summary>
        private void btnIDCalibOK_Click(object sender, System.EventArgs e)
        {
            // Re-reads the trajectory from the controller rather than reusing the points typed on
            // page 2.
            M_LoadIdentifyData trajectoryData = new M_LoadIdentifyData();
            this.Presenter.MLoad.GetTrajectory(ref trajectoryData);
            RefreshTrajectoryInfo(trajectoryData);
            if (trajectoryData.calibrateFlag == 1)
            {
                ShowTrajectoryInfo(true);
            }
            else if (trajectoryData.calibrateFlag == 0)
            {
                ShowTrajectoryInfo(false);
            }
            this.ShowPage(1);
            this._identifyCurPage = 1;
            MelraLia.MController.GetInstance().SetIdentifyState(false);
            // A finished calibration lets the operator continue from the info page to mass set.
            _panelLoadIdetify.btnNextStep.Enabled = true;
        }

        /// <summary>
        /// The mass field is editable only when the mass is marked as known.
        /// </summary>
        private void radiobtnMassYes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this._panelIDMassSet.radiobtnMassYes.Checked)
            {
                this._panelIDMassSet.txtPage5Mass.Enabled = true;
            }
            else if (this._panelIDMassSet.radiobtnMassNo.Checked)
            {
                this._panelIDMassSet.txtPage5Mass.Enabled = false;
            }
        }

        /// <summary>
        /// The identification run sends the mass (0.0 when unknown), the load and tool numbers, and
        /// idOrCalFlag 2. The page changes only if the controller accepts the start.
        /// </summary>
        private void btnIDidentifyStart_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->开始辨识"));
            M_LoadIdentifyData curLoadData = new M_LoadIdentifyData();
            DialogResult flag = XtraMessageBox.Show(UITools.GTR("即将进行负载辨识，请确认： \n（1）已将负载安装在机器人末端；\n（2）已经切换至“自动模式”； \n（3）无人靠近机器人。"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            // Only Yes proceeds, and No does nothing.
            if (flag == DialogResult.Yes)
            {
                try
                {
                    if (this._panelIDMassSet.radiobtnMassNo.Checked)
                    {
                        curLoadData.identifyMass = 0.0;
                    }
                    else
                    {
                        // The mass text is parsed again here. A bad value throws, and the catch
                        // below only logs it.
                        curLoadData.identifyMass = Convert.ToDouble(this._panelIDMassSet.txtPage5Mass.Text);
                    }
                    curLoadData.loadNumber = (Int16)_lastLoadID;
                    curLoadData.toolNumber = (Int16)_curToolID;
                    curLoadData.idOrCalFlag = 2;
                    // Newer controllers reject the run if the IdentifyPoint joints are too close
                    // together. Then all six rows of IdentifyPoint (three trajectories, start and
                    // end) go into jPos, along with the install angles and the work object.
                    if (_isNewerThan24C3)
                    {
                        if(!Presenter.IsJointValueTooClose(Presenter.IdentifyPoint))
                        {
                            return;
                        }
                        curLoadData.InstallAngleX = Presenter.Alpha;
                        curLoadData.InstallAngleY = Presenter.Beta;
                        // IdentifyPoint is indexed [row][joint], six by six. Row i goes into
                        // jPos[i], and each of its six joints goes into JointData.
                        for (int i = 0; i < 6; i++)
                        {
                            for (int j = 0; j < 6; j++)
                            {
                                curLoadData.jPos[i].JointData[j] = Presenter.IdentifyPoint[i][j];
                            }
                        }
                        // Unchecked speeds fall back to the same per-axis defaults the wizard
                        // starts with: 30 for 4 axes, 100 otherwise.
                        if (_speed2IsCheck)
                        {
                            curLoadData.traj2Speed = _traj2Speed;
                        }
                        else
                        {
                            curLoadData.traj2Speed = Presenter.RobotAxisNum == 4 ? 30 : 100;
                        }
                        if (_speed3IsCheck)
                        { 
                            curLoadData.traj3Speed = _traj3Speed;
                        }
                        else
                        {
                            curLoadData.traj3Speed = Presenter.RobotAxisNum == 4 ? 30 : 100;
                        }
                        // Only newer controllers receive the work object number.
                        curLoadData.wobjNumber = (Int16)_curWobjID;
                    }
                    else
                    {
                        // Older controllers take P1 and P2 from the page-6 labels that
                        // RefreshTrajectoryInfo filled.
                        UITools.GetJPosLabelData(this._panelIDidentify.JposPage6P1, ref curLoadData.jPos[0]);
                        UITools.GetJPosLabelData(this._panelIDidentify.JposPage6P2, ref curLoadData.jPos[1]);
                    }
                    // Flag 1 makes the finish or abort event for this run land on page 8 or page
                    // 6.
                    this.Presenter.MLoad.SetRunningFlag(1);
                    bool b_flag = this.Presenter.MLoad.LLoadIdentify(curLoadData);
                    if (b_flag)
                    {
                        // As with calibration, the state and the animation start only after the
                        // controller accepts the run.
                        MelraLia.MController.GetInstance().SetIdentifyState(true);
                        _timer.Start();
                        this.ShowPage(7);
                        this._panelIDidentifyOngoing.labelPage7Tips.Text = identificatingMsg + "...";
                        this._identifyCurPage = 7;
                    }
                }
                catch (Exception error)
                {
                    Logger.LogError(error.ToString());
                }
            }
        }

        /// <summary>
        /// Works like btnIDCalibEnd_Click for the identification run: after an accepted stop it
        /// returns to page 6.
        /// </summary>
        private void btnIDidentifyEnd_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->终止辨识"));
            bool flag = this.Presenter.MLoad.RunStop(_endIdentifyFlag);
            if (flag)
            {
                _timer.Stop();
                this.ShowPage(6);
                this._identifyCurPage = 6;
                this.Presenter.MLoad.StopThread();
                MelraLia.MController.GetInstance().SetIdentifyState(false);
            }
        }

        /// <summary>
        /// After confirmation, going back to page 6 marks the result as handled, so no further
        /// prompt appears for it.
        /// </summary>
        private void btnPage8GoBack_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->返回"));
            if (!_saveIdentifyResuleFlag)
            {
                DialogResult flag = XtraMessageBox.Show(UITools.GTR("检测到您还未应用此辨识结果，是否放弃当前辨识结果，并退出当前页面？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (flag != DialogResult.Yes)
                {
                    Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->返回->否"));
                    return;
                }
                else
                    Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->返回->是"));
            }
            this.ShowPage(6);
            this._identifyCurPage = 6;
            _saveIdentifyResuleFlag = true;
        }

        private void btnIDidentifyApply_Click(object sender, System.EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->应用此结果"));
            // The mass, centroid and inertia limits come from the controller. Orientation uses a
            // fixed range of -180 to 180.
            double minMassV = MController.GetInstance().GetLoad().GetMinMass();
            double maxMassV = MController.GetInstance().GetLoad().GetMaxMass();
            double minCenterV = MController.GetInstance().GetLoad().GetMinCentroid();
            double maxCenterV = MController.GetInstance().GetLoad().GetMaxCentroid();
            double minOrientV = -180;
            double maxOrientV = 180;
            double minInertia = MController.GetInstance().GetLoad().GetMinInertia();
            double maxInertia = MController.GetInstance().GetLoad().GetMaxInertia();

            MLoadData tempData = new MLoadData();
            try
            {
                // Parses the shown result. If a field fails to parse, the catch below asks for a
                // new identification.
                tempData.Mass = Convert.ToDouble(this._panelIDidentifyFinish.txtIDResultMass.Text);
                UITools.GetPosEditValue(this._panelIDidentifyFinish.loadIdResEdit, ref tempData);
                bool flag = false;
                // Range checks on mass, centre of gravity, orientation (±180) and inertia, one
                // index per axis. Any value out of range only raises a confirmation. The values
                // are sent unchanged.
                for (int i = 0; i < 3; i++)
                {
                    if (tempData.Mass > maxMassV || tempData.Mass < minMassV)
                    {
                        flag = true;
                    }
                    if (tempData.Com[i] > maxCenterV || tempData.Com[i] < minCenterV)
                    {
                        flag = true;
                    }
                    if (tempData.Orient[i] > maxOrientV || tempData.Orient[i] < minOrientV)
                    {
                        flag = true;
                    }
                    if (tempData.Inertia[i] > maxInertia || tempData.Inertia[i] < minInertia)
                    {
                        flag = true;
                    }
                }
                // For example, with a maximum mass of 10 and a result of 12.5, the flag is set and
                // Yes is needed before the values are sent.
                if (flag)
                {
                    DialogResult result = XtraMessageBox.Show(UITools.GTR("辨识结果超出负载参数输入范围，请确认辨识流程是否\n正确！若继续应用，相应超出参数将修改为上/下限值！"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result != DialogResult.Yes)
                    {
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->应用此结果->否"));
                        return;
                    }
                    else
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->应用此结果->是"));
                }
                // Writes to the load the wizard was opened for (_lastLoadID). The settings page
                // then reloads from the combo's current load.
                bool result1 = this.Presenter.MLoad.SetLoadParam((ushort)_lastLoadID, tempData);
                if (result1)
                {
                    Logger.PrintMessage(UITools.GTR("负载Load{0}参数下发成功").Replace("{0}",_lastLoadID.ToString()));
                    M_LoadData curLoadData = new M_LoadData();
                    this.Presenter.MLoad.Refresh(this.LoadId, ref curLoadData);
                    this.LoadData = curLoadData;
                    // Only a successful write marks the result as applied. A failed write leaves
                    // the exit and go-back prompts in place.
                    _saveIdentifyResuleFlag = true;
                }
                else
                {
                    Logger.PrintMessage(UITools.GTR("负载Load{0}参数下发失败").Replace("{0}", _lastLoadID.ToString()));
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show(UITools.GTR("辨识结果数据异常，请重新辨识！"), UITools.GTR("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Hold to move: MouseDown starts the motion and MouseUp stops it. The current position is
        /// read first, so joints the label does not set keep their present values.
        /// </summary>
        private void btnIDGotoP1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->运动到P1"));
            if (!MoveToPointCheck()) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【负载】-【负载辨识】-【运动到P1】无法使用.");
                return;
            }
            M_JPos curjpos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref curjpos);
            UITools.GetJPosLabelData(this._panelIDidentify.JposPage6P1, ref curjpos);
            bool b_flag = MController.GetInstance().GetMotion().JointMoveToPointStart(curjpos);
        }

        /// <summary>
        /// Stop is sent only when the mode checks pass. If they fail, the method returns without a
        /// message and without a stop.
        /// </summary>
        private void btnIDGotoP1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!MoveToPointCheck(false)) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【负载】-【负载辨识】-【运动到P1】无法使用.");
            }
            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        private void btnIDGotoP2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->运动到P2"));
            if (!MoveToPointCheck()) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【负载】-【负载辨识】-【运动到P2】无法使用.");
                return;
            }
            M_JPos curjpos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref curjpos);
            UITools.GetJPosLabelData(this._panelIDidentify.JposPage6P2, ref curjpos);
            bool b_flag = MController.GetInstance().GetMotion().JointMoveToPointStart(curjpos);
        }

        private void btnIDGotoP2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!MoveToPointCheck(false)) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【负载】-【负载辨识】-【运动到P2】无法使用.");
            }
            MController.GetInstance().GetMotion().MoveToPointStop();
        }
        
        /// <summary>
        /// Same hold-to-move pattern as P1 on page 6, but the target joints come from the
        /// calibration editor txtP1.
        /// </summary>
        private void btnIDGoToCalibP1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->运动到P1"));
            if (!MoveToPointCheck()) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【负载】-【负载辨识】-【运动到P1】无法使用.");
                return;
            }
            M_JPos curjpos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref curjpos);
            UITools.GetPosEditValue(this._panelIDCalibrate.txtP1, ref curjpos);
            
            bool b_flag = MController.GetInstance().GetMotion().JointMoveToPointStart(curjpos);
        }

        private void btnIDGoToCalibP1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!MoveToPointCheck(false)) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【负载】-【负载辨识】-【运动到P1】无法使用.");
            }
            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        /// <summary>
        /// Same as the P1 variant, with the target taken from txtP2.
        /// </summary>
        private void btnIDGoToCalibP2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->运动到P2"));
            if (!MoveToPointCheck()) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【负载】-【负载辨识】-【运动到P2】无法使用.");
                return;
            }
            M_JPos curjpos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref curjpos);
            UITools.GetPosEditValue(this._panelIDCalibrate.txtP2, ref curjpos);
            bool b_flag = MController.GetInstance().GetMotion().JointMoveToPointStart(curjpos);
        }

        private void btnIDGoToCalibP2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!MoveToPointCheck(false)) return;
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【负载】-【负载辨识】-【运动到P2】无法使用.");
            }
            MController.GetInstance().GetMotion().MoveToPointStop();
        }
        /// <summary>
        /// Jog-to-point requires manual mode, a stopped program and no debugging. A result of 0
        /// from IsAnyIndAxisOnMoving also blocks it, but only warns on MouseUp, so the move
        /// started is stopped all the same. MouseUp passes false to skip only the first
        /// warning, since MouseDown has already printed it.
        /// </summary>
        private bool MoveToPointCheck(bool printMsg = true)
        {
            // All three conditions must hold: teach mode, run status stopped, and no debugging on
            // the active controller.
            if (MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH || 
                MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP ||
                 BLL.ControllerManager.ControllerManager.GetActiveController().IsDebugging)
            {
                if (printMsg)
                {
                    Logger.PrintTranslatedWarning("请在手动模式，非调试状态下，进行运动到点操作.");
                }
                return false;
            }
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 运动到点功能无法使用.");
                if (printMsg) return false;
            }
            return true;
        }

        private void btnPrevTraj_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->上一轨迹"));
            // At trajectory 0 nothing changes. Moving back never touches _thirdTrajIsEdit or the
            // Start button.
            if (_curEditTrajNo == 0)
            {
                return;
            }
            else
            {
                _curEditTrajNo--;
                LabelColorful(_curEditTrajNo);
                UpdateEditState(_curEditTrajNo);
                UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
                UpdateTraj23SpeedCtrl(_curEditTrajNo);
            }
        }

        private void btnNextTraj_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->下一轨迹"));
            // At trajectory 2 nothing changes. Otherwise the order is: move the index, recolour
            // the labels, set the joint locks, load the values, then update the flag and the speed
            // controls.
            if (_curEditTrajNo == 2)
            {
                return;
            }
            else
            {
                _curEditTrajNo++;
                LabelColorful(_curEditTrajNo);
                UpdateEditState(_curEditTrajNo);
                UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
                // Reaching trajectory 2 sets the flag, and the line below enables Start right
                // away.
                UpdateTrajIsEditFlag(_curEditTrajNo);
                _panelIDidentifyV4R24C3.btnIDidentifyStartC3.Enabled = _thirdTrajIsEdit;
                UpdateTraj23SpeedCtrl(_curEditTrajNo);
            }
        }

        /// <summary>
        /// Reloads the previous trajectories from the controller after a Yes. No cancels with only
        /// a log entry.
        /// </summary>
        private void btnUseLastTrajValue_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->所有轨迹使用上次值"));
            DialogResult flag = XtraMessageBox.Show(UITools.GTR("请确认是否使用上一次的辨识轨迹，\n使用后，当前所有轨迹将被覆盖。\n选择“是”将继续操作，选择“否”将取消操作。"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (flag != DialogResult.Yes)
            {
                Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->所有轨迹使用上次值->否"));
                return;
            }
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->所有轨迹使用上次值->是"));
            // Despite the confirmation text, only the current trajectory's editors are refreshed.
            // The other rows wait until they are navigated to.
            bool getPointflag = Presenter.GetIdentifyTrajectoryFromRc();
            if (getPointflag)
            {
                UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
            }
        }

        private void btnUseRecommendTrajValue_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->所有轨迹使用推荐值"));
            DialogResult flag = XtraMessageBox.Show(UITools.GTR("请确认是否使用推荐辨识轨迹，\n使用后，当前所有轨迹将被覆盖。\n选择“是”将继续操作，选择“否”将取消操作。"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (flag != DialogResult.Yes)
            {
                Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->所有轨迹使用推荐值->否"));
                return;
            }
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->所有轨迹使用推荐值->是"));
            // cmdFlag 0 is sent with trajNo 0 and row 0, and the last argument to GetRecommenPoint
            // is false here but true for the single-trajectory requests.
            M_LoadIdentifyRecommendTraj trajData = new M_LoadIdentifyRecommendTraj();
            trajData.cmdFlag = 0;
            trajData.trajNo = 0;
            trajData.installAngleX = Presenter.Alpha;
            trajData.installAngleY = Presenter.Beta;
            // The request is for all trajectories (trajNo 0, row 0).
            trajData.trajPointType = 0;//0表示生成具有保护性的辨识轨迹
            // Only the editors of the current trajectory are refreshed from IdentifyPoint.
            if (Presenter.GetRecommenPoint(0, trajData, false))
            {
                UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
            }
        }

        private void btnGetCurPosV4R24C3_Click(object sender, EventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->取当前点"));
            M_JPos curjpos = new M_JPos();
            M_LoadIdentifyRecommendTraj trajData = new M_LoadIdentifyRecommendTraj();
            string thirdPointTips = UITools.GTR("为确保辨识精度，J1、J3、J4、J5将使用推荐值，是否执行此操作？\n点击“是”将使用推荐值；点击“否”将使用当前位置角度值。");
            // Nothing is sent if the current position cannot be read.
            bool getPointflag = MController.GetInstance().GetPosition().GetCurJPos(ref curjpos);
            if (getPointflag)
            {
                // cmdFlag 1 with trajNo set to the edited trajectory, the same request shape that
                // J1J6EditStartC3_Validating sends.
                trajData.cmdFlag = 1;
                trajData.installAngleX = Presenter.Alpha;
                trajData.installAngleY = Presenter.Beta;
                trajData.trajNo = _curEditTrajNo;
                for (int i = 0; i < 6; i++)
                {
                    // The captured joints become the start row 2n. For later trajectories, the end
                    // row also carries the editable end joints, so the recommended path keeps
                    // them.
                    trajData.recommenPoint[2 * _curEditTrajNo][i] = (float)curjpos.JointData[i];
                }
                // For example, trajectory 2 on a 6-axis robot puts all six current joints in row 4
                // and the end J5 and J6 in row 5. On a 4-axis robot, row 5 gets end J1 to J4.
                if (_curEditTrajNo != 0)
                {
                    if (Presenter.RobotAxisNum == 6)
                    {
                        trajData.recommenPoint[2 * _curEditTrajNo + 1][4] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[4];
                        trajData.recommenPoint[2 * _curEditTrajNo + 1][5] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[5];
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            trajData.recommenPoint[2 * _curEditTrajNo + 1][i] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[i];
                        }
                    }
                }
                // On 6-axis robots, trajectories 1 and 2 ask whether to use recommended values
                // (type 0) or keep the current angles (type 1). Cancel aborts the call.
                if (_curEditTrajNo != 2 && Presenter.RobotAxisNum == 6)
                {
                    DialogResult flag = XtraMessageBox.Show(thirdPointTips, UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (flag == DialogResult.Yes)
                    {
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->取当前点->是"));
                        trajData.trajPointType = 0;
                    }
                    else if (flag == DialogResult.No)
                    {
                        Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->取当前点->否"));
                        trajData.trajPointType = 1;
                    }
                    else
                    { return; }
                }
                // The row passed is 2n, the start row of the edited trajectory.
                if (Presenter.GetRecommenPoint(2 * _curEditTrajNo, trajData, true))
                {
                    UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
                }
            }
        }

        /// <summary>
        /// All six joints are taken from the editor. On 4-axis robots this includes the hidden J5
        /// and J6 values.
        /// </summary>
        private void btnIDGotoStartC3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->运动到起点"));
            // Unlike the page-6 P1 and P2 buttons, no separate independent-axis check follows.
            // Only MoveToPointCheck's own test applies.
            if (!MoveToPointCheck()) return;
            M_JPos curjpos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref curjpos);
            for (int i = 0; i < 6; i++)
            {
                curjpos.JointData[i] = _panelIDidentifyV4R24C3.j1J6EditStartC3.EditValue[i];
            }
            bool b_flag = MController.GetInstance().GetMotion().JointMoveToPointStart(curjpos);
        }

        /// <summary>
        /// Same as the start-point move, with all six joints taken from the end editor.
        /// </summary>
        private void btnIDGotoEndC3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Logger.LogOperation(DTOTools.GTR("控制器参数设置->安装参数->负载->负载辨识->运动到终点"));
            if (!MoveToPointCheck()) return;
            M_JPos curjpos = new M_JPos();
            MController.GetInstance().GetPosition().GetCurJPos(ref curjpos);
            for (int i = 0; i < 6; i++)
            {
                curjpos.JointData[i] = _panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[i];
            }
            bool b_flag = MController.GetInstance().GetMotion().JointMoveToPointStart(curjpos);
        }

        /// <summary>
        /// One handler stops both the start and the end moves, after the same silent mode check.
        /// </summary>
        private void btnIDGotoStartOrEndC3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!MoveToPointCheck(false)) return;
            MController.GetInstance().GetMotion().MoveToPointStop();
        }

        /// <summary>
        /// A valid start point is sent as type 1 (keep given values), and the controller
        /// regenerates the trajectory. An invalid point keeps focus in the editor.
        /// </summary>
        private void J1J6EditStartC3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A false result from IsJointValueUltralimit rejects the values and keeps focus in the
            // editor.
            if (!Presenter.IsJointValueUltralimit(_panelIDidentifyV4R24C3.j1J6EditStartC3.EditValue))
            {
                e.Cancel = true;
                return;
            }
            M_LoadIdentifyRecommendTraj trajData = new M_LoadIdentifyRecommendTraj();
            trajData.cmdFlag = 1;
            trajData.trajNo = _curEditTrajNo;
            trajData.installAngleX = Presenter.Alpha;
            trajData.installAngleY = Presenter.Beta;
            trajData.trajPointType = 1;
            for (int i = 0; i < 6; i++)
            {
                trajData.recommenPoint[2 * _curEditTrajNo][i] = (float)_panelIDidentifyV4R24C3.j1J6EditStartC3.EditValue[i];
            }
            // End joints the trajectory may move are sent along, so the regenerated path keeps
            // them. Trajectory 0 sends only its start row.
            if (_curEditTrajNo != 0)
            {
                if (Presenter.RobotAxisNum == 6)
                {
                    trajData.recommenPoint[2 * _curEditTrajNo + 1][4] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[4];
                    trajData.recommenPoint[2 * _curEditTrajNo + 1][5] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[5];
                }
                else
                {
                    for (int i = 0; i < 4; i++)
                    {
                        trajData.recommenPoint[2 * _curEditTrajNo + 1][i] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[i];
                    }
                }
            }
            if (Presenter.GetRecommenPoint(2 * _curEditTrajNo, trajData, true))
            {
                // If the request fails, the editors keep the values as typed.
                UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
            }
        }

        /// <summary>
        /// End point edits are written straight into IdentifyPoint without asking the controller.
        /// </summary>
        private void J1J6EditEndC3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Presenter.IsJointValueUltralimit(_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue))
            {
                e.Cancel = true;
                return;
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    // Row 2n+1 of the shared array is overwritten; for example, trajectory 1
                    // writes row 3. btnIDidentifyStart_Click later sends this array.
                    Presenter.IdentifyPoint[2 * _curEditTrajNo + 1][i] = (float)_panelIDidentifyV4R24C3.j1J6EditEndC3.EditValue[i];
                }
                // Writing the editors back passes each value through float, so the editor shows
                // the float-rounded values that were stored.
                UpdateEditValue(_curEditTrajNo, Presenter.IdentifyPoint);
            }
        }

        /// <summary>
        /// Rejects joint edits typed by a user without ES authority. Programmatic fills pass
        /// because _isPageEdit is false while they run. With no active controller, every change is
        /// allowed.
        /// </summary>
        private void ToolSettingsSubView_EditValueChanging(object sender, ChangingEventArgs e)
        {
            Controller controller = BLL.ControllerManager.ControllerManager.GetActiveController();
            if (controller == null)
            {
                return;
            }
            // A user who passes ConfirmUserAuthority for USER_MANAGE may edit freely. Any other
            // user is blocked only while _isPageEdit is true.
            if (!controller.ConfirmUserAuthority(M_EUSER_MODE.USER_MANAGE, false))
            {
                if (_isPageEdit)
                {
                    Logger.PrintMessage(DTOTools.GTR("用户权不符，操作无效"));
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The checkbox is shared, so the state is stored for whichever trajectory is being edited.
        /// </summary>
        private void InoLabelTraj23Speed_CheckedChanged(object sender, EventArgs e)
        {
            // The speed box is enabled only while the checkbox is checked.
            _panelIDidentifyV4R24C3.inoEditTraj23Speed.Enabled = _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked;
            if (_curEditTrajNo == 1)
            {
                _speed2IsCheck = _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked;
            }
            else if (_curEditTrajNo == 2)
            {
                _speed3IsCheck = _panelIDidentifyV4R24C3.inoLabelTraj23Speed.Checked;
            }
        }

        private void InoEditTraj23Speed_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender == null)
                return;
            var textEdit = sender as DevExpress.XtraEditors.TextEdit;
            // Values are clamped to 1..100 with a small tolerance: 0.5 and 1.0000005 both become
            // 1, 100.0000005 stays, and 150 becomes 100.
            double value = Convert.ToDouble(textEdit.Text);
            if (value < 1.000001)
            {
                textEdit.Text = "1";
            }
            else if (value > 100.000001)
            {
                textEdit.Text = "100";
            }
            // Parsed again so the stored value matches the text after clamping.
            value = Convert.ToDouble(textEdit.Text);
            // Trajectory 0 has no custom speed, and UpdateTraj23SpeedCtrl hides the box for it, so
            // nothing is stored.
            if (_curEditTrajNo == 1)
            {
                _traj2Speed = value;
            }
            else if (_curEditTrajNo == 2)
            {
                _traj3Speed = value;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container. The timer and the controller event are released by
        /// ReleaseModelEvents, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panelMain sits at 5,5 inside the 5-pixel padding, grows and shrinks
        /// with its content, and is at least 200 by 200.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMain.Location = new System.Drawing.Point(5, 5);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.MinimumSize = new System.Drawing.Size(200, 200);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(200, 200);
            this.panelMain.TabIndex = 0;
            // 
            // LoadSettingsSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelMain);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "LoadSettingsSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(210, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
