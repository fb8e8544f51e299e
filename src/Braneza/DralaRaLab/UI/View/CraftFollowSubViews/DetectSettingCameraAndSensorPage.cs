/*
 * Edits sensor and camera trigger settings and passes user actions to a presenter through four
 * private events. The constructor builds the controls, fills the combo boxes, has an MVVMContext
 * create the presenter with this page as its constructor argument, subscribes the presenter's
 * handlers, hands it the controller and fires the load event. The typed properties convert between
 * editor text or combo index and the values the presenter reads and writes. RefreshControlShow
 * then enables or disables each editor from the presenter's authority and master/slave state.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class DetectSettingCameraAndSensorPage : DevExpress.XtraEditors.XtraUserControl, IDetectSettingCameraAndSensorPage, IStepPage
    {
        private MVVMContext _mvvmContext;
        private DetectSettingCameraAndSensorPresenter _presenter;

        /// <summary>
        /// The order matters. InitControls sets SelectedIndex, which raises SelectedIndexChanged
        /// into OnSettingsChanged before DoDataBind subscribes the presenter, so those start-up
        /// selections don't reach it. _presenter is null until DoDataBind, so Controller is
        /// assigned only after it. OnViewLoad comes last, so the presenter loads with its
        /// controller already set.
        /// </summary>
        public DetectSettingCameraAndSensorPage(object controller)
        {
            InitializeComponent();
            InitMvvmContext();
            InitControls();
            DoDataBind();
            _presenter.Controller = controller as Controller;
            DoAfterDisposed();
            OnViewLoad(null, null);
        }

        #region action

        /// <summary>
        /// Asks the context for its view model each time instead of returning the cached _presenter
        /// field.
        /// </summary>
        public IPresenter<IView> Presenter
        {
            get
            {
                return _mvvmContext.GetViewModel<DetectSettingCameraAndSensorPresenter>();
            }
        }

        /// <summary>
        /// Must run before DoDataBind, which asks this context for the presenter. Passing this as
        /// the constructor parameter gives the presenter its view.
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext();
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(DetectSettingCameraAndSensorPresenter);
        }
        /// <summary>
        /// Items are added in key order 0 then 1, so a combo's SelectedIndex equals the dictionary
        /// key. The int properties below rely on that.
        /// </summary>
        private void InitControls()
        {
            cmbSensorTriggerType.Properties.Items.Add(TriggerTypeDict[0]);
            cmbSensorTriggerType.Properties.Items.Add(TriggerTypeDict[1]);
            cmbSensorTriggerType.SelectedIndex = 0;

            cmbCameraTriggerType.Properties.Items.Add(TriggerTypeDict[0]);
            cmbCameraTriggerType.Properties.Items.Add(TriggerTypeDict[1]);
            cmbCameraTriggerType.SelectedIndex = 0;

            cmbCameraDataType.Properties.Items.Add(DataTypeDist[0]);
            cmbCameraDataType.Properties.Items.Add(DataTypeDist[1]);
            cmbCameraDataType.SelectedIndex = 0;
        }

        /// <summary>
        /// Each call adds the handlers again, so a second call would make the presenter receive
        /// every event twice.
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<DetectSettingCameraAndSensorPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            RefreshDataEvent += _presenter.OnRefreshData;
            SaveDataEvent += _presenter.OnSaveData;
            SettingsChangedEvent += _presenter.OnSettingsChanged;
        }

        /// <summary>
        /// Both arguments are ignored. Only the enabled state is recomputed.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }

        /// <summary>
        /// The handler nulls the field after disposing, so the context is not disposed twice.
        /// </summary>
        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// Camera data type follows its own rule. For example, with authority true, slave on and
        /// master/slave not valid, every editor is disabled except cmbCameraDataType, which stays
        /// enabled.
        /// </summary>
        private void RefreshControlShow()
        {
            var authority = _presenter.Authority;
            bool isSlave = false;
            if (_presenter.GetIsSlaveOn())
            {
                isSlave = true;
            }

            //传感器
            textSensorDINo.Enabled = authority && !isSlave;
            cmbSensorTriggerType.Enabled = authority && !isSlave;
            textSensorRepRejectDist.Enabled = authority && !isSlave;

            //相机
            textCameraDONo.Enabled = authority && !isSlave;
            cmbCameraDataType.Enabled = authority && !_presenter.GetIsMasterAndSlaveVaild();
            textCameraDelayDist.Enabled = authority && !isSlave;
            textCameraRepDetectDist.Enabled = authority && !isSlave;
            cmbCameraTriggerType.Enabled = authority && !isSlave;
            textIOHoldTime.Enabled = authority && !isSlave;
        }

        #endregion action

        #region event

        private event EventHandler ViewLoadEvent;

        private event EventHandler RefreshDataEvent;

        private event EventHandler SaveDataEvent;

        private event EventHandler SettingsChangedEvent;

        /// <summary>
        /// Called from the constructor with null arguments. The presenter handles the load first,
        /// then the enabled state is computed from its updated state.
        /// </summary>
        public void OnViewLoad(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }

        /// <summary>
        /// Image.FromFile throws if either file is missing or is not a readable image, and then
        /// neither picture is set when the first one fails.
        /// </summary>
        public void SetImage(string lineFileName, string circleFileName)
        {
            pictureEdit_Line.Image = Image.FromFile(lineFileName);
            pictureEdit_Circle.Image = Image.FromFile(circleFileName);

        }

        /// <summary>
        /// Only 0 and 1 change visibility. Any other value leaves both pictures as they were.
        /// </summary>
        public void ShowImage(int beltType)
        {
            if (beltType == 0)
            {
                pictureEdit_Line.Visible = true;
                pictureEdit_Circle.Visible = false;

            }
            else if (beltType == 1)
            {
                pictureEdit_Line.Visible = false;
                pictureEdit_Circle.Visible = true;
            }

        }

        #endregion event

        #region page

        /// <summary>
        /// On entering the page, the presenter reloads the data, then the enabled state is
        /// recomputed.
        /// </summary>
        public void PageEnter()
        {
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }

        /// <summary>
        /// The two flags travel as the sender argument, packed in the order isForce, isInquireSave.
        /// The presenter must unpack them by position.
        /// </summary>
        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            var args = new bool[] { isForce, isInquireSave };
            EventTrigger.TriggerEvent(SaveDataEvent, args, EventArgs.Empty);
        }

        #endregion page

        #region action

        /// <summary>
        /// Every editor shares this handler, so the presenter only learns that something changed,
        /// not which editor.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(SettingsChangedEvent, null, EventArgs.Empty);
        }
        #endregion

        #region property

        public int SensorDINo
        {
            // An empty box, which the mask allows, reads as 0.
            get { return string.IsNullOrWhiteSpace(textSensorDINo.Text) ? 0 : Convert.ToInt32(textSensorDINo.Text); }
            set { textSensorDINo.Text = string.Format("{0}", value); }
        }

        /// <summary>
        /// A value that is not a dictionary key, for example 5, falls back to index 0.
        /// </summary>
        public int SensorTriggerType
        {
            get
            {
                return cmbSensorTriggerType.SelectedIndex;
            }
            set
            {
                if (TriggerTypeDict.Keys.Contains(value)) cmbSensorTriggerType.SelectedIndex = value;
                else cmbSensorTriggerType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The setter writes three decimals, so 2.5 becomes "2.500". The mask accepts digits with
        /// at most three decimals, which the getter parses.
        /// </summary>
        public double SensorRepRejectDist
        {
            get { return Convert.ToDouble(textSensorRepRejectDist.Text); }
            set { textSensorRepRejectDist.Text = string.Format(@"{0:F3}", value); }
        }

        public int CameraDONo
        {
            get
            {
                // The text "null" stands for no output, and so does an empty box, which the mask
                // permits. It maps to -1 in both directions, so -1 is never written as a number.
                if(textCameraDONo.Text == "null" || string.IsNullOrWhiteSpace(textCameraDONo.Text))
                {
                    return -1;
                }
                return Convert.ToInt32(textCameraDONo.Text);
            }
            set
            {
                if(value == -1)
                {
                    textCameraDONo.Text = "null";
                    return;
                }
                textCameraDONo.Text = string.Format("{0}", value);
            }
        }

        /// <summary>
        /// Same fallback as the trigger types: an unknown value such as 3 selects index 0.
        /// </summary>
        public int CameraDataType
        {
            get
            {
                return cmbCameraDataType.SelectedIndex;
            }
            set
            {
                if (DataTypeDist.Keys.Contains(value)) cmbCameraDataType.SelectedIndex = value;
                else cmbCameraDataType.SelectedIndex = 0;
            }
        }

        public double CameraDelayDist
        {
            get { return Convert.ToDouble(textCameraDelayDist.Text); }
            set { textCameraDelayDist.Text = string.Format(@"{0:F3}", value); }
        }

        public double CameraRepDetectDist
        {
            get { return Convert.ToDouble(textCameraRepDetectDist.Text); }
            set { textCameraRepDetectDist.Text = string.Format(@"{0:F3}", value); }
        }

        public int CameraTriggerType
        {
            get
            {
                return cmbCameraTriggerType.SelectedIndex;
            }
            set
            {
                if (TriggerTypeDict.Keys.Contains(value)) cmbCameraTriggerType.SelectedIndex = value;
                else cmbCameraTriggerType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The mask accepts two digits starting 2–9 (20–99) or three or more digits, with up to
        /// three decimals.
        /// </summary>
        public double IOHoldTime
        {
            get { return Convert.ToDouble(textIOHoldTime.Text); }
            // Values below 20 are raised to 20, so 12.5 is shown as "20.000" while 35 becomes
            // "35.000".
            set
            {
                if (value < 20)
                {
                    textIOHoldTime.Text = string.Format(@"{0:F3}", 20);
                }
                else
                {
                    textIOHoldTime.Text = string.Format(@"{0:F3}", value);

                }

            }
        }

        /// <summary>
        /// Write-only. 0 switches the three labels to distance in mm. Any other value switches them
        /// to angle in degrees.
        /// </summary>
        public int BeltType
        {
            set
            {
                labelSensorRepRejectDist.Text = value == 0 ? UITools.GTR("再输入DI无效距离(mm)") : UITools.GTR("再输入DI无效角度(°)");
                labelCameraDelayDist.Text = value == 0 ? UITools.GTR("延迟距离S(mm)") : UITools.GTR("延迟角度(°)");
                labelCameraRepDetectDist.Text = value == 0 ? UITools.GTR("重复检测判定距离(mm)") : UITools.GTR("重复检测判定角度(°)");
            }
        }


        /// <summary>
        /// 触发方信息
        /// </summary>
        private static Dictionary<int, string> TriggerTypeDict = new Dictionary<int, string>
        {
            {0, UITools.GTR("上升沿")},
            {1, UITools.GTR("下降沿")},
        };


        /// <summary>
        /// 数据信息
        /// </summary>
        private static Dictionary<int, string> DataTypeDist = new Dictionary<int, string>
        {
            {0, UITools.GTR("机器人")},
            {1, UITools.GTR("像素")},
        };


        #endregion
    }
}
