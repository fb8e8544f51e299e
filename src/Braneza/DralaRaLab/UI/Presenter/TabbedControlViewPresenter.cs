/*
 * Acts as the presenter for a tabbed document area, passing most document requests (open,
 * activate, rename, close, query) straight through to its view and registering itself in the
 * ServiceLocator so other components can reach it. It adds a few rules of its own: a cap on open
 * documents, opening a program file from the active workstation node when no tab has that name,
 * and pushing controller debug state into code editors. StartUp replays and then subscribes to
 * controller add and delete events, and TearDown removes the same handlers. When a document is
 * activated, the warning-log tab triggers a log reload, and a code editor pushes its cursor state
 * to the main view and, if a controller is connected, receives the start and run line marks for
 * its task.
 */
using DevExpress.XtraBars.Docking2010.Views;
using Braneza.DralaRaLab.BLL.Common;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Braneza.DralaRaLab.BLL.EventArgs;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class TabbedControlViewPresenter : Presenter<ITabbedControlView>, ITabbedControlViewPresenterService
    {
        /// <summary>
        /// AddDocument compares this cap with the number of open document presenters: with 31 open,
        /// a new document is added, and with 32 or more it is refused with a warning.
        /// </summary>
        public const int MaxDocCount = 32;

        public TabbedControlViewPresenter(ITabbedControlView view)
            : base(view)
        {
            // The registration happens in the constructor, so the service can be found as soon as
            // the presenter has been built.
            ServiceLocator.Instance().AddService<ITabbedControlViewPresenterService>(this);
        }

        public IDocument CurrentDocument
        {
            // The view's current presenter is cast with "as", so this yields null when no document
            // is open or when the current one does not implement IDocument.
            get { return this.View.GetCurrentDocumentPresenter() as IDocument; }
        }

        public void StartUp()
        {
            // Controllers that already exist are passed through ControllerAdded before
            // subscribing, so they get the same handling as controllers added later.
            foreach (var c in ControllerManager.RobotControllers)
            {
                ControllerAdded(c.Value);
            }
            ControllerManager.ControllerAdded += ControllerAdded;
            ControllerManager.ControllerDeleted += ControllerDeleted;
        }

        public void TearDown()
        {
            ControllerManager.ControllerAdded -= ControllerAdded;
            ControllerManager.ControllerDeleted -= ControllerDeleted;
        }

        /// <summary>
        /// 设置特定文件指定的文档“只读模式”
        /// </summary>
        /// <param name="rule">特定文件所在路径的规则，文件名不能作为规则项出现</param>
        /// <param name="readOnly">true：只读，false：解除只读</param>
        public void SetDocumentsReadOnly(string rule, bool readOnly)
        {
            this.View.SetDocumentsReadOnly(rule, readOnly);
        }

        /// <summary>
        /// 激活特定文档
        /// </summary>
        /// <param name="name"></param>
        public void SetDocumentActivate(string name)
        {
            // Returns without doing anything when the name has no file part, for example null,
            // whitespace or a path ending in a separator such as "D:\\proj\\".
            if (string.IsNullOrWhiteSpace(System.IO.Path.GetFileName(name)))
            {
                return;
            }

            // An already open document is only brought to the front; otherwise a matching program
            // node under the active workstation node is looked up and opened.
            if (HasName(name))
            {
                this.View.SetDocumentActivate(name);
            }
            else
            {
                IWorkstationViewPresenterService wsservice = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
                var workstationData = wsservice.GetActivedRcOrSubNodeData(285278208u);
                // If no workstation node is returned, nothing is opened.
                if (workstationData == null)
                {
                    return;
                }
                var nodeDatas = wsservice.GetChildNodeDatas(workstationData);
                // Nodes are matched only on the file part, so "D:\\p\\main.bra" matches a node
                // named "main.bra"; the return inside the loop makes only the first match open.
                foreach (WorkstationNodeData node in nodeDatas.Where(node => node.Name == System.IO.Path.GetFileName(name)))
                {
                    DocumentOperator.OpenProgramFile(name, node);
                    return;
                }
            }
        }

        /// <summary>
        /// 添加文档
        /// </summary>
        /// <param name="document"></param>
        /// <param name="isViewFloat"></param>
        /// <param name="active"></param>
        public void AddDocument(object document, bool isViewFloat = false, bool active = true)
        {
            object[] docPresenters = GetAllDocumentPresenters();
            // The count includes every document presenter the view reports, not only documents
            // opened by this method.
            if (docPresenters.Length >= MaxDocCount)
            {
                // The {0} placeholder is replaced with the cap value, 32, after the message text
                // has been obtained.
                Logger.PrintWarning(DTOTools.GTR("当前已打开的文档数量已达到或者超过了{0}，无法再手动打开，如需打开请先关闭部分文档").Replace("{0}", MaxDocCount.ToString() ?? ""));
            }
            else
            {
                this.View.AddDocument(document, isViewFloat, active);
            }
        }

        /// <summary>
        /// 判断name是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool HasName(string name)
        {
            // SetDocumentActivate and SetProgramDocLineNumber use this as their test for whether a
            // document is already open.
            return this.View.HasName(name);
        }

        /// <summary>
        /// 判断name所表示的文档是否已激活
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsActivate(string name)
        {
            return this.View.IsActivate(name);
        }

        /// <summary>
        /// 判断name所表示的文档是否已显示
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsVisible(string name)
        {
            return this.View.IsVisible(name);
        }

        /// <summary>
        /// 判断与name去除扩展名后是否有重名，主要用于检查工作站中程序并是否存在重名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool HasNameWithOutExtension(string name)
        {
            return this.View.HasNameWithOutExtension(name);
        }

        /// <summary>
        /// 获取指定name的Presenter
        /// </summary>
        /// <param name="name">对应视图类型Name</param>
        public object GetPresenterOf(string name)
        {
            return this.View.GetPresenterOfView(name);
        }

        /// <summary>
        /// 根据名称判断，查找相同名称（不含扩展名）的文档，如bra和xbra
        /// </summary>
        /// <param name="name">名称（含扩展名）</param>
        /// <returns></returns>
        public IList<object> GetPresentersWithOutExtensionOf(string name)
        {
            return this.View.GetPresenterWithOutExtensionOf(name);
        }

        /// <summary>
        /// 获取当前文档的Presenter
        /// </summary>
        /// <returns></returns>
        public object GetCurrentDocument()
        {
            return this.View.GetCurrentDocumentPresenter();
        }

        /// <summary>
        /// 重命名文档
        /// </summary>
        /// <param name="rename"></param>
        public void RenameDocument(Rename rename)
        {
            this.View.RenameDocument(rename);
        }

        /// <summary>
        /// 关闭指定名称的文档
        /// </summary>
        public void CloseDocument(string name)
        {
            this.View.CloseDocument(name);
        }
        /// <summary>
        /// 关闭指定名称的Plugin文档
        /// </summary>
        public void ClosePluginDocument(string name)
        {
            this.View.ClosePluginDocument(name);
        }
        /// <summary>
        /// 关闭指定路径文档
        /// </summary>
        public void CloseDocumentsThatMatch(string path)
        {
            this.View.CloseDocumentsByPath(path);
        }

        public void CloseAllDocumnets()
        {
            this.View.CloseAllDocumnets();
        }

        public void ClearBreakPoints()
        {
        }

        public void SetProgramDocLineNumber(string fileName, int lineNum)
        {
            try
            {
                // The full name is built from the active controller's default project directory
                // and the file part of fileName: "x\\main.bra" with Dir "D:\\p" becomes
                // "D:\\p\\main.bra". Any exception is swallowed, so a failure leaves the run line
                // unchanged without any message.
                RcProject rcProject = ControllerManager.GetActiveController().GetDefaultRcProject();
                string name = System.IO.Path.GetFileName(fileName);
                string fullName = System.IO.Path.Combine(rcProject.Dir, name);
                if (!HasName(fullName))
                {
                    return;
                }

                // The target is activated only when the current document is itself a program
                // document, so a non-program tab that is in front stays in front while the line
                // number is still refreshed.
                if (this.View.GetCurrentDocumentPresenter() is IProgramDocument) SetDocumentActivate(fullName);

                IProgramDocument programDoc = GetPresenterOf(fullName) as IProgramDocument;
                if (programDoc == null)
                {
                    return;
                }
                programDoc.RefreshCurrentRunLineNumber(lineNum);
            }
            catch (Exception)
            {
            }
        }

        public object[] GetAllDocumentPresenters()
        {
            return this.View.GetAllDocumentPresenters();
        }

        /// <summary>
        /// 更改当前工程的断点使能标志
        /// </summary>
        /// <param name="enable"></param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions, System.Security.SecurityCritical]
        public void SetBreakpointFlag(bool enable)
        {
            try
            {
                var presenterList = GetAllDocumentPresenters();

                foreach (var item in presenterList)
                {
                    // Presenters that are not program documents are skipped.
                    if (!(item is IProgramDocument programDocumentPresenter))
                    {
                        continue;
                    }

                    // Each program document receives the active controller's current
                    // breakpoint-enable state.
                    programDocumentPresenter.SetBreakpointFlag(ControllerManager.GetActiveController().BreakPoints.IsBreakPointsEnable);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; on .NET Framework the
                // HandleProcessCorruptedStateExceptions attribute also lets this catch receive
                // corrupted-state exceptions.
                Logger.LogException(ex);
            }
        }

        public System.Threading.SynchronizationContext SynContext
        {
            get
            {
                return this.View.SynContext;
            }
        }

        /// <summary>
        /// These handlers do nothing when called; StartUp and TearDown attach and detach them.
        /// </summary>
        public void ControllerAdded(Controller controller)
        {
        }

        public void ControllerDeleted(Controller controller)
        {
        }

        /// <summary>
        /// The caption is computed once, when the type is initialised, and OnDocumentActivated
        /// compares each activated document's caption against it.
        /// </summary>
        private static string WarningLogViewName = DTOTools.GTR("历史报警");

        public void OnDocumentActivated(object sender, System.EventArgs e)
        {
            DocumentEventArgs ev = e as DocumentEventArgs;
            if (ev != null)
            {
                // Activating the warning-log tab reloads the log and returns before any status-bar
                // or debug-mark handling.
                if (ev.Document.Caption == WarningLogViewName)
                {
                    this.RefreshWarningLog();
                    return;
                }
            }
            IMainViewPresenterService srv = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            IProgramDocument doc = this.View.GetCurrentDocumentPresenter() as IProgramDocument;
            // 当前开启的文档不为代码编辑器时，无法获取光标编辑位置行，此时隐藏行列，故不影响状态条信息
            if (doc == null)
            {
                if (srv != null)
                    srv.EdittingPosInfo = new[] {-1, -1};
                return;
            }

            CodeEditorPresenter codeEditor = doc as CodeEditorPresenter;
            string name = codeEditor.View.Name;
            // Attributes are stripped from the editor's view name, the file part is used for
            // matching by name, and the stripped full path is used for matching by directory.
            string removeAttrName = StringHelper.RemoveAttrs(name);
            string shortProName = System.IO.Path.GetFileName(removeAttrName);
            srv.EdittingPosInfo = codeEditor.View.EdittingPosInfo;
            srv.InsertKeyState = codeEditor.View.InsertKeyState;

            var ctrl = ControllerManager.GetActiveController();
            // Debug marks are set only when the active controller is connected and returns task
            // info.
            if (!ctrl.IsConnected())
                return;

            MTasksRunInfo infos = ctrl.GetTasksInfo();
            if (infos == null)
                return;
            // The loop index is used as the task id: a mark is set only for the entry whose index
            // equals the editor's DebuggingInfo.TaskId.
            for (int i = 0; i < 16; i++)
            {
                MTaskRunInfoItem info = infos.Infos[i];
                // 调试中高亮执行源码对应的行
                if (info.StartLineProgram == shortProName)
                {
                    string longProName = Path.Combine(ctrl.GetDefaultRcProject().Dir, info.StartLineProgram);
                    // When the start-line program matches by name but the project path differs,
                    // continue skips this task completely, including its run-line check.
                    if (longProName != removeAttrName)
                        continue;
                    if (codeEditor.DebuggingInfo.TaskId == i)
                        codeEditor.SetStartLineMark(info.StartLineNum);
                }

                if (info.RunLineProgram == shortProName)
                {
                    // The run-line check applies the same rule: the name must match, and the
                    // project directory joined with the program name must equal the stripped
                    // editor path.
                    string longProName = Path.Combine(ctrl.GetDefaultRcProject().Dir, info.RunLineProgram);
                    if (longProName != removeAttrName)
                        continue;
                    if (codeEditor.DebuggingInfo.TaskId == i)
                        codeEditor.SetRunLineMark(info.RunLineNum);
                }
            }
        }

        private void RefreshWarningLog()
        {
            // The warning view is refreshed only when ReadErrorRecordFile returns a value other
            // than -1.
            int ret = ServiceLocator.Instance().GetService<IWarnLogService>().ReadErrorRecordFile();
            if(ret != -1)
            {
                // 刷新报警界面
                ServiceLocator.Instance().GetService<IWarnLogService>().ViewShowRefresh();
            }
        }
    }
}
