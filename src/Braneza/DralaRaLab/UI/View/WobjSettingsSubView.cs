/*
 * Edits one work-object record and calibrates its user and object frames, switching a single host
 * panel between a coordinate panel and a calibration panel that is built on first use. Property
 * accessors convert between the switches, combo boxes and pose edits and the presenter's
 * M_WobjData, turning enum values into display names through Presenter.MWobj. The _isRefreshing
 * flag mutes change handlers while code writes controls, and _isSaved marks unsaved edits that
 * combWobj_SelectedIndexChanged offers to save before it loads another record. Calibration runs in
 * order: take points into the presenter's point table, compute results, then apply them to
 * UFrame/OFrame and save. InitSubView and the properties use Presenter, so DataBind comes first;
 * background work returns to the UI thread through the SynchronizationContext captured in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.ControllerManager;
using DevExpress.XtraGrid.Views.Grid;
using System.Threading.Tasks;
using System.Threading;
using MelraLia;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// All view state is held in private flags here. The presenter reads and writes the record
    /// through the public properties, and the control's own handlers keep the flags current.
    /// </summary>
    public class WobjSettingsSubView : XtraUserControl, IDisposable
    {
        public WobjSettingsPresenter Presenter { get; set; }

        /// <summary>
        /// The coordinate panel is created with the view and added to panelMain by the constructor.
        /// _panelCalib stays null until the first calibrate click builds it and binds its handlers.
        /// Handlers reached only from that panel can use it directly, but ViewShowRefresh and
        /// OnCurrentIdChange check it for null first.
        /// </summary>
        public WobjSettingsCoordinateView _panelWobj = new WobjSettingsCoordinateView();
        public WobjSettingsCalibrationView _panelCalib;

        /// <summary>
        /// Id of the record whose values are in the controls. When the combo changes, WobjId
        /// already gives the new id, so this field is the only way to compare or save the previous
        /// record's edits before the new one is loaded.
        /// </summary>
        private int _lastWobjID;
        /// <summary>
        /// Cleared by SettingChangeEvent on any user edit. Set again after a save, after a reload
        /// of the record, or when a reload shows the edits match the stored data.
        /// </summary>
        private bool _isSaved = true;
        /// <summary>
        /// True while code itself writes controls. SettingChangeEvent,
        /// CheckRobHoldAndUFFixReasonable and comCalib_EditValueChanging return early while it is
        /// set, so loading values neither marks the record unsaved nor shows warnings or prompts.
        /// </summary>
        private bool _isRefreshing = false;

        /// <summary>
        /// Result of Presenter.RefreshCalibratePoints at the last calibrate click.
        /// SetCalibControlsShow uses it to choose between refreshing the stored points and
        /// rebuilding an empty table for the chosen methods.
        /// </summary>
        private bool _isExistCalibData = false;
        /// <summary>
        /// Set when a point is taken, and cleared by a successful calculation or by cancel. While
        /// set, cancel asks before leaving the calibration panel.
        /// </summary>
        private bool _isCalibPointDataModified = false;
        /// <summary>
        /// Set only by a successful calculation. A change of method or a cancel clears it, and
        /// apply refuses to run without it, so results from old points can never be applied.
        /// </summary>
        private bool _isCalibSucess = false;
        /// <summary>
        /// False between a successful calculation and apply, so cancel warns that the computed
        /// result will be lost.
        /// </summary>
        private bool _isCalibResultApply = true;

        #region 属性

        /// <summary>
        /// True while the coordinate panel is showing. showCoordinateView and showCalibrationView
        /// toggle the panels' visibility, so this tells the host which set of buttons fits.
        /// </summary>
        public bool ButtonVisable => _panelWobj.Visible;

        /// <summary>
        /// Scans every MWobjId value and compares its display name with the combo text. The last
        /// match wins, and no match returns 0. Example: if the text equals the name of value 3, the
        /// result is 3. Id 0 is the case SetControlsEnabled and combUFFix_SelectedIndexChanged
        /// treat as not editable.
        /// </summary>
        public int WobjId
        {
            get
            {
                int wobjId = 0;
                foreach (MWobjId tempWobj in Enum.GetValues(typeof(MWobjId)))
                {
                    if (Presenter.MWobj.WobjIdNameSearch(tempWobj).Equals(_panelWobj.combWobj.Text))
                        wobjId = (int)tempWobj;
                }

                return wobjId;
            }
        }

        /// <summary>
        /// 工件数据
        /// </summary>
        public M_WobjData WobjData
        {
            get
            {
                // Builds a new record from the current control values on each read.
                // combWobj_SelectedIndexChanged compares it with the stored record to decide
                // whether anything changed.
                M_WobjData wobjData = new M_WobjData();
                wobjData.RobHold = RobHold;
                wobjData.UFFix = UFFix;
                wobjData.UFMec = UFMec;
                wobjData.UFrame = UFrame;
                wobjData.OFrame = OFrame;

                return wobjData;
            }
            set
            {
                // Writing five properties fires text and toggle events. The flag keeps those
                // events from marking the record unsaved or running the RobHold/UFFix check
                // partway through the assignment.
                _isRefreshing = true;
                RobHold = value.RobHold;
                UFFix = value.UFFix;
                UFMec = value.UFMec;
                UFrame = value.UFrame;
                OFrame = value.OFrame;
                _isRefreshing = false;
            }
        }

        public bool RobHold
        {
            get { return _panelWobj.switchRobHold.IsOn; }
            set { _panelWobj.switchRobHold.IsOn = value; }
        }

        /// <summary>
        /// 机械工件安装法兰坐标系号
        /// </summary>
        public sbyte[] UFMec
        {
            get
            {
                // Encodes the box text with Encoding.Default, and the cast through object lets the
                // byte array be read as sbyte[]. The bytes then go into a fixed 18-slot array, and
                // unused slots stay zero. Example: "AB" gives {65, 66, 0, … 0} with eighteen
                // entries in all.
                sbyte[] value = new sbyte[18];

                sbyte[] temp_value = (sbyte[])(object)Encoding.Default.GetBytes(_panelWobj.txtUFMec.Text);

                for (int i = 0; i < temp_value.Length; i++)
                {
                    value[i] = temp_value[i];
                }

                return value;
            }
            set
            {
                // When ConvertHelper turns the array into the string "0", the box is left empty
                // instead, so an all-zero record shows no text.
                _panelWobj.txtUFMec.Text = ConvertHelper.SbyteArrToString(value) == "0" ? "" : ConvertHelper.SbyteArrToString(value);
            }
        }

        /// <summary>
        /// UF是否被固定
        /// </summary>
        public bool UFFix
        {
            // True only when the combo text equals the FIXED_TRUE display name. Any other text,
            // including an empty box, reads as false.
            get { return _panelWobj.combUFFix.Text == Presenter.MWobj.UserFrameFixedNameSearch(MUserFrameFixed.FIXED_TRUE); }
            // Writes one of the two display names, so the getter's string comparison turns the
            // value straight back into the bool.
            set { _panelWobj.combUFFix.Text = value ? Presenter.MWobj.UserFrameFixedNameSearch(MUserFrameFixed.FIXED_TRUE) : Presenter.MWobj.UserFrameFixedNameSearch(MUserFrameFixed.FIXED_FALSE); }
        }

        /// <summary>
        /// 工件坐标系
        /// </summary>
        public M_Pose UFrame
        {
            get
            {
                M_Pose pos = new M_Pose();
                // A new M_Pose is filled from the six-value edit on each read, so callers never
                // share a pose object with the control.
                UITools.GetPosEditValue(_panelWobj.txtUFrame, ref pos);
                return pos;
            }
            set
            {
                // Used by btnCalibApply_Click to copy a computed result into the edit before the
                // record is saved.
                UITools.SetPosEditValue(_panelWobj.txtUFrame, value);
            }
        }

        //是否展示UFrame
        public bool ShowUFrame
        {
            set
            {
                // When UFrame is not being calibrated, its result field is disabled and the label
                // says it stays unchanged. btnCalibApply_Click likewise skips UFrame for
                // NO_MODIFY.
                _panelCalib.CalibUFrame.Enabled = value;
                if (value)
                {
                    _panelCalib.labelUFrame.Text = "UFrame";
                }
                else
                {
                    _panelCalib.labelUFrame.Text = UITools.GTR("UFrame不做更改");
                }
            }
        }

        /// <summary>
        /// 对象坐标系
        /// </summary>
        public M_Pose OFrame
        {
            get
            {
                M_Pose pos = new M_Pose();
                UITools.GetPosEditValue(_panelWobj.txtOFrame, ref pos);
                return pos;
            }
            set
            {
                UITools.SetPosEditValue(_panelWobj.txtOFrame, value);
            }
        }

        //是否展示OFrame
        public bool ShowOFrame
        {
            set
            {
                // Works like ShowUFrame for the object frame. btnCalibApply_Click likewise copies
                // OFrame only when its method is not NO_MODIFY.
                _panelCalib.CalibOFrame.Enabled = value;
                if (value)
                {
                    _panelCalib.labelOFrame.Text = "OFrame";
                }
                else
                {
                    _panelCalib.labelOFrame.Text = UITools.GTR("OFrame不做更改");
                }
            }
        }

        /// <summary>
        /// 执行运动类型
        /// </summary>
        public int ExcuteMoveType
        {
            get
            {
                // Uses the same last-match lookup over MMoveType against the move-command combo
                // text and returns 0 when nothing matches. btnCalibPointMove_MouseDown casts the
                // value back to MMoveType.
                int MoveType = 0;
                foreach (MMoveType tempWobj in Enum.GetValues(typeof(MMoveType)))
                {
                    if (Presenter.MWobj.WobjExcuteMoveTypeNameSearch(tempWobj).Equals(_panelCalib.combCalibPointMoveCmd.Text))
                        MoveType = (int)tempWobj;
                }

                return MoveType;
            }
        }

        public double LH
        {
            get
            {
                if (string.IsNullOrEmpty(_panelCalib.text_LH.Text))
                    return 0;
                else
                    return Convert.ToDouble(_panelCalib.text_LH.Text);
            }
            set { _panelCalib.text_LH.Text = string.Format("{0:F3}", value); }
        }

        public double MH
        {
            get
            {
                if (string.IsNullOrEmpty(_panelCalib.text_MH.Text))
                    return 0;
                else
                    return Convert.ToDouble(_panelCalib.text_MH.Text);
            }
            set { _panelCalib.text_MH.Text = string.Format("{0:F3}", value); }
        }

        public double RH
        {
            get
            {
                if (string.IsNullOrEmpty(_panelCalib.text_RH.Text))
                    return 0;
                else
                    return Convert.ToDouble(_panelCalib.text_RH.Text);
            }
            set { _panelCalib.text_RH.Text = string.Format("{0:F3}", value); }
        }

        /// <summary>
        /// 当前工具位置
        /// </summary>
        public M_RobPos RobPos
        {
            set
            {
                // Write-only. It only shows a position in the CalibPoint label. The row handlers
                // feed it the M_RobPos stored in a grid row's Tag column.
                UITools.SetRPosLabelData(_panelCalib.CalibPoint, value);
            }
        }

        /// <summary>
        /// 用户坐标系标定结果
        /// </summary>
        public M_Pose UFrameCalibResult
        {
            get
            {
                M_Pose pos = new M_Pose();
                // The calculated result goes into the label by the setter and is read back from it
                // here. btnCalibApply_Click therefore applies whatever the label holds, which
                // SetCalibControlsShow resets to an empty pose.
                UITools.GetRPosLabelData(_panelCalib.CalibUFrame, ref pos);
                return pos;
            }
            set
            {
                UITools.SetRPosLabelData(_panelCalib.CalibUFrame, value);
            }
        }

        /// <summary>
        /// 对象坐标系标定结果
        /// </summary>
        public M_Pose OFrameCalibResult
        {
            get
            {
                M_Pose pos = new M_Pose();
                UITools.GetRPosLabelData(_panelCalib.CalibOFrame, ref pos);
                return pos;
            }
            set
            {
                UITools.SetRPosLabelData(_panelCalib.CalibOFrame, value);
            }
        }

        /// <summary>
        /// 用户坐标系的标定方法
        /// </summary>
        public MWobjUFrameCalibMethod UFrameCalibMethod
        {
            get
            {
                // NO_MODIFY is the fallback when the combo text matches no method name. It
                // means "UFrame is not calibrated".
                MWobjUFrameCalibMethod method = MWobjUFrameCalibMethod.NO_MODIFY;
                foreach (MWobjUFrameCalibMethod tempMethod in Enum.GetValues(typeof(MWobjUFrameCalibMethod)))
                {
                    if (Presenter.MWobj.CalibMethodNameSearch(tempMethod).Equals(_panelCalib.combUserCalib.Text))
                        method = tempMethod;
                }

                return method;
            }
            set
            {
                // Selects the combo item by display name. Setting it raises SelectedIndexChanged,
                // so combCalib_SelectedIndexChanged rebuilds the point table for the new method.
                _panelCalib.combUserCalib.SelectedItem = Presenter.MWobj.CalibMethodNameSearch(value);
            }
        }

        /// <summary>
        /// 目标位置标定方法
        /// </summary>
        public MWobjOFrameCalibMethod OFrameCalibMethod
        {
            get
            {
                // NO_MODIFY is the fallback when the combo text names no method, matching the
                // user-frame getter.
                MWobjOFrameCalibMethod method = MWobjOFrameCalibMethod.NO_MODIFY;
                foreach (MWobjOFrameCalibMethod tempMethod in Enum.GetValues(typeof(MWobjOFrameCalibMethod)))
                {
                    if (Presenter.MWobj.CalibMethodNameSearch(tempMethod).Equals(_panelCalib.combTargetCalib.Text))
                        method = tempMethod;
                }

                return method;
            }
            set
            {
                _panelCalib.combTargetCalib.SelectedItem = Presenter.MWobj.CalibMethodNameSearch(value);
            }
        }

        /// <summary>
        /// 当前工具号
        /// </summary>
        public int CurTool => MController.GetInstance().GetTool().GetCurrentId();

        /// <summary>
        /// 工件坐标系-备注
        /// </summary>
        public string WobjDescription
        {
            get { return _panelWobj.txtDescription.Text; }
            set { _panelWobj.txtDescription.Text = value; }
        }

        /// <summary>
        /// 备注是否能编辑
        /// </summary>
        public bool WobjDescriptionEnable
        {
            set { _panelWobj.txtDescription.Enabled = value; }
        }

        /// <summary>
        /// Captured in the constructor on the thread that creates the control. InitDescription,
        /// OnCurrentIdChange and GridViewNextFocus Post their control updates through it, so
        /// controls are only touched on that thread.
        /// </summary>
        public SynchronizationContext SyncContext { get; private set; }

        public bool IsSaved
        {
            get { return _isSaved; }
            set { _isSaved = value; }
        }
        #endregion 属性
        /// <summary>
        /// InitializeComponent must run first because showCoordinateView adds _panelWobj to
        /// panelMain. The coordinate handlers are bound here before any presenter exists, and none
        /// of them runs until the user acts. Layout is suspended so adding the panel causes one
        /// layout pass.
        /// </summary>
        public WobjSettingsSubView()
        {
            InitializeComponent();
            SuspendLayout();
            subViewsDataBind();
            showCoordinateView();
            SyncContext = SynchronizationContext.Current;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 坐标系界面绑定界面控件事件
        /// </summary>
        public void DoDataBindCoordinateView()
        {
            // Each pose edit takes six values: the first three are limited to ±999999 and the last
            // three to ±180.
            _panelWobj.txtOFrame.ValueLimit(new double[] { -999999, -999999, -999999, -180, -180, -180 }, new double[] { 999999, 999999, 999999, 180, 180, 180 });
            _panelWobj.txtUFrame.ValueLimit(new double[] { -999999, -999999, -999999, -180, -180, -180 }, new double[] { 999999, 999999, 999999, 180, 180, 180 });
            // Text changes and the RobHold toggle go to SettingChangeEvent, which marks the record
            // unsaved. combUFFix has two handlers: its index change updates which fields can be
            // edited, and its text change marks the record dirty.
            _panelWobj.txtUFMec.TextChanged += new System.EventHandler(SettingChangeEvent);
            _panelWobj.combUFFix.SelectedIndexChanged += new System.EventHandler(combUFFix_SelectedIndexChanged);
            _panelWobj.combUFFix.TextChanged += new System.EventHandler(SettingChangeEvent);
            _panelWobj.btnClear.Click += new System.EventHandler(btnClear_Click);
            _panelWobj.btnCalibrate.Click += new System.EventHandler(btnCalibrate_Click);
            _panelWobj.switchRobHold.Toggled += new System.EventHandler(SettingChangeEvent);
            _panelWobj.combWobj.SelectedIndexChanged += new System.EventHandler(combWobj_SelectedIndexChanged);
            _panelWobj.txtDescription.Properties.NullValuePromptShowForEmptyValue = true;
            _panelWobj.txtDescription.Properties.NullValuePrompt = UITools.GTR("备注");
            // The description is limited to 100 characters by the shared helper. Empty text shows
            // the prompt instead.
            DralaRa.DeviceNet.UIHelper.LimitTextEditDescription(_panelWobj.txtDescription, 100);
        }

        /// <summary>
        /// 标定界面绑定界面控件事件
        /// </summary>
        public void DoDataBindCalibrationView()
        {
            // Both method combos share the same two handlers. EditValueChanging can cancel the
            // change after a confirm prompt before SelectedIndexChanged rebuilds the point table,
            // so declining keeps the old method and its points.
            _panelCalib.combTargetCalib.SelectedIndexChanged += new System.EventHandler(combCalib_SelectedIndexChanged);
            _panelCalib.combTargetCalib.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(comCalib_EditValueChanging);
            _panelCalib.gridViewPoints.RowClick += new RowClickEventHandler(gridViewPoints_RowClick);
            _panelCalib.gridViewPoints.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
            _panelCalib.btnCalibPoint.Click += new System.EventHandler(btnCalibPoint_Click);
            // Motion is tied to the press: MouseDown starts the move to the point and MouseUp
            // sends the stop, so the robot moves only while the button is held.
            _panelCalib.btnCalibPointMove.MouseDown += new System.Windows.Forms.MouseEventHandler(btnCalibPointMove_MouseDown);
            _panelCalib.btnCalibPointMove.MouseUp += new System.Windows.Forms.MouseEventHandler(btnCalibPointMove_MouseUp);
            _panelCalib.combCalibPointMoveCmd.SelectedIndexChanged += new System.EventHandler(combCalibPointMoveCmd_SelectedIndexChanged);
            _panelCalib.btnCalibCancel.Click += new System.EventHandler(btnCalibCancel_Click);
            _panelCalib.btnCalibResultCount.Click += new System.EventHandler(btnCalibResultCount_Click);
            _panelCalib.btnCalibApply.Click += new System.EventHandler(btnCalibApply_Click);
            _panelCalib.combUserCalib.SelectedIndexChanged += new System.EventHandler(combCalib_SelectedIndexChanged);
            _panelCalib.combUserCalib.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(comCalib_EditValueChanging);
        }

        /// <summary>
        /// 界面绑定
        /// </summary>
        private void subViewsDataBind()
        {
            DoDataBindCoordinateView();
        }

        /// <summary>
        /// 展示坐标系界面
        /// </summary>
        private void showCoordinateView()
        {
            // The calibration panel is hidden, not removed, so its grid, method choices and
            // results are still there when the user returns. The Contains check adds each panel to
            // panelMain only once.
            if (panelMain.Controls.Contains(_panelCalib))
            {
                _panelCalib.Visible = false;
            }

            if (!panelMain.Controls.Contains(_panelWobj))
            {
                panelMain.Controls.Add(_panelWobj);
            }

            _panelWobj.Visible = true;
        }

        /// <summary>
        /// 展示标定界面
        /// </summary>
        private void showCalibrationView()
        {
            if (panelMain.Controls.Contains(_panelWobj))
            {
                _panelWobj.Visible = false;
            }

            if (!panelMain.Controls.Contains(_panelCalib))
            {
                panelMain.Controls.Add(_panelCalib);
            }

            _panelCalib.Visible = true;
        }

        /// <summary>
        /// 界面跟Presenter数据绑定
        /// </summary>
        /// <param name="presenter"></param>
        public void DataBind(WobjSettingsPresenter presenter)
        {
            // Stores the presenter and subscribes to tool-id changes. ReleaseModelEvents removes
            // this subscription when the controller changes, so a later DataBind does not leave
            // two handlers raising duplicate updates.
            Presenter = presenter;
            MController.GetInstance().GetTool().CurrentIdChanged += new System.EventHandler(OnCurrentIdChange);
        }

        /// <summary>
        /// 切换控制器时释放model事件
        /// 解决切换控制器后model事件驱动导致重复事件问题
        /// </summary>
        public void ReleaseModelEvents()
        {
            if (MController.GetInstance().GetTool() != null)
                MController.GetInstance().GetTool().CurrentIdChanged -= new System.EventHandler(OnCurrentIdChange);
            // Also detaches the virtual-controller callback that InitSubView subscribed.
            RobotController.IsVirtualControllerDelegate -= IsVirtualController;
        }

        /// <summary>
        /// 视图界面更新
        /// </summary>
        public void ViewShowRefresh()
        {
            if (Presenter != null && Presenter.MWobj != null && _panelWobj != null)
            {
                // For record 0 only the record combo follows the authority check, and the other
                // controls keep the disabled state SetControlsEnabled gave them. For other records
                // everything follows authority, and the calibrate button and UFFix combo also need
                // a real controller.
                var isNotReadOnly = Presenter.MWobj.CheckAuthority();
                var isVirtualController = RobotController.IsVritualController;
                if (WobjId == 0)
                {
                    _panelWobj.combWobj.Enabled = isNotReadOnly;
                }
                else
                {
                    _panelWobj.combWobj.Enabled = isNotReadOnly;
                    _panelWobj.btnClear.Enabled = isNotReadOnly;
                    _panelWobj.btnCalibrate.Enabled = isNotReadOnly && !isVirtualController;
                    _panelWobj.switchRobHold.Enabled = isNotReadOnly;
                    _panelWobj.combUFFix.Enabled = isNotReadOnly && !isVirtualController;
                    _panelWobj.txtUFMec.Enabled = isNotReadOnly;
                    _panelWobj.txtDescription.Enabled = isNotReadOnly;
                    if (_panelCalib != null)
                    {
                        _panelCalib.btnCalibCancel.Enabled = isNotReadOnly;
                        _panelCalib.combUserCalib.Enabled = isNotReadOnly;
                        _panelCalib.combTargetCalib.Enabled = isNotReadOnly;
                        _panelCalib.btnCalibPoint.Enabled = isNotReadOnly;
                        _panelCalib.combCalibPointMoveCmd.Enabled = isNotReadOnly;
                        _panelCalib.btnCalibPointMove.Enabled = isNotReadOnly;
                        _panelCalib.btnCalibResultCount.Enabled = isNotReadOnly;
                        _panelCalib.btnCalibApply.Enabled = isNotReadOnly;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化界面空间
        /// </summary>
        public void InitSubView()
        {
            // InitControls fills the combos from Presenter, so this must run after DataBind. The
            // description is then loaded in the background, and last the view starts following
            // virtual-controller changes.
            InitControls();

            _panelWobj.txtDescription.Validating += TxtDescription_Validating;

            //初始化 备注信息。目前保存后的同步备注信息，是通过本地文件来做的
            InitDescription();

            RobotController.IsVirtualControllerDelegate += IsVirtualController;
        }

        /// <summary>
        /// 虚拟控制器状态变更
        /// </summary>
        /// <param name="isVirtual">是否是虚拟控制器</param>
        private void IsVirtualController(bool isVirtual)
        {
            // Sets only the calibrate button and the UFFix combo. It looks at neither the selected
            // record nor the authority check, unlike ViewShowRefresh and SetControlsEnabled.
            if (isVirtual)
            {
                _panelWobj.btnCalibrate.Enabled = false;
                _panelWobj.combUFFix.Enabled = false;
            }
            else
            {
                _panelWobj.btnCalibrate.Enabled = true;
                _panelWobj.combUFFix.Enabled = true;
            }
        }

        private void TxtDescription_Validating(object sender, CancelEventArgs e)
        {
            // Trimmed text is checked by DescriptionPresenter. Setting Cancel keeps focus in the
            // box until the value passes.
            string desc = _panelWobj.txtDescription.Text.Trim();
            if (!DescriptionPresenter.CheckDescriptionValueValid(desc))
                e.Cancel = true;
        }

        /// <summary>
        /// 初始化Description
        /// </summary>
        private void InitDescription()
        {
            // RefreshCalibratePoints runs on a pool thread so the UI does not wait for it. The
            // description is updated only when it returns true, and the update is posted to the UI
            // thread, where WobjId is read at the moment the delegate runs.
            Task.Run(() =>
            {
                if (Presenter.RefreshCalibratePoints())
                {
                    SyncContext.Post(delegate
                    {
                        WobjDescriptionEnable = WobjId != 0;
                        WobjDescription = DescriptionPresenter.GetWobjDescription(WobjId, Presenter.WobjCalibDataFromFile);
                    }, null);
                }
            });
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            // The flag brackets the combo fills so their text changes do not mark the record
            // unsaved.
            _isRefreshing = true;
            //初始化工件选择下拉列表;
            _panelWobj.combWobj.Properties.Items.Clear();
            // Enum.GetValues returns values sorted by their underlying numbers, so item 0 is the
            // display name of the smallest MWobjId value.
            foreach (MWobjId tempWobj in Enum.GetValues(typeof(MWobjId)))
            {
                _panelWobj.combWobj.Properties.Items.Add(Presenter.MWobj.WobjIdNameSearch(tempWobj));
            }
            _panelWobj.combWobj.SelectedItem = _panelWobj.combWobj.Properties.Items[0];
            // Derives the starting _lastWobjID with the same last-match lookup WobjId uses, so
            // both agree on the first record.
            foreach (MWobjId tempWobj in Enum.GetValues(typeof(MWobjId)))
            {
                if (Presenter.MWobj.WobjIdNameSearch(tempWobj).Equals(_panelWobj.combWobj.Text))
                    _lastWobjID = (int)tempWobj;
            }
            //初始化UF是否固定下拉列表
            _panelWobj.combUFFix.Properties.Items.Clear();
            foreach (MUserFrameFixed tempFixed in Enum.GetValues(typeof(MUserFrameFixed)))
            {
                _panelWobj.combUFFix.Properties.Items.Add(Presenter.MWobj.UserFrameFixedNameSearch(tempFixed));
            }
            _panelWobj.combUFFix.SelectedItem = _panelWobj.combUFFix.Properties.Items[0];
            // Sets the edit state for the first record before clearing the flag. setImage then
            // draws the pictures for the current RobHold switch.
            SetControlsEnabled(WobjId);
            _isRefreshing = false;
            setImage();
        }

        /// <summary>
        /// Each call loads one image from a file for each picture box, picked by the hold ×
        /// six-axis combination, four files per box. The old images are kept and disposed
        /// afterwards, so each call releases the previous bitmaps instead of collecting them.
        /// </summary>
        private void setImage(bool isHold, bool isSixAxisRobot)
        {
            System.Drawing.Image oldUFrameImage = _panelWobj.picUFrame.Image;
            System.Drawing.Image oldOFrameImage = _panelWobj.picOFrame.Image;
            if (isHold)
            {
                if (!isSixAxisRobot)
                {
                    _panelWobj.picUFrame.Image = System.Drawing.Image.FromFile(ImageHelper.WobjUframeCoordHold4);
                }
                else
                {
                    _panelWobj.picUFrame.Image = System.Drawing.Image.FromFile(ImageHelper.WobjUframeCoordHold6);
                }
            }
            else
            {
                if (!isSixAxisRobot)
                {
                    _panelWobj.picUFrame.Image = System.Drawing.Image.FromFile(ImageHelper.WobjUframeCoordUnhold4);
                }
                else
                {
                    _panelWobj.picUFrame.Image = System.Drawing.Image.FromFile(ImageHelper.WobjUframeCoordUnhold6);
                }
            }

            if (isHold)
            {
                if (!isSixAxisRobot)
                {
                    _panelWobj.picOFrame.Image = System.Drawing.Image.FromFile(ImageHelper.WobjOframeCoordHold4);
                }
                else
                {
                    _panelWobj.picOFrame.Image = System.Drawing.Image.FromFile(ImageHelper.WobjOframeCoordHold6);
                }
            }
            else
            {
                if (!isSixAxisRobot)
                {
                    _panelWobj.picOFrame.Image = System.Drawing.Image.FromFile(ImageHelper.WobjOframeCoordUnhold4);
                }
                else
                {
                    _panelWobj.picOFrame.Image = System.Drawing.Image.FromFile(ImageHelper.WobjOframeCoordUnhold6);
                }
            }

            // An old image is disposed only if one existed and the picture box now holds a
            // different image, so an image still on show is never disposed.
            if (oldUFrameImage != null && oldUFrameImage != _panelWobj.picUFrame.Image)
                oldUFrameImage.Dispose();
            if (oldOFrameImage != null && oldOFrameImage != _panelWobj.picOFrame.Image)
                oldOFrameImage.Dispose();
        }

        private void setImage()
        {
            // Two sources decide six-axis or not. First the active controller's current robot
            // structural parameter, then, if connected, MController's robot type. The second
            // overrides the first: parameter SIXR_B with connected type SCARA_A redraws with
            // four-axis images. A connected type outside both lists returns and keeps the first
            // choice. With no source, four-axis images are used.
            bool isHold = _panelWobj.switchRobHold.IsOn;
            bool isSixAxisRobot = false;
            //根据控制器构型设置图片
            Controller activeController = ControllerManager.GetActiveController();
            if (null != activeController)
            {
                Robot robot = activeController.RobotCollect.CurrentRobot;
                if (null != robot)
                {
                    StructuralParameter param = robot.GetStructuralParameter();
                    if (null != param)
                    {
                        param.GetParameter();
                        switch (param.RobotType)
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
            setImage(isHold, isSixAxisRobot);

            if (null != MController.GetInstance() && null != MController.GetInstance().GetConnection())
            {
                if (MController.GetInstance().GetConnection().GetConnectionStatus() == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CONNECTED)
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
                    setImage(isHold, isSixAxisRobot);
                }
            }
        }
        #region 标定界面

        /// <summary>
        /// 初始化GridView UI
        /// </summary>
        /// <param name="gridView"></param>
        private void InitGridView(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Focused and selected rows get fixed white-on-blue colors. Clipboard, menus, filter,
            // find panel, column moving and multi-select are turned off, so the grid is a
            // single-row picker.
            gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(0, 140, 207);
            gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyCollapsedData = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;
            gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridView.OptionsMenu.ShowSplitItem = false;
            gridView.OptionsSelection.MultiSelect = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;

            // Name and TeachStatus are shown read-only. The hidden "Tag" column holds each point's
            // M_RobPos, which the row handlers and the move and take-point buttons read or write.
            GridviewColumnAuthoritySetting(gridView.Columns[WobjSettingsPresenter.Name], true);
            GridviewColumnAuthoritySetting(gridView.Columns[WobjSettingsPresenter.TeachStatus], true);
            GridviewColumnAuthoritySetting(gridView.Columns["Tag"]);
        }

        /// <summary>
        /// 表格列操作权限设置
        /// </summary>
        /// <param name="column"></param>
        /// <param name="visible"></param>
        /// <param name="allowEdit"></param>
        /// <param name="allowSort"></param>
        private void GridviewColumnAuthoritySetting(DevExpress.XtraGrid.Columns.GridColumn column, bool visible = false, bool allowEdit = false, bool allowSort = false)
        {
            // By default a column is hidden, read-only and not sortable. AllowSort maps the bool
            // onto DevExpress's DefaultBoolean.
            column.Visible = visible;
            column.OptionsColumn.AllowEdit = allowEdit;
            column.OptionsColumn.AllowSort = allowSort ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
        }


        #region 表格

        /// <summary>
        /// 用户点击GRidView的某一行后，数据赋值给当前工具位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewPoints_RowClick(object sender, RowClickEventArgs e)
        {
            // Shows the stored position of the focused row, and returns when no data row is
            // focused.
            DataRow dataRow = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dataRow == null) return;

            M_RobPos rPos = (M_RobPos)dataRow["Tag"];

            RobPos = rPos;
        }

        /// <summary>
        /// 设置选中点的style
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Selected rows are forced to white on the same blue as the focused-row color.
            // HighPriority lets this override the grid's other appearance settings.
            if (gridView.IsRowSelected(e.RowHandle))
            {
                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 140, 207);
                e.HighPriority = true;
            }
        }
        #endregion 表格

        /// <summary>
        /// 设置标定界面控件显示(展示数据和设置可操作性)
        /// </summary>
        private void SetCalibControlsShow()
        {
            //标定标题栏
            _panelCalib.labelWobjCalib.Text = RobHold ? UITools.GTR("夹持工件标定") : UITools.GTR("外部工件标定");
            _panelCalib.labelCalibWobj.Text = _panelWobj.combWobj.Text;
            _panelCalib.labelCurrentToolId.Text = MController.GetInstance().GetTool().ToolIdNameSearch((MToolId)CurTool);

            //用户坐标系的标定方法下拉框
            _panelCalib.combUserCalib.Properties.Items.Clear();

            MRobotHoldWobjType robotHoldWobjType = RobHold ? MRobotHoldWobjType.ROBOT_HOLD : MRobotHoldWobjType.FIXED_WOBJ;
            List<string> ufCalibList = Presenter.MWobj.HoldTypeUFrameCalibMethodSearch(robotHoldWobjType);
            foreach (string ufCalib in ufCalibList)
            {
                _panelCalib.combUserCalib.Properties.Items.Add(ufCalib);
            }
            
            RobPos = new M_RobPos();
            // Selecting index 0 raises the bound SelectedIndexChanged handler, which rebuilds the
            // point table for that method.
            _panelCalib.combUserCalib.SelectedIndex = 0;

            //目标位置标定方法下拉框
            _panelCalib.combTargetCalib.Properties.Items.Clear();
            List<string> ofCalibList = Presenter.MWobj.HoldTypeOFrameCalibMethodSearch(robotHoldWobjType);
            foreach (string ofCalib in ofCalibList)
            {
                _panelCalib.combTargetCalib.Properties.Items.Add(ofCalib);
            }

            _panelCalib.combTargetCalib.SelectedIndex = 0;

            //绑定表格数据
            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt.Copy();

            // If stored points exist, the grid shows them. Otherwise a fresh table is built for
            // the methods now selected.
            if (_isExistCalibData)
                Presenter.RefreshGridViewData();
            else
                Presenter.SetCalibPointsDt(UFrameCalibMethod, OFrameCalibMethod);

            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt;

            GridViewBestFit();

            DataRow dataRow = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dataRow != null)
                RobPos = (M_RobPos)dataRow["Tag"];

            // Results are reset each time the panel is prepared, so an earlier calculation is
            // never left showing after re-entry.
            UFrameCalibResult = new M_Pose();
            OFrameCalibResult = new M_Pose();

            //没有固定UF时，用户坐标系只能选择三点法
            if (!UFFix)
            {
                if (UFrameCalibMethod != MWobjUFrameCalibMethod.NO_MODIFY)
                {
                    UFrameCalibMethod = MWobjUFrameCalibMethod.NO_MODIFY;
                    _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt.Copy();
                    Presenter.SetCalibPointsDt(UFrameCalibMethod, OFrameCalibMethod);
                    _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt;
                    GridViewBestFit();
                }

                _panelCalib.combUserCalib.Enabled = false;
            }
            else
            {
                _panelCalib.combUserCalib.Enabled = true;
            }
        }

        /// <summary>
        /// 表格列宽适配
        /// </summary>
        private void GridViewBestFit()
        {
            // Fits every column to its content after each rebind, since the rows and names depend
            // on the chosen methods.
            for (int i = 0; i < _panelCalib.gridViewPoints.Columns.Count; i++)
            {
                _panelCalib.gridViewPoints.Columns[i].BestFit();
            }
        }
        #endregion 标定界面

        /// <summary>
        /// 根据选择工件名称，设置部分控件启用
        /// </summary>
        /// <param name="wobjId"></param>
        private void SetControlsEnabled(int wobjId)
        {
            var isVritualController = RobotController.IsVritualController;
            // Record 0 disables every editing control. Other records enable them, except that the
            // UFFix combo and calibrate button also need a real controller. Whether UFrame and
            // UFMec can be edited is left to combUFFix_SelectedIndexChanged, called with null
            // arguments it never reads.
            if (wobjId == 0)
            {
                _panelWobj.switchRobHold.Enabled = false;
                _panelWobj.combUFFix.Enabled = false;
                _panelWobj.txtUFMec.Enabled = false;
                _panelWobj.txtUFrame.Enabled = false;
                _panelWobj.txtOFrame.Enabled = false;
                _panelWobj.btnCalibrate.Enabled = false;
                _panelWobj.btnClear.Enabled = false;
                _panelWobj.txtDescription.Enabled = false;
            }
            else
            {
                _panelWobj.switchRobHold.Enabled = true;
                _panelWobj.combUFFix.Enabled = !isVritualController;
                _panelWobj.btnCalibrate.Enabled = !isVritualController;
                _panelWobj.btnClear.Enabled = true;
                _panelWobj.txtOFrame.Enabled = true;
                _panelWobj.txtDescription.Enabled = true;
                combUFFix_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// 展示不同的标定方法下，拥有的标定点数量对应的GRIDview的表格列表
        /// </summary>
        /// <param name="uFrameCalibMethod"></param>
        /// <param name="oFrameCalibMethod"></param>
        private void SetGridViewSize(MWobjUFrameCalibMethod uFrameCalibMethod, MWobjOFrameCalibMethod oFrameCalibMethod)
        {
            // Grid height follows how many frames use THREE_POINT at a fixed width of 165: both
            // frames give 137, one gives 80, and neither (both NO_MODIFY) gives 20. Any other pair
            // leaves the size unchanged.
            if ((uFrameCalibMethod.Equals(MWobjUFrameCalibMethod.THREE_POINT) || uFrameCalibMethod.Equals(MWobjUFrameCalibMethod.THREE_POINT)
                || uFrameCalibMethod.Equals(MWobjUFrameCalibMethod.THREE_POINT)) && (oFrameCalibMethod.Equals(MWobjOFrameCalibMethod.THREE_POINT) || oFrameCalibMethod.Equals(MWobjOFrameCalibMethod.THREE_POINT)))
            {
                _panelCalib.gridPoints.Size = new Size(165, 137);
                return;
            }

            if (((uFrameCalibMethod.Equals(MWobjUFrameCalibMethod.THREE_POINT) || uFrameCalibMethod.Equals(MWobjUFrameCalibMethod.THREE_POINT) || uFrameCalibMethod.Equals(MWobjUFrameCalibMethod.THREE_POINT))
                 && (oFrameCalibMethod.Equals(MWobjOFrameCalibMethod.NO_MODIFY)))
                 || (uFrameCalibMethod.Equals(MWobjUFrameCalibMethod.NO_MODIFY)) && (oFrameCalibMethod.Equals(MWobjOFrameCalibMethod.THREE_POINT) || oFrameCalibMethod.Equals(MWobjOFrameCalibMethod.THREE_POINT)))
            {
                _panelCalib.gridPoints.Size = new Size(165, 80);
                return;
            }
            if (uFrameCalibMethod.Equals(MWobjUFrameCalibMethod.NO_MODIFY) && oFrameCalibMethod.Equals(MWobjOFrameCalibMethod.NO_MODIFY))
            {
                _panelCalib.gridPoints.Size = new Size(165, 20);
                return;
            }
        }

        /// <summary>
        /// 工具页面切换后的主要方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCurrentIdChange(object sender, EventArgs e)
        {
            // The sender carries the new tool id and is converted with Convert.ToInt32. The label
            // update is posted so it runs on the UI thread whichever thread raises the event.
            int toolId = Convert.ToInt32(sender);
            SyncContext.Post(delegate
            {
                if (_panelCalib != null)
                {
                    _panelCalib.labelCurrentToolId.Text = MController.GetInstance().GetTool().ToolIdNameSearch((MToolId)toolId);
                }
            }, null);
        }


        #region RobHold和UFFix逻辑处理
        /// <summary>
        /// RobHold与UFFix不可同时为False
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckRobHoldAndUFFixReasonable(object sender, EventArgs e)
        {
            // RobHold true with UFFix false is rejected. The control that caused the change is
            // reverted: a combo change sets UFFix back to true, a toggle sets RobHold back to
            // false. The revert raises events again, but the new pair passes the check, so no
            // second warning appears.
            if (_isRefreshing) return;

            if (RobHold && (!UFFix))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("暂不支持设置RobHold=True，UFFix=False"), UITools.GTR("警告"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (sender is ComboBoxEdit)
                {
                    UFFix = true;
                }
                else if (sender is ToggleSwitch)
                {
                    RobHold = false;
                }
            }
        }

        /// <summary>
        /// 当用户坐标系固定时，不允许修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combUFFix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Three cases: record 0 locks both UFrame and UFMec. A fixed user frame lets UFrame be
            // edited and clears and locks UFMec. A frame that is not fixed locks UFrame and lets
            // UFMec be edited. Clearing UFMec raises its TextChanged, which marks the record
            // unsaved unless _isRefreshing is set.
            if (WobjId == 0)
            {
                UFrameEnable(false);
                _panelWobj.txtUFMec.Enabled = false;
            }
            else if (UFFix)
            {
                UFrameEnable(true);
                _panelWobj.txtUFMec.Enabled = false;
                _panelWobj.txtUFMec.Text = string.Empty;
            }
            else
            {
                UFrameEnable(false);
                _panelWobj.txtUFMec.Enabled = true;
            }
        }

        /// <summary>
        /// UFrame是否允许编辑
        /// </summary>
        /// <param name="enable"></param>
        private void UFrameEnable(bool enable)
        {
            _panelWobj.txtUFrame.Enabled = enable;
        }
        #endregion RobHold和UFFix逻辑处理

        #region 标定界面事件
        /// <summary>
        /// 当执行运动方式为JUMP时，显示安全距离
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combCalibPointMoveCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The LH, MH and RH distance fields are visible only for the JUMP move
            // type. The combo is filled with MOVJ alone, so they stay hidden unless
            // more items are added.
            if (_panelCalib.combCalibPointMoveCmd.Text == Presenter.MWobj.WobjExcuteMoveTypeNameSearch(MMoveType.JUMP))
            {
                _panelCalib.label_LH.Visible = true;
                _panelCalib.label_MH.Visible = true;
                _panelCalib.label_RH.Visible = true;
                _panelCalib.text_LH.Visible = true;
                _panelCalib.text_MH.Visible = true;
                _panelCalib.text_RH.Visible = true;
            }
            else
            {
                _panelCalib.label_LH.Visible = false;
                _panelCalib.label_MH.Visible = false;
                _panelCalib.label_RH.Visible = false;
                _panelCalib.text_LH.Visible = false;
                _panelCalib.text_MH.Visible = false;
                _panelCalib.text_RH.Visible = false;
            }
        }

        /// <summary>
        /// 当标定方法变更时，清空标定点数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combCalib_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region 标定点数据

            // Binds the grid to a copy while the presenter rebuilds the table for the new methods,
            // then rebinds to the new table. Any taken points are discarded here, which is why
            // comCalib_EditValueChanging asks first.
            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt.Copy();

            Presenter.SetCalibPointsDt(UFrameCalibMethod, OFrameCalibMethod);

            _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt;

            GridViewBestFit();

            // Shows the stored position of whichever row is focused after the rebuild.
            DataRow dataRow = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dataRow != null)
                RobPos = (M_RobPos)dataRow["Tag"];

            #endregion 标定点数据

            #region 标定结果数据
            // A NO_MODIFY method disables that frame's result field and relabels it.
            // btnCalibApply_Click also leaves that frame as it is.
            if (UFrameCalibMethod == MWobjUFrameCalibMethod.NO_MODIFY)
            {
                ShowUFrame = false;
            }
            else
            {
                ShowUFrame = true;
            }

            if (OFrameCalibMethod == MWobjOFrameCalibMethod.NO_MODIFY)
            {
                ShowOFrame = false;
            }
            else
            {
                ShowOFrame = true;
            }
            #endregion 标定结果数据

            // Any method change invalidates the last calculation, so apply needs a new one.
            _isCalibSucess = false;
        }

        /// <summary>
        /// 过滤掉触发combCalib_SelectedIndexChanged的绑定数据变更，
        /// 如果全是无修改操作时，也不做提示，数据会清空，需要重新选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comCalib_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // EditValueChanging runs before the new value takes effect, so the getters still give
            // the old methods. The prompt appears only if at least one of them is not NO_MODIFY,
            // since otherwise there are no points to lose.
            if (_isRefreshing) return;

            if (UFrameCalibMethod != MWobjUFrameCalibMethod.NO_MODIFY || OFrameCalibMethod != MWobjOFrameCalibMethod.NO_MODIFY)
            {
                DialogResult result = XtraMessageBox.Show(UITools.GTR("标定方法改变将清空用户标定和目标标定中间点数据,是否切换"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult.No == result)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 工件下拉框变更操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combWobj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When this runs, WobjId already gives the new selection and _lastWobjID the previous
            // one. The description is updated first from the file-based calibration data, and is
            // left empty for record 0.
            if (WobjId == 0)
            {
                WobjDescription = string.Empty;
            }
            else
            {
                //根据标定时标定工件名称来获取标定信息，加载到界面上
                WobjDescription = DescriptionPresenter.GetWobjDescription(WobjId, Presenter.WobjCalibDataFromFile);
            }

            //变更前的工件有未保存变更数据时提醒用户
            if (!_isSaved)
            {
                // Reloads the previous record from the controller. If the reload fails, the
                // handler returns with _isSaved still false and _lastWobjID unchanged, so the next
                // selection change checks the same record again.
                M_WobjData wobjData = new M_WobjData();
                if (!Presenter.MWobj.Refresh((ushort)_lastWobjID, ref wobjData))
                {
                    return;
                }

                //数据未发生变更时直接切换，忽略_isWSaved逻辑
                if (wobjData.Compare(WobjData))
                {
                    _lastWobjID = WobjId;
                    _isSaved = true;

                    M_WobjData wData = new M_WobjData();
                    if (!Presenter.MWobj.Refresh((ushort)WobjId, ref wData))
                        return;
                    WobjData = wData;
                }
                else
                {
                    // The record name is put into the message with Replace, and "??" turns a null
                    // name into empty text. Example: edits on record 2, then selecting 3, asks
                    // about record 2.
                    DialogResult result = XtraMessageBox.Show(UITools.GTR("工件{0}的数据被修改，是否保存？").Replace("{0}", Presenter.MWobj.WobjIdNameSearch((MWobjId)_lastWobjID)??""), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.Yes)
                    {
                        //保存变更前的工件数据IPA-2958
                        Presenter.MWobj.Save((ushort)_lastWobjID, WobjData);
                        _isSaved = true;

                        //还原选中的工件数据
                        M_WobjData wData = new M_WobjData();
                        if (!Presenter.MWobj.Refresh((ushort)WobjId, ref wData))
                            return;
                        WobjData = wData;
                    }
                    else
                    {
                        //还原选中的工件变更前的数据
                        M_WobjData wData = new M_WobjData();
                        // Declining throws away the edits by loading the new record over them. A
                        // failed load still sets _isSaved, so the discarded edits are not asked
                        // about again.
                        if (!Presenter.MWobj.Refresh((ushort)WobjId, ref wData))
                        {
                            _isSaved = true;
                            return;
                        }
                        WobjData = wData;
                        _isSaved = true;
                    }
                }
            }
            else
            {
                //还原选中的工件变更前的数据
                M_WobjData wData = new M_WobjData();
                if (!Presenter.MWobj.Refresh((ushort)WobjId, ref wData))
                {
                    _isSaved = true;
                    return;
                }
                WobjData = wData;
                _isSaved = true;
            }

            // After loading, controls are enabled for the new id, that id becomes the last one,
            // and the images are redrawn for the loaded RobHold value.
            SetControlsEnabled(WobjId);
            _lastWobjID = WobjId;
            setImage();
        }

        /// <summary>
        /// 标定按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            #region 初始化标定界面控件

            // The first click builds the calibration panel, binds its handlers and grid, runs
            // SetCalibControlsShow and fills the move combo. Later clicks reuse the panel, so all
            // of this happens once per view.
            if (_panelCalib == null)
            {
                _panelCalib = new WobjSettingsCalibrationView();
                //绑定界面控件事件
                DoDataBindCalibrationView();
                //表格数据绑定
                _panelCalib.gridPoints.DataSource = Presenter.CalibPointsDt;
                InitGridView(_panelCalib.gridViewPoints);
                GridViewBestFit();
                //展示标定工件、标定工具，及部分不同标定类型共用控件初始化
                SetCalibControlsShow();
                //执行运动方式
                _panelCalib.combCalibPointMoveCmd.Properties.Items.Clear();
                // Only MOVJ is offered as the move command.
                _panelCalib.combCalibPointMoveCmd.Properties.Items.Add(Presenter.MWobj.WobjExcuteMoveTypeNameSearch(MMoveType.MOVJ));
                _panelCalib.combCalibPointMoveCmd.SelectedItem = _panelCalib.combCalibPointMoveCmd.Properties.Items[0];
            }
            #endregion 初始化标定界面控件

            #region 标定前检查
            bool result = true;
            // The return value is false when the active tool can't be identified. result is false
            // when the tool's kind does not fit RobHold. Either case stops here with the
            // calibration panel still hidden.
            bool isHoldWobj = Presenter.IsToolMatchingWhenCalib(RobHold, ref result);
            if (!isHoldWobj)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("当前工具未知，请检查"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!result)
            {
                if (RobHold)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("当前激活工具为夹持工具，标定夹持工件时，\n请将激活工具改为外部工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定外部工件时，\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }
            #endregion 标定前检查

            //显示标定界面
            showCalibrationView();

            //设置底部操作按钮显示
            Presenter.SetButtonVisable();

            //刷新 标定点变量显示
            // 解决了 标定过程中，第5点执行，第1-5点赋值变成第一点数据
            _isExistCalibData = Presenter.RefreshCalibratePoints();
            // SetCalibControlsShow refills and reselects the method combos. The flag stops
            // comCalib_EditValueChanging from prompting about points for those programmatic
            // changes.
            _isRefreshing = true;
            SetCalibControlsShow();
            _isRefreshing = false;
        }

        /// <summary>
        /// 取消标定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibCancel_Click(object sender, EventArgs e)
        {
            // Two separate confirmations, one for untaken results and one for results not applied.
            // Answering No to either keeps the user on the calibration panel.
            if (_isCalibPointDataModified)
            {
                DialogResult result = XtraMessageBox.Show(UITools.GTR("未完成标定，退出标定示教点数据将不保存，是否继续？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult.No == result)
                {
                    return;
                }
            }

            if (!_isCalibResultApply)
            {
                DialogResult result = XtraMessageBox.Show(UITools.GTR("标定结果未应用，退出标定结果将不保存，是否继续？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult.No == result)
                {
                    return;
                }
            }

            showCoordinateView();
            Presenter.SetButtonVisable();

            // Leaving resets the flags so the next visit starts with nothing pending. The point
            // table itself is left for the presenter to refresh on the next calibrate click.
            _isCalibPointDataModified = false;
            _isCalibResultApply = true;
            _isCalibSucess = false;
        }

        /// <summary>
        /// 清除界面数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            DialogResult result = XtraMessageBox.Show(UITools.GTR("将清除工件数据，是否清除"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Yes)
            {
                // The presenter clears the data of the record currently selected. Nothing happens
                // unless the user confirms.
                Presenter.ClearWobjData(WobjId);
            }
        }

        /// <summary>
        /// 执行运动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibPointMove_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Motion is allowed only in manual mode, with the controller idle and not debugging.
            // The same checks are repeated on MouseUp, so a stop is only sent when a move could
            // have been started; there the independent-axis check only warns.
            if (MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH ||
                MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP ||
                ControllerManager.GetActiveController().IsDebugging)
            {
                Logger.PrintTranslatedWarning("请在手动模式, 非调试状态下, 进行执行运动操作.");
                return;
            }

            // A return of 0 blocks the move with a warning.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【工件】-【标定】-【执行运动】无法使用.");
                return;
            }

            // The target is the focused row's stored position. Without a focused row there is
            // nothing to move to.
            DataRow dataRow = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dataRow == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("选中中间点为空，无法运动到点"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            M_RobPos rPos = (M_RobPos)dataRow["Tag"];
            string name = (string)dataRow[WobjSettingsPresenter.Name];

            MRobotHoldWobjType robotHoldWobjType = RobHold ? MRobotHoldWobjType.ROBOT_HOLD : MRobotHoldWobjType.FIXED_WOBJ;

            Logger.LogTranslatedOperation("【控制器参数配置】-【安装参数】-【工件】-【标定】-【执行运动】:按下");

            // LH, MH and RH are passed even while their fields are hidden, and an empty field
            // reads as 0.
            Presenter.MoveToPoint(rPos, (MMoveType)ExcuteMoveType, robotHoldWobjType, LH, MH, RH);
        }

        /// <summary>
        /// 操作运动结束后，停止运动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibPointMove_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same gates as MouseDown, so a stop is only sent when a press could have started
            // motion. Here they return without a warning.
            if (MController.GetInstance().GetRunMode().GetMode() != M_RunMode.RUN_MODE_TEACH ||
                MController.GetInstance().GetRunStatus() != MControllerRunStatus.CONTROLLER_RUN_STATUS_STOP ||
                ControllerManager.GetActiveController().IsDebugging)
            {
                return;
            }

            // Only warns here. Unlike MouseDown, it does not return, so the stop below is still
            // sent.
            if (MController.GetInstance().GetIndAxisStatus().IsAnyIndAxisOnMoving() == 0)
            {
                Logger.PrintTranslatedWarning("存在执行过运动指令的独立轴, 【控制器参数配置】-【安装参数】-【工件】-【标定】-【执行运动】无法使用.");
            }

            Logger.LogTranslatedOperation("【控制器参数配置】-【安装参数】-【工件】-【标定】-【执行运动】:抬起");

            Presenter.StopToPoint();
        }

        /// <summary>
        /// 在当前状态下获取新的中间点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibPoint_Click(object sender, EventArgs e)
        {
            #region 标定前检查
            bool result = true;
            bool isHoldWobj = Presenter.IsToolMatchingWhenCalib(RobHold, ref result);
            if (!isHoldWobj)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("当前工具未知，请检查"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!result)
            {
                if (RobHold)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("当前激活工具为夹持工具，标定夹持工件时，取点无意义，\n请将激活工具改为外部工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("当前激活工具为外部工具，标定外部工件时，取点无意义，\n请将激活工具改为夹持工具"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

            // With both methods NO_MODIFY the table has no points to fill, so taking a point is
            // refused.
            if (UFrameCalibMethod == MWobjUFrameCalibMethod.NO_MODIFY && OFrameCalibMethod == MWobjOFrameCalibMethod.NO_MODIFY)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("未选择标定方法，无法取点"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DataRow dataRow = _panelCalib.gridViewPoints.GetFocusedDataRow();
            if (dataRow == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("选中中间点为空，无法取点"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion 标定前检查

            #region 保存数据到对应的点表中
            M_RobPos rPos = new M_RobPos();

            MRobotHoldWobjType robotHoldWobjType = RobHold ? MRobotHoldWobjType.ROBOT_HOLD : MRobotHoldWobjType.FIXED_WOBJ;

            // Reads the current position for the hold type. On failure the row stays as it was and
            // the modified flag is not set.
            if (!Presenter.GetCurPos(robotHoldWobjType, ref rPos))
                return;

            // The position goes into the row's hidden Tag, and its status becomes Modified, which
            // the grid shows in the TeachStatus column.
            dataRow["Tag"] = rPos;
            dataRow[WobjSettingsPresenter.TeachStatus] = WobjSettingsPresenter.Modified;
            RobPos = rPos;

            //取点后，自动跳转下一个
            int focusedRowHandle = _panelCalib.gridViewPoints.FocusedRowHandle;
            Task.Run(() => GridViewNextFocus(focusedRowHandle));
            #endregion 保存数据到对应的点表中

            _isCalibPointDataModified = true;
        }

        private void GridViewNextFocus(int rowHandle)
        {
            // Waits one second on the pool thread, then moves focus on the UI thread. If the user
            // has focused another row meanwhile, nothing happens. Otherwise handle 2 becomes 3 and
            // that row's position is shown. If no data row ends up focused, it stops there.
            Thread.Sleep(1000);
            SyncContext.Post(delegate {
                if (_panelCalib.gridViewPoints.FocusedRowHandle != rowHandle)
                    return;
                _panelCalib.gridViewPoints.FocusedRowHandle = rowHandle + 1;
                DataRow dataRow = _panelCalib.gridViewPoints.GetFocusedDataRow();
                if (dataRow == null) return;
                RobPos = (M_RobPos)dataRow["Tag"];
            }, null);
        }

        /// <summary>
        /// 标定结果计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibResultCount_Click(object sender, EventArgs e)
        {
            // Both methods NO_MODIFY means there is nothing to compute.
            if (UFrameCalibMethod == MWobjUFrameCalibMethod.NO_MODIFY && OFrameCalibMethod == MWobjOFrameCalibMethod.NO_MODIFY)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("标定方法均是无修改，无法标定计算"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            M_Pose UFrameResult = new M_Pose();
            M_Pose OFrameResult = new M_Pose();

            //根据不同的标定方法，标定计算
            MRobotHoldWobjType robotHoldWobjType = RobHold ? MRobotHoldWobjType.ROBOT_HOLD : MRobotHoldWobjType.FIXED_WOBJ;

            // The presenter computes both results from the UFMec text, hold type, UFFix and
            // methods. On failure the flags and result labels are left unchanged.
            if (!Presenter.CalculateCalibResult(_panelWobj.txtUFMec.Text, robotHoldWobjType, UFFix, UFrameCalibMethod, OFrameCalibMethod, ref UFrameResult, ref OFrameResult))
                return;

            // A successful calculation uses up the taken points, shows both results, allows apply,
            // and marks the result as not yet applied.
            _isCalibPointDataModified = false;
            UFrameCalibResult = UFrameResult;
            OFrameCalibResult = OFrameResult;
            _isCalibSucess = true;
            _isCalibResultApply = false;
        }

        /// <summary>
        /// 标定结果写入工件坐标系，保存底层
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalibApply_Click(object sender, EventArgs e)
        {
            if (_isCalibSucess == false)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("未成功完成标定计算，请先完成标定"), UITools.GTR("提示"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Only frames whose method is not NO_MODIFY are overwritten. The other frame keeps the
            // value in its edit.
            if (UFrameCalibMethod != MWobjUFrameCalibMethod.NO_MODIFY)
            {
                UFrame = UFrameCalibResult;
            }

            if (OFrameCalibMethod != MWobjOFrameCalibMethod.NO_MODIFY)
            {
                OFrame = OFrameCalibResult;
            }

            // Saves the whole record built from the controls, so any RobHold, UFFix, UFMec or
            // frame edits on the coordinate panel are stored with the result.
            Presenter.MWobj.Save((ushort)WobjId, WobjData);
            _isCalibResultApply = true;
        }
        #endregion 标定界面事件

        /// <summary>
        /// 校验工件的位置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWobjPose_CheckValueValid(object sender, CancelEventArgs e)
        {
            if (sender == null) return;

            TextEdit textEdit = sender as TextEdit;
            // Parses the edit's text and asks the presenter whether the value is allowed. Setting
            // Cancel keeps focus in the edit.
            double value = Convert.ToDouble(textEdit.Text);
            if (!Presenter.CheckPoseValueValid(value))
                e.Cancel = true;
        }

        /// <summary>
        /// 值变更保存响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingChangeEvent(object sender, EventArgs e)
        {
            // Writes made by code are ignored. User edits mark the record unsaved and redraw the
            // images, because toggling RobHold changes which pictures apply.
            if (_isRefreshing)
                return;
            _isSaved = false;
            setImage();
        }

        #region 界面布局

        /// <summary>
        /// The single host: both sub-panels are its children, shown one at a time.
        /// </summary>
        private InoPanelControl panelMain;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Child controls in Controls, including panelMain and the panels it holds, are disposed by
        /// the base class. This override only adds the components container.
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
        /// panelMain fills the control and grows or shrinks with its content. The control itself
        /// autosizes, with a minimum of 100 by 100 and a 5-pixel padding.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new InoPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(5, 5);
            this.panelMain.Margin = new System.Windows.Forms.Padding(5);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(90, 90);
            this.panelMain.TabIndex = 0;
            // 
            // WobjSettingsSubView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelMain);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "WobjSettingsSubView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(100, 100);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 界面布局
    }
}
