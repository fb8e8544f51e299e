/*
 * Lets the user pick a camera mounting style for a 4- or 6-axis robot and shows a picture of it.
 * The constructor creates an InstallWayPagePresenter through a DevExpress MVVM context, passing
 * this page as its constructor argument, and binds the page's delegates and Load/HandleDestroyed
 * events to that presenter. Button clicks and LoadData are forwarded to the presenter, while the
 * page reads the same Controller to decide whether the choices are editable. AxisCount decides
 * which movable-camera buttons appear, CameraStyle picks the picture and focused button, and
 * SaveData rejects a style that does not fit the axis count.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InstallWayPage : DevExpress.XtraEditors.XtraUserControl, ISubPage, IInstallWayPage, IView
    {
        public DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        public InstallWayPagePresenter _presenter;
        #region Interface
        public Controller Controller { get; set; }

        /// <summary>
        /// Setting this field does not run the AxisCount setter, so until that property is
        /// assigned, all six designer buttons stay visible while the checks treat the robot as
        /// 4-axis.
        /// </summary>
        private int _axisCount = 4;



        public System.Action OnLoadData;
        public System.Action OnSaveData;
        public Action<object> OnBtnClick;
        #endregion
        private CameraStyle _cameraStyle;
        public InstallWayPage(Controller controller)
        {
            this.InitializeComponent();
            // Order matters: Controller must be set before InitMvvmContext copies it to the
            // presenter, and DoDataBind reads _presenter, so it must follow InitMvvmContext.
            Controller = controller;
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }

        private void Language()
        {
            btn5.Text = $"5-{UITools.GTR("可移动式")} J6";
            btn4.Text = $"4-{UITools.GTR("可移动式")} J5";
            btn3.Text = $"3-{UITools.GTR("可移动式")} J4";
            btn2.Text = $"2-{UITools.GTR("可移动式")} J2";
            btn1.Text = $"1-{UITools.GTR("固定仰视式")}";
            btn0.Text = $"0-{UITools.GTR("固定俯视式")}";
        }

        #region Method Of Abstract

        public void LoadData()
        {
            // Refreshes the enabled state before the presenter's LoadData runs through the
            // delegate bound in DoDataBind.
            ViewShowRefresh(Controller, 0);
            EventTrigger.TriggerEvent(OnLoadData, null, null);
        }

        public void SaveData()
        {
            // A choice is refused when it is None, or when it is a movable style outside the
            // robot's range: 4-axis robots reject anything above J4, and 6-axis robots
            // reject J2 and J4. Callers must catch the exception to stop the
            // save.
            if (_cameraStyle == CameraStyle.None || (AxisCount == 4 && _cameraStyle > CameraStyle.CamerastyleMovj4) || (AxisCount == 6 && (_cameraStyle == CameraStyle.CamerastyleMovj4 || _cameraStyle == CameraStyle.CamerastyleMovj2)))
            {
                Logger.PrintMessage(UITools.GTR("请选择相机安装方式"));
                throw new Exception();
            }

        }

        #endregion

        #region Interface implementation

        /// <summary>
        /// Fetches the view model from the context built in InitMvvmContext on each access, rather
        /// than returning the cached _presenter field.
        /// </summary>
        public Braneza.DralaRaLab.UI.Presenter.IPresenter<Braneza.DralaRaLab.UI.Presenter.IView> Presenter => _mvvmContext.GetViewModel<InstallWayPagePresenter>();

        public void InitMvvmContext()
        {
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
            {
                ViewModelConstructorParameter = this,   // Optional: if a ViewModel contains a complex constructor, pass the parameters it requires 
                ViewModelType = typeof(InstallWayPagePresenter),
            };
            // The context builds the presenter on first request using this page as its constructor
            // parameter, and the instance is kept so DoDataBind can bind to it.
            this._presenter = _mvvmContext.GetViewModel<InstallWayPagePresenter>();
            this._presenter.Controller = Controller;
        }

        public void DoDataBind()
        {
            // The bindings are made once, in the constructor, so the page keeps the presenter that
            // existed at construction.
            this.OnBtnClick = _presenter.OnBtnClick;
            this.OnLoadData = _presenter.LoadData;
            this.OnSaveData = _presenter.SaveData;
            this.Load += _presenter.OnViewLoad;
            // The presenter is told when the native window goes away, which happens before the
            // Disposed handler from DoAfterDisposed releases the context.
            this.HandleDestroyed += _presenter.OnViewDestroyed;
        }

        #endregion


        private void btn_Click(object sender, EventArgs e)
        {
            // All six buttons share this handler, so sender is the only thing telling the
            // presenter which style was clicked.
            EventTrigger.TriggerEvent(OnBtnClick, sender, null);
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // The panel is editable only when the controller is connected, not debugging, not in
            // run mode 2, holds PC-software control authority and the user is above customer level.
            tableLayoutPanel1.Enabled = Controller.IsConnected() &&
                                        !Controller.IsDebugging && 
                                        Controller.RunMode()!=2 &&
                                        Controller.CtrlAuthority.Authority == M_CTL_AUTHORITY.AUTHORITY_TEACHPAD &&
                                        Controller.UserAuthority.Authority > M_EUSER_MODE.USER_CUSTOMER;
        }


        public void DoAfterDisposed()
        {
            // The MVVM context is not in the designer's components container, so the generated
            // Dispose never releases it; this handler does, then clears the field.
            this.Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 选择相机安装方式
        /// </summary>
        public CameraStyle CameraStyle
        {
            get => _cameraStyle;
            set
            {
                string imagePath = "";
                _cameraStyle = value;
                // Each case picks an image index and moves focus to the matching button. Fixed
                // styles have separate 6-axis pictures, and movable styles use one picture each.
                switch (_cameraStyle)
                {
                    case CameraStyle.CamerastyleFixdown:
                        // Example: with AxisCount 6, CamerastyleFixdown shows VisionInstallWay[6]
                        // and focuses btn0; with 4, it shows index 0.
                        if (AxisCount == 6)
                            imagePath = ImageHelper.VisionInstallWay[6];
                        else
                            imagePath = ImageHelper.VisionInstallWay[0];
                        btn0.Focus();
                        break;
                    case CameraStyle.CamerastyleFixup:
                        if (AxisCount == 6)
                            imagePath = ImageHelper.VisionInstallWay[7];
                        else
                            imagePath = ImageHelper.VisionInstallWay[1];
                        btn1.Focus();
                        break;
                    case CameraStyle.CamerastyleMovj2:
                        imagePath = ImageHelper.VisionInstallWay[2];
                        btn2.Focus();
                        break;
                    case CameraStyle.CamerastyleMovj4:
                        imagePath = ImageHelper.VisionInstallWay[3];
                        btn3.Focus();
                        break;
                    case CameraStyle.CamerastyleMovj5:
                        imagePath = ImageHelper.VisionInstallWay[4];
                        btn4.Focus();
                        break;
                    case CameraStyle.CamerastyleMovj6:
                        imagePath = ImageHelper.VisionInstallWay[5];
                        btn5.Focus();
                        break;
                    // CamerastyleButt leaves the path empty and focuses no button, so the fallback
                    // below shows picture 0.
                    case CameraStyle.CamerastyleButt:
                        break;
                    case CameraStyle.None:
                    default:
                        // None and any unlisted value show the fixed-down picture for the current
                        // axis count but focus no button.
                        if (AxisCount == 6)
                            imagePath = ImageHelper.VisionInstallWay[6];
                        else
                            imagePath = ImageHelper.VisionInstallWay[0];
                        break;

                }

                // Guarantees ImagePath always receives a real path, because Image.FromFile cannot
                // load an empty string.
                if (imagePath == "")
                {
                    imagePath = ImageHelper.VisionInstallWay[0];
                }
                // AxisCount is read only here, so it must be set before CameraStyle for the
                // picture to match the robot.
                ImagePath = imagePath;
            }
        }

        /// <summary>
        /// 相机安装方式图片数据路径
        /// </summary>
        public string ImagePath
        {
            // Each assignment loads a new image from disk; the previous image is replaced and
            // disposed here. A missing file throws from Image.FromFile.
            set
            {
                var oldImage = pictureEdit.Image;
                // The new image is assigned before the old one is disposed, so the control never
                // holds a disposed image.
                pictureEdit.Image = System.Drawing.Image.FromFile(value);
                oldImage?.Dispose();
            }
        }

        /// <summary>
        /// 机器人轴数：4轴或6轴
        /// </summary>
        public int AxisCount
        {
            get => _axisCount;
            set
            {
                // Changing the axis count does not reload the picture or recheck the current
                // CameraStyle; assign CameraStyle again afterwards to update them.
                _axisCount = value;
                // Only 4 counts as a 4-axis robot; every other value takes the 6-axis branch.
                // Each branch shows the movable pair for its axis count and hides the other pair.
                if (value == 4)
                {
                    btn2.Enabled = true;
                    btn3.Enabled = true;
                    btn2.Visible = true;
                    btn3.Visible = true;
                    btn4.Visible = false;
                    btn5.Visible = false;
                }
                else
                {
                    btn2.Visible = false;
                    btn3.Visible = false;
                    btn4.Enabled = true;
                    btn5.Enabled = true;
                    btn4.Visible = true;
                    btn5.Visible = true;
                }
                
            }
        }

        string IView.Name
        {
            // Routes the interface's Name to the control's own Name, the same value the designer
            // sets to "InstallWayPage".
            get => base.Name;
            set => base.Name = value;
        }
    }
}
