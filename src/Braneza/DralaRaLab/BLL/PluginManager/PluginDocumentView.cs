/*
 * Opens, focuses and closes plugin documents in the tabbed main view. A document is found by the
 * key "0000#0000\" plus the view name. Services are fetched from the ServiceLocator on each call.
 * Closing is marshalled to the SynchronizationContext captured when the singleton was built, but
 * opening runs on the caller's thread.
 */
using Braneza.DralaRaLab.BLL.Framework;
using System.Threading;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class PluginDocumentView
    {
        private SynchronizationContext SyncContext;
        /// <summary>
        /// Built at type initialization, so SyncContext belongs to whichever thread first touches
        /// this class.
        /// </summary>
        public static readonly PluginDocumentView Singleton = new PluginDocumentView();
        public static PluginDocumentView GetInstance()
        {
            return Singleton;
        }

        private PluginDocumentView()
        {
            SyncContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// 在默认的主界面打开插件文档
        /// </summary>
        /// <param name="viewName">插件界面名</param>
        /// <param name="viewTitle">要打开文档标题</param>
        public void OpenPluginDocumentInTabView(string viewName, string viewTitle)
        {
            //往界面添加文档视图，并加载视图
            ITabbedControlViewPresenterService _tabbedControlViewPresenterService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
            IDocumentService _documentService = ServiceLocator.Instance().GetService<IDocumentService>();
            //加载窗体，在选项卡控件中添加窗体
            string controlViewDocmentName = "0000#0000\\" + viewName;
            // The view name "Settings", for example, gives the key "0000#0000\Settings"; an open
            // tab with that key is activated instead of being added a second time.
            if (_tabbedControlViewPresenterService.HasName(controlViewDocmentName))
            {
                _tabbedControlViewPresenterService.SetDocumentActivate(controlViewDocmentName);
            }
            else
            {
                // PluginName is set to the full key so that later HasName and CloseDocument calls
                // find this tab; the title is translated first.
                var document = _documentService.CreatePluginDocumentBy(viewName, new Plugin { PluginName = controlViewDocmentName, PluginText = Language.GTR(viewTitle) });
                _tabbedControlViewPresenterService.AddDocument(document, false, true);
            }
        }

        /// <summary>
        /// 关闭插件窗口
        /// </summary>
        public void ClosePluginDocument(string viewName)
        {
            // With no captured context the tab is closed at once on the calling thread; otherwise
            // Post queues the close and returns before it has happened.
            if(SyncContext == null)
            {
                ITabbedControlViewPresenterService _tabbedControlViewPresenterService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                string controlViewDocmentName = "0000#0000\\" + viewName;
                _tabbedControlViewPresenterService.CloseDocument(controlViewDocmentName);
            }
            else
            {
                SyncContext.Post(new SendOrPostCallback(o =>
                {
                    ITabbedControlViewPresenterService _tabbedControlViewPresenterService = ServiceLocator.Instance().GetService<ITabbedControlViewPresenterService>();
                    string controlViewDocmentName = "0000#0000\\" + viewName;
                    _tabbedControlViewPresenterService.CloseDocument(controlViewDocmentName);
                }), null);
            }

        }
    }
}
