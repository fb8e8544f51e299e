/*
 * Hosts the automatic homing screen. Each user operation (entering or leaving homing mode, start,
 * stop, emergency stop, apply, saving or reading offsets) is forwarded to an
 * AutoSetHomingPresenter created through a DevExpress MVVMContext. Presenter output (state text,
 * zero positions, button enablement) is relayed to an AutoSetHomingSubView, which serves as the
 * data panel. The constructor must run in order: MVVM context first, then the Controller taken
 * from the document's Tag, then binding, which copies that Controller into the presenter and hooks
 * the presenter to Load and HandleDestroyed. Joint selection and editability live in the sub view,
 * so members that reach it need it constructed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.UI.View.AutoSetHoming;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
	/// <summary>
    /// 自动回零视图
    /// </summary>
    public partial class AutoSetHomingView : DataView, IAutoSetHomingView
    {
        /// <summary>
        /// 关联控制器
        /// </summary>
        private AutoSetHomingPresenter _presenter;
        /// <summary>
        /// 数据绑定MVVM容器
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// Created after DoDataBind in the constructor; every pass-through member below
        /// dereferences it.
        /// </summary>
        private readonly AutoSetHomingSubView _subview;
        /// <summary>
        /// Captured before any control is built so the presenter can post work back to the thread
        /// that created the view.
        /// </summary>
        private System.Threading.SynchronizationContext _syncContext;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoSetHomingView(DocumentInfo param)
        {
            _syncContext = SynchronizationContext.Current;
            InitializeComponent();
            InitMvvmContext();
            // Must come before DoDataBind, which copies Controller into the presenter; Tag is cast
            // directly, so a Tag of another type throws InvalidCastException.
            Controller = (Controller)param.Tag;
            DoDataBind();
            // The sub view is the data panel, so it must exist before InitPanel asks for it.
            _subview = new AutoSetHomingSubView(this);
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        public string SelectJointName
        {
            get { return _subview.SelectJointName; }
        }

        public short CurAxisNum
        {
            // Resolved by the presenter on each read from the joint name currently selected in the
            // sub view, so it follows the selection without caching.
            get { return _presenter.GetAxisNum(SelectJointName); }
        }

        /// <summary>
        /// Read by OnHomingFormClosed to decide whether closing must stop a homing run.
        /// </summary>
        public bool IsHomingFormOpening { get; set; }

        /// <summary>
        /// 开始回零按钮启用
        /// </summary>
        public bool StartHomingButtonEnabled {
            get { return _subview.StartHomingButtonEnabled; }
            set { _subview.StartHomingButtonEnabled = value; }
        }

        public SynchronizationContext SyncContext
        {
            get { return _syncContext; }
        }

        /// <summary>
        /// 状态展示
        /// </summary>
        public void StateShow(string state)
        {
            _subview.StateShow(state);
        }

        public void UpdateModifyZero(short axisNum, int[] zeroAbsPos)
        {
            _subview.UpdateModifyZero(axisNum, zeroAbsPos);
        }

        public void UpdateCurAbsZero(int[] curZeroPos)
        {
            _subview.UpdateCurAbsZero(curZeroPos);
        }

        //根据当前关节设置关节零位偏移量
        public void SaveOffsetParam(M_ZeroPointResetParam param)
        {
            _presenter.SaveOffsetParam(param);
        }

        //检查记录标志
        public bool CheckRecordFlag()
        {
            return _presenter.CheckRecordFlag();
        }

        //获取零位偏移参数
        public void ReadHomeOffset(ref M_ZeroPointResetParam config)
        {
            _presenter.ReadZeroParam(ref config);
        }


        /// <summary>
        /// Same object as _presenter, exposed through the view interface.
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        public Controller Controller { get; set; }

        public void InitMvvmContext()
        {
            // The view itself becomes the presenter's constructor argument, so the presenter is
            // created already bound to this IAutoSetHomingView.
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(AutoSetHomingPresenter)
            };
        }

        /// <summary>
        /// 视图和逻辑绑定
        /// </summary>
        public void DoDataBind()
        {
            // GetViewModel builds the presenter from the settings made in InitMvvmContext, which
            // must therefore run first.
            _presenter = _mvvmContext.GetViewModel<AutoSetHomingPresenter>();
            Presenter = _presenter;
            _presenter.Controller = Controller;
            // The presenter receives the view's own Load and handle-destruction events, so its
            // start-up and tear-down follow the control's lifetime.
            Load += _presenter.OnViewLoad;
            HandleDestroyed += _presenter.OnViewDestroyed;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Both arguments are ignored; a refresh only copies the presenter's Editable flag to
            // the sub view.
            _subview.Editable = _presenter.Editable;
        }

        public void DoAfterDisposed()
        {
        }

        public override Control CreateDataPanel()
        {
            return _subview;
        }

        /// <summary>
        /// No wizard panel; this view shows only the data panel.
        /// </summary>
        public override Control CreateWizardPanel()
        {
            return null;
        }

        private void AutoSetHomingView_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 驱动器设为回零模式
        /// </summary>
        public bool EnterHomingMode()
        {
            return _presenter.EnterHomingMode();
        }

        /// <summary>
        /// 驱动器设为轨迹模式
        /// </summary>
        public bool ExitHomingMode()
        {
            return _presenter.ExitHomingMode();
        }

        /// <summary>
        /// 立即停止
        /// </summary>
        public void TrigEmergencyStop()
        {
            _presenter.TrigEmergencyStop();
        }

        /// <summary>
        /// 应用回零配置
        /// </summary>
        public void Apply()
        {
            _presenter.Apply();
        }

        /// <summary>
        /// 开始回零
        /// </summary>
        public void StartHoming()
        {
           _presenter.StartHoming();
        }

        /// <summary>
        /// 停止回零
        /// </summary>
        public void StopHoming()
        {
            _presenter.StopHoming();
        }

        private void OnViewRefresh(object sender, EventArgs args)
        {
            ViewShowRefresh(null, 0);
        }
        private void OnHomingFormClosed(object sender, EventArgs args)
        {
            // Sends a stop only while the flag says the homing form is open; otherwise closing
            // does nothing.
            if (IsHomingFormOpening)
                StopHoming();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // AutoSetHomingView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "AutoSetHomingView";
            Size = new System.Drawing.Size(477, 316);
            Load += AutoSetHomingView_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
