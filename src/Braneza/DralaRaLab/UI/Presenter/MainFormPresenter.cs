/*
 * Connects the main wizard form to the WizardManager singleton. The constructor makes the view the
 * popup service and subscribes to the manager's page activation, minimize and close events, each
 * forwarded straight to the view. The Can and action methods pass the form's navigation requests
 * to the manager unchanged. OnLoadPage hands the view's page list to the manager.
 */
using Braneza.DralaRaLab.BLL.Update;
using System;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class MainFormPresenter
    {
        readonly IMainFormView _view;

        public MainFormPresenter(IMainFormView view)
        {
            _view = view;
            //绑定事件
            WizardManager.Instance.PopupService = view;
            WizardManager.Instance.ActivateNextPage += OnActivatePage;
            WizardManager.Instance.MinimizeForm += OnMinimize;
            WizardManager.Instance.CloseForm += OnClose;
        }

        /// <summary>
        /// 加载页面可以看到组件后的动作，
        /// 做为加载对话框管理器的功能使用。
        /// </summary>
        public void OnLoadPage(object sender, EventArgs e)
        {
            // Replaces the manager's page list with the pages the view holds at load time.
            WizardManager.Instance.SetPageList(_view.Pages);
        }

        public IWizardManager Mgr
        {
            get { return WizardManager.Instance; }
        }

        public bool CanNext()
        {
            return WizardManager.Instance.CanNext();
        }
        public void Next()
        {
            WizardManager.Instance.Next();
        }

        public bool CanPrev()
        {
            return WizardManager.Instance.CanPrev();
        }
        public void Prev()
        {
            WizardManager.Instance.Prev();
        }

        public bool CanMinimize()
        {
            return WizardManager.Instance.CanMinimize();
        }
        public void Minimize()
        {
            WizardManager.Instance.Minimize();
        }

        public bool CanClose()
        {
            return WizardManager.Instance.CanClose();
        }
        public void Close(bool isClosing)
        {
            WizardManager.Instance.Close(isClosing);
        }

        public void OnActivatePage(object sender, EventArgs e)
        {
            _view.ActivatePage(sender, e);
        }

        public void OnMinimize(object sender, EventArgs e)
        {
            _view.MinimizeForm();
        }

        public void OnClose(object sender, EventArgs e)
        {
            _view.Close(sender,e);
        }
    }
}
