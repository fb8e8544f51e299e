/*
 * Runs the nine-point automatic calibration page. It is a view that passes each button, label and
 * picture click to an AutoNinePointTeachPagePresenter through Action fields and an event, and it
 * exposes properties that the presenter writes back into the controls. The constructor builds the
 * controls, stores the Controller, creates the presenter through an MVVMContext and only then
 * wires the delegates, because the wiring reads the presenter field. Loading the page starts the
 * presenter's processing, destroying the handle stops it, and disposal releases the MVVM context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 9点自动标定页面
    /// </summary>
    public partial class AutoNinePointTeachPage : DevExpress.XtraEditors.XtraUserControl, ISubPage, IAutoNinePointTeachPage, IView
    {
        public DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        public AutoNinePointTeachPagePresenter _presenter;
        public Action OnLoadData;
        public Action OnSaveData;
        public Action OnGetPresentPoint;
        public Action OneKeyCalibration;
        public Action OnStopCalibration;
        public Controller Controller { get; set; }
        public event EventHandler OnPictureCoord_Click;
        /// <summary>
        /// 规划中心点信息
        /// </summary>
        public M_JPos CenterPosInfo { get; set; }
        /// <summary>
        /// 中心点是否已定义
        /// </summary>
        public bool IsCentrlPointDefined { get; set; }

        /// <summary>
        /// 图片列表标定控件
        /// </summary>
        private List<System.Windows.Forms.Control> PictureListControl = new List<Control>();

        public AutoNinePointTeachPage(Controller controller)
        {
            // Must run first, because every later step reads or subscribes to the designer-created
            // controls.
            InitializeComponent();
            // Has to be set before InitMvvmContext, which copies this Controller into the
            // presenter.
            this.Controller = controller;
            this.Load += OnLoad;

            // The order matters: DoDataBind subscribes presenter methods, so the presenter must
            // already exist.
            InitMvvmContext(); DoDataBind(); DoAfterDisposed();
        }
        public IPresenter<IView> Presenter { get { return _mvvmContext.GetViewModel<AutoNinePointTeachPagePresenter>(); } }

        public void InitMvvmContext()
        {
            // Passing this view as the constructor parameter makes the presenter get built with a
            // reference back to this page.
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(AutoNinePointTeachPagePresenter)
            };
            _presenter = _mvvmContext.GetViewModel<AutoNinePointTeachPagePresenter>();
            _presenter.Controller = Controller;
        }

        private void Language()
        {
            btnStopCalibration.Text = UITools.GTR("停止标定");
            btnOneKeyCalibration.Text = UITools.GTR("一键标定");
            // Translates the caption and the unit word separately, so the colon, brackets and
            // degree sign stay as they are in every language.
            this.lblCtrlCoord.Text = UITools.GTR("机器人关节坐标") + "：(" + UITools.GTR("单位") + "：°)";
            this.btnGetPresentPoint.Text = UITools.GTR("取当前点");
            this.lblCtrlSpacing.Text = UITools.GTR("间距") + "(mm)";
        }

        /// <summary>
        /// 测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pictureCoord_Click(object sender, EventArgs e)
        {

            // The sender is passed on unchanged, so the presenter can tell which of the nine
            // pictures was clicked.
            EventTrigger.TriggerEvent(OnPictureCoord_Click, sender, e);

        }
        private void StopFocusClick(object sender, System.EventArgs e)
        {
            // Reading the presenter's list and assigning it reloads every picture image through
            // the setter below.
            this.PictureFilePathList = this._presenter.PictureFilePathList;
        }

        public void DoDataBind()
        {
            // The Action fields are multicast, so each one fires whatever presenter method is
            // added here.
            OnLoadData += _presenter.OnLoadData;
            OnSaveData += _presenter.OnSaveData;
            OnGetPresentPoint += _presenter.OnGetPresentPoint;
            OneKeyCalibration += _presenter.OneKeyCalibration;
            OnStopCalibration += _presenter.OnStopCalibration;
            OnPictureCoord_Click += _presenter.pictureCoord_Click;
            // Load handlers run in subscription order: the constructor's OnLoad, then the
            // presenter's OnViewLoad, then the work start below.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
            // The worker that runs 一键标定's nine moves lives while the page does.
            Load += ProcessWorkStart_Click;
            HandleDestroyed += ProcessWorkStop_Click;
            // The presenter's nine pictures, which the page's first LoadData already marks.
            _presenter.OnLoad();
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Only the enabled state of the get-current-point button depends on the controller;
            // both parameters are ignored.
            CommonHandleControl.SetBtnListControlEnable(btnGetPresentPoint, Controller);
        }
        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (sender, args) =>
            {
            };

            this.Disposed += (sender, args) =>
            {
                try
                {
                    // Exceptions are logged and swallowed, so a failure here does not escape from
                    // Dispose.
                    this._mvvmContext?.Dispose(); this._mvvmContext = null;
                }
                catch (Exception e)
                {
                    Logger.LogException(e);
                }
            };
        }

        public void LoadData()
        {
            EventTrigger.TriggerEvent(OnLoadData, null, null);
            // The button state is refreshed after the presenter loads its data.
            ViewShowRefresh(Controller, 0);
        }
        public void SaveData()
        {
            EventTrigger.TriggerEvent(OnSaveData, null, null);
        }
        /// <summary>
        /// 中心点和机器人关节间距的距离
        /// </summary>
        public double CentrlDistance
        {
            // Parses with the current culture; empty or non-numeric text throws FormatException to
            // the caller.
            get => Convert.ToDouble(this.editSpacing.Text);
            // Always writes three decimals, e.g. 12.5 becomes "12.500".
            set => this.editSpacing.Text = String.Format("{0:F3}", value);
        }

        /// <summary>
        /// 当前机器人坐标显示
        /// </summary>
        public double[] RobotPoint
        {
            set
            {
                // Needs at least six joint values, one for each of J1 to J6; any extra values are
                // ignored.
                if (value != null && value.Length >= 6)
                {
                    // For example, value[0] = -20.5 shows as "-20.500" in the J1 editor.
                    this.editCoord1.Text = String.Format("{0:F3}", value[0]);
                    this.editCoord2.Text = String.Format("{0:F3}", value[1]);
                    this.editCoord3.Text = String.Format("{0:F3}", value[2]);
                    this.editCoord4.Text = String.Format("{0:F3}", value[3]);
                    this.editCoord5.Text = String.Format("{0:F3}", value[4]);
                    this.editCoord6.Text = String.Format("{0:F3}", value[5]);
                }
                else
                {
                    // A null or short array puts "***" in all six editors instead of leaving stale
                    // values.
                    this.editCoord1.Text = string.Format("***");
                    this.editCoord2.Text = string.Format("***");
                    this.editCoord3.Text = string.Format("***");
                    this.editCoord4.Text = string.Format("***");
                    this.editCoord5.Text = string.Format("***");
                    this.editCoord6.Text = string.Format("***");
                }
            }
        }

        private void SetTextLabel()
        {
            this.labelP0.ForeColor = Color.White;
            this.labelP0.BackColor = Color.Transparent;
            // Making the picture the parent lets the transparent label show the picture behind it,
            // and the location is then relative to that picture.
            this.labelP0.Parent = this.pictureCoord5;
            this.labelP0.Location = new Point(13, 16);
        }

        private void btnGetPresentPoint_Click(object sender, EventArgs e)
        {
            //获取当前点坐标
            EventTrigger.TriggerEvent(OnGetPresentPoint, null, null);
        }

        private void btnOneKeyCalibration_Click(object sender, EventArgs e)
        {
            //一键标定
            EventTrigger.TriggerEvent(OneKeyCalibration, null, null);
        }

        private void btnStopCalibration_Click(object sender, EventArgs e)
        {
            //停止标定
            EventTrigger.TriggerEvent(OnStopCalibration, null, null);
        }
        private delegate void UpdateUI();
        /// <summary>
        /// 一键标定状态
        /// </summary>
        public bool OneKeyCalibrationBtnState
        {

            set
            {
                // Invoke runs this on the control's UI thread and blocks until it finishes, so the
                // setter can be called from a worker thread; it throws if the button's handle does
                // not exist yet.
                UpdateUI updateUI = new UpdateUI(()=>{ this.btnOneKeyCalibration.Enabled = value; });
                this.btnOneKeyCalibration.Invoke(updateUI);
            }
            get
            {
                // Reads Enabled directly without marshalling.
                return this.btnOneKeyCalibration.Enabled;
            }
        }
        /// <summary>
        /// 停止标定状态
        /// </summary>
        public bool StopCalibrationBtnState
        {
            set
            {
                UpdateUI updateUI = new UpdateUI(() => { this.btnStopCalibration.Enabled = value; });
                this.btnStopCalibration.Invoke(updateUI);
            }
            get
            {
                return this.btnStopCalibration.Enabled;
            }
        }
        /// <summary>
        /// 图片文件列表
        /// </summary>
        public List<string> PictureFilePathList
        {
            set
            {
                // Controls and paths are matched by index, so value needs at least as many entries
                // as the control list.
                for (int i = 0; i < this.PictureListControl.Count; i++)
                {
                    if (this.PictureListControl[i] is PictureEdit)
                    {
                        var picEdit = this.PictureListControl[i] as PictureEdit;
                        var oldImage = picEdit.Image;
                        // Image.FromFile keeps the file locked while the image is alive.
                        picEdit.Image = Image.FromFile(value[i]);
                        // The old image is disposed only after the new one has been assigned, so
                        // the control never holds a disposed image.
                        oldImage?.Dispose();
                        //第一张视觉点位图选中状态
                        if (value[i] == ImageHelper.VisionNinePointBlue || value[i] == ImageHelper.VisionNinePointGreen)
                        {
                            // Focus goes to the picture whose path matches the blue or green
                            // nine-point image, which marks it as the selected one.
                            picEdit.Focus();
                        }
                    }
                }
            }
        }
        private void labelP0_Click(object sender, EventArgs e)
        {
            //擈发图片点击
            EventTrigger.TriggerEvent(OnPictureCoord_Click, this.pictureCoord5, e);
            this.pictureCoord5.Focus();
        }

        /// <summary>
        /// Maps the interface's Name onto the control's own Name.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }

        private void ProcessWorkStart_Click(object sender, System.EventArgs args)
        {
            // Called from Load, so the presenter's work starts with the page.
            _presenter.ProcessWorkStart();
        }

        private void ProcessWorkStop_Click(object sender, System.EventArgs args)
        {
            // Called from HandleDestroyed, after the presenter's OnViewDestroyed because it was
            // subscribed later.
            _presenter.ProcessWorkStop();
        }
    }
}
