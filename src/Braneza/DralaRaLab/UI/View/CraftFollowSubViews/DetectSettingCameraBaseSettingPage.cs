/*
 * Edits a detection camera's trigger settings and passes user actions to a presenter created by a
 * DevExpress MVVMContext. The constructor builds the controls, creates the presenter with this
 * view as its constructor argument, and subscribes presenter handlers to four private events. It
 * then fills the combo boxes and raises the load event. The presenter reads and writes values
 * through the typed properties, which convert between editor text and numbers. PageEnter,
 * PageDataSave and edits in the bound editors raise the refresh, save and settings-changed events,
 * and RefreshControlShow enables or disables editors from the presenter's authority and slave
 * state.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    public partial class DetectSettingCameraBaseSettingPage : XtraUserControl, IDetectSettingCameraBaseSettingPage, IStepPage
    {
        #region 新增代码

        /// <summary>
        /// Taken from _mvvmContext in DoDataBind, so it is null until InitMvvmContext and
        /// DoDataBind have run.
        /// </summary>
        private DetectSettingCameraBaseSettingPresenter _presenter;
        private MVVMContext _mvvmContext;

        /// <summary>
        /// Raised through EventTrigger; their only subscribers are the presenter handlers added in
        /// DoDataBind.
        /// </summary>
        private event EventHandler ViewLoadEvent;
        private event EventHandler RefreshDataEvent;
        private event EventHandler SaveDataEvent;
        private event EventHandler SettingsChangedEvent;

        /// <summary>
        /// Order matters: DoDataBind needs the context from InitMvvmContext, and Controller is set
        /// before the load event is raised. A controller argument that is not a Controller is
        /// stored as null by the as cast.
        /// </summary>
        public DetectSettingCameraBaseSettingPage(object controller)
        {
            //初始化窗体
            InitializeComponent();
            //初始化MVVH相关
            InitMvvmContext();
            //初始化数据项绑定
            DoDataBind();
            //关联数据对象
            _presenter.Controller = controller as Controller;
            //初始化控件
            InitControls();
            //初始化完成后的事件处理
            DoAfterDisposed();
            //开始加载数据
            OnViewLoad(null, null);
        }

        #endregion 新增代码

        #region 接口方法实现

        /// <summary>
        /// 触发DO号
        /// </summary>
        public int DoNum
        {
            get
            {
                // The literal text "null" means no DO is assigned and maps to -1; the mask allows
                // only 0 to 127 or "null" as other text.
                if (editTrigerDo.Text == "null")
                {
                    return -1;
                }
                else
                    return Convert.ToInt32(editTrigerDo.Text);
            }
            set
            {
                // Mirrors the getter, so setting -1 then reading gives -1, and setting 5 writes
                // "5" and reads back 5.
                if (value == -1)
                {
                    editTrigerDo.Text = "null";
                }
                else
                {
                    editTrigerDo.Text = string.Format("{0}", value);
                }
            }
        }

        /// <summary>
        /// 拍照间距
        /// </summary>
        public double TrigLength
        {
            get
            {
                // Parses with the current culture, matching the culture string.Format uses in the
                // setter.
                return Convert.ToDouble(editPhotographDistance.Text);
            }
            set
            {
                // Always writes three decimals, e.g. 12.5 becomes "12.500", in line with the
                // mask's up to three fraction digits.
                editPhotographDistance.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// 触发方式
        /// </summary>
        public int TrigSignalType
        {
            get
            {
                // Index 0 is the first item added in InitControls and 1 the second; -1 means
                // nothing is selected.
                return comboCameraTriggerSignalType.SelectedIndex;
            }
            set
            {
                comboCameraTriggerSignalType.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 数据类型
        /// 0-机器人坐标系下获取坐标
        /// 1-像素坐标下获取坐标
        /// </summary>
        public int VisionDataType
        {
            get
            {
                // Indices follow the item order in InitControls, so 0 is the robot item and 1 the
                // pixel item.
                return comboCameraDataType.SelectedIndex;
            }
            set
            {
                comboCameraDataType.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 重复检测判定距离
        /// </summary>
        public double ObjRepeatRemoveLength
        {
            get
            {
                // Parsed the same way as TrigLength; the setter also formats to three decimals.
                return Convert.ToDouble(editObjRepeatRemoveLength.Text);
            }
            set
            {
                editObjRepeatRemoveLength.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// DO信号保持时间
        /// </summary>
        public double IOHoldTime
        {
            get
            {
                return Convert.ToDouble(editIOHoldTime.Text);
            }
            set
            {
                // Values below 20 are raised to 20, e.g. 5 is shown as "20.000", which keeps the
                // text within the mask's lower bound of 20.
                if (value < 20)
                    editIOHoldTime.Text = string.Format("{0:F3}", 20);
                else
                    editIOHoldTime.Text = string.Format("{0:F3}", value);
            }
        }

        /// <summary>
        /// 视觉坐标系编号
        /// </summary>
        public short VisionCoordNum
        {
            get
            {
                // The mask limits the text to 0 through 15; the editor is hidden at design time
                // but is still read and written here.
                return Convert.ToInt16(editVisionCsNum.Text);
            }
            set
            {
                editVisionCsNum.Text = string.Format("{0}", value);
            }
        }

        /// <summary>
        /// 设置标签显示
        /// </summary>
        /// <param name="beltType">传送带类型</param>
        /// <param name="detectType">检测模式</param>
        public void SetLabelShow(int beltType, int detectType)
        {
            // 0直线，1圆形
            if (beltType == 0)
            {
                // beltType 0 uses millimetres and 1 uses degrees; any other value leaves both
                // labels as they are.
                labelControl5.Text = UITools.GTR("重复检测判定距离") + "(mm)";
                labelShotDistance.Text = UITools.GTR("拍照间距") + "(mm)";

            }
            else if (beltType == 1)
            {
                labelControl5.Text = UITools.GTR("重复检测判定距离") + "(°)";
                labelShotDistance.Text = UITools.GTR("拍照间距") + "(°)";
            }

            // Mode 3 shows the DO hold time in place of the photo spacing and mode 0 does the
            // reverse; other modes keep the current visibility.
            if (detectType == 3)
            {
                labelShotDistance.Visible = false;
                editPhotographDistance.Visible = false;
                labelIOHoldTimeDesc.Visible = true;
                editIOHoldTime.Visible = true;

            }
            else if (detectType == 0)
            {
                labelShotDistance.Visible = true;
                editPhotographDistance.Visible = true;
                labelIOHoldTimeDesc.Visible = false;
                editIOHoldTime.Visible = false;
            }
        }

        #endregion 接口方法实现

        #region  私有方法实现

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {
            // The order of these Add calls defines the indices the properties return, so
            // reordering items changes the stored meaning.
            comboCameraDataType.Properties.Items.Add(UITools.GTR("机器人"));
            comboCameraDataType.Properties.Items.Add(UITools.GTR("像素"));
            comboCameraDataType.SelectedIndex = 0;

            comboCameraTriggerSignalType.Properties.Items.Add(UITools.GTR("上升沿"));
            comboCameraTriggerSignalType.Properties.Items.Add(UITools.GTR("下降沿"));
            comboCameraTriggerSignalType.SelectedIndex = 0;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void OnViewLoad(object sender, EventArgs e)
        {
            // The load event is raised with a null sender and null args, and enablement is
            // recomputed afterwards so it reflects the loaded state.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);

            RefreshControlShow();
        }

        #endregion  私有方法实现

        #region 接口方法实现

        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<DetectSettingCameraBaseSettingPresenter>(); }
        }


        /// <summary>
        /// 初始化mvvh相关
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext();
            // The presenter is constructed with this view as its parameter, so InitMvvmContext
            // must run before any GetViewModel call.
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(DetectSettingCameraBaseSettingPresenter);
        }

        /// <summary>
        /// 数据项绑定
        /// </summary>
        public void DoDataBind()
        {
            // Handlers are added once here; calling DoDataBind again would subscribe them a second
            // time.
            _presenter = _mvvmContext.GetViewModel<DetectSettingCameraBaseSettingPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            RefreshDataEvent += _presenter.OnRefreshData;
            SaveDataEvent += _presenter.OnSaveData;
            SettingsChangedEvent += _presenter.OnSettingsChanged;
        }

        /// <summary>
        /// 界面刷新
        /// </summary>
        /// <param name="controller">控制器对象</param>
        /// <param name="refreshType">刷新类型</param>
        public void ViewShowRefresh(object controller, UInt32 refreshType)
        {
            // Both arguments are ignored; only the enabled state of the editors is recomputed.
            RefreshControlShow();
        }

        /// <summary>
        /// 初始化完成后的事件处理操作
        /// </summary>
        public void DoAfterDisposed()
        {
            // Disposes the MVVM context together with the control and clears the field.
            Disposed += new EventHandler((sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            });
        }

        /// <summary>
        /// 更新控件显示
        /// </summary>
        private void RefreshControlShow()
        {
            // Each editor is enabled only with authority and while the slave is off, except the
            // data-type combo, which instead depends on GetIsMasterAndSlaveVaild. For example,
            // with authority true and the slave on, all editors but the data-type combo are
            // disabled.
            bool authority = _presenter.Authority;
            bool slaveOn = false;

            if (_presenter.GetIsSlaveOn())
            {
                slaveOn = true;
            }

            //重复检测判定距离
            editObjRepeatRemoveLength.Enabled = authority && (!slaveOn);
            //拍照间距
            editPhotographDistance.Enabled = authority && (!slaveOn);

            //触发DO号
            editTrigerDo.Enabled = authority && (!slaveOn);

            //数据类型
            comboCameraDataType.Enabled = authority && (!_presenter.GetIsMasterAndSlaveVaild()); ;
            //触发方式
            comboCameraTriggerSignalType.Enabled = authority && (!slaveOn);
            //IO信号保持时间
            editIOHoldTime.Enabled = authority && (!slaveOn);
            //坐标系编号
            editVisionCsNum.Enabled = authority && (!slaveOn);
        }

        #endregion 接口方法实现

        public void PageEnter()
        {
            // The presenter refreshes its data first, and then the editors' enabled state is
            // recomputed.
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }

        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            // Both flags travel as the sender in the order isForce then isInquireSave, so the
            // presenter's save handler reads them by that position.
            bool[] tempObj = new bool[] { isForce, isInquireSave };
            EventTrigger.TriggerEvent(SaveDataEvent, tempObj, EventArgs.Empty);
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            // Each editor's EditValueChanged is wired here in InitializeComponent, so any edit is
            // forwarded to the presenter with no sender.
            EventTrigger.TriggerEvent(SettingsChangedEvent, null, EventArgs.Empty);
        }
    }
}
