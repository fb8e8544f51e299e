/*
 * Hosts interference-area settings as four pages swapped in and out of panelData. The pages are an
 * entrance page, two area pages and a tool page, each built with this view as its constructor
 * argument and stored in _navigateDict under keys 0 to 3. PageSwitch shows one page, refreshes it,
 * and tells subscribers through ButtonVisableChanged whether buttons should show. The buttons show
 * only on page 0. _pageIndex remembers the current page for the visibility handler. Disposal
 * releases model events on two pages, disposes every page, then disposes the MVVM context.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SP_InterferenceAreaSettingsV25View : DataView, IInterferenceRegionSettingsView
    {
        private MVVMContext _mvvmContext;
        public SP_InterferenceAreaSettingsV25Presenter _presenter;
        /// <summary>
        /// Reads the view model from _mvvmContext on each access, so it is valid only until
        /// disposal sets the context to null.
        /// </summary>
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<SP_InterferenceAreaSettingsV25Presenter>();
        public event EventHandler ButtonVisableChanged = (c, d) => { };

        /// <summary>
        /// Current page key. PageSwitch sets it even when the switch then fails.
        /// </summary>
        public int _pageIndex = 0;
        /// <summary>
        /// Page key to control: 0 entrance, 1 and 2 area pages, 3 tool page. It stays null if any
        /// page constructor throws, because the dictionary is created only after all four pages.
        /// </summary>
        public Dictionary<int, Control> _navigateDict = null;
        public SP_InterferenceAreaSettingEntranceView _entrance = null;
        public SP_InterferenceAreaSetView_Page1 _iAreaSetView1 = null;
        public SP_InterferenceAreaSetView_Page2 _iAreaSetView2 = null;
        public SP_InterferenceToolSetView _iToolSetView = null;

        public SP_InterferenceAreaSettingsV25View(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitPanel(param.Name, param.Text);
            _presenter.Controller = param.Tag as Controller;
            DoAfterDisposed();
            // Needs _presenter and its controller set first, since every page is constructed with
            // this view.
            SubViewInitialAndBind();
            VisibleChanged += SP_InterferenceAreaSettingsV25View_VisibleChanged;
        }

        /// <summary>
        /// Any exception from a page constructor is logged and swallowed. The pages built before
        /// the failure stay in their fields, but none is registered for navigation.
        /// </summary>
        public virtual void SubViewInitialAndBind()
        {
            try
            {
                _entrance = new SP_InterferenceAreaSettingEntranceView(this);
                _iAreaSetView1 = new SP_InterferenceAreaSetView_Page1(this);
                _iAreaSetView2 = new SP_InterferenceAreaSetView_Page2(this);
                _iToolSetView = new SP_InterferenceToolSetView(this);

                _navigateDict = new Dictionary<int, Control>();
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
                // The panel is emptied first, so a failed lookup below leaves it blank rather than
                // showing the old page.
                panelData.Controls.Clear();
                _pageIndex = pageNum;

                // For example, pageNum 2 raises ButtonVisableChanged with false, and pageNum 0
                // raises it with true.
                if (pageNum > 0)
                    SetButtonVisable(false);
                else
                    SetButtonVisable();

                // Every stored page is cast to InterferenceZoneSubView and refreshed before it is
                // shown. A key outside 0 to 3 throws on the lookup at the Add call, and the catch
                // logs it.
                if (pageNum >= 0 && pageNum <= 3)
                    ((InterferenceZoneSubView)_navigateDict[pageNum])?.RefreshView();

                panelData.Controls.Add(_navigateDict[pageNum]);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// The flag travels as the event's sender, boxed as a bool, and args is null. Handlers must
        /// read the sender to tell show from hide.
        /// </summary>
        public void SetButtonVisable(bool openFlag = true)
        {
            var args = openFlag;
            ButtonVisableChanged(args, null);
        }
        #region V25

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(SP_InterferenceAreaSettingsV25Presenter)
            };
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<SP_InterferenceAreaSettingsV25Presenter>();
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
                    // Model events on the tool page and the second area page are released before
                    // any page is disposed. If either call throws, the catch logs it, and the
                    // pages and the MVVM context are then left undisposed.
                    _iToolSetView.ReleaseModelEvents();
                    _iAreaSetView2.ReleaseModelEvents();
                    if (_navigateDict != null)
                        foreach (Control page in _navigateDict.Values)
                            page?.Dispose();
                    if (_mvvmContext != null) _mvvmContext.Dispose();
                    _mvvmContext = null;

                }
                catch (Exception ex)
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
            // Both calls are skipped when the entrance page was never created.
            _entrance?.GridViewSet();
            _entrance?.ComboBoxSet();
        }

        #endregion
        #region 实时刷新数据


        private void SP_InterferenceAreaSettingsV25View_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;

            // On page 0, PageSwitch rebuilds the entrance page and shows the buttons. On any other
            // page, the displayed page is kept and only the buttons are hidden again.
            if (_pageIndex == 0)
                PageSwitch();
            else
            {
                SetButtonVisable(false);
            }
        }

        #endregion
    }
}
