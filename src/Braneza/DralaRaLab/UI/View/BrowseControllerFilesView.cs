/*
 * Lists the active robot controller's files or folders in a flat DevExpress tree list and passes
 * user actions to a BrowseControllerFilesPresenter. The constructor builds the controls and
 * creates the presenter through an MVVMContext, which gets this form as its constructor argument.
 * It then gives the presenter the active controller and attaches the presenter's handlers to the
 * two public events. When the form is shown, the tree is bound to the presenter's table and the
 * init event fires with RcPathCode and IsSelectFolder, so callers set those and FileExt before
 * showing the form. The other public methods update the directory label, rebuild the nodes, record
 * the chosen file name and close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    public class BrowseControllerFilesView : XtraForm, IBrowseControllerFilesView
    {
        #region event

        /// <summary>
        /// Raised from InitTreeList with RcPathCode as sender and IsSelectFolder in ObjArg;
        /// DoDataBind subscribes the presenter to it.
        /// </summary>
        public EventHandler<ObjectEventArgs> TreeListInitShowEvent;

        /// <summary>
        /// Raised on double-click, with the focused row's file field value as the sender.
        /// </summary>
        public EventHandler TreeListItemDoubleClickEvent;

        #endregion event


        #region var;
        private System.ComponentModel.IContainer components = null;
        DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        BrowseControllerFilesPresenter _presener;
        #endregion var;

        #region constructor
        public BrowseControllerFilesView()
        {

            InitializeComponent();

            // DoDataBind reads the presenter from this context, so the context must be configured
            // first.
            InitMvvmContext();

            DoDataBind();

            DoAfterDisposed();
        }

        #endregion constructor

        #region override
        /// <summary>
        /// IView公共接口
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        public void InitMvvmContext()
        {
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(BrowseControllerFilesPresenter);
        }

        public void DoDataBind()
        {
            //视图和逻辑绑定
            _presener = _mvvmContext.GetViewModel<BrowseControllerFilesPresenter>();
            //获取控制器选项
            IWorkstationViewPresenterService iwKsTreeViewService = ServiceLocator.Instance().GetService<IWorkstationViewPresenterService>();
            // Finds the node data of the currently active robot controller; its PathCode selects
            // the controller object given to the presenter.
            WorkstationNodeData rcnNodePath = iwKsTreeViewService.GetActivedRcOrSubNodeData((uint)NodeItemType.ROBOT_CONTROLLER);//rc active
            _presener.Controller = BLL.ControllerManager.ControllerManager.GetController(rcnNodePath.PathCode);

            // Subscribing inside the constructor attaches the handlers before the Shown event can
            // raise TreeListInitShowEvent.
            TreeListInitShowEvent += _presener.OnInitShowEvent;
            TreeListItemDoubleClickEvent += _presener.OnItemDoubleClick;
        }

        #endregion override

        #region public
        //刷新界面
        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        public void UpdataDirInfo(string dirInfoStr)
        {
            label_dirInfo.Text = dirInfoStr;
            // Update repaints the label at once rather than on a later message-loop pass, so the
            // new text appears even while the UI thread is still busy.
            label_dirInfo.Update();
        }

        private void OnViewShown(object sender, EventArgs e)
        {
            InitTreeList();
        }

        private void InitTreeList()
        {
            // The rows come from the presenter's table; the key and image index are read from the
            // columns named by the presenter's field-name constants.
            treeList.DataSource = _presener.TreeListDataTable;
            treeList.KeyFieldName = BrowseControllerFilesPresenter.KeyFieldName;
            treeList.ImageIndexFieldName = BrowseControllerFilesPresenter.ImageFieldName;
            // Starting at 1 leaves only the first column visible; with three columns, columns 1
            // and 2 are hidden.
            for (int i = 1; i < treeList.Columns.Count; i++)
                treeList.Columns[i].Visible = false;
            // Image index 0 is always the project image. Index 1 is the program file image for
            // ".pro" and the global position image for any other FileExt, null included.
            ImageList imgList = new ImageList();
            imgList.Images.Add(Properties.Resources.Project);

            if (FileExt == ".pro")//*.pro
            {
                imgList.Images.Add(Properties.Resources.ProgramFile);
            }
            else//*.set
            { 
                imgList.Images.Add(Properties.Resources.GlobalPosition);
            }

            treeList.SelectImageList = imgList;

            // Fired only after the data source and images are set, and it passes RcPathCode and
            // IsSelectFolder on to the presenter's OnInitShowEvent.
            EventTrigger.TriggerEvent(TreeListInitShowEvent, RcPathCode, new ObjectEventArgs() { ObjArg = IsSelectFolder });
        }

        public void CloseView()
        {
            Close();
        }

        public void ListItemClear()
        {
            try
            {
                treeList.Nodes.Clear();
            }
            catch (Exception)
            {

            }
        }

        public void ListItemAdd(string itemName,int picIndex)
        {
            // The current node count becomes the row's first value, so rows added after a clear
            // are numbered 0, 1, 2 in the order they are added.
            int index = treeList.Nodes.Count;
            treeList.Nodes.Add(new object[] { index, itemName,picIndex  });
        }

        public void SetResultFileName(string fileName)
        {
            FileName = fileName;  //双击文件
        }
        #endregion public


        #region Event
       
        private void treeList_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraTreeList.TreeList sourceList = sender as DevExpress.XtraTreeList.TreeList;
            if (sourceList == null || sourceList.FocusedNode == null)
                return;
            // The focused node's Id is used as a position in the root node collection, and that
            // row's file field value becomes the event sender.
            int nodeId = sourceList.FocusedNode.Id;
            string fileOrDir = (string)treeList.Nodes[nodeId].GetValue(BrowseControllerFilesPresenter.FileFieldName);
            EventTrigger.TriggerEvent(TreeListItemDoubleClickEvent, fileOrDir, e);
        }
        #endregion
  
        #region generate code

        /// <summary>
        /// Set by the caller before showing the form, and used as the sender of
        /// TreeListInitShowEvent.
        /// </summary>
        public string RcPathCode { get; set; }

        public bool IsSelectFolder { get; set; }

        public string FileName { get; set; }
        public string FileExt { get; set; }
        string IView.Name { get => base.Name; set => base.Name = value; }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseControllerFilesView));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.label_dirInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.treeList.Location = new System.Drawing.Point(0, 21);
            this.treeList.Margin = new System.Windows.Forms.Padding(0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsMenu.EnableNodeMenu = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.treeList.Size = new System.Drawing.Size(377, 357);
            this.treeList.TabIndex = 4;
            this.treeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            // 
            // label_dirInfo
            // 
            this.label_dirInfo.AutoSize = true;
            this.label_dirInfo.Location = new System.Drawing.Point(13, 5);
            this.label_dirInfo.Name = "label_dirInfo";
            this.label_dirInfo.Size = new System.Drawing.Size(20, 14);
            this.label_dirInfo.TabIndex = 3;
            this.label_dirInfo.Text = UITools.GTR("dir");
            // 
            // BrowseControllerFilesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 378);
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.label_dirInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("BrowseControllerFilesView.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseControllerFilesView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = UITools.GTR("控制器文件浏览");
            this.Shown += new System.EventHandler(this.OnViewShown);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraTreeList.TreeList treeList;
        private System.Windows.Forms.Label label_dirInfo;
        #endregion
    }
}
