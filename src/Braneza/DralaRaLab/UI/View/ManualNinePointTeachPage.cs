/*
 * Provides the nine-point teaching page: six joint-angle boxes and camera X/Y boxes on the left,
 * and a 3x3 grid of picture edits on the right. A presenter is created through an MVVMContext with
 * this view as its constructor argument. User actions (clicking a grid point, toggling the camera
 * checkbox, pressing the current-point button) are raised as events that the presenter subscribes
 * to. The presenter writes back through the setter properties (RobotPosition, PictureFilePathList,
 * VisionCoord, CoordCamaraEnable). The constructor must build the presenter before DoDataBind
 * subscribes its handlers, and PictureListControl is filled only when Load fires.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ManualNinePointTeachPage : DevExpress.XtraEditors.XtraUserControl, ISubPage, IManualNinePointTeachPage, IView
    {
        public MVVMContext _mvvmContext;
        public ManualNinePointTeachPagePresenter _presenter;
        public Action OnLoadAct;
        public Controller Controller { get; set; }
        /// <summary>
        /// Controller is assigned before InitMvvmContext so the new presenter receives it;
        /// DoDataBind dereferences _presenter and would throw if run first.
        /// </summary>
        public ManualNinePointTeachPage(Controller controller)
        {
            InitializeComponent();

            CommonHandleControl.SetEditListControlEnable(editCoord1);
            CommonHandleControl.SetEditListControlEnable(editCoord2);
            CommonHandleControl.SetEditListControlEnable(editCoord3);
            CommonHandleControl.SetEditListControlEnable(editCoord4);
            CommonHandleControl.SetEditListControlEnable(editCoord5);
            CommonHandleControl.SetEditListControlEnable(editCoord6);

            Controller = controller;
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }
        /// <summary>
        /// Each caption is built from separately translated fragments joined with punctuation, so
        /// the fragments, not the whole caption, are the translation keys.
        /// </summary>
        private void Language()
        {
            labelControl2.Text = UITools.GTR("机器人关节坐标") + "："+"("+UITools.GTR("单位") +"：°)";
            labelControl1.Text = UITools.GTR("相机 Y")+"：";
            labelControl3.Text = UITools.GTR("相机 X")+"：";
            checkEditGetCamaraCoord.Properties.Caption = UITools.GTR("获取相机坐标")+":" + "("+UITools.GTR("单位：像素")+")";
            btnGetPresentPoint.Text = UITools.GTR("取当前点");
        }
        public void LoadData()
        {
            ViewShowRefresh(Controller, 0);
        }
        public void SaveData()
        {

        }
        public IPresenter<IView> Presenter { get { return _mvvmContext.GetViewModel<ManualNinePointTeachPagePresenter>(); } }
        public void InitMvvmContext()
        {
            // ViewModelConstructorParameter passes this view into the presenter's constructor.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(ManualNinePointTeachPagePresenter)
            };
            _presenter = _mvvmContext.GetViewModel<ManualNinePointTeachPagePresenter>();
            _presenter.Controller = Controller;
        }
        public void DoDataBind()
        {
            // Load handlers run in subscription order, so OnLoad fills the picture list and fires
            // OnLoadAct before the presenter's OnViewLoad runs.
            this.Load += OnLoad;
            this.Load += _presenter.OnViewLoad;
            this.HandleDestroyed += _presenter.OnViewDestroyed;
            OnPictureEvent += _presenter.OnPictureClick;
            OnEditChangedEvent += _presenter.OnEditChangedEvent;
            OnGetPresentPointEvent += _presenter.OnGetPresentPointEvent;
            OnLoadAct = _presenter.OnLoad;
        }
        /// <summary>
        /// Holds the nine picture edits sorted by TabIndex; PictureFilePathList maps path index i
        /// to entry i of this list.
        /// </summary>
        private List<Control> PictureListControl = new List<Control>();
        private void OnLoad(object sender, EventArgs e)
        {
            CommonHandleControl.SetEditListControlEnable(tableLayoutPanelRight);
            PictureListControl.Add(this.pictureCoord1);
            PictureListControl.Add(this.pictureCoord2);
            PictureListControl.Add(this.pictureCoord3);
            PictureListControl.Add(this.pictureCoord4);
            PictureListControl.Add(this.pictureCoord5);
            PictureListControl.Add(this.pictureCoord6);
            PictureListControl.Add(this.pictureCoord7);
            PictureListControl.Add(this.pictureCoord8);
            PictureListControl.Add(this.pictureCoord9);

            // TabIndex runs 249 to 257 for pictureCoord1 to pictureCoord9, so index 0 is
            // pictureCoord1. In the grid the middle row holds 6, 5 and 4 from left to right, so
            // indices 3 to 5 run right to left.
            PictureListControl = PictureListControl.OrderBy(t => t.TabIndex).ToList();
            EventTrigger.TriggerEvent(OnLoadAct, null, null);//加载
            // Setting Checked raises CheckedChanged, which forwards OnEditChangedEvent to the
            // presenter after OnLoadAct has already run.
            checkEditGetCamaraCoord.Checked = true;
            IsSaveCameraPoint = true;
            SetLabelText();
        }

        /// <summary>
        /// Overlays a white number on each picture. The label's Name is the digit, so the click
        /// handler can rebuild "pictureCoord" plus Name to find its picture; First throws if no
        /// control has that name.
        /// </summary>
        private void SetLabelText()
        {
            for (int i = 1; i <= 9; i++)
            {
                var label = new DevExpress.XtraEditors.LabelControl();
                label.Name = i.ToString();
                label.Text = i.ToString();
                label.Font = new Font("Tahoma", 15);
                label.ForeColor = Color.White;
                label.BackColor = Color.Transparent;
                label.Parent = this.tableLayoutPanelRight.Controls.Find($"pictureCoord{i}", true).First();
                label.Location = new Point(22, 16);
                label.Click += pictureCoord_Click;
            }
        }
        /// <summary>
        /// Both branches pass a PictureEdit as sender, so the presenter sees the same sender type
        /// whether the picture or its number label was clicked.
        /// </summary>
        private void pictureCoord_Click(object sender, EventArgs e)
        {
            if (sender is PictureEdit)
                EventTrigger.TriggerEvent(OnPictureEvent, sender, e);
            else if (sender is LabelControl)
            {
                LabelControl lable = sender as LabelControl;
                EventTrigger.TriggerEvent(OnPictureEvent, this.tableLayoutPanelRight.Controls.Find($"pictureCoord{lable.Name}", true).First(), e);
            }
        }
        /// <summary>
        /// Reapplies the enable state of the button and the six joint boxes using the Controller
        /// property rather than the controller argument.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            CommonHandleControl.SetBtnListControlEnable(btnGetPresentPoint, Controller);
            CommonHandleControl.SetEditListControlEnable(editCoord1);
            CommonHandleControl.SetEditListControlEnable(editCoord2);
            CommonHandleControl.SetEditListControlEnable(editCoord3);
            CommonHandleControl.SetEditListControlEnable(editCoord4);
            CommonHandleControl.SetEditListControlEnable(editCoord5);
            CommonHandleControl.SetEditListControlEnable(editCoord6);
        }
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }
        /// <summary>
        /// 相机坐标是否启用，获取相机坐标时，该输入框禁用
        /// </summary>
        public bool CoordCamaraEnable
        {
            // Passing true locks both camera boxes against manual entry and marks the camera point
            // as the one to save; false unlocks them.
            set
            {
                editCoordCamaraX.Enabled = !value;
                editCoordCamaraY.Enabled = !value;
                IsSaveCameraPoint = value;
            }
        }
        /// <summary>
        /// 是否是保存相机坐标
        /// </summary>
        public bool IsSaveCameraPoint { get; set; }

        /// <summary>
        /// 赋值给控件操作
        /// </summary>
        public double[] RobotPosition
        {
            set
            {
                // Only an array of exactly eight values is shown, and only its first six are
                // displayed; any other length or null leaves the boxes unchanged. For example,
                // 12.34567 is shown as "12.346".
                if (value != null && value.Length == 8)
                {
                    editCoord1.Text = string.Format("{0:F3}", value[0]);
                    editCoord2.Text = string.Format("{0:F3}", value[1]);
                    editCoord3.Text = string.Format("{0:F3}", value[2]);
                    editCoord4.Text = string.Format("{0:F3}", value[3]);
                    editCoord5.Text = string.Format("{0:F3}", value[4]);
                    editCoord6.Text = string.Format("{0:F3}", value[5]);
                }
            }
        }
        private int _selectPointIndex = 0;
        /// <summary>
        /// 选中点的索引
        /// </summary>
        public int CheckPointIndex
        {
            get { return _selectPointIndex; }
            set { _selectPointIndex = value; }
        }

        /// <summary>
        /// Expects at least as many paths as PictureListControl entries (nine after Load), or
        /// indexing value[i] throws.
        /// </summary>
        public List<string> PictureFilePathList
        {
            set
            {
                for (int i = 0; i < PictureListControl.Count; i++)
                {
                    if (PictureListControl[i] is PictureEdit)
                    {
                        PictureEdit pic = (PictureListControl[i] as PictureEdit);
                        Image oldImage = pic.Image;
                        // Image.FromFile keeps the file locked while the image lives, so a copy is
                        // kept and the loaded image is disposed at once.
                        using (Image loaded = Image.FromFile(value[i]))
                            pic.Image = new Bitmap(loaded);
                        // The previous image is disposed only after the new one is assigned, so
                        // the picture never shows a disposed image.
                        oldImage?.Dispose();
                        // The picture whose path equals VisionNinePointBlue takes focus.
                        if (value[i] == ImageHelper.VisionNinePointBlue)
                            pic.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// 获取相机的位置
        /// </summary>
        public double[] VisionCoord
        {
            set
            {
                // The setter needs at least two elements: value[0] is X and value[1] is Y.
                editCoordCamaraX.Text = value[0].ToString();
                editCoordCamaraY.Text = value[1].ToString();
            }
            get
            {
                double X= 0;
                double T = 0;
                if (editCoordCamaraX.Text != "")
                {
                    X = Convert.ToDouble(editCoordCamaraX.Text);
                }

                if (editCoordCamaraY.Text != "")
                {
                    T = Convert.ToDouble(editCoordCamaraY.Text);
                }
                var dp = new double[] { X, T };
                return dp;
            }
        }
        #region Event

        public event EventHandler OnPictureEvent;
        public event EventHandler OnEditChangedEvent;
        public event EventHandler OnGetPresentPointEvent;

        private void checkEditGetCamaraCoord_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox itself is forwarded as sender, so the presenter can read its Checked
            // state.
            EventTrigger.TriggerEvent(OnEditChangedEvent, sender, e);
        }
        private void btnGetPresentPoint_Click(object sender, EventArgs e)
        {
            // No sender or arguments are passed, so the handler cannot tell which control raised
            // the event.
            EventTrigger.TriggerEvent(OnGetPresentPointEvent, null, null);
        }
        #endregion

        /// <summary>
        /// Explicit implementation maps IView.Name onto the control's own Name.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }
    }
}
