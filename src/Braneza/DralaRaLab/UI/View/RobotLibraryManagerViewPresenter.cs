/*
 * Hosts a robot parameter library editor: a tree of parameter nodes on the left and a panel on the
 * right that shows one hosted document at a time. The constructor must run InitializeComponent,
 * then InitUi, then InitMvvmContext, then DoDataBind, then InitData. That order builds the
 * controls, creates the presenter and attaches its handlers before DataInitEvent is raised. Later,
 * each focus change on a non-root tree node raises ShowPanelEvent to the presenter, and
 * InitTreeList, UpdateTreeList, AddPanel and ShowPanel fill the tree and the right panel. State
 * shared with other views lives in the static GlobalRobotLibData. It is set by import and delete,
 * read by export, and cleared when this view is disposed. A context menu on robot nodes adds or
 * deletes a robot, and the buttons import a zip package, export, build a version package, read the
 * connected controller and batch-edit values.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Framework;
using DevExpress.XtraTreeList.Columns;
using SyvaTia.Model;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using System.Threading.Tasks;
using Braneza.DralaRaLab.BLL.Common;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Braneza.DralaRaLab.DTO;
using DralaRa.Model;
using ICSharpCode.SharpZipLib.Zip;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class RobotLibraryManagerView : XtraUserControl, IRobotLibraryManagerView
    {
        #region 字段

        /// <summary>
        /// 消息上下文
        /// </summary>
        private MVVMContext _mvvmContext = null;

        /// <summary>
        /// 业务处理呈现器
        /// </summary>
        private RobotLibraryManagerViewPresenter _presenter;

        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="param">文档信息</param>
        public RobotLibraryManagerView(DocumentInfo param)
        {
            //初始化
            Controller = (Controller)param.Tag;

            InitializeComponent();
            // InitUi restyles the tree and buttons that InitializeComponent has just created, so
            // it must come after it.
            InitUi();

            //初始化MVVM
            InitMvvmContext();

            //绑定数据
            DoDataBind();

            // InitData raises DataInitEvent, so it has to follow DoDataBind. Raised any earlier,
            // the event would find no presenter handler attached.
            InitData(param);

            //释放资源
            DoAfterDisposed();
        }
        /// <summary>
        /// MVVM初始化
        /// </summary>
        public void InitMvvmContext()
        {
            // This only records the presenter type and passes this view as its constructor
            // argument. DoDataBind is where the presenter instance is actually obtained.
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(RobotLibraryManagerViewPresenter) };
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void DoDataBind()
        {
            // Depends on InitMvvmContext having run. Otherwise _mvvmContext is still null and this
            // call throws NullReferenceException.
            _presenter = _mvvmContext.GetViewModel<RobotLibraryManagerViewPresenter>();

            //绑定数据回调函数
            DataInitEvent += _presenter.OnDataInit;
            // DataInitEvent is raised once, from InitData. ShowPanelEvent is raised each time
            // treeList_FocusedNodeChanged or refreshMainFrom handles a non-root node.
            ShowPanelEvent += _presenter.OnShowPanel;

            // This Disposed handler and the two lambdas registered in DoAfterDisposed all run when
            // the control is disposed.
            this.Disposed += RobotLibraryManagerView_Disposed;
        }

        private void RobotLibraryManagerView_Disposed(object sender, EventArgs e)
        {
            // Resets the static robot library state, so a view opened later does not start from
            // this view's parameter, node or robot-name list.
            GlobalRobotLibData.CurrentRobotParam = null;
            GlobalRobotLibData.CurrentParamsNode = null;
            GlobalRobotLibData.RobotNames.Clear();
            UIHelper.DeleteAllForm();
        }

        public void ViewShowRefresh(object controller, UInt32 refreshType)
        {
        }

        /// <summary>
        /// 注册窗体释放回调事件
        /// </summary>
        public void DoAfterDisposed()
        {
            // Detaches the tree from the presenter's ParameterNodes once the window handle is
            // gone. The null check covers a tree that is already gone.
            this.HandleDestroyed += (sender, args) =>
            {
                if (treeList != null)
                    treeList.DataSource = null;
            };

            //释放资源
            this.Disposed += (sender, args) =>
            {
                // Disposes the MVVM context, which owns the presenter created in DoDataBind, and
                // leaves the field null afterwards.
                _mvvmContext?.Dispose();
                _mvvmContext = null;
            };
        }

        #endregion

        #region 属性

        /// <summary>
        /// 消息上下文对象
        /// </summary>
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// 获取或设置 Controller对象
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 可见性显示逻辑
        /// </summary>
        public ControlItemShowStrategy ControlItemShowStrategyObj { get; set; }

        #endregion

        #region 事件

        /// <summary>
        /// 参数数据初始化事件
        /// </summary>
        private event EventHandler DataInitEvent;

        /// <summary>
        /// Raised with a ParameterNodeData as the sender, carrying the focused node's type and its
        /// Name value.
        /// </summary>
        private event EventHandler ShowPanelEvent;

        #endregion

        #region 私有方法

        /// <summary>
        /// 应用UI效果
        /// </summary>
        private void InitUi()
        {
            // Hides the expand/collapse items in the tree's context menu. treeList_MouseUp
            // supplies the custom robot menu instead.
            treeList.OptionsMenu.ShowExpandCollapseItems = false;

            treeList.Paint += treeList_Paint;

            // All five toolbar buttons receive the same flat gray look.
            SetSimpleButtonAppearanceGray(btnUpload);
            SetSimpleButtonAppearanceGray(btnParamValueModify);
            SetSimpleButtonAppearanceGray(btnMakeSoftPackage);
            SetSimpleButtonAppearanceGray(btnImport);
            SetSimpleButtonAppearanceGray(btnExport);
        }

        private void RobotLibraryManagerView_Load(object sender, EventArgs e)
        {
            // Registers this view with UIHelper when it loads; the Disposed handler calls
            // UIHelper.DeleteAllForm.
            UIHelper.AddForm(this);
        }

        /// <summary>
        /// 绘制树列表边框
        /// </summary>
        private void treeList_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.FromArgb(171, 171, 171), 1))
            {
                // Bounds is measured in the parent's coordinates, for example a tree at (2,2)
                // sized 139x535. Painting, however, happens in the tree's own coordinates.
                Rectangle rect = (sender as System.Windows.Forms.Control).Bounds;
                // Shrinking by one pixel keeps the right and bottom edges inside the control. A
                // 139x535 tree gets the rectangle (0,0,138,534), and DrawRectangle covers pixels
                // 0..138 by 0..534.
                rect.Width -= 1;
                rect.Height -= 1;
                // Moves the rectangle to the origin so the border hugs the tree itself instead of
                // being offset by its position in the parent.
                rect.X = 0;
                rect.Y = 0;

                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        private void SetSimpleButtonAppearanceGray(SimpleButton button)
        {
            // The NoSel pair styles the normal state and the other pair styles the pressed state.
            // Both text colors are the same gray.
            Color buttonBackColorNoSel = Color.FromArgb(160, 183, 207);           // 按钮背景色           没有选中
            Color buttonForeColorNoSel = Color.FromArgb(0x60, 0x60, 0x60);        // 按钮背景色文本色       没有选中
            Color buttonBackColor = Color.FromArgb(200, 213, 225);           // 按钮背景色
            Color buttonForeColor = Color.FromArgb(0x60, 0x60, 0x60);        // 按钮背景色文本色

            #region 样式一

            button.Appearance.BackColor = buttonBackColorNoSel;                // 设置在控件上使用背景色
            button.Appearance.BackColor2 = buttonBackColorNoSel;               // 设置按钮背景渐变色
            button.Appearance.ForeColor = buttonForeColorNoSel;                // 设置控件文本颜色
            button.Appearance.Options.UseBackColor = true;                     // 选择 背景色
            // With UseForeColor off in the normal state, buttonForeColorNoSel is stored but not
            // applied. Only the pressed state below switches its text color on.
            button.Appearance.Options.UseForeColor = false;                    // 选择 文本颜色

            button.AppearancePressed.BackColor = buttonBackColor;              // 设置按钮按下背景颜色
            button.AppearancePressed.BackColor2 = buttonBackColor;             // 设置按钮按下背景渐变颜色
            button.AppearancePressed.ForeColor = buttonForeColor;              // 设置按钮的按下文本色
            button.AppearancePressed.Options.UseBackColor = true;              // Pressed状态的 背景色
            button.AppearancePressed.Options.UseForeColor = true;              // Pressed状态的 文本颜色

            // UltraFlat borders and no focus rectangle complete the flat look shared by every
            // toolbar button.
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;

            #endregion
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="param"></param>
        private void InitData(DocumentInfo param)
        {
            // The constructor's direct cast would already have thrown on a Tag of another type. At
            // this point the value is therefore a Controller or null.
            var controller = param.Tag as Controller;

            Name = param.Name;
            Text = param.Text;

            // The presenter's OnDataInit receives the controller as the event sender.
            EventTrigger.TriggerEvent(DataInitEvent, controller, EventArgs.Empty);
        }

        /// <summary>
        /// 初始化树
        /// </summary>
        public void InitTreeList()
        {
            // The key and parent field names tell the tree how to build a hierarchy from the flat
            // ParameterNodes rows. They are set before DataSource so the first binding already
            // nests correctly.
            treeList.KeyFieldName = _presenter.KeyFieldName;
            treeList.ParentFieldName = _presenter.ParentFieldName;
            treeList.DataSource = _presenter.ParameterNodes;

            // Starting at index 1 leaves only the first column visible. Hidden columns remain
            // readable through GetValue, which is how NodeType and Name are read elsewhere.
            for (int i = 1; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].Visible = false;
            }
        }

        public void UpdateTreeList()
        {
            // Returns quietly if the presenter refreshes after the view has been closed.
            if (treeList.IsDisposed)
                return;
            // ParentFieldName is not set again here, so the value set in InitTreeList is reused.
            treeList.KeyFieldName = _presenter.KeyFieldName;
            treeList.DataSource = _presenter.ParameterNodes;

            for (int i = 1; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].Visible = false;
            }
            // Expands the rebuilt tree to level 0 after rebinding.
            treeList.ExpandToLevel(0);
        }

        /// <summary>
        /// 按名称设置选中节点
        /// </summary>
        /// <param name="nodeName"></param>
        public void SetNodeSelectedByName(string nodeName)
        {
            // Searches the Name field for nodeName and focuses the match it finds.
            treeList.FocusedNode = treeList.FindNodeByFieldValue("Name", nodeName);
            // nodeName must be non-empty, because its first character is read. Only names starting
            // with an ASCII letter become CurrentRobotName; "Abc" is recorded and "1abc" is not.
            if(IsLetter(nodeName[0]))
            {
                GlobalRobotLibData.CurrentRobotName = nodeName;
            }
        }

        bool IsLetter(char ch)
        {
            // Checks ASCII ranges only, so accented or CJK letters return false here, unlike
            // char.IsLetter.
            return (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z');
        }
        /// <summary>
        /// 刷新mainFrom窗体
        /// </summary>
        public void refreshMainFrom()
        {
            // Repeats the steps of treeList_FocusedNodeChanged without the IsClearDataTable check.
            // This lets a caller such as the import handler force ShowPanelEvent for the node that
            // already has focus.
            var curTreeListNode = treeList.FocusedNode;
            if (curTreeListNode == null) return;//机型参数包文件中没有任何参数信息

            // This is an unboxing cast, so the NodeType field must hold a boxed uint or the cast
            // throws InvalidCastException.
            var nodeType = (uint)curTreeListNode.GetValue("NodeType");

            if (nodeType == (uint)ConstSet.ConstNodeType.RootNode)
            {
                return;
            }
            var robotNameValue = treeList.FocusedNode.GetValue("Name") as string;
            // RootNode has already returned above, so in effect only FirstNode is excluded from
            // becoming the current robot name.
            if (nodeType != (uint)ConstSet.ConstNodeType.RootNode
                && nodeType != (uint)ConstSet.ConstNodeType.FirstNode)
            {
                GlobalRobotLibData.CurrentRobotName = robotNameValue;
            }

            // The presenter's OnShowPanel receives the node type and name through this sender
            // object.
            EventTrigger.TriggerEvent(ShowPanelEvent, new ParameterNodeData
            {
                ParameterType = nodeType,
                Caption = robotNameValue
            }, EventArgs.Empty);

        }




        public void AddPanel(object document)
        {

            // Any document that is not an XtraUserControl is ignored.
            var ucDocument = document as XtraUserControl;

            if (ucDocument == null)
            {
                return;
            }

            ucDocument.Dock = DockStyle.Fill;
            // Clear detaches the previous document without disposing it, and the panel then holds
            // only the new one.
            panelMain.Controls.Clear();

            panelMain.Controls.Add(ucDocument);
        }

        public void ShowPanel(object tag)
        {
            // First hides every child, then shows only the one that is reference-equal to tag. If
            // tag is not a child, the panel ends up empty.
            foreach (Control ctrl in panelMain.Controls)
            {
                ctrl.Visible = false;
            }

            foreach (Control ctrl in panelMain.Controls)
            {
                if (ctrl != tag)
                {
                    continue;
                }

                ctrl.Visible = true;

                // A parameter grid view resizes its columns only after it becomes visible.
                if (ctrl is ParamSetBaseView)
                {
                    var paramView = ctrl as ParamSetBaseView;
                    paramView.GridViewBestFit();
                }

                break;
            }
        }

        /// <summary>
        /// 关闭参数写入窗口
        /// </summary>
        public void Close()
        {
            // Closes the hosting form when there is one. Without a parent form, nothing happens.
            ParentForm?.Close();//关闭页面
        }

        /// <summary>
        /// 根据nodeType设置node的焦点
        /// </summary>
        /// <param name="nodeType"></param>
        public void FocusNode(UInt32 nodeType)
        {

        }

        /// <summary>
        /// 将当前窗口置顶到前面
        /// </summary>
        public void BringToTop()
        {

        }

        /// <summary>
        /// 弹出消息
        /// </summary>
        /// <param name="tipMsg"></param>
        public void PopupTipMessage(string tipMsg)
        {

        }

        #endregion


        #region api

        public MelraLia.M_EUSER_MODE CurNodeAccessMode
        {
            // Reads the user mode from ControlItemShowStrategyObj, which this class never assigns
            // itself.
            get => ControlItemShowStrategyObj.UserMode;
        }

        public void SetButtonVisable(bool isVisable)
        {
        }

        /// <summary>
        /// 当前选定的节点的类型
        /// </summary>
        public UInt32 CurFocusedNode
        {
            get
            {
                // Requires a focused node, and reads NodeType with the same unboxing cast used in
                // refreshMainFrom.
                var curTreeListNode = treeList.FocusedNode;
                return (UInt32)curTreeListNode.GetValue("NodeType");
            }
        }

        #endregion

        #region treeList 事件

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // While the presenter's IsClearDataTable flag is set, focus changes caused by clearing
            // or rebinding the data are ignored.
            if (_presenter.IsClearDataTable)
                return;
            var curTreeListNode = treeList.FocusedNode;
            if (curTreeListNode == null) return;//机型参数包文件中没有任何参数信息

            var nodeType = (UInt32)curTreeListNode.GetValue("NodeType");

            if (nodeType == (uint)ConstSet.ConstNodeType.RootNode)
            {
                return;
            }
            var robotNameValue = treeList.FocusedNode.GetValue("Name") as string;
            if (nodeType != (uint)ConstSet.ConstNodeType.RootNode
                && nodeType != (uint)ConstSet.ConstNodeType.FirstNode)
            {
                GlobalRobotLibData.CurrentRobotName = robotNameValue;
            }

            EventTrigger.TriggerEvent(ShowPanelEvent, new ParameterNodeData
            {
                ParameterType = nodeType,
                Caption = robotNameValue
            }, EventArgs.Empty);

        }



        /// <summary>
        /// 阻止编辑
        /// </summary>
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Cancelling every editor request keeps the tree read-only, so clicks only select
            // nodes.
            e.Cancel = true;
        }
        #endregion



        #region  菜单操作相关

        /// <summary>
        /// 新增机型按键-点击事件
        /// </summary>
        private void menuAdd_Click()
        {
            try
            {
                // The focused node's name and the presenter's AddRobotBody callback are passed to
                // the add dialog.
                var selectedRowRobotName = treeList.FocusedNode.GetValue("Name").ToString();
                // Looks up an open form named RobotAddView. If one exists, it is restored and
                // activated instead of opening a second dialog.
                var form = Application.OpenForms["RobotAddView"];
                if (form == null || form.IsDisposed)
                {
                    // using disposes the dialog once the modal ShowDialog returns.
                    using (RobotAddView robotAdd = new RobotAddView(selectedRowRobotName, _presenter.AddRobotBody))
                    {
                        robotAdd.ShowDialog();
                    }
                }
                else
                {
                    form.Activate();
                    form.WindowState = FormWindowState.Normal;
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
        /// <summary>
        /// 拷贝机型页面点击【删除机型】
        /// </summary>
        private void menuDelete_Click()
        {
            try
            {
                var robotName = treeList.FocusedNode.GetValue("Name").ToString();
                // The translated text keeps {0} as a placeholder, so the robot name is substituted
                // after translation.
                if (CommFunClass.ShowDialogOKCancel(UITools.GTR("确认删除机型：{0}").Replace("{0}", $"{robotName}")) == DialogResult.OK)
                {
                    // Recursively deletes the folder containing CurrentParamFilePath before the
                    // tree node is removed. If removing the node fails, the folder is already gone
                    // and only a message is shown.
                    var robotPackFolder = Path.GetDirectoryName(GlobalRobotLibData.CurrentParamFilePath);
                    FileHelper.DeleteDir(robotPackFolder, true);

                    bool isRemoveTreeNodeSucceed = _presenter.DeleteRobotNameTreeNode(robotName);
                    if (isRemoveTreeNodeSucceed)
                    {
                        if (GlobalRobotLibData.RobotNames.Contains(robotName))
                        {
                            GlobalRobotLibData.RobotNames.Remove(robotName);
                        }

                        // The list and range files are cleaned up on a background thread. Their
                        // exceptions are logged inside, because the outer catch cannot see them.
                        Task.Run(() =>
                        {
                            try
                            {
                                DeleteRobotFromMappingFile(robotName);
                                DeleteRobotParameterRangeFile(robotName);
                            }
                            catch (Exception ex)
                            {
                                Logger.LogException(ex);
                            }
                        });
                    }
                    else
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("页面移除机型失败！"));
                    }
                }
            }
            catch (Exception ex)
            {
                CommFunClass.ShowDialogOK(UITools.GTR("删除机型失败！"));
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 从相应的文件中将机型删除
        /// </summary>
        private void DeleteRobotFromMappingFile(string robotName)
        {
            // Each list file sits in the parent of CurrentRobotParamPath. After an import, that
            // parent is the import directory.
            string curVerModelDirPath = Directory.GetParent(GlobalRobotLibData.CurrentRobotParamPath).FullName;
            //DSP 固件
            string fwFile = Path.Combine(curVerModelDirPath, RobotParamCommonData.DspFwList);
            var fwFileDatas = RobotFileHelper.ReadFileLineDatas(fwFile);
            if (fwFileDatas != null && fwFileDatas.Count > 0)
            {
                // List.Remove deletes only the first line that exactly equals the robot name. A
                // failed write is logged, not thrown.
                fwFileDatas.Remove(robotName);
                if (!RobotFileHelper.WriteDatasToFile(fwFile, fwFileDatas))
                    Logger.LogError(UITools.GTR("从文件（{0}）删除机型（{1}）失败！").Replace("{0}", $"{fwFile}").Replace("{1}", $"{robotName}"));
            }
            //DSP 参数
            string parFile = Path.Combine(curVerModelDirPath, RobotParamCommonData.DspPfList);
            var parFileDatas = RobotFileHelper.ReadFileLineDatas(parFile);
            if (parFileDatas != null && parFileDatas.Count > 0)
            {
                // Every line ending with the whole robot name is removed.
                parFileDatas.RemoveAll(p => p.EndsWith(robotName)
                    && (p.Length == robotName.Length || !char.IsLetterOrDigit(p[p.Length - robotName.Length - 1])));
                if (!RobotFileHelper.WriteDatasToFile(parFile, parFileDatas))
                    Logger.LogError(UITools.GTR("从文件（{0}）删除机型（{1}）失败！").Replace("{0}", $"{parFile}").Replace("{1}", $"{robotName}"));
            }
            //机型关系表
            string mapFile = Path.Combine(curVerModelDirPath, RobotParamCommonData.DspfwMappingList);
            var mapFileDatas = RobotFileHelper.ReadFileLineDatas(mapFile);
            if (mapFileDatas != null && mapFileDatas.Count > 0)
            {
                // Requiring the colon keeps similar names apart. For robot "A6", "A6:..." is
                // removed and "A60:..." is kept.
                mapFileDatas.RemoveAll(p => p.StartsWith($"{robotName}:"));
                if (!RobotFileHelper.WriteDatasToFile(mapFile, mapFileDatas))
                    Logger.LogError(UITools.GTR("从文件（{0}）删除机型（{1}）失败！").Replace("{0}", $"{mapFile}").Replace("{1}", $"{robotName}"));
            }
        }
        /// <summary>
        /// 从 参数限幅 中删除机型
        /// </summary>
        /// <param name="robotName"></param>
        private void DeleteRobotParameterRangeFile(string robotName)
        {
            string curVerModelDirPath = Directory.GetParent(GlobalRobotLibData.CurrentRobotParamPath).FullName;
            string curVerRangeDir = Path.Combine(curVerModelDirPath, RobotParamCommonData.RobotParamRangeDirName);
            // The range file is named "<robotName>.json" in the range directory. A missing file is
            // skipped.
            string curVerRangeFile = Path.Combine(curVerRangeDir, $"{robotName}.json");//参数限幅
            if (File.Exists(curVerRangeFile))
            {
                File.Delete(curVerRangeFile);
            }
        }

        /// <summary>
        /// 获取选中树节点的机型类型
        /// </summary>
        /// <param name="treeList">选中树</param>
        /// <returns></returns>
        private RobotBodyUIType getFocusedRowRobotBodyType(TreeList treeList)
        {
            TreeListNode rowInfo = treeList.FocusedNode;
            // With no focused node, or no NodeType value, the method returns the enum value 0.
            if (rowInfo == null) return 0;
            object nodeType = rowInfo.GetValue("NodeType");//获取对应隐藏列内容
            if (nodeType == null) return 0;
            // Going through ToString and Convert.ToInt32 accepts any numeric boxed type, unlike
            // the unboxing casts elsewhere in this class.
            return (RobotBodyUIType)Convert.ToInt32(nodeType.ToString());
        }

        private void treeList_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Evaluated on every mouse-up, before the button is checked.
                RobotBodyUIType robotBodyUIType = getFocusedRowRobotBodyType(treeList);//判断当前选定位置的机型类型
                //选定正在使用的机型和移除机型不允许右键操作
                if (e.Button == MouseButtons.Right)
                {
                    var robotName = treeList.FocusedNode.GetValue("Name").ToString();
                    // The menu shows only on robot nodes, not on the list root or the group folders.
                    // Add is hidden for old-style robot names.
                    if (robotBodyUIType != RobotBodyUIType.List &&
                    robotBodyUIType != RobotBodyUIType.VirtualContainer)
                    {
                        // Old-style robot names get only the delete item; the add item is hidden.
                        if(RobotParamTypeHelper.IsOldRobotName(robotName))
                        {
                            barButtonAddRobot.Visibility = BarItemVisibility.Never;
                        }
                        else
                        {
                            barButtonAddRobot.Visibility = BarItemVisibility.Always;
                        }
                        // MousePosition is in screen coordinates, which is what ShowPopup expects
                        // here.
                        popupMenuRobot.ShowPopup(System.Windows.Forms.Control.MousePosition);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void barManagerRobot_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Items are matched by their translated captions. These must come from the same GTR
            // keys as the captions set in the designer, or neither branch runs.
            if (e.Item.Caption == UITools.GTR("新增机型"))
            {
                menuAdd_Click();
            }
            else if (e.Item.Caption == UITools.GTR("删除机型"))
            {
                menuDelete_Click();
            }
            // The popup is hidden whichever item was clicked.
            popupMenuRobot.HidePopup();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty CurrentVersion means no package is loaded or imported, so there is
                // nothing to export.
                if (string.IsNullOrWhiteSpace(GlobalRobotLibData.CurrentVersion))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("无参数包可导出！"));
                    return;
                }
                // Opens the export view as a single floating document sized 700x400.
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamExportView"),
                    UITools.GTR("导出机型参数"), 700, 400);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 导入参数包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnImport_Click(object sender, EventArgs e)
        {
            // The wait form is created before the try block so that every failure path, including
            // the outer catch, can close it.
            var popForm = new WaitFormCustom(this.ParentForm);
            var serviceMainView = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            try
            {
                //打开文件选择框
                string fullFileName = string.Empty;
                // The file dialog comes from the main view service and is disposed after use. Only
                // its folder and file name are kept.
                using (var choseFileDlg = serviceMainView.CreateOpenFileDlg())
                {
                    //设置标题
                    choseFileDlg.Caption = UITools.GTR("导入机型参数包");
                    choseFileDlg.ButtonOpenText = UITools.GTR("导入");
                    //设置过滤器 - 过滤文件后缀(zip)文件
                    choseFileDlg.FileFilters = new List<string>() { UITools.GTR("机型参数包(.zip)") };
                    if (choseFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        fullFileName = Path.Combine(choseFileDlg.CurDiertory, choseFileDlg.FileName);
                    }
                }
                // Stops if the chosen path does not point to an existing file.
                if (!File.Exists(fullFileName))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("文件：{0}，不存在！").Replace("{0}", $"{fullFileName}"),
                        UITools.GTR("导入失败"));
                    return;
                }
                var fileName = Path.GetFileNameWithoutExtension(fullFileName);
                popForm.ShowForm(UITools.GTR("导入参数包"), UITools.GTR("正在导入..."));
                //临时解压目录
                string importPath = Path.Combine(RobotParamCommonData.RobotImportAbsPathName, $"{fileName}");
                bool isPathTooLong = false;
                // Extraction runs off the UI thread. isPathTooLong is captured by the lambda and
                // read after the await to pick the error message.
                bool isSuccess = await Task.Run(() =>
                {
                    try
                    {
                        // Clears any earlier import of the same name, then makes sure the
                        // directory exists.
                        FileHelper.ClearPath(importPath);
                        if (!System.IO.Directory.Exists(importPath))
                        {
                            System.IO.Directory.CreateDirectory(importPath);
                        }
                        //Zip解压
                        FastZip compressZip = new FastZip();
                        // The empty file filter places no restriction on entries, so the whole
                        // archive is extracted.
                        compressZip.ExtractZip(fullFileName, importPath, "");

                        Task.Delay(100);
                        #region 是否加密
                        // When robot JSON is stored encrypted, the extracted body and controller
                        // directories are re-encoded with EncryptDirToBase64. The range path is
                        // re-encoded with EncryptFilesToBase64.
                        if (JsonHelper.IsRobotJsonEncrypt)
                        {
                            string robtParamBodyPath = Path.Combine(importPath, RobotParamCommonData.RobotParamBodyPath);
                            AESHelper.EncryptDirToBase64(robtParamBodyPath);

                            string robtParamCtrlPath = Path.Combine(importPath, RobotParamCommonData.RobotParamControllerPath);
                            AESHelper.EncryptDirToBase64(robtParamCtrlPath);

                            string robtParamRangePath = Path.Combine(importPath, RobotParamCommonData.RobotParamRangePath);
                            AESHelper.EncryptFilesToBase64(robtParamRangePath);
                        }
                        #endregion
                    }

                    catch (Exception ex)
                    {
                        // A path that is too long is flagged so the user gets a specific hint.
                        // Every other exception is logged and reported as a generic failure.
                        if (ex is System.IO.PathTooLongException)
                        {
                            isPathTooLong = true;
                            return false;
                        }
                        Logger.LogMessage(ex.ToString());
                        return false;
                    }
                    return true;
                });

                //判断是否是合法的机型参数包
                if (isSuccess)
                {
                    // The structure check runs on the extracted folder before any global state
                    // changes.
                    if (!IsPackageFilesAllExist(Path.Combine(
                            new[] { importPath })))
                    {
                        popForm.CloseForm();
                        CommFunClass.ShowDialogOK(UITools.GTR("导入的参数包内容不符合机型参数包的基本构成，请确认该文件是否被破坏"),
                            UITools.GTR("导入失败"));
                        // A rejected package is removed by clearing its contents and then deleting
                        // the now-empty directory.
                        FileHelper.ClearPath(importPath);
                        Directory.Delete(importPath);
                        return;
                    }
                    //读取版本文件
                    string verFilePath = Path.Combine(importPath, RobotParamCommonData.RobotParamVerFilePath);
                    // If no version model is returned, the null-conditional reads below leave both
                    // version fields null.
                    RobotParamVersionModel verModel = RobotParamHelper.GetVerModelByVersionFile(verFilePath);
                    //机型参数包版本
                    GlobalRobotLibData.CurrentVersion = verModel?.Version;
                    GlobalRobotLibData.CurrentCompatibleVersion = verModel?.CompatibleVersion;
                    //获取这个版本包存放机型参数的目录
                    GlobalRobotLibData.CurrentRobotParamPath = Path.Combine(importPath, RobotParamCommonData.RobotParamBodyPath);
                    //根据内容路径获取机型数量
                    List<string> robotNames = RobotParamHelper.GetRobotNamesByParentPath(GlobalRobotLibData.CurrentRobotParamPath);
                    // A null robot list counts as zero robots.
                    GlobalRobotLibData.CurrentVersionRobotNums = robotNames != null ? robotNames.Count : 0;
                    //回填右侧组件
                    var view = UIHelper.FindRobotDataManager();
                    if (view != null)
                    {
                        // The package panel, when it is open, is updated with the new version and
                        // robot count.
                        view.RefreshRobotPackageInfoByUI(new RobotPackageModel
                        {
                            Version = GlobalRobotLibData.CurrentVersion,
                            RobotNums = GlobalRobotLibData.CurrentVersionRobotNums
                        });
                    }
                    //显示第一个机型和刷新右侧页面
                    this.SetNodeSelectedByName(_presenter.RobotListName);
                    // refreshMainFrom raises ShowPanelEvent even if focus did not change, so the
                    // right panel always shows the selected node.
                    this.refreshMainFrom();

                    popForm.CloseForm();

                    CommFunClass.ShowDialogOK(UITools.GTR("参数包导入成功"));
                }
                else
                {
                    popForm.CloseForm();
                    // Path-length failures get their own message; all other failures share a
                    // generic one.
                    if (isPathTooLong)
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("参数包解压后由于路径+文件名过长导致处理失败，请将本软件放置在较浅目录中再次尝试"));
                    }
                    else
                    {
                        CommFunClass.ShowDialogOK(UITools.GTR("导入失败，请确认参数包是否正确！"));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                popForm.CloseForm();
                CommFunClass.ShowDialogOK(UITools.GTR("导入失败，请联系厂家处理！"));
            }

        }

        /// <summary>
        /// 检查机型参数包所需文件是否都存在
        /// </summary>
        /// <param name="verFolder"></param>
        /// <returns></returns>
        private bool IsPackageFilesAllExist(string verFolder)
        {
            // Looks for the standard directory first and falls back to the non-standard one. If
            // neither exists, the package is rejected.
            string robotNameFolderPath = Path.Combine(verFolder, RobotParamCommonData.RobotParamStandardDirName);
            if (!Directory.Exists(robotNameFolderPath))
            {
                robotNameFolderPath = Path.Combine(verFolder, RobotParamCommonData.RobotParamNonStandardName);
                if (!Directory.Exists(robotNameFolderPath))
                {
                    return false;
                }
            }
            // Files are compared by name only, using case-sensitive string equality.
            List<string> filePaths = Directory.GetFiles(robotNameFolderPath).ToList();
            List<string> fileNames = new List<string>();
            foreach (var item in filePaths)
            {
                fileNames.Add(Path.GetFileName(item));
            }
            // Every entry in CheckFileList must be present as a file, and every entry in
            // CheckFolderList as a subfolder. The first missing one returns false.
            foreach (var item in RobotParamCommonData.CheckFileList)
            {
                if (!fileNames.Contains(item))
                {
                    return false;
                }
            }

            //找到robotName下面的文件夹
            List<string> robotNameFolderNames = FileHelper.GetAllDirNames(robotNameFolderPath);

            foreach (var item in RobotParamCommonData.CheckFolderList)
            {
                if (!robotNameFolderNames.Contains(item))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 制作版本包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeSoftPackage_Click(object sender, EventArgs e)
        {
            try
            {
                // The package dialog is modal and is disposed when it closes.
                using (MakeSoftPackage softPackage = new MakeSoftPackage())
                {
                    softPackage.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // A disconnected controller ends the action with a message, and no permission
                // check follows.
                if (!Controller.ConfirmConnected(true, true))
                {
                    CommFunClass.ShowDialogOK(UITools.GTR("控制器未连接，操作无效"));
                    return;
                }
                else
                {
                    // If the permission check fails, the action stops without a message from this
                    // method.
                    if (!UIHelper.CheckPermissionForUpload(Controller, UITools.GTR("当前控制器机型参数")))
                    {
                        return;
                    }
                }
                // The sync flag is set before the debug view opens.
                GlobalRobotLibData.IsSyncRobotParamToLocal = true;
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamDebugView"),
                    UITools.GTR("当前控制器机型参数"), 1000, 680);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        private void btnParamValueModify_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the Excel import view as a single floating document sized 800x500.
                Controller.OpenOnlyOneDocumentFloat(UITools.GTR("RobotParamInOutExcelView"),
                    UITools.GTR("导入修改的参数Excel"), 800, 500);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        #endregion
        #region IView implementation

        /// <summary>
        /// The explicit IView.Name is mapped straight onto Control.Name, which InitData sets from
        /// the document info.
        /// </summary>
        string IView.Name
        {
            get => Name;
            set => Name = value;
        }

        #endregion
    }
}
