/*
 * Hosts a WinForms page where the operator enters or captures the tilt boundary points for a line:
 * P1 and P2 of the upper work boundary, P3 and P4 of the lower one, a pick lower-boundary offset
 * P5 and a stop distance. A DevExpress MVVMContext builds TiltBoundarySettingForLinePresenter with
 * this page as its constructor argument, and DoDataBind subscribes the presenter's handlers to
 * private events. Button clicks, edits, load, page entry and save each raise one of these events
 * through EventTrigger. The presenter reads and writes the values through the Point1 to Point5 and
 * StopDist properties, and its Authority flag decides whether editing is allowed.
 */
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using System.Drawing;
using System.Windows.Forms;



namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class TiltBoundarySettingForLinePage : DevExpress.XtraEditors.XtraUserControl, ITiltBoundarySettingForLinePage, IStepPage
    {
        /// <summary>
        /// Cached view model, obtained once in DoDataBind; every event subscription and the
        /// Authority check go through this reference.
        /// </summary>
        TiltBoundarySettingForLinePresenter _presenter;

        private MVVMContext _mvvmContext;

        /// <summary>
        /// Reads through the MVVMContext instead of returning the cached _presenter field.
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<TiltBoundarySettingForLinePresenter>();

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TiltBoundarySettingForLinePage(object controller)
        {
            // The steps below depend on each other: DoDataBind needs the context created by
            // InitMvvmContext, and the Controller assignment needs the _presenter that DoDataBind
            // sets.
            InitializeComponent();

            InitMvvmContext();

            DoDataBind();

            // Load fires after the constructor has finished, so the presenter already has its
            // Controller when its load handler runs.
            this.Load += new EventHandler(OnViewLoad);

            // The as cast gives null when the argument is not a Controller, so the presenter then
            // gets a null Controller instead of an exception.
            _presenter.Controller = controller as Controller;

            DoAfterDisposed();
        }

        #endregion

        #region 数据绑定

        /// <summary>
        /// 事件集合
        /// </summary>
        event EventHandler ViewLoadEvent = null;          //界面加载事件
        event EventHandler RefreshDataEvent = null;      //刷新数据事件
        event EventHandler SaveDataEvent = null;          //保存数据配置事件

        event EventHandler GetWorkUpBoundaryP1Event = null;      //拾取工作上界P1点
        event EventHandler GetWorkUpBoundaryP2Event = null;      //拾取工作上界P2点

        event EventHandler GetWorkDownBoundaryP3Event = null;      //拾取工作下界P3点
        event EventHandler GetWorkDownBoundaryP4Event = null;      //拾取工作下界P4点

        event EventHandler GetPickDownBoundaryEvent = null;      //拾取下界P5点

        event EventHandler SettingChangedEvent = null;      //设置改变事件

        /// <summary>
        /// 初始化MVVM上下文
        /// </summary>
        public void InitMvvmContext()
        {
            // The view model is not built here; the context creates it from ViewModelType, passing
            // this page as the constructor parameter, when GetViewModel is called.
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(TiltBoundarySettingForLinePresenter)
            };

        }

        /// <summary>
        /// 绑定presenter的所有事件
        /// </summary>
        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<TiltBoundarySettingForLinePresenter>();
            // Each private event gets one presenter handler; the Click and EditValueChanged wiring
            // in the designer leads to the methods below that raise them.
            ViewLoadEvent += new EventHandler(_presenter.OnViewLoad);
            RefreshDataEvent += new EventHandler(_presenter.OnRefreshData);
            SaveDataEvent += new EventHandler(_presenter.OnSaveData);

            GetWorkUpBoundaryP1Event += new EventHandler(_presenter.OnGetWorkUpBoundaryP1);
            GetWorkUpBoundaryP2Event += new EventHandler(_presenter.OnGetWorkUpBoundaryP2);

            GetWorkDownBoundaryP3Event += new EventHandler(_presenter.OnGetWorkDownBoundaryP3);
            GetWorkDownBoundaryP4Event += new EventHandler(_presenter.OnGetWorkDownBoundaryP4);

            GetPickDownBoundaryEvent += new EventHandler(_presenter.OnGetPickDownBoundary);

            SettingChangedEvent += new EventHandler(_presenter.OnSettingChanged);
        }

        /// <summary>
        /// 实现IView接口的方法
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Re-applies the Authority-based enabling so a change in permission shows without
            // reloading the page.
            RefreshControlShow();
        }

        /// <summary>
        /// 实现IView接口的方法
        /// </summary>
        public void DoAfterDisposed()
        {
            // Ties the context's lifetime to the control: when the page is disposed, the
            // MVVMContext is disposed and the field cleared.
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        /// <summary>
        /// 界面加载时调用
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            // The presenter handles load before enabling is applied, so Authority is read after it
            // has done its load work.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);//生成绑定值或事件
            RefreshControlShow();
        }

        /// <summary>
        /// 刷新界面控件数据
        /// </summary>
        private void RefreshControlShow()
        {
            // One flag drives all ten numeric editors and five capture buttons; the labels and the
            // picture are not affected.
            bool authority = _presenter.Authority;

            textP1_X.Enabled = authority;
            textP1_Y.Enabled = authority;

            textP2_X.Enabled = authority;
            textP2_Y.Enabled = authority;

            textP3_X.Enabled = authority;
            textP3_Y.Enabled = authority;

            textP4_X.Enabled = authority;
            textP4_Y.Enabled = authority;

            textP5.Enabled = authority;
            textStopDist.Enabled = authority;

            btnPointP1.Enabled = authority;
            btnPointP2.Enabled = authority;
            btnPointP3.Enabled = authority;
            btnPointP4.Enabled = authority;
            btnPointP5.Enabled = authority;

        }

        /// <summary>
        /// 提供页面按钮进入刷新数据接口
        /// </summary>
        public void PageEnter()
        {
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);//生成绑定值 或 事件
        }

        /// <summary>
        /// 提供页面按钮进入保存数据接口
        /// </summary>
        public void PageDataSave(bool isForce,bool isInquireSave)
        {
            // The two flags travel as the sender argument in this order, index 0 isForce and index
            // 1 isInquireSave, so the presenter must unpack them the same way.
            bool[] ObjectArray = new bool[] { isForce, isInquireSave };
            EventTrigger.TriggerEvent(SaveDataEvent, ObjectArray, EventArgs.Empty);//生成绑定值 或 事件
        }

        /// <summary>
        /// 设置插图
        /// </summary>
        public void SetImage(string fileName)
        {
            // Image.FromFile throws if the file is missing or is not a supported image format.
            pictureEdit.Image = Image.FromFile(fileName);
        }


        /// <summary>
        /// 取P1点
        /// </summary>
        private void btnPointP1_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetWorkUpBoundaryP1Event, null, EventArgs.Empty);//生成绑定值 或 事件
        }

        /// <summary>
        /// 取P2点
        /// </summary>
        private void btnPointP2_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetWorkUpBoundaryP2Event, null, EventArgs.Empty);//生成绑定值 或 事件
        }

        /// <summary>
        /// 取P3点
        /// </summary>
        private void btnPointP3_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetWorkDownBoundaryP3Event, null, EventArgs.Empty);//生成绑定值 或 事件
        }

        /// <summary>
        /// 取P4点
        /// </summary>
        private void btnPointP4_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetWorkDownBoundaryP4Event, null, EventArgs.Empty);//生成绑定值 或 事件
        }

        /// <summary>
        /// 取P5点
        /// </summary>
        private void btnPointP5_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(GetPickDownBoundaryEvent, null, EventArgs.Empty);//生成绑定值 或 事件
        }

        /// <summary>
        /// 设置改变
        /// </summary>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            // Raised for every EditValueChanged of the ten numeric editors, including changes made
            // by the property setters below.
            EventTrigger.TriggerEvent(SettingChangedEvent, null, EventArgs.Empty);//生成绑定值 或 事件
        }

        /// <summary>
        /// 取工作上界P1点
        /// </summary>
        public double[] Point1
        {
            get
            {
                double[] point1 = new double[2] { 0, 0 };
                point1[0] = Convert.ToDouble(textP1_X.Text);
                point1[1] = Convert.ToDouble(textP1_Y.Text);
                return point1;
            }
            set
            {
                // Arrays of any length other than two are ignored, leaving both editors unchanged.
                if (value.Length != 2)
                    return;

                // F3 rounds to three decimals to match the editors' f3 mask; for example {12.3456,
                // -7} shows as 12.346 and -7.000.
                textP1_X.Text = string.Format("{0:F3}", value[0]);
                textP1_Y.Text = string.Format("{0:F3}", value[1]);
            }
        }

        /// <summary>
        /// 取工作上界P2点
        /// </summary>
        public double[] Point2
        {
            get
            {
                double[] point2 = new double[2] { 0, 0 };
                point2[0] = Convert.ToDouble(textP2_X.Text);
                point2[1] = Convert.ToDouble(textP2_Y.Text);
                return point2;
            }
            set
            {
                if (value.Length != 2)
                    return;

                textP2_X.Text = string.Format("{0:F3}", value[0]);
                textP2_Y.Text = string.Format("{0:F3}", value[1]);
            }
        }

        /// <summary>
        /// 取工作下界P3点
        /// </summary>
        public double[] Point3
        {
            get
            {
                double[] point3 = new double[2] { 0, 0 };
                point3[0] = Convert.ToDouble(textP3_X.Text);
                point3[1] = Convert.ToDouble(textP3_Y.Text);
                return point3;
            }
            set
            {
                if (value.Length != 2)
                    return;

                textP3_X.Text = string.Format("{0:F3}", value[0]);
                textP3_Y.Text = string.Format("{0:F3}", value[1]);
            }
        }

        /// <summary>
        /// 取工作下界P4点
        /// </summary>
        public double[] Point4
        {
            get
            {
                double[] point4 = new double[2] { 0, 0 };
                point4[0] = Convert.ToDouble(textP4_X.Text);
                point4[1] = Convert.ToDouble(textP4_Y.Text);
                return point4;
            }
            set
            {
                if (value.Length != 2)
                    return;

                textP4_X.Text = string.Format("{0:F3}", value[0]);
                textP4_Y.Text = string.Format("{0:F3}", value[1]);
            }
        }

        /// <summary>
        /// 取P5点
        /// </summary>
        public double Point5
        {
            get
            {
                // Parses the editor text like the point getters do, and throws on non-numeric
                // text.
                return Convert.ToDouble(textP5.Text);
            }
            set
            {
                textP5.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// 停止距离
        /// </summary>
        public double StopDist
        {
            get
            {
                return Convert.ToDouble(textStopDist.Text);
            }
            set
            {
                // Shown with three decimals, so 2.5 becomes "2.500" and reads back through the
                // getter as 2.5.
                textStopDist.Text = string.Format("{0:F3}", value);
            }
        }

        #endregion

    }
}
