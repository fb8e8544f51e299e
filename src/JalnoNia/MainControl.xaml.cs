/*
 * Hosts a page chosen by MainViewModel inside DockContainer and passes lifecycle calls on to that
 * view model. The constructor stores the product IDs, builds the view model, sets it as
 * DataContext and moves its PageView into this control. Refresh start and stop are queued onto
 * this control's dispatcher. DestroyWindow notifies child controls before tearing down the view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using JalnoNia.Interop;
using System.Threading;
using JalnoNia.ViewModel;
using InoFunctionDiagramControl.View;
using InoFunctionDiagramControl.Utility;
namespace JalnoNia
{
    /// <summary>
    /// MainControl.xaml 的交互逻辑
    /// </summary>
    public partial class MainControl : UserControl
    {
        Thread _mainThread;
        private uint _productLineID = 0;
        private uint _productModuleID = 0;
        /// <summary>
        /// The IDs are stored before Initialize runs, because Initialize passes them to the view
        /// model, which uses the module ID to pick the page.
        /// </summary>
        public MainControl(IManageWindowInterop interop,
            string moduleGuid, string itemId, uint uiProductID, uint uiModuleID)
        {
            InitializeComponent();
            _productLineID = uiProductID;
            _productModuleID = uiModuleID;
            this.Initialize(interop, moduleGuid, itemId);
        }

        public void StartRefreshVariableValue()
        {
            // BeginInvoke queues the call and returns at once, so this can be called from any
            // thread, and the view model's DispatcherTimer is created and ticks on this control's
            // UI thread.
            this.Dispatcher.BeginInvoke(new Action(() => 
            {
                var viewModel = this.DataContext as MainViewModel;
                if (viewModel != null)
                {
                    viewModel.StartRefreshVariableValue();
                }
            }));
        }

        public void StopRefreshVariableValue()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                var viewModel = this.DataContext as MainViewModel;
                if (viewModel != null)
                {
                    viewModel.StopRefreshVariableValue();
                }
            }));
        }


        public IList<string> GetBindingVariableIdCollection()
        {
            // A new list is returned on each call, and it stays empty when DataContext is not a
            // MainViewModel.
            List<string> list = new List<string>();
            var viewModel = this.DataContext as MainViewModel;
            if (viewModel != null)
            {
                list.AddRange(viewModel.GetBindingVariableIdCollection());
            }
            return list;
        }

        private void Initialize(IManageWindowInterop interop, string moduleGuid, string itemId)
        {
            _mainThread = Thread.CurrentThread;
            MainViewModel viewModel = new MainViewModel(interop, moduleGuid, itemId, _productLineID, _productModuleID) ;
            this.DataContext = viewModel;

            PageView pageView = viewModel.PageView;
            if (pageView != null)
            {
                try
                {
                    // A WPF element can have only one visual parent, so the page is detached from
                    // any Grid holding it before it is added here, or Add would throw.
                    Grid parentGrid = pageView.Parent as Grid;
                    if (parentGrid != null)
                    {
                        parentGrid.Children.Remove(pageView);
                    }
                    this.DockContainer.Children.Add(pageView);
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        public void DestroyWindow()
        {
            // Child controls get OnDestroyWindow first, and only then does the view model drop its
            // interop reference.
            List<UserControlDisposeBase> controlList = Helper.FindVisualChild<UserControlDisposeBase>(this);

            foreach(var control in controlList)
            {
                control.OnDestroyWindow();
            }

            MainViewModel viewModel = this.DataContext as MainViewModel;
            if (viewModel != null)
            {
                viewModel.Destroy();
            }
        }

    }
}
