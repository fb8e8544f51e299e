/*
 * A dialog body for creating a task: the user picks a program file in the tree, a task ID and a
 * task type. An MVVMContext builds a NewTaskPresenter with this view as its constructor argument.
 * The view forwards Load, task-ID changes and OK clicks to the presenter through private events.
 * The public setters and TreeListBindData fill the controls from outside. The constructor's order
 * matters: the context must exist before DoDataBind takes the presenter from it, and InitView
 * needs that presenter to hand over the project.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils.MVVM;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils.Paint;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.ControllerManager;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 新任务
    /// </summary>
    public partial class NewTaskView : DevExpress.XtraEditors.XtraUserControl, INewTaskView
    {
        private event EventHandler TaskIdSelectedChanged;
        private event EventHandler OkClicked;

        private MVVMContext _mvvmContext;
        private NewTaskPresenter _presenter;
       

        public NewTaskView(DocumentInfo param)
        {
            InitializeComponent();
            InitMvvmContext();
            DoDataBind();
            InitView(param);
            InitControls();
            DoAfterDisposed();
        }

        #region 公共属性
        /// <summary>
        /// 入口程序
        /// </summary>
        public string Enterprogram
        {
            // The editor's RegEx mask only allows a letter followed by 0 to 27 letters, digits or
            // underscores, so a name is at most 28 characters.
            get { return editEnterProgarm.Text; }
            private set { editEnterProgarm.Text = value; }
        }

        public int TaskId
        {
            get
            {
                // The getter throws when no task ID is selected, for example after SetTaskIdItems
                // received an empty array. The cast assumes the items are boxed ints.
                if (comboTaskId.EditValue == null)
                    throw new Exception(UITools.GTR("无可用的任务ID"));
                return (int)comboTaskId.EditValue;
            }
        }

        /// <summary>
        /// 任务类型
        /// </summary>
        public string TaskType
        {
            get { return comboTaskType.Text; }
        }

        public IPresenter<IView> Presenter
        {
            get
            {
                return _mvvmContext.GetViewModel<NewTaskPresenter>();
            }
        }
        #endregion

        #region 成员函数

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(NewTaskPresenter) };
        }

        public void DoDataBind()
        {
            // The presenter is wired to Load here, before the control is shown, so OnViewLoad runs
            // when the view first loads.
            _presenter = _mvvmContext.GetViewModel<NewTaskPresenter>();
            this.Load += _presenter.OnViewLoad;
            TaskIdSelectedChanged += _presenter.OnTaskIdSelectedChanged;
            OkClicked += _presenter.OnOk;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
            // When the window handle goes, the tree's DataSource is detached. On Disposed, the
            // MVVM context is disposed and cleared.
            this.HandleDestroyed += (sender, args) =>
            {
                if (treeList != null)
                    treeList.DataSource = null;
            };

            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        private void InitView(DocumentInfo param)
        {
            Name = param.Name;
            Text = param.Text;
            // Tag becomes null here if it is not an RcProject.
            _presenter.RcProject = param.Tag as RcProject;
        }

        private void InitControls()
        {
        }

        /// <summary>
        /// 树形表数据绑定
        /// </summary>
        public void TreeListBindData()
        {
            // ParentForm must be non-null, so the view has to be hosted in a form before this is
            // called.
            ParentForm.MaximizeBox = false;
            ParentForm.FormBorderStyle = FormBorderStyle.FixedSingle;

            treeList.DataSource = _presenter.Data;
            // Each row's Image property picks an index into imgList. Index 0 is the only image,
            // ProgramFile.
            treeList.ImageIndexFieldName = "Image";//Model属性图片

            ImageList imgList = new ImageList();//图片索引加载
            imgList.Images.Add(Properties.Resources.ProgramFile);
            treeList.SelectImageList = imgList;
            // The image list lives as long as the view and is disposed with it.
            this.Disposed += (sender, args) => imgList.Dispose();
        }
        #endregion

        #region 属性设置
        public void SetTaskIdItems(object[] items)
        {
            SetComboItems(comboTaskId, items);
        }

        public void SetTaskTypeItems(object[] items)
        {
            SetComboItems(comboTaskType, items);
        }
        #endregion

        public void CloseForm()
        {
            ParentForm.Close();
        }

        #region 内部事件响应
        private void SetComboItems(ComboBoxEdit edit, object[] items)
        {
            edit.Properties.Items.Clear();
            // With an empty array the combo is left with no items and no selection.
            if (items.Length == 0)
                return;

            edit.Properties.Items.AddRange(items);
            // The first item becomes the current value, so comboTaskId immediately has a TaskId to
            // report.
            edit.SelectedItem = items[0];
        }
        #endregion

        #region 事件相应
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The event is raised with a null sender and null arguments; the presenter's OnOk
            // reads values through the view's properties.
            EventTrigger.TriggerEvent(OkClicked, null, null);
        }
        
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// 任务ID选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboTaskId_SelectedValueChanged(object sender, EventArgs e)
        {
            // The cast requires EditValue to hold an int. The ID is then passed to the presenter
            // as the event's sender.
            var comboId = (int)comboTaskId.EditValue;
            EventTrigger.TriggerEvent(TaskIdSelectedChanged, comboId, null);
        }

        /// <summary>
        /// 程序名显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            TreeListNode node = treeList.FocusedNode;
            if (node == null)
                return;
            // The file name is read from the column keyed by NewTaskFileListData.Name and cast to
            // string.
            string name = (string)node[NewTaskFileListData.Name];
            // Only a trailing ".pro" is removed: "a.pro" becomes "a".
            Enterprogram = name.EndsWith(".pro", StringComparison.Ordinal) ? name.Substring(0, name.Length - 4) : name;
        }

        #endregion

    }
}
