using System;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 安全I/O动作设置：入口分页(动作列表)与明细分页(一个动作的输出与到位判断条件)
    /// </summary>
    public class CustomActionSettingView : DataView, ICustomActionSettingView
    {
        private MVVMContext _mvvmContext;
        private PanelControl _pagePanel;
        private CustomActionSettingSubview_Entrance _entrance;
        private CustomActionSettingSubview_Detail _detail;

        public CustomActionSettingView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            Controller = param.Tag as Controller;
            DoDataBind();
            _entrance = new CustomActionSettingSubview_Entrance(this);
            _detail = new CustomActionSettingSubview_Detail(this);
            InitPanel(param.Name, param.Text);
            DoAfterDisposed();
        }

        #region 属性
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// 本视图的Presenter
        /// </summary>
        public CustomActionSettingPresenter PresenterSpe { get; private set; }

        public Controller Controller { get; set; }

        /// <summary>
        /// 明细分页模式：0 新增，1 编辑
        /// </summary>
        public int DetailViewMode { get; set; }

        /// <summary>
        /// 明细分页对应的动作序号(从1开始)
        /// </summary>
        public uint DetailViewFocusIndex { get; set; }

        /// <summary>
        /// 各分页自带操作按键，参数设置窗口的保存按键不显示
        /// </summary>
        public bool ButtonVisable
        {
            get { return false; }
        }

        public event EventHandler ButtonVisableChanged = delegate { };
        #endregion

        #region IView
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(CustomActionSettingPresenter)
            };
        }

        public void DoDataBind()
        {
            PresenterSpe = _mvvmContext.GetViewModel<CustomActionSettingPresenter>();
            Presenter = PresenterSpe;
            Load += OnViewLoad;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                try
                {
                    _entrance?.Dispose();
                    _detail?.Dispose();
                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }
        #endregion

        public override Control CreateDataPanel()
        {
            return _pagePanel;
        }

        /// <summary>
        /// 刷新后回到入口分页显示新数据
        /// </summary>
        protected override void RefreshFinish()
        {
            PageSwitch(0);
        }

        private void OnViewLoad(object sender, EventArgs e)
        {
            PresenterSpe.GetData();
            PageSwitch(0);
        }

        /// <summary>
        /// 切换分页：0 入口，1 明细
        /// </summary>
        public void PageSwitch(int page)
        {
            Control show = page == 1 ? (Control)_detail : _entrance;
            _pagePanel.Controls.Clear();
            _pagePanel.Controls.Add(show);
            if (page == 1)
                _detail.UpdateDataToView();
            else
                _entrance.UpdateDataToView();
        }

        /// <summary>
        /// 表格统一样式：只读、不分组、不排序
        /// </summary>
        public void SetGridViewAttrs(GridView gridView)
        {
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;
        }

        /// <summary>
        /// 输入框掩码
        /// </summary>
        public void SetTextEditAttrs(TextEdit textEdit, MaskType maskType, string editMask)
        {
            textEdit.Properties.Mask.MaskType = maskType;
            textEdit.Properties.Mask.EditMask = editMask;
        }

        private void InitializeComponent()
        {
            _pagePanel = new PanelControl();
            _pagePanel.Name = "panelPage";
            _pagePanel.Dock = DockStyle.Fill;
            Name = "CustomActionSettingView";
            Size = new System.Drawing.Size(660, 420);
        }
    }
}
