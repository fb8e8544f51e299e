/*
 * Hosts a four-page interference settings editor. The constructor creates the presenter through an
 * MVVMContext and gives it the Controller from the document's Tag. It then builds the four
 * sub-views, each with this view as parent, in a dictionary keyed 0 to 3, loads data and shows
 * page 0. PageSwitch swaps the single control in panelData, refreshes it through
 * InterferenceZoneSubView and raises ButtonVisableChanged with true only for page 0. Sub-views
 * reach shared data through the public _presenter field.
 */
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.BLL.PluginManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class InterferenceAreaSettingsV25View : DataView, IParamSettingsChildView, IInterferenceRegionSettingsView, IView
    {
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        public InterferenceAreaSettingsV25Presenter _presenter;

        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<InterferenceAreaSettingsV25Presenter>();

        /// <summary>
        /// Starts with an empty delegate, so Invoke always has a target; the bool travels as the
        /// sender.
        /// </summary>
        public event EventHandler ButtonVisableChanged = delegate { };
        /// <summary>
        /// Last page shown; read again when the view becomes visible.
        /// </summary>
        public int _pageIndex = 0;

        public Dictionary<int, Control> _navigateDict = null;
        public InterferenceAreaSettingEntranceView _entrance = null;
        public InterferenceAreaSetView_Page1 _iAreaSetView1 = null;
        public InterferenceAreaSetView_Page2 _iAreaSetView2 = null;
        public InterferenceToolSetView _iToolSetView = null;

        public void SubViewInitialAndBind()
        {
            try
            {
                _entrance = new InterferenceAreaSettingEntranceView(this);
                _iAreaSetView1 = new InterferenceAreaSetView_Page1(this);
                _iAreaSetView2 = new InterferenceAreaSetView_Page2(this);
                _iToolSetView = new InterferenceToolSetView(this);

                _navigateDict = new Dictionary<int, Control>(0);

                _navigateDict.Add(0, _entrance);
                _navigateDict.Add(1, _iAreaSetView1);
                _navigateDict.Add(2, _iAreaSetView2);
                _navigateDict.Add(3, _iToolSetView);

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void PageSwitch(int pageNum = 0)
        {
            try
            {
                panelData.Controls.Clear();
                _pageIndex = pageNum;

                if (pageNum > 0)
                    SetButtonVisable(false);
                else
                    SetButtonVisable(true);

                // The range check only guards the refresh. Any other number then fails at the
                // dictionary lookup, which is caught and logged, leaving panelData empty and
                // _pageIndex changed.
                if (pageNum >= 0 && pageNum <= 3)
                    ((InterferenceZoneSubView)_navigateDict[pageNum])?.RefreshView();

                panelData.Controls.Add(_navigateDict[pageNum]);

                _navigateDict[pageNum].Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void SetButtonVisable(bool openFlag = true)
        {
            object obj = openFlag;
            ButtonVisableChanged?.Invoke(obj, null);
        }

        /// <summary>
        /// The order matters: the presenter must exist before Controller is set, and the pages must
        /// exist before PageSwitch reads _navigateDict.
        /// </summary>
        public InterferenceAreaSettingsV25View(DocumentInfo param)
        {
            //1 加载视图初始化
            InitializeComponent();
            //2 初始化属性
            InitMvvmContext();
            //3 绑定属性
            DoDataBind();
            //初始化
            InitPanel(param.Name, param.Text);

            // The Tag is cast with as, so a Tag that is not a Controller leaves Controller null.
            _presenter.Controller = param.Tag as Controller;

            //4 主动销毁
            DoAfterDisposed();

            SubViewInitialAndBind();

            _presenter.RefreshData(null, null);            

            PageSwitch(0);
        }

        #region 初始化操作

        public void InitMvvmContext()
        {
            // The presenter is built with this view as its constructor argument.
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(InterferenceAreaSettingsV25Presenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<InterferenceAreaSettingsV25Presenter>();
        }

        public void ViewShowRefresh(object controller, UInt32 refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // The handler is registered before the sub-views exist but runs only at disposal. If
            // SubViewInitialAndBind failed, the first call throws and is logged, and the pages and
            // context are not disposed.
            this.Disposed += (sender, args) =>
            {
                try
                {
                    this._iToolSetView.ReleaseModelEvents();
                    this._iAreaSetView2.ReleaseModelEvents();

                    if (_navigateDict != null)
                        foreach (Control page in _navigateDict.Values)
                            page?.Dispose();

                    _mvvmContext?.Dispose();
                    _mvvmContext = null;
                }
                catch (System.Exception ex)
                {
                    Logger.LogException(ex);
                }
            };
        }

        public void ExpandAllGroups()
        {           
        }

        public void RefreshView()
        {
            // Rebinds the entrance grids; this differs from the sub-view RefreshView, which
            // reloads presenter data.
            _entrance?.GridViewSet();
        }

        private void InterferenceAreaSettingsV25View_VisibleChanged(object sender, EventArgs e)
        {
            // On becoming visible, the button state is raised again from the remembered page.
            if (Visible)
            {
                if (_pageIndex > 0)
                    SetButtonVisable(false);
                else
                    SetButtonVisable(true);
            }                
        }
        #endregion

        string IView.Name
        {
            // The explicit IView.Name forwards to the control's own Name.
            get => base.Name;
            set => base.Name = value;
        }
    }
}
