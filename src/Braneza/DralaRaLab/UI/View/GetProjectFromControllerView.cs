/*
 * Shows the projects stored on a controller in a tree and lets the user pick one and choose a
 * local folder for it, while a presenter does the actual work. The constructor stores the
 * controller and builds the controls. It then creates the presenter through an MVVMContext, with
 * this view as the presenter's constructor argument, and subscribes the presenter's handlers to
 * the view's events. Tree focus changes copy the project name into the read-only remote-name box.
 * The Browse dialog turns that name into a local .prj path held in LocalFullName.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class GetProjectFromControllerView : DevExpress.XtraEditors.XtraForm, Braneza.DralaRaLab.UI.Presenter.IGetProjectFromControllerView, Braneza.DralaRaLab.UI.Presenter.IView
    {
        #region 构造
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        private Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter _presenter;
        public GetProjectFromControllerView(Braneza.DralaRaLab.BLL.ControllerManager.Controller controller)
        {
            // Assigned before the presenter exists, so the presenter can already read Controller
            // when it is built with this view.
            this.Controller = controller;

            InitializeComponent();
            // InitMvvmContext must run before DoDataBind, which reads _mvvmContext; reversed,
            // DoDataBind would hit a null context.
            InitMvvmContext();
            DoDataBind();
            DoAfterDisposed();
        }

        public Braneza.DralaRaLab.UI.Presenter.IPresenter<Braneza.DralaRaLab.UI.Presenter.IView> Presenter { get; private set; }

        public void InitMvvmContext()
        {
            // The context builds the presenter of ViewModelType itself, passing this view as its
            // constructor argument.
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext()
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter)
            };
        }

        public void DoDataBind()
        {
            // Events raised before these subscriptions reach no handler, so the Load event only
            // reaches the presenter because binding happens in the constructor.
            this._presenter = this._mvvmContext.GetViewModel<Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter>();
            this.ViewLoad += this._presenter.OnViewLoad;
            this.ConfirmSelect += this._presenter.OnConfirmSelect;
            this.SelectedProjectChangedEvent += this._presenter.OnSelectedProjectChanged;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // Detaches the tree from the presenter's table once the window handle is gone.
            this.HandleDestroyed += (object sender, EventArgs args) =>
            {
                if (treeList != null)
                    treeList.DataSource = null;
            };

            // The field is nulled after disposal so a second Disposed callback skips the dispose
            // call.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (this._mvvmContext != null)
                    this._mvvmContext.Dispose();

                this._mvvmContext = null;
            };
        }

        #endregion

        #region 实现接口

        public void InitControls()
        {
            this.treeList.DataSource = this._presenter.TreeListDataTable;
            this.treeList.KeyFieldName = "ID";
            this.treeList.ImageIndexFieldName = "ImageIndex";

            // Starts at 1, so column 0 keeps its visibility; every other column is hidden and only
            // the two named columns are shown again, whatever their index.
            for (int aI = 1; aI < this.treeList.Columns.Count; aI++)
                this.treeList.Columns[aI].Visible = false;
            this.treeList.Columns[Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter.ProjectName].Visible = true;
            this.treeList.Columns[Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter.LastModifyTime].Visible = true;

            // Each caption is set to the same constant used as the column's field name.
            this.treeList.Columns[Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter.ProjectName].Caption = Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter.ProjectName;
            this.treeList.Columns[Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter.LastModifyTime].Caption = Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter.LastModifyTime;

            // The list holds a single image, at index 0.
            ImageList aImageList = new ImageList();
            aImageList.Images.Add(global::Braneza.DralaRaLab.UI.View.Properties.Resources.Project);
            this.treeList.SelectImageList = aImageList;
        }

        public string ProjectName
        {
            get
            {
                return this.editRemoteName.Text;
            }
            private set
            {
                // Strips NUL, CR and LF from both ends, e.g. "Demo\0\r\n" becomes "Demo".
                this.editRemoteName.Text = value.Trim('\0', '\r', '\n');
            }
        }

        public string LocalFullName
        {
            get => this.edit_ProjectName.Text; 
            set => this.edit_ProjectName.Text = value;
        }

        public string ProjectInControllerSelected
        {
            // Reads the project name from the focused node and assumes that a node is focused.
            get => (string)this.treeList.FocusedNode[Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter.ProjectName];
        }

        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        public event System.EventHandler ViewLoad;
        public event System.EventHandler ConfirmSelect;
        private event System.EventHandler SelectedProjectChangedEvent;

        public void CloseView()
        {
            this.Close();
        }

        public bool IsValid { get; set; }

        #endregion

        #region 事件

        private void GetProjectFromControllerView_Load(object sender, EventArgs e)
        {
            // Reaches the presenter's OnViewLoad through the subscription made in DoDataBind.
            EventTrigger.TriggerEvent(this.ViewLoad, null, null);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(this.ConfirmSelect, null, null);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.CloseView();
        }

        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // A null node arrives when focus is cleared; the previous project name then stays in
            // the box.
            if (e.Node == null) return;
            ProjectName = (string)e.Node[Braneza.DralaRaLab.UI.Presenter.GetProjectFromControllerPresenter.ProjectName];

            // ProjectName is updated before the event is raised, so the presenter sees the new
            // selection.
            EventTrigger.TriggerEvent(this.SelectedProjectChangedEvent, null, System.EventArgs.Empty);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The dialog's default folder name and the final .prj name both come from ProjectName,
            // so browsing needs a selection first.
            if (string.IsNullOrWhiteSpace(this.ProjectName))
            {
                Braneza.DralaRaLab.BLL.Log.Logger.PrintTranslatedMessage("当前没有选中的控制器工程，打开路径浏览无效");
                return;
            }

            // Null or blank means cancelled, rejected or failed; LocalFullName is then left
            // unchanged.
            var aFullName = this.GetFullNameFromSaveDlg(UITools.GTR("输入需要保存为的本地文件夹名"));
            if (string.IsNullOrWhiteSpace(aFullName))
                return;

            this.LocalFullName = aFullName;
        }

        private string GetFullNameFromSaveDlg(string title)
        {
            var aDefaultDir = Braneza.DralaRaLab.BLL.ControllerManager.RcProject.GetDefaultProjectDir();
            var aProjectName = this.ProjectName;
            var aService = Braneza.DralaRaLab.BLL.Framework.ServiceLocator.Instance().GetService<Braneza.DralaRaLab.BLL.Framework.IMainViewPresenterService>();
            using (var aSaveFileDlg = aService.CreateSaveFileDlg())
            {
                try
                {
                    aSaveFileDlg.Caption = title;
                    aSaveFileDlg.DefaultDirectory = aDefaultDir;
                    aSaveFileDlg.FolderOnly = true;
                    aSaveFileDlg.ButtonOpenText = @"保存到本地";
                    aSaveFileDlg.ButtonOpenText = UITools.GTR("保存到本地");
                    aSaveFileDlg.FileName = aProjectName;
                    aSaveFileDlg.Info = UITools.GTR("※文件夹名是默认生成，如需改变路径请修改");

                    if (aSaveFileDlg.ShowDialog() != DialogResult.OK)
                        return null;

                    // The chosen directory joined with the typed folder name.
                    string aFullName = System.IO.Path.Combine(aSaveFileDlg.CurDiertory, aSaveFileDlg.FileName);
                    // Choosing the default directory itself, with no folder name, is rejected.
                    if (aFullName.Equals(aDefaultDir))
                    {
                        aSaveFileDlg.EditBoxLabelName = UITools.GTR("文件夹");
                        return null;
                    }
                    var aFileName = System.IO.Path.GetFileName(aFullName);

                    string aErrorText = string.Empty;
                    // The validator reports why a name is invalid through aErrorText, which is
                    // then logged.
                    var aBool = Braneza.DralaRaLab.BLL.Helper.StringHelper.IsValidProjectName(aFileName, ref aErrorText);
                    if (true != aBool)
                    {
                        Braneza.DralaRaLab.BLL.Log.Logger.PrintMessage(aErrorText);
                        return null;
                    }

                    var aPath = System.IO.Path.GetDirectoryName(aFullName);

                    var aProjectNoExt = System.IO.Path.GetFileNameWithoutExtension(aFileName);

                    // Worked example: directory C:\Work, typed name "MyFolder.bak", selected
                    // project "Demo" gives C:\Work\MyFolder\Demo.prj. The extension is dropped
                    // from the folder, and the file name always comes from the controller project.
                    return System.IO.Path.Combine(aPath, aProjectNoExt, $"{aProjectName}.prj");
                }
                catch (System.Exception ex)
                {
                    // Any failure is logged and yields null, so the caller keeps its current
                    // LocalFullName.
                    Braneza.DralaRaLab.BLL.Log.Logger.LogException(ex);
                    return null;
                }
            }
        }

        private void GetProjectFromControllerView_Activated(object sender, EventArgs e)
        {
            // Each time the form is activated, focus moves to Cancel rather than OK.
            btn_Cancel.Focus();
        }
        #endregion

        private void treeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            // Only a double-click that lands on a node confirms; empty tree space is ignored.
            // Confirming then takes the same ConfirmSelect path as the OK button.
            var aHitInfo = this.treeList.CalcHitInfo(e.Location);
            if (aHitInfo.Node == null)
                return;
            EventTrigger.TriggerEvent(this.ConfirmSelect, null, null);
        }
    }
}
