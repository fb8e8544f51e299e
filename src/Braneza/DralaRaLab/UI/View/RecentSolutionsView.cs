/*
 * A start-page control lists up to five entries taken from the end of IdeConfig's recent-solution
 * list and binds them through a DevExpress MVVMContext to a POCO ViewModel, whose Entities
 * collection feeds the list box and whose SelectedEntity follows the selection. Double-clicking an
 * entry runs SelectedEntityChanged, which opens that solution through the active controller's
 * default project and, if that succeeds, closes the start-page document. The list is rebuilt
 * whenever IdeConfig raises SolutionChanged. InoVScrollBar copies the vertical scroll state of a
 * native window, found by handle, onto its own thumb, and pushes user drags back to that window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;

using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Config;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.TableLayout;
using Point = System.Drawing.Point;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RecentSolutionsView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the instance MVVMContext created, so entries added here land in the same
        /// collection the list box is bound to.
        /// </summary>
        private ViewModel viewModel;

        /// <summary>
        /// instance of RecentSolutions
        /// </summary>
        public RecentSolutionsView()
        {
            InitializeComponent();

            #region MVVM
            var mvvmContext1 = new DevExpress.Utils.MVVM.MVVMContext();
            mvvmContext1.ContainerControl = this;
            // The view-model type must be set before the bindings below, because they are resolved
            // against the instance the context builds from this type.
            mvvmContext1.ViewModelType = typeof(ViewModel);
            // The item template in the designer reads SolutionIndex, SolutionPic, SolutionName and
            // SolutionPath by field name, so renaming Entity properties breaks the display without
            // a compile error.
            mvvmContext1.OfType<ViewModel>()
                .SetBinding(imageListBoxControl, lb => lb.DataSource, x => x.Entities);
            mvvmContext1.OfType<ViewModel>()
                .SetBinding(imageListBoxControl, lb => lb.SelectedValue, x => x.SelectedEntity);
            // Only a double-click opens a solution; a single click just moves the selection
            // through the SelectedValue binding.
            mvvmContext1.WithEvent<ViewModel, EventArgs>(imageListBoxControl, "DoubleClick")
                .EventToCommand(x => x.SelectedEntityChanged());

            viewModel = mvvmContext1.GetViewModel<ViewModel>();
            #endregion

            // Reloads the stored config first so the list matches what is on disk rather than an
            // earlier cached copy.
            IdeConfig.Refresh();
            //启动页面中最近的解决方案
            var solutions = IdeConfig.Data.RecentRcSolutionFullNames;
            for (int i = solutions.Count - 1; i >= 0; i--)
            {
                // Stops after five entries, taken from the end of the list backwards; with Count =
                // 8, i runs 7, 6, 5, 4, 3 and breaks at i = 2 because 2 < 3, numbering
                // solutions[7] as 1 through solutions[3] as 5.
                if (i < solutions.Count - 5) break;

                string path = solutions[i];

                string solutionName = Path.GetFileNameWithoutExtension(path);
                // The display number is the collection size plus one, so it stays 1-based only
                // while the collection starts empty.
                this.viewModel.Entities.Add(new Entity(this.viewModel.Entities.Count + 1, Properties.Resources.RobotController, solutionName, path));
            }

            // The static event keeps a reference to this view, so it is unsubscribed when the
            // view is disposed.
            IdeConfig.SolutionChanged += IdeConfig_SolutionChanged;
            this.Disposed += (s, e) => IdeConfig.SolutionChanged -= IdeConfig_SolutionChanged;
        }

        /// <summary>
        /// 解决方案变化时刷新最近列表
        /// </summary>
        private void IdeConfig_SolutionChanged(object sender, EventArgs e)
        {
            // Clearing first restarts numbering at 1; this loop repeats the constructor's, so a
            // change to either must be made in both.
            this.viewModel.Entities.Clear();
            IdeConfig.Refresh();
            //启动页面中最近的解决方案
            var solutions = IdeConfig.Data.RecentRcSolutionFullNames;
            for (int i = solutions.Count - 1; i >= 0; i--)
            {
                if (i < solutions.Count - 5) break;

                string path = solutions[i];
                string solutionName = Path.GetFileNameWithoutExtension(path);
                this.viewModel.Entities.Add(new Entity(
                    this.viewModel.Entities.Count + 1,
                    Properties.Resources.RobotController,
                    solutionName,
                    path));
            }
        }
    }



    /// <summary>
    /// POCO view model: its virtual properties and OnXxxChanged methods follow the DevExpress POCO
    /// convention, which raises change notifications and calls those methods when the properties
    /// are set.
    /// </summary>
    public class ViewModel
    {
        protected DevExpress.Mvvm.IMessageBoxService MessageBoxService { get { return this.GetService<DevExpress.Mvvm.IMessageBoxService>(); } }



        /// <summary>
        /// Does nothing without a selection; the start ribbon page is shown whether or not Open
        /// succeeded, and only when the main-view service is registered.
        /// </summary>
        public void SelectedEntityChanged()
        {
            if (SelectedEntity != null)
            {
                var b = ControllerManager.GetActiveController().GetDefaultRcProject().Open(SelectedEntity.SolutionPath);
                if(b)Close();
                var mainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                mainView?.ShowRibbonPage("ribbonPageStart");
            }
        }

        /// <summary>
        /// Closes the document named StartPageView; any exception is logged and reported as false
        /// instead of reaching the caller.
        /// </summary>
        public bool Close()
        {
            const string documentName = "StartPageView";
            try
            {
                DocumentManager.CloseDocument(documentName);
                return true;
            }
            catch (Exception e)
            {
                Logger.PrintTranslatedError("文档关闭错误");
                Logger.LogException(e);
            }
            return false;
        }

        public ViewModel()
        {
            // Created here so the view can add entries straight after obtaining the view model.
            this.Entities = new ObservableCollection<Entity>();
        }

        public virtual Entity SelectedEntity { get; set; }
        public virtual ObservableCollection<Entity> Entities { get; set; }

        /// <summary>
        /// Re-evaluates the Remove command, whose availability CanRemove decides from
        /// SelectedEntity.
        /// </summary>
        protected void OnSelectedEntityChanged()
        {
            this.RaiseCanExecuteChanged(x => x.Remove());
        }
        /// <summary>
        /// Runs when the Entities property itself is assigned, selecting its first item or null if
        /// it is empty; adding items to the collection does not call it.
        /// </summary>
        protected void OnEntitiesChanged()
        {
            this.SelectedEntity = this.Entities.FirstOrDefault();
        }

        public void Add(int solutionIndex, Image solutionPic, string solutionName, string solutionPath)
        {
            this.Entities.Add(new Entity(solutionIndex, solutionPic, solutionName, solutionPath));
        }
        public void Remove()
        {
            this.Entities.Remove(SelectedEntity);
        }
        public bool CanRemove()
        {
            return SelectedEntity != null;
        }
    }



    /// <summary>
    /// Plain data holder for one list row; its property names double as the template's field names.
    /// </summary>
    public class Entity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Entity" /> class.
        /// </summary>
        /// <param name="solutionIndex">Indext of solution in recent list.</param>
        /// <param name="solutionPic">The solution picture.</param>
        /// <param name="solutionName">Name of the solution.</param>
        /// <param name="solutionPath">The solution path.</param>
        public Entity(int solutionIndex, Image solutionPic, string solutionName, string solutionPath)
        {
            SolutionIndex = solutionIndex;
            SolutionPic = solutionPic;
            SolutionName = solutionName;
            SolutionPath = solutionPath;
        }

        /// <summary>
        /// Gets or sets the index of solution.
        /// </summary>
        /// <value>The index of solution.</value>
        public int SolutionIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the solution picture.
        /// </summary>
        /// <value>The solution picture.</value>
        public Image SolutionPic
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the solution.
        /// </summary>
        /// <value>The name of the solution.</value>
        public string SolutionName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the solution path.
        /// </summary>
        /// <value>The solution path.</value>
        public string SolutionPath
        {
            get;
            set;
        }
    }



    /// <summary>
    /// 自定义垂直滑动条 
    /// </summary>
    public class InoVScrollBar : DevExpress.XtraEditors.VScrollBar
    {
        /// <summary>
        /// Scroll事件是界面滑动还是代码触发
        /// </summary>
        private bool _isScrollByCode = false;

        /// <summary>
        /// Scroll事件是界面滑动还是代码触发
        /// </summary>
        private bool _isScrollByUi = false;

        /// <summary>
        /// 当前窗口的指针
        /// </summary>
        private IntPtr _controlPtr = IntPtr.Zero;

        /// <summary>
        /// 构造函数
        /// </summary>
        public InoVScrollBar()
        {
            // Only user-driven Scroll events are forwarded; code-driven updates are filtered
            // inside the handler by the flags.
            this.Scroll += OnInoScroll;
        }

        /// <summary>
        /// 调用此函数，更新信息
        /// </summary>
        /// <param name="ptr"></param>
        public void RefreshShow(IntPtr ptr)
        {
            // The handle is stored even when the update is skipped, so a later drag targets the
            // newest window.
            _controlPtr = ptr;

            // Skipped while OnInoScroll is pushing a drag to the window, so the native state read
            // back does not fight the user's position.
            if (_isScrollByUi == true)
                return;

            // Raised for the duration of the update so OnInoScroll ignores any Scroll event the
            // property changes cause; it is cleared after the catch, so an exception cannot leave
            // it stuck.
            this._isScrollByCode = true;
            try
            {
                WinApi.ScrollInfo scrollInfo = new WinApi.ScrollInfo();
                // GetScrollInfo needs the structure size filled in, and the mask selects range,
                // page, position and track position.
                scrollInfo.iSize = (uint)Marshal.SizeOf(scrollInfo);
                scrollInfo.iMask = (uint)(WinApi.ScrollInfoMask.Range | WinApi.ScrollInfoMask.Page | WinApi.ScrollInfoMask.Pos | WinApi.ScrollInfoMask.Disablenoscroll | WinApi.ScrollInfoMask.Trackpos);

                WinApi.GetScrollInfo(_controlPtr, (int)WinApi.FnBar.SbVert, ref scrollInfo);
                // Page size as LargeChange gives the thumb the same proportion of the track as the
                // native bar.
                this.LargeChange = (int)scrollInfo.iPage;
                this.Maximum = scrollInfo.iMax;
                this.Value = scrollInfo.iPos;
            }
            catch (System.Exception)
            { }

            this._isScrollByCode = false;
        }

        /// <summary>
        /// 大小变化显示函数
        /// </summary>
        public void InitShow(bool visible = true)
        {
            // LargeChange equal to Maximum makes the thumb fill the whole track, so there is
            // nothing to scroll until RefreshShow supplies real values.
            this.LargeChange = this.Maximum;
            Visible = visible;
        }

        /// <summary>
        /// 窗体滑动触发的函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnInoScroll(object sender, ScrollEventArgs e)
        {
            // Ignores events caused by RefreshShow; the handle must already be set by RefreshShow
            // for a drag to reach any window.
            if (this._isScrollByCode == true)
                return;

            this._isScrollByUi = true;

            WinApi.ScrollInfo scrollInfo = new WinApi.ScrollInfo();
            scrollInfo.iSize = (uint)Marshal.SizeOf(scrollInfo);
            scrollInfo.iMask = (uint)(WinApi.ScrollInfoMask.Range | WinApi.ScrollInfoMask.Page | WinApi.ScrollInfoMask.Pos | WinApi.ScrollInfoMask.Disablenoscroll | WinApi.ScrollInfoMask.Trackpos);

            WinApi.GetScrollInfo(_controlPtr, (int)WinApi.FnBar.SbVert, ref scrollInfo);
            // Keeps the native range and page just read and replaces only the position with this
            // bar's value, then redraws.
            scrollInfo.iPos = this.Value;
            WinApi.SetScrollInfo(_controlPtr, (int)WinApi.FnBar.SbVert, ref scrollInfo, true);
            // WM_VSCROLL, with a parameter built from 5 and the new position, makes the window
            // move its content, not just its native thumb.
            WinApi.SendMessage(_controlPtr, (int)WinApi.ScrollBarMessage.WM_VSCROLL, (uint)WinApi.MakeUint(5, scrollInfo.iPos), 0);

            this._isScrollByUi = false;
        }

    }

    /// <summary>
    /// 自定义水平滑动条 
    /// </summary>
    public class InoHScrollBar : DevExpress.XtraEditors.HScrollBar
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InoHScrollBar()
        {
        }
    }



}
