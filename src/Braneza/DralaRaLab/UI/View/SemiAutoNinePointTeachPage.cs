/*
 * Hosts the semi-automatic nine-point calibration page. An MVVM context builds the presenter with
 * this page as its constructor argument, and the page then stores presenter methods in Action
 * fields and in one event. Button, label and load handlers fire those fields through EventTrigger.
 * The presenter pushes state back through properties: RobotPoint fills the six joint edits,
 * PictureFilePathList loads images into the nine picture edits in TabIndex order, and the
 * button-state setters marshal through Invoke. The constructor order matters: controls first, then
 * the context, then the bindings. Disposing the page disposes the context.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Linq;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 标定-半自动标定页面
    /// </summary>
    public partial class SemiAutoNinePointTeachPage : DevExpress.XtraEditors.XtraUserControl, ISubPage, ISemiNinePointTeachPage, IView
    {
        /// <summary>
        /// Created in InitMvvmContext, then disposed and set to null when the control is disposed;
        /// the Presenter property dereferences it, so it must not be used after disposal.
        /// </summary>
        public MVVMContext _mvvmContext;

        /// <summary>
        /// Assigned twice from the same context, once in InitMvvmContext and again in DoDataBind,
        /// so the Action fields are bound to the instance the context hands out.
        /// </summary>
        public SemiNinePointTeachPagePresenter _presenter;

        /// <summary>
        /// 载入状态数据绑定
        /// </summary>
        public Action OnLoadData;

        /// <summary>
        /// 保存状态数据绑定
        /// </summary>
        public Action OnSaveData;

        /// <summary>
        /// 视图加载时执行的动作
        /// </summary>
        public Action ViewLoadAct;

        /// <summary>
        /// 取当前点动作
        /// </summary>
        public Action GetPresentPointAct;

        /// <summary>
        /// 一键标定动作
        /// </summary>
        public Action OneKeyCalibrationAct;

        /// <summary>
        /// 停止标定动作
        /// </summary>
        public Action StopCalibrationAct;

        /// <summary>
        /// 图片列表
        /// </summary>
        private List<string> _filePathList;

        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 图片控件列表
        /// </summary>
        private List<System.Windows.Forms.Control> PictureListControl = new List<System.Windows.Forms.Control>();

        /// <summary>
        /// Subscribed to the presenter's pictureCoord_Click in DoDataBind; the label click handlers
        /// raise it with the picture edit under the label as sender, so the presenter receives a
        /// picture as sender either way.
        /// </summary>
        public event EventHandler PictureCoordClickEvent;

        /// <summary>
        /// 界面更新委托
        /// </summary>
        private delegate void UpdateUi();

        /// <param name="controller"></param>
        public SemiAutoNinePointTeachPage(Controller controller)
        {
            // Must run first: the load handler, the property setters and the label reparenting all
            // touch controls created here.
            InitializeComponent();

            // Set before InitMvvmContext, because that method copies Controller into the
            // presenter.
            Controller = controller;

            // The context has to exist before DoDataBind, which reads _mvvmContext to fetch the
            // presenter.
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }

        /// <summary>
        /// 语言包切换
        /// </summary>
        private void Language()
        {
            this.btnStopCalibration.Text = UITools.GTR("停止标定");
            this.btnOneKeyCalibration.Text = UITools.GTR("一键标定");
            // Built from separately translated pieces, unlike the designer, which translates the
            // whole label string as one key.
            this.lblCtrlCoord.Text = UITools.GTR("机器人关节坐标") + "：(" + UITools.GTR("单位") + "：°)";
            this.btnGetPresentPoint.Text = UITools.GTR("取当前点");
        }

        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<SemiNinePointTeachPagePresenter>();

        /// <summary>
        /// Explicit interface implementation that maps IView.Name straight onto the control's own
        /// Name.
        /// </summary>
        string IView.Name
        {
            get => base.Name;
            set => base.Name = value;
        }

        /// <summary>
        /// 初始化MVVM实体
        /// </summary>
        public void InitMvvmContext()
        {
            // The context creates a SemiNinePointTeachPagePresenter and passes this page to its
            // constructor.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this, //需要传递给ViewModel构造函数的参数  
                ViewModelType = typeof(SemiNinePointTeachPagePresenter)  //ViewModel类型  
            };
            _presenter = _mvvmContext.GetViewModel<SemiNinePointTeachPagePresenter>();
            _presenter.Controller = Controller;
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<SemiNinePointTeachPagePresenter>();
            // The click and load handlers only invoke these fields, so reassigning a field changes
            // what the matching button does without touching the handler.
            ViewLoadAct = _presenter.OnViewLoad;
            OnLoadData = _presenter.OnLoadData;
            OnSaveData = _presenter.OnSaveData;
            GetPresentPointAct = _presenter.OnGetPresentPoint;
            OneKeyCalibrationAct = _presenter.OnOneKeyCalibration;
            StopCalibrationAct = _presenter.OnStopCalibration;
            PictureCoordClickEvent += _presenter.pictureCoord_Click;
            // Lets the presenter react when the window handle goes away; this is separate from the
            // Disposed cleanup in DoAfterDisposed.
            this.HandleDestroyed += _presenter.OnViewDestroyed;
        }

        /// <summary>
        /// 用户控件加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnViewLoad(object sender, EventArgs e)
        {
            CommonHandleControl.SetEditListControlEnable(tableLayoutPanel1);

            // 图片控件列表
            PictureListControl.Add(this.pictureCoord1);
            PictureListControl.Add(this.pictureCoord2);
            PictureListControl.Add(this.pictureCoord3);
            PictureListControl.Add(this.pictureCoord4);
            PictureListControl.Add(this.pictureCoord5);
            PictureListControl.Add(this.pictureCoord6);
            PictureListControl.Add(this.pictureCoord7);
            PictureListControl.Add(this.pictureCoord8);
            PictureListControl.Add(this.pictureCoord9);

            // The picture edits have TabIndex 90 to 98 for pictureCoord1 to pictureCoord9. After
            // sorting, index i in PictureFilePathList maps to pictureCoord(i+1): for example,
            // index 0 is pictureCoord1 (top-left) and index 8 is pictureCoord9 (bottom-right).
            PictureListControl = PictureListControl.OrderBy(t => t.TabIndex).ToList();

            // Both calibration buttons start disabled before the presenter's load action runs. The
            // setters call Invoke, which needs the handle that exists by the time Load fires.
            OneKeyCalibrationBtnState = false;
            StopCalibrationBtnState = false;

            //触发事件，初始化界面
            EventTrigger.TriggerEvent(ViewLoadAct, null, null);

            // Runs after the presenter's load action, so the labels are reparented onto whatever
            // images it set.
            SetLabelText();
        }

        private void SetLabelText()
        {
            // Each label is moved into its picture edit so that the transparent background shows
            // the image. P[0] sits on pictureCoord1 (top-left), P[1] on pictureCoord7
            // (bottom-left) and P[2] on pictureCoord9 (bottom-right), each at offset (13,16).
            this.labelP0.Parent = pictureCoord1;
            this.labelP0.ForeColor = System.Drawing.Color.White;
            this.labelP0.BackColor = System.Drawing.Color.Transparent;
            this.labelP0.Location = new System.Drawing.Point(13, 16);
            this.labelP1.Parent = pictureCoord7;
            this.labelP1.ForeColor = System.Drawing.Color.White;
            this.labelP1.BackColor = System.Drawing.Color.Transparent;
            this.labelP1.Location = new System.Drawing.Point(13, 16);
            this.labelP2.Parent = pictureCoord9;
            this.labelP2.ForeColor = System.Drawing.Color.White;
            this.labelP2.BackColor = System.Drawing.Color.Transparent;
            this.labelP2.Location = new System.Drawing.Point(13, 16);
        }

        /// <summary>
        /// 图片控件单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureCoord_Click(object sender, EventArgs e)
        {
            // Forwards the original sender, which is the clicked picture edit, unchanged to the
            // presenter.
            EventTrigger.TriggerEvent(PictureCoordClickEvent, sender, e);
        }

        /// <summary>
        /// 停止标定后，恢复图片聚焦
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopFocusClick(object sender, EventArgs e)
        {
            // Assigns the stored list back to the property so its setter runs again. This reloads
            // every image and refocuses the picture whose path matches the blue marker.
            this.PictureFilePathList = _filePathList;
        }

        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller,  uint refreshType)
        {
            // Uses the page's Controller property; the controller and refreshType arguments are
            // not read.
            CommonHandleControl.SetBtnListControlEnable(btnGetPresentPoint,Controller);
        }

        /// <summary>
        /// 窗体完成释放
        /// </summary>
        public void DoAfterDisposed()
        {
            this.HandleDestroyed += (sender, args) =>
           {
           };

            this.Disposed += (sender, args) =>
           {
               try
               {
                   // The null check and the reset to null make a repeated Disposed callback
                   // harmless. An exception is logged and not rethrown, so disposal continues.
                   if (_mvvmContext != null)
                       _mvvmContext.Dispose();
                   _mvvmContext = null;

               }
               catch (Exception ex)
               {
                   BLL.Log.Logger.LogException(ex);
               }
           };
        }

        public void LoadData()
        {
            // The presenter loads its data first, and only then is the button refreshed against
            // the controller.
            EventTrigger.TriggerEvent(OnLoadData, null, null);

            //刷新视图显示
            ViewShowRefresh(Controller, 0);
        }

        public void SaveData()
        {
            EventTrigger.TriggerEvent(OnSaveData, null, null);

        }

        /// <summary>
        /// 机器人坐标
        /// </summary>
        public double[] RobotPoint
        {
            set
            {
                // Accepts only an array of exactly 8 values but shows just the first six, as J1 to
                // J6. Each value is rounded to three decimals, so 12.3456 shows as "12.346". A
                // null array or any other length, such as 6, shows "***" in all six edits.
                if (value != null && value.Length == 8)
                {
                    editCoord1.Text = string.Format("{0:F3}", value[0]);
                    editCoord2.Text = string.Format("{0:F3}", value[1]);
                    editCoord3.Text = string.Format("{0:F3}", value[2]);
                    editCoord4.Text = string.Format("{0:F3}", value[3]);
                    editCoord5.Text = string.Format("{0:F3}", value[4]);
                    editCoord6.Text = string.Format("{0:F3}", value[5]);
                }
                else
                {
                    editCoord1.Text = string.Format("***");
                    editCoord2.Text = string.Format("***");
                    editCoord3.Text = string.Format("***");
                    editCoord4.Text = string.Format("***");
                    editCoord5.Text = string.Format("***");
                    editCoord6.Text = string.Format("***");
                }
            }
        }

        /// <summary>
        /// 取当前点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetPresentPoint_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetPresentPointAct, null, null);
        }

        /// <summary>
        /// 一键标定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOneKeyCalibration_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(OneKeyCalibrationAct, null, null);
        }

        /// <summary>
        /// 停止标定动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStopCalibration_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(StopCalibrationAct, null, null);
        }

        /// <summary>
        /// 图片路径列表
        /// </summary>
        public List<string> PictureFilePathList
        {
            get => _filePathList;
            set
            {
                _filePathList = value;
                // Before Load fills PictureListControl, the count is 0 and the setter only stores
                // the list. After Load, value must be non-null and hold at least nine paths, one
                // for each picture edit.
                for (int i = 0; i < PictureListControl.Count; i++)
                {
                    if (PictureListControl[i] is DevExpress.XtraEditors.PictureEdit)
                    {
                        var CurPictureEdit = PictureListControl[i] as DevExpress.XtraEditors.PictureEdit;

                        // The previous image is disposed only after the new one is in place, so
                        // the control never holds a disposed image. Image.FromFile keeps the file
                        // open until that image is disposed.
                        var oldImage = CurPictureEdit.Image;
                        CurPictureEdit.Image = System.Drawing.Image.FromFile(value[i]);
                        oldImage?.Dispose();
                        // Compares the path string with ImageHelper.VisionNinePointBlue. Every
                        // matching picture calls Focus, so if several paths match, the last one
                        // ends up focused.
                        if (value[i] == ImageHelper.VisionNinePointBlue)// 当前点
                        {
                            CurPictureEdit.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当前索引
        /// </summary>
        public int CurIndex { get; set; }

        /// <summary>
        /// 一键标定按钮状态
        /// </summary>
        public bool OneKeyCalibrationBtnState
        {
            get => btnOneKeyCalibration.Enabled;
            set
            {
                // Invoke runs the delegate on the thread that owns the button and blocks the
                // caller until it finishes. This lets the presenter set the state from a worker
                // thread, but the button's handle must already exist.
                UpdateUi update = () => //修改某些控件时需要主调线程的同意，否则会抛异常
                {
                    btnOneKeyCalibration.Enabled = value;
                };
                btnOneKeyCalibration.Invoke(update);
            }
        }

        /// <summary>
        /// 停止标定按钮状态
        /// </summary>
        public bool StopCalibrationBtnState
        {
            get => btnStopCalibration.Enabled;
            set
            {
                UpdateUi update = () => //修改某些控件时需要主调线程的同意，否则会抛异常
                {
                    btnStopCalibration.Enabled = value;
                };
                btnStopCalibration.Invoke(update);
            }
        }

        /// <summary>
        /// 0标签点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelP0_Click(object sender, EventArgs e)
        {
            // Raises the picture event with pictureCoord1 as sender, so clicking the P[0] label
            // behaves like clicking the picture it covers.
            EventTrigger.TriggerEvent(PictureCoordClickEvent, pictureCoord1, e);
        }

        /// <summary>
        /// 1标签点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelP1_Click(object sender, EventArgs e)
        {
            // The P[1] label lies on pictureCoord7, so that picture is reported as the sender.
            EventTrigger.TriggerEvent(PictureCoordClickEvent, pictureCoord7, e);
        }

        /// <summary>
        /// 2标签点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelP2_Click(object sender, EventArgs e)
        {
            // The P[2] label lies on pictureCoord9, so that picture is reported as the sender.
            EventTrigger.TriggerEvent(PictureCoordClickEvent, pictureCoord9, e);
        }

        /// <summary>
        /// 停止运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void act(object sender, EventArgs args)
        {
            // Has the EventHandler signature, so it can be attached to any event; all the work is
            // delegated to the presenter's ProcessWorkStop.
            _presenter.ProcessWorkStop();
        }
    }
}
