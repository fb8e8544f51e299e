/*
 * Shows the project list in a tree and passes each user action (load, refresh, copy, paste,
 * rename, delete) to a ProjectManagerPresenter that a DevExpress MVVMContext creates with this
 * view as its constructor argument. The constructor builds the context, gets the presenter and
 * hooks the view's private events to presenter handlers; each button handler logs the click and
 * raises one of those events through EventTrigger. The presenter's side of the link is the
 * IProjectsManagerView and IView members, such as InitControls, BindDt, EnableOp and
 * SetNodeFocusById. The view holds a 300 ms timer, a cached bold font, the last copied project
 * name and saved scroll indices, and releases them when its handle is destroyed or it is disposed.
 */
namespace Braneza.DralaRaLab.UI.View
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Utils.MVVM;
    using DevExpress.XtraEditors;

    using Braneza.DralaRaLab.BLL.Common;
    using Braneza.DralaRaLab.BLL.ControllerManager;
    using Braneza.DralaRaLab.BLL.Framework;
    using Braneza.DralaRaLab.BLL.Log;
    using Braneza.DralaRaLab.BLL.PluginManager;
    using Braneza.DralaRaLab.DTO.Core;
    using Braneza.DralaRaLab.UI.Presenter;
    using Braneza.DralaRaLab.UI.View.Properties;

    using DralaRa.Business;
    using DralaRa.Model;

    public partial class ProjectsManagerView : XtraUserControl, IProjectsManagerView, IView
    {
        public ProjectsManagerView(DocumentInfo param)
        {
            // A direct cast, so it throws InvalidCastException if Tag holds something other than a
            // Controller; a null Tag leaves Controller null.
            this.Controller = (Controller)param.Tag;

            this.InitializeComponent();
            // InitMvvmContext must run before DoDataBind, which reads _mvvmContext to get the
            // presenter; in the other order GetViewModel would hit a null reference.
            this.InitMvvmContext();
            this.DoDataBind();
            this.InitView(param);

            // Created here but started only in InitControls, where its ticks are also routed to
            // the presenter's OnTimer.
            this._timer = new Timer() { Interval = 300 };

            this.DoAfterDisposed();
        }

        /// <summary>
        /// 初始View信息
        /// </summary>
        /// <param name="param">公共传递参数</param>
        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
        }

        private MVVMContext _mvvmContext;

        private ProjectManagerPresenter _presenter;

        private Timer _timer;

        private Font _activeFont;

        #region IControllerView

        public Controller Controller { get; set; }

        #endregion

        #region IProjectsManagerView

        /// <summary>
        /// 选择的工程
        /// </summary>
        public string CurrentSelectProject
        {
            get
            {
                // Returns null when nothing is focused; btnCopy_Click checks for this before
                // storing a name.
                if (this.treeList.FocusedNode == null)
                    return null;
                return this.treeList.FocusedNode[ProjectManagerPresenter.ProjectName] as string;
            }
        }

        /// <summary>
        /// 当前活动的工程
        /// </summary>
        public string ActiveProject { get; set; }

        /// <summary>
        /// 重置按钮状态
        /// </summary>
        public bool EnableOp
        {
            set
            {
                // btnDelete's state stands for all four buttons, so repeated calls with the same
                // value do nothing; btnRefresh is never disabled here.
                if(btnDelete.Enabled == value)
                    return;

                btnDelete.Enabled = value;
                btnPaste.Enabled = value;
                btnRename.Enabled = value;
                btnCopy.Enabled = value;
            }
        }

        /// <summary>
        /// 绑定数据，设置列显示
        /// </summary>
        public void InitControls()
        {
            this.treeList.DataSource = this._presenter.TreeListDataTable;

            this.treeList.KeyFieldName = "ID";
            this.treeList.ImageIndexFieldName = "ImageIndex";

            // Starts at 1, so column 0 keeps whatever visibility it had; every other column is
            // hidden, then only the name and modify-time columns are shown again.
            for (int i = 1; i < this.treeList.Columns.Count; i++)
            {
                this.treeList.Columns[i].Visible = false;
            }
            this.treeList.Columns[ProjectManagerPresenter.ProjectName].Visible = true;
            this.treeList.Columns[ProjectManagerPresenter.LastModifyTime].Visible = true;

            this.treeList.Columns[ProjectManagerPresenter.ProjectName].Caption = ProjectManagerPresenter.ProjectName;
            this.treeList.Columns[ProjectManagerPresenter.LastModifyTime].Caption = ProjectManagerPresenter.LastModifyTime;

            // The list holds one image at index 0, so ImageIndex values in the data refer to
            // positions in this list.
            var imgList = new ImageList();
            imgList.Images.Add(Resources.Project);

            this.treeList.SelectImageList = imgList;

            this.treeList.CustomDrawNodeCell += this.OnCustomDrawNodeCell;

            // 刷新显示
            this._timer.Start();
            // A WinForms timer raises Tick through the message loop, so no tick can arrive before
            // this subscription, even though Start is called first.
            this._timer.Tick += this._presenter.OnTimer;
        }

        /// <summary>
        /// 绘制激活工程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Compares the node's project name with ActiveProject by string equality; only the
            // matching row's cells are drawn bold.
            if (
                (String)e.Node[ProjectManagerPresenter.ProjectName] == this.ActiveProject)
            {
                var font = e.Appearance.Font.Name;
                // The bold font is cached across cell draws and rebuilt only when the family
                // changes: if the cache holds Tahoma and the cell appearance switches to Segoe UI,
                // the Tahoma font is disposed and a 10 pt bold Segoe UI font replaces it. The size
                // stays 10 whatever the appearance size is.
                if (this._activeFont == null || this._activeFont.Name != font)
                {
                    this._activeFont?.Dispose();
                    this._activeFont = new Font(font, 10, FontStyle.Bold);
                }
                e.Appearance.Font = this._activeFont;
            }
        }
        #endregion

        #region IView

        public void CloseView()
        {
            // The timer stops before the host form closes, so the presenter gets no more ticks
            // from this view.
            this._timer.Stop();
            if (this.ParentForm != null)
                this.ParentForm.Close();
        }

        /// <summary>
        /// 通过节点ID设置焦点
        /// </summary>
        /// <param name="id"></param>
        public void SetNodeFocusById(int id)
        {
            try
            {
                // The lookup goes by the "ID" key field set in InitControls; a failure is logged,
                // not rethrown.
                this.treeList.FocusedNode = this.treeList.FindNodeByKeyID(id);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        public void BindDt(DataTable dt)
        {
            this.treeList.DataSource = dt;
        }

        public IPresenter<IView> Presenter { get; private set; }

        string IView.Name
        {
            // Maps IView.Name straight onto Control.Name, the same value InitView sets from the
            // parameter.
            get => base.Name;
            set => base.Name = value;
        }

        #endregion

        #region MVVM逻辑

        public void InitMvvmContext()
        {
            // ProjectManagerPresenter is built with this view as its constructor parameter, so the
            // presenter gets the view through the interfaces it implements.
            this._mvvmContext = new MVVMContext
                                    {
                                        ViewModelConstructorParameter = this,
                                        ViewModelType = typeof(ProjectManagerPresenter)
                                    };
        }

        public void DoDataBind()
        {
            // The presenter is created here; every event wiring below depends on this instance.
            this._presenter = this._mvvmContext.GetViewModel<ProjectManagerPresenter>();

            this.ViewLoad += this._presenter.OnViewLoad;

            // 刷新，工程列表
            this.RefreshShowListEvent += this._presenter.OnRefreshShowList;

            // 复制事件
            this.CopyEvent += this._presenter.OnCopy;

            // 粘贴
            this.PasteEvent += this._presenter.OnPaste;

            // 重命名
            this.RenameEvent += this._presenter.OnRename;

            // 删除工程
            this.DeleteEvent += this._presenter.OnDelete;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        public void DoAfterDisposed()
        {
            // When the window handle goes away, ticks stop and the tree drops its data source.
            // Releasing the MVVM context and cached font waits for Disposed.
            this.HandleDestroyed += (sender, args) =>
                {
                    this._timer.Stop();
                    if (this.treeList != null)
                        this.treeList.DataSource = null;
                };

            this.Disposed += (sender, args) =>
                {
                    if (this._mvvmContext != null)
                        this._mvvmContext.Dispose();
                    this._mvvmContext = null;
                    this._activeFont?.Dispose();
                    this._activeFont = null;
                };
        }

        #endregion
        /// <summary>
        /// 记录当前位置
        /// </summary>
        public void RecordTopIndex()
        {
            try
            {
                // If either call throws, the exception is swallowed and both fields keep their
                // earlier values, which are 0 until the first successful record.
                this._topIndex = this.treeList.TopVisibleNodeIndex;
                this._focusIndex = this.treeList.GetVisibleIndexByNode(this.treeList.FocusedNode);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 恢复位置
        /// </summary>
        public void RestoreTopIndex()
        {
            try
            {
                // Focus is restored by visible position, not by key: if focus was at visible index
                // 3 and a row above it was removed, the node that moved up into index 3 gets
                // focus.
                this.treeList.TopVisibleNodeIndex = this._topIndex;
                this.treeList.FocusedNode = this.treeList.GetNodeByVisibleIndex(this._focusIndex);
            }
            catch (Exception)
            {
            }
        }

        #region 消息下发

        /// <summary>
        /// 视图载入
        /// </summary>
        private event EventHandler ViewLoad;
        /// <summary>
        /// 刷新工程列表
        /// </summary>
        private event EventHandler RefreshShowListEvent;
        /// <summary>
        /// 复制工程
        /// </summary>
        private event EventHandler CopyEvent;
        /// <summary>
        /// 粘贴工程
        /// </summary>
        private event EventHandler PasteEvent;
        /// <summary>
        /// 重命名工程
        /// </summary>
        private event EventHandler RenameEvent;
        /// <summary>
        /// 删除工程
        /// </summary>
        private event EventHandler DeleteEvent;

        private int _topIndex;
        private int _focusIndex;

        /// <summary>
        /// 当前Copy的工程
        /// </summary>
        private string _copiedPrj;

        #region 界面动作下发

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh passes no sender, so the presenter gets no project name from this call.
            Logger.LogTranslatedOperation("工程管理->点击 刷新");
            EventTrigger.TriggerEvent(this.RefreshShowListEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// 重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRename_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("工程管理->点击 重命名");
            // The dialog gets a pattern of one letter followed by up to 15 letters, digits or
            // underscores, which means names of 1 to 16 characters.
            using (var strInput = new StringInputView(UITools.GTR("重命名为"),
                "[A-Za-z]([A-Za-z0-9_]{0,15})", "", false))
            {
                strInput.EditContent = this.CurrentSelectProject;
                strInput.ShowDialog();
                // An empty result stops the rename, so no event is raised.
                if (string.IsNullOrEmpty(strInput.EditContent))
                    return;
                // The sender is a two-element string array holding the old name first and the new
                // name second.
                EventTrigger.TriggerEvent(this.RenameEvent, new[] {
                this.CurrentSelectProject, strInput.EditContent,
                 }, EventArgs.Empty);
            }


        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("工程管理->点击 删除");
            // No project name is sent with the delete request.
            EventTrigger.TriggerEvent(this.DeleteEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("工程管理->点击 粘贴");
            using (var strInput = new StringInputView(UITools.GTR("粘贴为"),
                "[A-Za-z]([A-Za-z0-9_]{0,15})", "", false))
            {
                // The dialog opens filled with the last copied name, which is null if Copy has not
                // yet succeeded.
                strInput.EditContent = this._copiedPrj;
                strInput.ShowDialog();
                if (string.IsNullOrEmpty(strInput.EditContent))
                    return;
                // Unlike rename, the sender here is just the new name string.
                EventTrigger.TriggerEvent(this.PasteEvent, strInput.EditContent, EventArgs.Empty);

            }
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            Logger.LogTranslatedOperation("工程管理->点击 复制");
            // With no selection the method returns early, so _copiedPrj keeps its earlier value
            // and no copy event is raised.
            if (string.IsNullOrWhiteSpace(this.CurrentSelectProject))
                return;
            this._copiedPrj = this.CurrentSelectProject;
            EventTrigger.TriggerEvent(this.CopyEvent, null, EventArgs.Empty);
        }

        private void ProjectsManagerForm_Load(object sender, EventArgs e)
        {
            // Unlike the button events, this one is raised with null event args, not
            // EventArgs.Empty.
            EventTrigger.TriggerEvent(this.ViewLoad, null, null);
        }

        #endregion

        #endregion
    }
}
