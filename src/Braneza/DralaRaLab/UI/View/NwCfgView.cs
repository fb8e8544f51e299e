/*
 * Runs the fieldbus network configuration screen. It holds a navigation tree of the controller,
 * the network configuration node, bus masters, slaves and EtherCAT card boards, a strip of
 * closable device tab pages, and a coloured message log. Tree contents are kept twice:
 * `_netWorkTreeNodes` serves lookups by name, type and station number, and `_treeNodeDt` is bound
 * to the tree. Every add, remove or rename therefore touches both and then calls `updateTree`,
 * which re-sorts and rebinds. Tab pages and tree nodes are matched by their display text, which
 * has the form "Model_Station", or "Parent:Card_Slot" for card boards. Save, download, upload,
 * import and export move the configuration between local files, the controller and zip archives
 * through bus-specific helpers. The constructor subscribes to controller events and the `Disposed`
 * handler removes them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.Helper;
using System.Data;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.Threading;
using Braneza.DralaRaLab.BLL.Update;
using Braneza.DralaRaLab.UI.View.Modules;
using SyvaTia.Business;
using SyvaTia.IBusiness;
using SyvaTia.Model;
using DralaRa.CANopen;
using DralaRa.DeviceNet;
using DralaRa.EtherCAT;
using DralaRa.EthernetIP;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class NwCfgView : DevExpress.XtraEditors.XtraUserControl, INwCfgView
    {
        #region 私有字段
        /// <summary>
        /// Cast from the `DocumentInfo.Tag` passed to the constructor and also published as
        /// `GlobalData.Controller`. Every download, upload, import and export call in this class
        /// goes through it.
        /// </summary>
        private Braneza.DralaRaLab.BLL.ControllerManager.Controller _controller;  //控制器类
        /// <summary>
        /// Lookup mirror of the rows in `_treeNodeDt`. Each node's `ID` is also that row's primary
        /// key, so code that finds a node here removes or renames its row through
        /// `Rows.Find(node.ID)`.
        /// </summary>
        private List<NetWorkTreeNode> _netWorkTreeNodes = new List<NetWorkTreeNode>();      //网络节点显示集合，为了提高交互性能，避免每次都遍历dt


        /// <summary>
        /// Captured when the constructor runs. `OnUpdateNetworkConfigUi` posts to it and
        /// `PrintWarningMessageUI` sends through it, so the view must be constructed on a thread
        /// that has a synchronization context.
        /// </summary>
        private SynchronizationContext _syncContext;                                    //主线程的执行上下文
        /// <summary>
        /// Created by `InitMvvmContext`; it builds `_presenter`. It is disposed and set to null
        /// when the control is disposed.
        /// </summary>
        private MVVMContext _mvvmContext;                                               //文件管理结点界面的MVVM 上下文

        /// <summary>
        /// Fixed for the life of the control. The root node uses this ID, the network configuration
        /// node names it as its parent, and master nodes attach to whichever node has type
        /// `Controller_Device`, which is this one.
        /// </summary>
        private Guid _controllerNodeGuid = Guid.NewGuid();                              //控制器节点的Guid
        /// <summary>
        /// `updateTree` replaces this table with a sorted copy on every refresh, so no code should
        /// keep a reference to an older instance or to its rows.
        /// </summary>
        private DataTable _treeNodeDt;                                                  //控制器节点的树形控件的数据源
        /// <summary>
        /// One-shot flag. A double-click clears it, and the next `BeforeCollapse` event blocks that
        /// one collapse and sets it back to true.
        /// </summary>
        private bool _canCollapse = true;                                               //是否可折叠
        /// <summary>
        /// Name of the int column that `updateTree` sorts on. The controller node uses -20 and the
        /// network configuration node -10, so each sorts ahead of siblings with larger numbers;
        /// device nodes use their station number.
        /// </summary>
        private string numberName = "Number";                                           //排序列名


        /// <summary>
        /// Provides `HeaderDict` and `ColorDict` for `SetMessage`, and its `RemoveService` is
        /// called when the control is disposed.
        /// </summary>
        private NwCfgPresenter _presenter;                                              //传输对象
        #endregion


        #region 公开字段
        /// <summary>
        /// Gates `OnUpdateECATSlaveManageStatus`. While false, controller notifications are
        /// ignored. This class only ever sets it to true: in `Download` after the EtherCAT step and
        /// at the end of `Upload`.
        /// </summary>
        public bool ECATStatusManage = false;   //每扫描一次，组态更新，接受切换到组态通知page页面均刷新
        /// <summary>
        /// Gates `OnUpdateEIPSlaveManageStatus`. This class sets it to true after the EthernetIP
        /// download step and when an EIP configuration is uploaded.
        /// </summary>
        public bool EIPStatusManage = false;   //每扫描一次，组态更新，接受切换到组态通知page页面均刷新
        /// <summary>
        /// Texts already printed by `printWarningMessage`. `Download`, `Upload` and the EIP scan
        /// clear it so that the same warnings can be printed again after those operations.
        /// </summary>
        private List<string> warningMsgs = new List<string>();   //警告消息仅需弹出一次
        /// <summary>
        /// Read from `MMechUnitManage` in the constructor and copied to
        /// `NetWorkDevBase.SpotGunFlag`. It stays true if that read throws. When it is false,
        /// right-clicking a DeviceNet slave adds an activate/disable menu item.
        /// </summary>
        public bool _bSpotGunFlag = true;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public NwCfgView(DocumentInfo param)
        {
            // Must run first, because every statement that follows uses controls created by the
            // designer.
            InitializeComponent();
            // Direct cast: a `Tag` that is not a `Controller` throws here, and the view is never
            // built.
            _controller = (Controller)param.Tag;
            GlobalData.Controller = _controller;
            _syncContext = SynchronizationContext.Current;
            // The MVVM context has to exist before `GetViewModel` on the next line. It passes this
            // view as the presenter's constructor argument.
            InitMvvmContext();                    //创建MVVM
            _presenter = _mvvmContext.GetViewModel<NwCfgPresenter>();
            // `initUI` only sets appearance. `initTreeList` then builds the table and the two
            // fixed nodes, so the tree is filled before `Load` runs.
            initUI();
            initTreeList();       //初始化树形控件
            // The matching unsubscriptions and the global data clearing happen in this handler.
            this.Disposed += NwCfgView_Disposed;
            WaitFormCustom wfc = new WaitFormCustom(this.ParentForm);
            try
            {
                // The spot gun flag is read inside a try block. If anything throws, the exception
                // is logged, the default of true stays, and the wait form is still closed
                // afterwards.
                wfc.ShowForm(DTOTools.GTR("正在加载..."), DTOTools.GTR("请稍候..."));
                Logger.LogMessage("BUG 173803 MMechUnitManage start");
                MelraLia.MMechUnitManage pMMechUnitManage = new MelraLia.MMechUnitManage();
                Logger.LogMessage("BUG 173803 MMechUnitManage end");
                _bSpotGunFlag = pMMechUnitManage.ReadSpotGunFlag();

                // Copies the flag into a static on `NetWorkDevBase`, so device objects can read it
                // without a reference to this view.
                NetWorkDevBase.SpotGunFlag = _bSpotGunFlag;
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }

            wfc.CloseForm();

            // Subscribes to both slave-manage notifications. `NwCfgView_Disposed` removes the same
            // handlers; without that, the controller singleton would keep calling into a disposed
            // view.
            var robotControllerEvent = MController.GetInstance().GetRobotControllerEvents();
            robotControllerEvent.SignalECATSlaveManageStatusChanged += OnUpdateECATSlaveManageStatus;
            robotControllerEvent.SignalEIPSlaveManageStatusChanged += OnUpdateEIPSlaveManageStatus;

            // Connection changes are watched so that the manage states are read again and the
            // drawing refreshed whenever the link is not closed.
            MController.GetInstance().GetConnection().ConnectionStatusChanged += connectStatusChanged;
            // Initial read of the EtherCAT manage state, with `true` as its flag, the same value
            // the ECAT notification handler passes.
            EtherCATSlaveHelper.ReadEtherCatManageState(true);
        }

        /// <summary>
        /// The connection raises this event with the status enum as the sender. Only
        /// `CONTROLLER_CONNECTION_STATUS_CLOSED` is ignored. Any other status re-reads both manage
        /// states with `false` and queues a refresh of the drawing.
        /// </summary>
        private void connectStatusChanged(object sender, EventArgs e)
        {
            if (!((MControllerConnectionStatus)sender == MControllerConnectionStatus.CONTROLLER_CONNECTION_STATUS_CLOSED))
            {
                EtherCATSlaveHelper.ReadEtherCatManageState(false);
                EthernetIPSlaveHelper.ReadEthernetIPManageState(false);
                OnUpdateNetworkConfigUi();
            }
        }

        #region ECAT Add
        /// <summary>
        /// Does nothing until `ECATStatusManage` has been set by a download or upload. After that
        /// it reloads the cached EtherCAT manage state and queues a redraw.
        /// </summary>
        private void OnUpdateECATSlaveManageStatus(object sender, EventArgs e)
        {
            if (!ECATStatusManage) return;
            EtherCATSlaveHelper.ReadEtherCatManageState(true);
            OnUpdateNetworkConfigUi();
        }

        /// <summary>
        /// `Post` is asynchronous: the method returns at once, and `UpdateNetworkConfigUi` runs
        /// later on the thread owning `_syncContext`, whatever thread called this.
        /// </summary>
        public void OnUpdateNetworkConfigUi()
        {
            _syncContext.Post((state) =>
            {
                this.networkConfigForm1.UpdateNetworkConfigUi();
            }, null);
        }

        /// <summary>
        /// `Send` is synchronous, so the caller blocks until the warning has been checked and
        /// printed on the captured thread.
        /// </summary>
        public void PrintWarningMessageUI(string Message)
        {
            _syncContext.Send(this.printWarningMessage, Message);
        }
        /// <summary>
        /// While the controller is disconnected, a warning is dropped without being recorded, so it
        /// can still print once the controller is connected. While connected, each distinct text
        /// prints once until `warningMsgs` is cleared.
        /// </summary>
        private void printWarningMessage(object obj)
        {
            if (!_controller.IsConnected()) return;
            var str = obj.ToString();
            if (!warningMsgs.Contains(str))
            {
                FieldBusLogger.PrintWarning(str);
                warningMsgs.Add(str);
            }
        }

        #endregion

        /// <summary>
        /// EthernetIP counterpart of the ECAT handler. It is gated by `EIPStatusManage` and reloads
        /// the EIP manage state before queueing a redraw.
        /// </summary>
        private void OnUpdateEIPSlaveManageStatus(object sender, EventArgs e)
        {
            if (!EIPStatusManage) return;
            EthernetIPSlaveHelper.ReadEthernetIPManageState(true);
            OnUpdateNetworkConfigUi();
        }

        /// <summary>
        /// 获取MVVM的上下文以及获取在创建MVVM时要构造对象
        /// </summary>
        public void InitMvvmContext()
        {
            // `ViewModelConstructorParameter = this` hands this view to the `NwCfgPresenter`
            // constructor when `GetViewModel` creates the presenter.
            _mvvmContext = new MVVMContext { ViewModelConstructorParameter = this, ViewModelType = typeof(NwCfgPresenter) };
        }

        /// <summary>
        /// 初始化视图
        /// </summary>
        private void initUI()
        {
            // The vertical scrollbar appears only when needed, and the built-in expand/collapse
            // menu items are removed.
            treeList.VertScrollVisibility = ScrollVisibility.Auto;
            treeList.OptionsMenu.ShowExpandCollapseItems = false;
            // 点击页面关闭按钮被整个关闭
            xtraTabControlNetwork.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;
            // The fixed configuration page gets no close button. Pages created in `AddXtraTabPage`
            // get one, and `removeSpecialTabPage` skips this page by its text.
            xtraTabPageNetworkCfg.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            // 设定xtraTabControlNetwork的皮肤样式
            xtraTabControlNetwork.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            // A fixed skin applies only to the tab control, because `UseDefaultLookAndFeel` is
            // turned off on the next line.
            xtraTabControlNetwork.LookAndFeel.SkinName = "Office 2010 Silver";
            xtraTabControlNetwork.LookAndFeel.UseDefaultLookAndFeel = false;

            // Multi-line with a vertical scrollbar, so `SetMessage` can append lines and scroll to
            // the newest one.
            textMessage.Multiline = true;
            textMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;

            UIHelper.SetSimpleButtonAppearance(exportFileBtn);
            UIHelper.SetSimpleButtonAppearance(importFileBtn);
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void NwCfgView_Load(object sender, EventArgs e)
        {
            // Runs outside the try block and before the connection check, so the drawing and the
            // device window are wired up even when offline, and exceptions from it are not caught
            // here.
            initNetworkConfigForm();

            try
            {
                //初始化一些全局数据
                initGlobalData(_controller);
                // When offline, the tree keeps only the controller and network configuration
                // nodes, and the IO mapping has already been reset by the line above.
                if (!_controller.IsConnected())  //未连接要处理
                {
                    return;
                }

                // Shows the wait form and messages, and passes `isAutoUpload` as true to the
                // EtherCAT initialization.
                Upload(true, true);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// `InitData` must run before `netWorkDeviceTreeWnd1.Init` receives the form, and the form
        /// is then given the window back, so each can reach the other.
        /// </summary>
        private void initNetworkConfigForm()
        {
            networkConfigForm1.InitData();
            netWorkDeviceTreeWnd1.Init(networkConfigForm1);
            networkConfigForm1.NetworkDeviceTreeWnd = netWorkDeviceTreeWnd1;

            // Registers the view and both child forms with `UserControlHelper`.
            // `NwCfgView_Disposed` later calls `DeleteAllForm`.
            UserControlHelper.AddForm(this);
            UserControlHelper.AddForm(networkConfigForm1);
            UserControlHelper.AddForm(netWorkDeviceTreeWnd1);
        }

        /// <summary>
        /// 初始化一些全局数据
        /// 目前只是初始化IO映射
        /// </summary>
        private void initGlobalData(Controller controller)
        {
            //初始化IO映射
            GlobalData.IOAllByte.Clear();
            // The in-use input and output lists are emptied, and the full list is refilled below.
            GlobalData.IOUsedInByte.Clear();
            GlobalData.IOUsedOutByte.Clear();
            // Inclusive range. For example, if the start were 0 and the end 3, the loop would add
            // 0, 1, 2 and 3, four entries.
            for (int i = ComConst.StartAddrIOMapping; i <= ComConst.EndAddrIOMapping; ++i)
            {
                GlobalData.IOAllByte.Add(i);
            }

        }


        /// <summary>
        /// 初始化控制器参数树形控件
        /// </summary>
        public void initTreeList()
        {
            #region 创建dt
            // Columns are added in the order ID, ParentID, Name, Tag, NodeType, Number. `addDtRow`
            // passes values positionally in this same order.
            _treeNodeDt = new DataTable();
            _treeNodeDt.Columns.Add("ID", ParameterNodeCustom.KeyFieldType);
            _treeNodeDt.Columns.Add("ParentID", ParameterNodeCustom.ParentFieldType);
            _treeNodeDt.Columns.Add("Name", ParameterNodeCustom.SelfNameType);
            _treeNodeDt.Columns.Add("Tag", ParameterNodeCustom.TagType);
            _treeNodeDt.Columns.Add("NodeType", ParameterNodeCustom.NodeTypeType);
            // Sort key used by `updateTree`. It holds each node's `Number`.
            _treeNodeDt.Columns.Add(numberName, typeof(int));
            // The primary key on `ID` lets `Rows.Find(guid)` locate a node's row. `updateTree` has
            // to set it again on every copy.
            _treeNodeDt.PrimaryKey = new DataColumn[] { _treeNodeDt.Columns["ID"] };
            #endregion

            // The tree builds its hierarchy by matching `ParentID` to `ID`. The controller node's
            // parent is `Guid.Empty`, which matches no row, so that node becomes the root.
            treeList.KeyFieldName = "ID"; //关键字段设置
            treeList.ParentFieldName = "ParentID"; //父关键字段设置
            initParameterTree();
        }

        /// <summary>
        /// 初始化控制器参数树
        /// </summary>
        private void initParameterTree()
        {
            // Both stores are emptied together so that the list and the table start out describing
            // the same nodes.
            _treeNodeDt.Clear();
            _netWorkTreeNodes.Clear();
            string model = string.Empty;
            // If no controller device info is available, `model` stays empty and the root is
            // labelled with the bare translated controller text, without a model suffix.
            CANopenDeviceInfo controllerDeviceInfo = ConfigDevTreeFileParser.GetInstance().GetControllerDeviceInfo();
            if (controllerDeviceInfo != null)
            {
                // Stored globally so that a double-click on the root can build
                // `ControllerInfoView` from it.
                GlobalCANopen.ControllerDeviceInfos = controllerDeviceInfo;
                model = controllerDeviceInfo.ProductName;
            }
            //添加控制器节点
            NetWorkTreeNode controllerNode = new NetWorkTreeNode
            {
                ID = _controllerNodeGuid,
                ParentID = Guid.Empty,
                Name = string.IsNullOrEmpty(model) ? DTOTools.GTR("控制器") : DTOTools.GTR("控制器") + "(" + model + ")",
                Tag = null,
                BusMsType = BusMsType.Controller_Device,
                Number = -20
            };
            // Every node goes into the list and the table as a pair. Later lookups use the list,
            // and display uses the table.
            _netWorkTreeNodes.Add(controllerNode);
            addDtRow(controllerNode);

            //添加网络组态节点
            Guid networkCfgNodeGuid = Guid.NewGuid();
            // Child of the root with `Number` -10, so after sorting it comes before the bus master
            // siblings that share the same parent.
            var netWorkTreeNode = new NetWorkTreeNode
            {
                ID = networkCfgNodeGuid,
                ParentID = _controllerNodeGuid,
                Name = ComConst.NetWorkCfg,
                Tag = null,
                BusMsType = BusMsType.Network_Config,
                Number = -10
            };
            _netWorkTreeNodes.Add(netWorkTreeNode);
            addDtRow(netWorkTreeNode);

            // Sorts, rebinds and expands the new table. Nothing shows in the tree until this runs.
            this.updateTree();

            // Uses the name-only form of `SetNodeSelected`, which focuses the first tree node
            // whose Name field matches.
            SetNodeSelected(ComConst.NetWorkCfg);
        }

        /// <summary>
        /// Every change to the tree goes through here. The table is rebuilt in `Number` order,
        /// rebound and fully expanded.
        /// </summary>
        private void updateTree()
        {
            // Returns if the tree control has already been disposed, since callbacks from device
            // pages can arrive after the view is gone.
            if (this.treeList.IsDisposed) return;
            // `DefaultView.ToTable` copies the rows in ascending `Number` order into a new table,
            // and the tree shows siblings in that order.
            this._treeNodeDt.DefaultView.Sort = numberName;
            this._treeNodeDt = this._treeNodeDt.DefaultView.ToTable();
            // The copy made by `ToTable` carries no primary key, so the key is set again. Without
            // it, the `Rows.Find` calls elsewhere would throw.
            this._treeNodeDt.PrimaryKey = new DataColumn[] { _treeNodeDt.Columns["ID"] };
            // Rebinding replaces all tree nodes. A previously focused node is not kept, which is
            // why callers follow up with `SetNodeSelected`.
            treeList.DataSource = _treeNodeDt;

            // Only the first generated column stays visible. Every other bound column is hidden.
            for (int i = 1; i < treeList.Columns.Count; i++)
            {
                treeList.Columns[i].Visible = false;
            }
            // Expands every node after each rebind, so a branch the user collapsed reopens on the
            // next update.
            treeList.ExpandAll();
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        private void addDtRow(NetWorkTreeNode parameter)
        {
            // Values are positional and must follow the column order set in `initTreeList`.
            // `BusMsType` is stored in the NodeType column.
            _treeNodeDt.Rows.Add(parameter.ID, parameter.ParentID, parameter.Name, parameter.Tag, parameter.BusMsType, parameter.Number);
        }

        /// <summary>
        /// Cancelling every editor keeps all tree cells read-only.
        /// </summary>
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// When `_canCollapse` is false, this collapse is refused. The flag is reset on every call,
        /// so only one collapse is blocked per double-click.
        /// </summary>
        private void treeList_BeforeCollapse(object sender, DevExpress.XtraTreeList.BeforeCollapseEventArgs e)
        {
            if (!_canCollapse)
                e.CanCollapse = false;
            _canCollapse = true;
        }

        /// <summary>
        /// 树形控件鼠标双击事件
        /// </summary>
        private void treeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Set before anything else so that a collapse triggered by this double-click is
                // refused by `treeList_BeforeCollapse`.
                _canCollapse = false; //防止双击节点折叠

                // Works on the focused node, not the mouse position. That is why `mnuOpen_Click`
                // can call this method with null event arguments.
                TreeListNode selectedRow = treeList.FocusedNode;
                if (selectedRow == null) return;

                // No focused node or no NodeType value means there is nothing to open, and the
                // method returns silently.
                object iNodeTypeObj = selectedRow.GetValue("NodeType");
                if (iNodeTypeObj == null)
                    return;
                string displayName = selectedRow.GetValue("Name").ToString();

                // The stored type is turned back into `BusMsType` by converting its string form to
                // an int.
                BusMsType iNodeType = (BusMsType)Convert.ToInt32(iNodeTypeObj.ToString());
                if (iNodeType == BusMsType.Controller_Device)
                {
                    // Built every time. If a tab with this text already exists, `AddXtraTabPage`
                    // only selects it, and the new view is not added.
                    Control childView = new ControllerInfoView(GlobalCANopen.ControllerDeviceInfos);
                    AddXtraTabPage(displayName, childView, HwDevType.HDV_CPU);
                }
                else if (iNodeType == BusMsType.Network_Config)
                {
                    // Passes the designer's configuration page. `AddXtraTabPage` selects any
                    // existing page whose text equals `ComConst.NetWorkCfg`.
                    Control childView = xtraTabPageNetworkCfg;
                    AddXtraTabPage(ComConst.NetWorkCfg, childView, HwDevType.HDV_NULL);
                }
                else if (iNodeType == BusMsType.EtherCAT_CardBoard)
                {
                    // Card board pages are keyed by the card's name and its parent coupler's name,
                    // so the node itself is passed rather than its `Tag`.
                    initCardBoardPage(selectedRow);
                }
                else
                {
                    // Device nodes carry the `SlaveDeviceCustomInfo` set by `AddTreeNode`. Nodes
                    // with no `Tag`, or a `Tag` of another type, open nothing.
                    object tagObj = selectedRow.GetValue("Tag");
                    if (tagObj == null) return;

                    var coDevice = tagObj as SlaveDeviceCustomInfo;
                    if (coDevice != null)
                        initDevicePage(coDevice, displayName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Only the Delete key is handled. Card boards go through the same handler as the context
        /// menu; every other type deletes the device currently selected in the drawing.
        /// </summary>
        private void treeList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                TreeListNode selectedRow = treeList.FocusedNode;
                if (selectedRow == null) return;

                object iNodeTypeObj = selectedRow.GetValue("NodeType");
                if (iNodeTypeObj == null)
                    return;

                BusMsType iNodeType = (BusMsType)Convert.ToInt32(iNodeTypeObj.ToString());
    
                if (iNodeType == BusMsType.EtherCAT_CardBoard)
                {
                    mnuDeleteCardBoard_Click(null, null);
                }
                else
                {
                    // Uses the drawing's current selection, not the tree's focused node. Clicks on
                    // the tree keep the two in step through `setDeviceSelected`.
                    INetworkDevice networkDevice = networkConfigForm1.NetworkConfigProj.GetCurSelectedDevice();
                    if (networkDevice == null)
                    {
                        return;
                    }
                    // A `Graphics` from the drawing panel is created for the delete tool to
                    // repaint with, and it is disposed straight after.
                    Graphics graphics = networkConfigForm1.NwDrawPanel.CreateGraphics();
                    // The map is marked as changed before the delete is carried out.
                    networkConfigForm1.IsDrawMapChanged = true;
                    // 删除单个设备对象
                    networkConfigForm1.CurrentConfigTool.DeleteDevObj(graphics);
                    graphics.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a card board page from two names. For example, a card "DI16_3" under a coupler
        /// "RTU_5" gives slot 3, station 5 and the tab text "RTU_5:DI16_3".
        /// </summary>
        private void initCardBoardPage(TreeListNode node)
        {
            if (node == null) return;

            string displayName = node.GetValue("Name").ToString();
            // The number after the last underscore is the slot. A non-numeric suffix throws a
            // `FormatException`, which the double-click handler catches and logs.
            int index = displayName.LastIndexOf('_');
            int slotNum = Convert.ToInt32(displayName.Substring(index + 1));

            //读取父节点名来获取所在IO耦合器的站号
            TreeListNode ioCoupe = node.ParentNode;
            // The coupler's station number comes from the parent node's name in the same way.
            string ioCoupeName = ioCoupe.GetValue("Name").ToString();
            index = ioCoupeName.LastIndexOf('_');
            int stationNo = Convert.ToInt32(ioCoupeName.Substring(index + 1));
            var ename = ioCoupeName + ":" + displayName;

            // Takes the first cached EtherCAT slave whose `nodeID` equals the station. If none is
            // cached, `CardInfo` is null.
            var myslaveinfo = GlobalEtherCAT.EtherCATSlavesCache.Find(c => c.nodeID==stationNo);
            var cardInfo = new EtherCATCardBoardInfo()
            {
                SlotNum = slotNum,
                CardInfo = myslaveinfo
            };
            // If the tab text already exists, `AddXtraTabPage` selects the existing page instead.
            var page = new EtherCATCardBoard(ename, cardInfo);
            if (page != null) 
                AddXtraTabPage(ename, page, HwDevType.HDV_ETHERCAT_MODULE);
        }

        /// <summary>
        /// Picks the page class from the device's bus type and opens it. Slave tab texts are
        /// rebuilt as "DeviceName_StationNo", while master pages keep the tree text and pass
        /// `isMaster` so their closed flag is reset.
        /// </summary>
        private void initDevicePage(SlaveDeviceCustomInfo coDevice, string displayName)
        {
            UserControl ucDevPage = null;

            // CANopen 主站
            if (coDevice.BusType == BusMsType.CANopen_Master)
            {
                // Master pages are opened with `isMaster` true. For the CANopen master text,
                // `AddXtraTabPage` clears `ComStatic.IsCANopenMasterPageClosed`.
                ucDevPage = new CanOpenMasterPage(displayName);
                AddXtraTabPage(displayName, ucDevPage, HwDevType.HDV_CANOPEN_MODULE, true);
            }
            // CANopen 从站
            else if (coDevice.BusType == BusMsType.CANopen_Slaver)
            {
                // Slave tabs take their text from the device name and station number, so it
                // matches the names built by `AddTreeNode` and parsed by `setDeviceSelected`.
                displayName = coDevice.DeviceName + "_" + coDevice.StationNo;
                ucDevPage = new CanOpenSlaverPage(displayName, coDevice);
                ((CanOpenSlaverPage)ucDevPage).SetAction(UpdateNodeId);
                // The slave page was given `UpdateNodeId` just above, so a station number change
                // made on the page renames the drawing, the tree node and this tab.
                AddXtraTabPage(displayName, ucDevPage, HwDevType.HDV_CANOPEN_MODULE);
            }
            else if (coDevice.BusType == BusMsType.DeviceNet_Master)
            {
                ucDevPage = new DeviceNetMasterPage(displayName);
                AddXtraTabPage(displayName, ucDevPage, HwDevType.HDV_DEVICENET_MODULE, true);
            }
            else if (coDevice.BusType == BusMsType.DeviceNet_Slaver)
            {
                displayName = coDevice.DeviceName + "_" + coDevice.StationNo;
                ucDevPage = new DeviceNetSlaverPage(displayName, coDevice);
                ((DeviceNetSlaverPage)ucDevPage).SetAction(UpdateNodeId);
                AddXtraTabPage(displayName, ucDevPage, HwDevType.HDV_DEVICENET_MODULE);
            }
            else if (coDevice.BusType == BusMsType.EtherCAT_Slave)
            {
                // The device type is found again from the device name, alongside the name and
                // station number, for the EtherCAT page constructors.
                var deviceInfoParam = new SlaveDeviceEtherCATInfo { DeviceName = coDevice.DeviceName, StationNo = coDevice.StationNo, type = GlobalEtherCAT.InitEtherCATDeviceType(coDevice.DeviceName) };

                // Rebuilt as "DeviceName_StationNo", the same form `AddTreeNode` uses for EtherCAT
                // slaves.
                displayName = coDevice.DeviceName + "_" + coDevice.StationNo;

                //根据设备类型生成页面
                var findSlaveInfo = GlobalData.SlaveDeviceCustomInfos.FirstOrDefault(p => p.BusType == BusMsType.EtherCAT_Slave && p.DeviceName == coDevice.DeviceName);

                // The first global EtherCAT entry with the same device name decides the page
                // class. If none is found, no page opens.
                if (findSlaveInfo != null)
                {
                    switch (findSlaveInfo.ECATDevType)
                    {
                        case ECATDevType.EtherCAT_RTU:
                            // The IO coupler page is given callbacks so that adding, deleting or
                            // changing card boards updates this view's tabs and tree, and so that
                            // it can move the tree focus.
                            ucDevPage = new EtherCATIOCoupler(displayName, deviceInfoParam);
                            ((EtherCATIOCoupler)ucDevPage).SetAddAction(AddECATCardBoardPage);
                            ((EtherCATIOCoupler)ucDevPage).SetDeleteAction(DeleteECATCardBoardPage);
                            ((EtherCATIOCoupler)ucDevPage).ModifyCardBoardAction(ModifyCardBoardAction);
                            ((EtherCATIOCoupler)ucDevPage).SetNodeSelected(SetNodeSelected);
                            break;
                        // AD and DA devices share the same page class.
                        case ECATDevType.EtherCAT_AD:
                            ucDevPage = new EtherCATSlavePage(displayName, deviceInfoParam);
                            break;
                        case ECATDevType.EtherCAT_DA:
                            ucDevPage = new EtherCATSlavePage(displayName, deviceInfoParam);
                            break;
                        case ECATDevType.DIGITAL_IO:
                            ucDevPage = new EtherCATDigitalSlavePage(displayName, deviceInfoParam);
                            break;
                        case ECATDevType.MECHUNIT:
                            ucDevPage = new EtherCATMechUnitPage(displayName, deviceInfoParam);
                            break;
                        case ECATDevType.CONTROLLER_SLAVE:
                            ucDevPage = new EtherCATControllerSlavePage(displayName, deviceInfoParam);
                            break;
                        // Devices of unknown type get the third-party page.
                        case ECATDevType.EtherCAT_Unkown:
                            ucDevPage = new EtherCATThirdPartyDevicePage(displayName, deviceInfoParam);
                            break;
                        // Any other `ECATDevType` leaves `ucDevPage` null, so no tab is added.
                        default:
                            break;
                    }

                    // Adds the tab only when one of the cases above created a page.
                    if (ucDevPage != null)
                    {
                        AddXtraTabPage(displayName, ucDevPage, HwDevType.HDV_ETHERCAT_MODULE);
                    }
                }
            }
            // EtherNetIP
            else if (coDevice.BusType == BusMsType.EthernetIP_Master)
            {
                // EtherNet/IP master, opened as a master page. `AddXtraTabPage` only resets closed
                // flags for the CANopen and DeviceNet master texts.
                ucDevPage = new EthernetIPMasterPage(displayName);
                AddXtraTabPage(displayName, ucDevPage, HwDevType.HDV_ETHERNETIP_MODULE, true);
            }
            else if (coDevice.BusType == BusMsType.EthernetIP_Slave)
            {
                // Slave text is rebuilt from the device name and station number, as for the other
                // buses.
                displayName = coDevice.DeviceName + "_" + coDevice.StationNo;
                ucDevPage = new EthernetIPSlavePage(displayName, coDevice);
                AddXtraTabPage(displayName, ucDevPage, HwDevType.HDV_ETHERNETIP_MODULE);
            }

            // Every page created here is registered with `UserControlHelper`, and
            // `NwCfgView_Disposed` removes them all.
            if (ucDevPage != null)
            {
                UserControlHelper.AddForm(ucDevPage);
            }
        }

        /// <summary>
        /// Also called with null arguments from `xtraTabControlNetwork_SelectedPageChanged`. In
        /// that case it only syncs the drawing's selection and returns before any menu is built.
        /// </summary>
        private void treeList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (treeList == null || treeList.Selection.Count == 0)
                {
                    return;
                }
                // Returns `BusMsType.None` when there is no focused node or it has no NodeType.
                BusMsType type = getFocusedRowBusType(treeList);
                // Any type whose enum value is below `CANopen_Master` gets neither a drawing
                // selection nor a menu.
                if (type < BusMsType.CANopen_Master) return;
                if (type == BusMsType.CANopen_Master || type == BusMsType.DeviceNet_Master || type == BusMsType.EtherCAT_Master || type == BusMsType.EthernetIP_Master)
                {
                    // Masters are selected in the drawing with an empty name and number 0.
                    setDeviceSelected(treeList, true);
                }
                else if (type == BusMsType.CANopen_Slaver || type == BusMsType.DeviceNet_Slaver || type == BusMsType.EtherCAT_Slave || type == BusMsType.EthernetIP_Slave)
                {
                    // Slaves are selected by parsing "Model_Station" from their text.
                    setDeviceSelected(treeList);
                }
                else if (type == BusMsType.EtherCAT_CardBoard)
                {
                    // A card board selects its slot row in the open coupler page, and then selects
                    // the coupler in the drawing.
                    setDeviceSelected(treeList, false, true);
                }

                // A null `e` means this was a programmatic sync, so no menu is shown.
                if (e == null) return;

                if (e.Button == MouseButtons.Right)
                {
                    // A fresh menu is built on each right-click, with items chosen by node type.
                    // For an EtherCAT master on an older controller, no item qualifies and the
                    // menu is empty.
                    ContextMenuStrip cms = new ContextMenuStrip();
                    // The manage-function toggle appears only for the EtherCAT master and only
                    // when `FieldBusHelper.IsNewerThanV4R24C4` holds. Its text comes from the
                    // helper's current state.
                    if (type == BusMsType.EtherCAT_Master && FieldBusHelper.IsNewerThanV4R24C4)
                    {
                        ToolStripMenuItem openRobotSlaveManagefun = new ToolStripMenuItem();
                        openRobotSlaveManagefun.Text = EtherCATSlaveHelper.GetSlaveManageFunSwitchText();
                        openRobotSlaveManagefun.Click += mnuOpenSlaveManageFun_Click;
                        cms.Items.Add(openRobotSlaveManagefun);
                    }
                    // Every type except the EtherCAT master gets an "open editor" item that reuses
                    // the double-click path.
                    if (type != BusMsType.EtherCAT_Master)
                    {
                        ToolStripMenuItem mnuOpen = new ToolStripMenuItem();
                        mnuOpen.Text = DTOTools.GTR("打开编辑界面");
                        mnuOpen.Click += new EventHandler(mnuOpen_Click);
                        cms.Items.Add(mnuOpen);
                    }
                    // Slaves and card boards can be deleted. Card boards are routed to their own
                    // handler because they are removed from the coupler's slot list, not from the
                    // drawing.
                    if (type == BusMsType.CANopen_Slaver || type == BusMsType.DeviceNet_Slaver || type == BusMsType.EtherCAT_Slave || type == BusMsType.EthernetIP_Slave || type == BusMsType.EtherCAT_CardBoard)
                    {
                        ToolStripMenuItem mnuDelete = new ToolStripMenuItem();
                        mnuDelete.Text = DTOTools.GTR("删除");
                        // A delete on a card board is routed to `mnuDeleteCardBoard_Click`.
                        if (type == BusMsType.EtherCAT_CardBoard)
                            mnuDelete.Click += mnuDeleteCardBoard_Click;
                        else
                            mnuDelete.Click += new EventHandler(mnuDelete_Click);
                        cms.Items.Add(mnuDelete);
                    }

                    // The activate/disable item exists only for DeviceNet slaves, and only when
                    // `_bSpotGunFlag` is false.
                    if (type == BusMsType.DeviceNet_Slaver)
                    {
                        if (!_bSpotGunFlag)//非点焊机crp功能
                        {
                            // Uses the device selected in the drawing, which the selection step
                            // above has just set from this tree node.
                            INetworkDevice selDev = this.networkConfigForm1.NetworkConfigProj.GetCurSelectedDevice();
                            if (selDev != null)
                            {
                                // Shows "activate" when the device's status equals
                                // `DEVICE_DIS_ACTIVE`, otherwise "disable". The chosen text is
                                // already translated and is passed through `GTR` once more.
                                var text = selDev.DevStatus == (int)DeviceState.DEVICE_DIS_ACTIVE ? DTOTools.GTR("激活") : DTOTools.GTR("禁用");
                                ToolStripMenuItem mnuCtrolDevStatus = new ToolStripMenuItem();
                                mnuCtrolDevStatus.Text = DTOTools.GTR(text);
                                mnuCtrolDevStatus.Click += new EventHandler(mnuCtrolDevStatus_Click);
                                cms.Items.Add(mnuCtrolDevStatus);
                            }
                        }
                    }

                    // Scanning is offered for DeviceNet and EtherNet/IP masters, each with its own
                    // handler.
                    if (type == BusMsType.DeviceNet_Master || type == BusMsType.EthernetIP_Master)
                    {
                        ToolStripMenuItem mnuScan = new ToolStripMenuItem();
                        mnuScan.Text = DTOTools.GTR("扫描设备");
                        if (type == BusMsType.DeviceNet_Master)
                            mnuScan.Click += new EventHandler(mnuDeviceNetScan_Click);
                        else
                            mnuScan.Click += new EventHandler(mnuEIPScan_Click);
                        cms.Items.Add(mnuScan);
                    }

                    //增加从站节点本身的状态，使能开关
                    if (type == BusMsType.EtherCAT_Slave && FieldBusHelper.IsNewerThanV4R24C4)
                    {
                        //增加从站节点本身的管理状态，支持保护使能, 控制器需大于V4.24C4.00系统软件
                        ToolStripMenuItem mnuSlaveCanChangeSwitchState = new ToolStripMenuItem();
                        // The helper's node ID minus one is used as the slave index. For example,
                        // a returned 4 reads the state text of slave index 3.
                        mnuSlaveCanChangeSwitchState.Text = EtherCATSlaveHelper.GetSlaveSwitchStateText(NwUIHelper.GetNodeIdByTreeList(treeList) - 1);
                        mnuSlaveCanChangeSwitchState.Click += new EventHandler(mnuECATChangeSwitchState_Click);
                        cms.Items.Add(mnuSlaveCanChangeSwitchState);

                        // The second EtherCAT item shows and changes the slave's manage state, at
                        // the same index.
                        ToolStripMenuItem mnuSlaveCanStateChange = new ToolStripMenuItem();
                        mnuSlaveCanStateChange.Text = EtherCATSlaveHelper.GetSlaveManageStateText(NwUIHelper.GetNodeIdByTreeList(treeList) - 1);
                        mnuSlaveCanStateChange.Click += new EventHandler(mnuECATChangeManageState_Click);
                        cms.Items.Add(mnuSlaveCanStateChange);
                    }
                    if (type == BusMsType.EthernetIP_Slave && FieldBusHelper.IsNewerThanV4R24C4)
                    {
                        //增加从站节点本身的管理状态，支持保护使能, 控制器需大于V4.24C4.00系统软件
                        ToolStripMenuItem mnuSlaveCanChangeSwitchState = new ToolStripMenuItem();
                        // EtherNet/IP slaves get the same two items as EtherCAT slaves, backed by
                        // `EthernetIPSlaveHelper` and its own state cache.
                        mnuSlaveCanChangeSwitchState.Text = EthernetIPSlaveHelper.GetSlaveSwitchStateText(NwUIHelper.GetNodeIdByTreeList(treeList) - 1);
                        mnuSlaveCanChangeSwitchState.Click += new EventHandler(mnuEIPChangeSwitchState_Click);
                        cms.Items.Add(mnuSlaveCanChangeSwitchState);

                        ToolStripMenuItem mnuSlaveCanStateChange = new ToolStripMenuItem();
                        mnuSlaveCanStateChange.Text = EthernetIPSlaveHelper.GetSlaveManageStateText(NwUIHelper.GetNodeIdByTreeList(treeList) - 1);
                        mnuSlaveCanStateChange.Click += new EventHandler(mnuEIPChangeManageState_Click);
                        cms.Items.Add(mnuSlaveCanStateChange);
                    }
                    // The menu opens at the mouse position relative to the tree.
                    cms.Show(treeList, new System.Drawing.Point(e.X, e.Y));
                }

            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation, then performs the same drawing delete as the Delete key.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // 删除节点
                DialogResult r = CommFunClass.ShowDialogYesNo(UITools.GTR("确定删除此对象？"), MessageBoxIcon.Asterisk);
                // Any answer other than Yes leaves the configuration unchanged.
                if (r == DialogResult.Yes)
                {
                    // The delete tool repaints through this `Graphics`, which is disposed after
                    // the call.
                    Graphics graphics = networkConfigForm1.NwDrawPanel.CreateGraphics();
                    networkConfigForm1.IsDrawMapChanged = true;

                    networkConfigForm1.CurrentConfigTool.DeleteDevObj(graphics);
                    graphics.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Removes a card board in a fixed order: the slave info, the card's tab and the
        /// renumbering of its siblings' tabs, the tree node renumbering, and finally the open
        /// coupler page's module list.
        /// </summary>
        private void mnuDeleteCardBoard_Click(object sender, EventArgs e)
        {
            try
            {
                // For example, a focused text "AO4_3" gives slot 3 and module name "AO4". A parent
                // "RTU_5" gives station 5.
                string displayName = treeList.GetFocusedDisplayText();
                int slotIndex = displayName.LastIndexOf('_');
                int slotNum = Convert.ToInt32(displayName.Substring(slotIndex + 1));

                // The module name is everything before the last underscore.
                string name = displayName.Substring(0, slotIndex);

                string parentName = treeList.FocusedNode.ParentNode.GetValue("Name").ToString();
                int stationIndex = parentName.LastIndexOf('_');
                int stationNo = Convert.ToInt32(parentName.Substring(stationIndex + 1));

                // The slot is passed zero-based, so slot 3 becomes 2. The servo count comes from
                // `EtherCATHelper.GetServoNum`.
                bool res = EtherCATSlaveHelper.DeleteSlaveInfo(name, slotNum - 1, stationNo, EtherCATHelper.GetServoNum(_controller));

                // If the helper refuses, nothing else changes: no tab, tree node or coupler page
                // is touched.
                if (!res) return;

                // Tab texts for card pages take the form "Coupler:Card", the same form
                // `initCardBoardPage` builds.
                string tabName = parentName + ":" + displayName;
                DeleteECATCardBoardPage(tabName, parentName);

                //更新树形控件节点
                EtherCATHelper.NodeModifyModel modifyModel = new EtherCATHelper.NodeModifyModel()
                {
                    NodeOperate = EtherCATHelper.NodeOperate.DeleteNode,
                    ParentName = parentName,
                    CurrentModuleName = name,
                    CurrentModuleIndex = slotNum
                };

                // Routed through `ModifyCardBoardAction` as a `DeleteNode`, which calls
                // `DeleteCardBoardNode` to remove and renumber tree nodes.
                ModifyCardBoardAction(modifyModel);

                //删除从站页面模块
                var tab = xtraTabControlNetwork.TabPages.FirstOrDefault(item => item.Text == parentName);
                // The coupler's own tab has exactly the parent's name. If it is open, its module
                // list drops the same slot.
                if (tab != null)
                {
                    // Pages built by `AddXtraTabPage` hold a single control at index 0.
                    EtherCATIOCoupler p = tab.Controls[0] as EtherCATIOCoupler;
                    if (p != null)
                        p.DeleteModule(slotNum);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }
        }

        /// <summary>
        /// Reuses the double-click path. That path reads only the focused node, so the null event
        /// arguments are not used.
        /// </summary>
        private void mnuOpen_Click(object sender, EventArgs e)
        {
            treeList_MouseDoubleClick(sender, null);
        }


        #region ECAT 添加
        /// <summary>
        /// Writes the enable switch for one EtherCAT slave and keeps its current manage status from
        /// the cached state, so only the switch changes.
        /// </summary>
        private void mnuECATChangeSwitchState_Click(object sender, EventArgs e)
        {
            var currentSelectItem = sender as ToolStripMenuItem;
            if (currentSelectItem == null)
            { return; }
            // Zero-based slave index, used both for the cache lookup and for the write.
            Byte nodeId = (Byte)(NwUIHelper.GetNodeIdByTreeList(treeList) - 1);  //unit8 Subidx
            Byte slaveEnableSwitch;        //减1，因GetNodeIdByTreeList已加1个

            // The clicked item's text decides the value: 1 when it equals
            // `GlobalData.SlaveManageEnable`, otherwise 0.
            if (currentSelectItem.Text == GlobalData.SlaveManageEnable)
            { slaveEnableSwitch = 1; }
            else
            { slaveEnableSwitch = 0; }

            // Read from the cached state array at the same index, so the write below leaves the
            // manage status as it was.
            Byte slaveManageStateWrite = EtherCATSlaveHelper.ECATSlaveManageState.sEcatSlaveInfo[nodeId].u8ManageStatus;

            EtherCATSlaveHelper.WriteEtherCatManageState(nodeId, slaveEnableSwitch, slaveManageStateWrite, false);
        }


        /// <summary>
        /// The complement of the previous handler: it keeps the cached support value and writes a
        /// new manage status.
        /// </summary>
        private void mnuECATChangeManageState_Click(object sender, EventArgs e)
        {
            var currentSelectItem = sender as ToolStripMenuItem;
            if (currentSelectItem == null)
            { return; }
            Byte nodeId = (Byte)(NwUIHelper.GetNodeIdByTreeList(treeList) - 1);
            // The cached `u8IsSupport` for this slave is passed back unchanged.
            Byte slaveIsSupport = EtherCATSlaveHelper.ECATSlaveManageState.sEcatSlaveInfo[nodeId].u8IsSupport;
            Byte slaveManageStateWrite;

            // 1 when the item text equals `GlobalData.SlaveEnable`, otherwise 0.
            if (currentSelectItem.Text == GlobalData.SlaveEnable)
            { slaveManageStateWrite = 1; }
            else
            { slaveManageStateWrite = 0; }

            EtherCATSlaveHelper.WriteEtherCatManageState(nodeId, slaveIsSupport, slaveManageStateWrite, true);
        }

        /// <summary>
        /// Turns the controller-wide slave manage function on or off for EtherCAT.
        /// </summary>
        private void mnuOpenSlaveManageFun_Click(object sender, EventArgs e)
        {
            var currentSelectItem = sender as ToolStripMenuItem;
            if (currentSelectItem == null)
            { return; }
            Byte openSlaveManagefun;

            // 1 when the item text equals `GlobalData.OpenSlaveManageFunc`, otherwise 0.
            if (currentSelectItem.Text == GlobalData.OpenSlaveManageFunc)
            { openSlaveManagefun = 1; }
            else
            { openSlaveManagefun = 0; }

            EtherCATSlaveHelper.WriteECATManageStateSwitch(openSlaveManagefun, true);
        }
        #endregion


        #region eip 添加
        /// <summary>
        /// EtherNet/IP version of the enable-switch write, using `EthernetIPSlaveHelper` and its
        /// cached `sEIPSlaveInfo`.
        /// </summary>
        private void mnuEIPChangeSwitchState_Click(object sender, EventArgs e)
        {
            var currentSelectItem = sender as ToolStripMenuItem;
            if (currentSelectItem == null) return;

            Byte nodeId = (Byte)(NwUIHelper.GetNodeIdByTreeList(treeList) - 1);  //unit8 Subidx
            Byte slaveEnableSwitch;        //减1，因GetNodeIdByTreeList已加1个

            if (currentSelectItem.Text == GlobalData.SlaveManageEnable)
            { slaveEnableSwitch = 1; }
            else
            { slaveEnableSwitch = 0; }

            // Keeps the cached manage status, so only the enable switch changes.
            Byte slaveManageStateWrite = EthernetIPSlaveHelper.EIPSlaveManageState.sEIPSlaveInfo[nodeId].u8ManageStatus;

            EthernetIPSlaveHelper.WriteEthernetIPManageState(nodeId, slaveEnableSwitch, slaveManageStateWrite, false);
        }

        /// <summary>
        /// Toggles a DeviceNet slave between active and disabled, writes the new status to the
        /// global slave list, the drawing device and the project, and then redraws all devices.
        /// </summary>
        private void mnuCtrolDevStatus_Click(object sender, EventArgs e)
        {
            INetworkDevice selDev = this.networkConfigForm1.NetworkConfigProj.GetCurSelectedDevice();
            // With no device selected in the drawing, a dialog asks the user to pick one.
            if (selDev == null)
            {
                CommFunClass.ShowDialogOKCancel("请选择一个设备", MessageBoxIcon.Asterisk);
                return;
            }
            // Matches the global DeviceNet slave whose `nodeID` equals the drawing device's
            // station number. If none matches, nothing changes.
            var selectedDev = GlobalDeviceNet.DeviceNetSlaveInfos.FirstOrDefault(p => p.nodeID == selDev.StationNo);
            if (selectedDev == null) return;

            // XOR flips the `DEVICE_DIS_ACTIVE` and `DISPLAY` bits together. For example, a status
            // with the first bit set and the second clear ends with the first clear and the second
            // set, and a second click restores it.
            selectedDev.DevStatus = selectedDev.DevStatus ^ (int)DeviceState.DEVICE_DIS_ACTIVE ^ (int)DeviceState.DISPLAY;   //切换激活/禁用
            // The drawing device and the project get the same status value as the global entry.
            selDev.DevStatus = selectedDev.DevStatus;
            this.networkConfigForm1.NetworkConfigProj.SetDevStatus(selectedDev.DevStatus);

            Graphics graphics = this.networkConfigForm1.NwDrawPanel.CreateGraphics();   //重新绘制设备
            this.networkConfigForm1.IsDrawMapChanged = true;
            // Redraws every device so that the changed status is shown.
            this.networkConfigForm1.CurrentConfigTool.UpdateAllDev(graphics,ConfigType.CT_NW);
        }

        /// <summary>
        /// EtherNet/IP version of the manage-state write. It keeps the cached support value and
        /// writes 1 or 0 depending on the menu text.
        /// </summary>
        private void mnuEIPChangeManageState_Click(object sender, EventArgs e)
        {
            var currentSelectItem = sender as ToolStripMenuItem;
            if (currentSelectItem == null) return;

            Byte nodeId = (Byte)(NwUIHelper.GetNodeIdByTreeList(treeList) - 1);
            Byte slaveIsSupport = EthernetIPSlaveHelper.EIPSlaveManageState.sEIPSlaveInfo[nodeId].u8IsSupport;
            Byte slaveManageStateWrite;

            if (currentSelectItem.Text == GlobalData.SlaveEnable)
            { slaveManageStateWrite = 1; }
            else
            { slaveManageStateWrite = 0; }
            EthernetIPSlaveHelper.WriteEthernetIPManageState(nodeId, slaveIsSupport, slaveManageStateWrite, true);
        }
        #endregion


        /// <summary>
        /// 获取树形控件选中项的业务类型
        /// </summary>
        private BusMsType getFocusedRowBusType(TreeList treeList)
        {
            // Returns `BusMsType.None` when there is no focused node or it has no NodeType.
            // `treeList_MouseClick` then returns early.
            TreeListNode selectedRow = treeList.FocusedNode;
            if (selectedRow == null) return BusMsType.None;

            // The type is stored as the row's NodeType value and converted back through its string
            // form.
            object iNodeTypeObj = selectedRow.GetValue("NodeType");
            if (iNodeTypeObj == null)
                return BusMsType.None;
            return (BusMsType)Convert.ToInt32(iNodeTypeObj.ToString());
        }

        /// <summary>
        /// Moves the drawing's selection to match the focused tree node, then queues a redraw.
        /// </summary>
        private void setDeviceSelected(TreeList treeList, bool isMaster = false, bool isCardBoard = false)
        {
            string displayText;
            // Masters are selected with an empty name, number 0 and the master flag.
            if (isMaster)
            {
                this.networkConfigForm1.NetworkConfigProj.SetDeviceSelected(string.Empty, 0, isMaster);
                this.OnUpdateNetworkConfigUi();
            }
            else
            {
                // For a card board, the drawing selection goes to the parent coupler, and the
                // card's own slot is highlighted in the coupler page if that tab is open.
                if (isCardBoard)
                {
                    // The slot is parsed from the text after the last underscore. For example,
                    // "DI16_2" gives slot 2, which is row handle 1.
                    string displayName = treeList.GetFocusedDisplayText();
                    int slotIndex = displayName.LastIndexOf('_');
                    int slotNum = Convert.ToInt32(displayName.Substring(slotIndex + 1));

                    displayText = treeList.FocusedNode.ParentNode.GetValue("Name").ToString();

                    var tab = xtraTabControlNetwork.TabPages.FirstOrDefault(item => item.Text == displayText);
                    if (tab != null)
                    {
                        var p = tab.Controls[0] as EtherCATIOCoupler;
                        // The coupler page's rows are zero-based, so slot 2 becomes row handle 1.
                        if(p!=null) p.SelectedFocusRowHandle = slotNum - 1;
                    }
                }
                else
                    displayText = treeList.GetFocusedDisplayText();

                // For example, "DSA100_2" splits into name "DSA100" and number 2.
                var number = 0;
                var executeName = string.Empty;
                // With no underscore the number stays 0, so nothing is selected.
                var findIndex = displayText.LastIndexOf('_');
                if (findIndex != -1)
                {
                    executeName = displayText.Substring(0, findIndex);
                    number = Convert.ToInt32(displayText.Substring(findIndex + 1));
                }
                // Zero is treated as "not a device", so texts without a station suffix, or with
                // suffix 0, leave the drawing selection alone.
                if (number != 0)
                {
                    this.networkConfigForm1.NetworkConfigProj.SetDeviceSelected(executeName, number, false);
                    this.OnUpdateNetworkConfigUi();
                }
            }
        }

        /// <summary>
        /// 添加树形控件节点
        /// </summary>
        public void AddTreeNode(BusMsType type, INetworkDevice selDevice, ParameterNodeType nodeType)
        {
            // Adds one master or slave node and focuses it. A null device does nothing.
            if (selDevice == null)
                return;
            try
            {
                // Default display text. `getParentTreeNode` replaces it with a fixed label for
                // masters.
                string displayName = selDevice.DevModel + "_" + selDevice.StationNo;
                // Also registers slave station numbers in the bus-wide global lists. A null result
                // means the parent type is not in the tree yet, and then no node is added.
                NetWorkTreeNode parentNode = getParentTreeNode(type, selDevice, ref displayName);
                if (parentNode != null)
                {
                    // The `Tag` is what a double-click later reads to choose the device page.
                    var slaveInfo = new SlaveDeviceCustomInfo() { DeviceName = selDevice.DevModel, StationNo = selDevice.StationNo, BusType = type };
                    NetWorkTreeNode newNode = new NetWorkTreeNode
                    {
                        ID = Guid.NewGuid(),
                        ParentID = parentNode.ID,
                        Name = displayName,
                        Tag = slaveInfo,
                        BusMsType = type,
                        Number = selDevice.StationNo
                    };
                    // Station number as `Number`, so slaves sort by station among their siblings.
                    _netWorkTreeNodes.Add(newNode);
                    addDtRow(newNode);
                }

                // Rebinds even when no node was added.
                this.updateTree();

                // Selects by name only, so the first tree node with this text gets focus.
                SetNodeSelected(displayName);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a card board node under its coupler, described by a `NodeModifyModel`.
        /// </summary>
        public void AddTreeNode(BusMsType type, EtherCATHelper.NodeModifyModel modifyModel)
        {
            if (modifyModel == null) return;
            try
            {
                // Finds the coupler node by exact name. If none is found, nothing is added and the
                // tree is not refreshed.
                NetWorkTreeNode parentNode = getParentTreeNode(type, modifyModel.ParentName);

                // For example, module "DI16" at index 3 becomes "DI16_3".
                string displayName = modifyModel.CurrentModuleName + "_" + modifyModel.CurrentModuleIndex;

                int stationIndex = modifyModel.ParentName.LastIndexOf('_');
                // The station comes from the parent name's suffix. A card board's `Number` is its
                // coupler's station number, not its slot.
                int stationNo = Convert.ToInt32(modifyModel.ParentName.Substring(stationIndex + 1));

                if (parentNode != null)
                {
                    // The card's `Tag` stores the card name as `DeviceName` and the coupler's
                    // station.
                    var slaveInfo = new SlaveDeviceCustomInfo() { DeviceName = displayName, StationNo = stationNo, BusType = type };
                    NetWorkTreeNode newNode = new NetWorkTreeNode
                    {
                        ID = Guid.NewGuid(),
                        ParentID = parentNode.ID,
                        Name = displayName,
                        Tag = slaveInfo,
                        BusMsType = type,
                        Number = stationNo
                    };
                    // Because a card shares its coupler's `Number`, `DeleteSlaverNode` removes the
                    // coupler's cards along with the coupler.
                    _netWorkTreeNodes.Add(newNode);
                    addDtRow(newNode);

                    // Rebinds, then focuses the new card by name and station.
                    this.updateTree();

                    SetNodeSelected(displayName,stationNo);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// 获取树形控件节点的父节点
        /// </summary>
        private NetWorkTreeNode getParentTreeNode(BusMsType type, string nodeName)
        {
            // Only card boards are resolved by name. Any other type returns null.
            if (type == BusMsType.EtherCAT_CardBoard)
                return this._netWorkTreeNodes.Where(n => n.Name == nodeName).FirstOrDefault();
            else
                return null;
        }

        /// <summary>
        /// Finds the parent node for a new master or slave and sets its display text. For slave
        /// types it also records the station number in the matching global bus list, before the
        /// parent lookup.
        /// </summary>
        private NetWorkTreeNode getParentTreeNode(BusMsType type, INetworkDevice selDevice, ref string displayName, string selfName = "")
        {
            // The "Model_Station" text. Slaves keep it as their display name.
            string nodeName = selDevice.DevModel + "_" + selDevice.StationNo;
            // For a type none of the branches match, this freshly constructed node is returned as
            // the parent.
            NetWorkTreeNode parentNode = new NetWorkTreeNode();
            // Masters hang under the node typed `Controller_Device` and take a fixed label, so
            // lookups by master type find the first master of each bus.
            if (type == BusMsType.CANopen_Master)
            {
                parentNode = this._netWorkTreeNodes.Where(n => n.BusMsType == BusMsType.Controller_Device).FirstOrDefault();
                displayName = "CANopen(CAN Master)";
            }
            else if (type == BusMsType.CANopen_Slaver)
            {
                // The station number is recorded in the CANopen global list even when no CANopen
                // master node exists yet.
                GlobalCANopen.AddSlavesCANopenNodeID(selDevice.StationNo);
                parentNode = this._netWorkTreeNodes.Where(n => n.BusMsType == BusMsType.CANopen_Master).FirstOrDefault();
                displayName = nodeName;
            }
            else if (type == BusMsType.DeviceNet_Master)
            {
                parentNode = this._netWorkTreeNodes.Where(n => n.BusMsType == BusMsType.Controller_Device).FirstOrDefault();
                displayName = "DeviceNet(Master)";
            }
            else if (type == BusMsType.DeviceNet_Slaver)
            {
                GlobalDeviceNet.AddSlavesDeviceNetNodeID(selDevice.StationNo);
                parentNode = this._netWorkTreeNodes.Where(n => n.BusMsType == BusMsType.DeviceNet_Master).FirstOrDefault();
                displayName = nodeName;
            }
            else if (type == BusMsType.EtherCAT_Master)
            {
                parentNode = this._netWorkTreeNodes.Where(n => n.BusMsType == BusMsType.Controller_Device).FirstOrDefault();
                displayName = ComConst.MASTER_ECAT_NODE_NAME;
            }
            else if (type == BusMsType.EtherCAT_Slave)
            {
                // EtherCAT slaves attach to the first node typed `EtherCAT_Master`.
                GlobalEtherCAT.AddSlavesEtherCATNodeID(selDevice.StationNo);
                parentNode = this._netWorkTreeNodes.Where(n => n.BusMsType == BusMsType.EtherCAT_Master).FirstOrDefault();
                displayName = nodeName;
            }
            else if (type == BusMsType.EtherCAT_CardBoard)
            {
                // Card board parents are found by the device's "Model_Station" text, and the name
                // becomes `selfName`.
                parentNode = this._netWorkTreeNodes.Where(n => n.Name == nodeName).FirstOrDefault();
                displayName = selfName;
            }
            else if (type == BusMsType.EthernetIP_Master)
            {
                parentNode = this._netWorkTreeNodes.Where(n => n.BusMsType == BusMsType.Controller_Device).FirstOrDefault();
                displayName = ComConst.MASTER_EIP_NODE_NAME;
            }
            else if (type == BusMsType.EthernetIP_Slave)
            {
                GlobalEthernetIP.AddSlavesEthernetIPNodeID(selDevice.StationNo);
                parentNode = this._netWorkTreeNodes.Where(n => n.BusMsType == BusMsType.EthernetIP_Master).FirstOrDefault();
                displayName = nodeName;
            }
            // May be null when the expected parent type is not in the list.
            return parentNode;
        }

        /// <summary>
        /// 删除树形控件从站节点
        /// </summary>
        public void DeleteSlaverNode(string name, DevBusType busType, int StationNo)
        {
            // Removes slave nodes from both stores and rebinds the tree.
            try
            {
                // For EtherCAT, `name` is not used. Every slave or card board whose `Number`
                // equals the station is removed, which takes the coupler's cards with it.
                if (busType == DevBusType.DBT_ETHERCAT)
                {
                    // `FindAll` builds a separate list, so removing from `_netWorkTreeNodes`
                    // inside the loop is allowed.
                    var nodes = _netWorkTreeNodes.FindAll(n => (n.BusMsType == BusMsType.EtherCAT_Slave || n.BusMsType == BusMsType.EtherCAT_CardBoard) && n.Number == StationNo);
                    foreach (var node in nodes)
                    {
                        // The list entry and its table row are removed together. The row is found
                        // by the node's ID.
                        _netWorkTreeNodes.Remove(node);

                        Guid guid = node.ID;
                        DataRow row = _treeNodeDt.Rows.Find(guid);
                        if (row != null)
                        {
                            _treeNodeDt.Rows.Remove(row);
                        }

                        // Rebinds once per removed node. Each call replaces `_treeNodeDt`, and the
                        // next `Rows.Find` works on the new copy.
                        updateTree();
                    }
                }
                else
                {
                    // For the other buses, the first node with this exact name is removed,
                    // whatever its type.
                    var node = _netWorkTreeNodes.Where(n => n.Name == name).FirstOrDefault();
                    if (node != null)
                    {
                        _netWorkTreeNodes.Remove(node);

                        Guid guid = node.ID;
                        DataRow row = _treeNodeDt.Rows.Find(guid);
                        if (row != null)
                        {
                            _treeNodeDt.Rows.Remove(row);
                        }
                        updateTree();
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }


        /// <summary>
        /// 更新树形控件从站节点的名称
        /// </summary>
        private void UpdateSlaverNodeName(int newNodeId, string curName, string newName, HwDevType hwDevType)
        {
            // Applies a station number change to a CANopen or DeviceNet slave node.
            try
            {
                BusMsType busMsType;
                // Only DeviceNet and CANopen modules are handled. Any other type returns without
                // touching the tree.
                switch (hwDevType)
                {
                    case HwDevType.HDV_DEVICENET_MODULE:
                        busMsType = BusMsType.DeviceNet_Slaver;
                        break;
                    case HwDevType.HDV_CANOPEN_MODULE:
                        busMsType = BusMsType.CANopen_Slaver;
                        break;
                    default:
                        busMsType = BusMsType.None;
                        break;
                }
                if (busMsType == BusMsType.None)
                    return;

                // The node must match both the old name and the bus type, so a same-named node of
                // another bus is left alone.
                var node = this._netWorkTreeNodes.Where(n => n.Name == curName && n.BusMsType == busMsType).FirstOrDefault();
                if (node != null)
                {
                    // The list node, its `Tag` station number and the table row's Name are
                    // updated. The node's `Number` keeps its earlier value.
                    node.Name = newName;
                    var slaveInfo = node.Tag as SlaveDeviceCustomInfo;
                    if (slaveInfo != null)
                        slaveInfo.StationNo = newNodeId;

                    Guid guid = node.ID;
                    DataRow row = _treeNodeDt.Rows.Find(guid);
                    if (row != null)
                    {
                        row["Name"] = newName;
                    }
                }
                // Rebinds even if no node matched.
                updateTree();
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// 删除树形控件的卡板节点
        /// </summary>
        public void DeleteCardBoardNode(EtherCATHelper.NodeModifyModel model)
        {
            // Removes a card board node and renumbers the coupler's remaining cards, as if the
            // slots closed up. Then it focuses a nearby node.
            if (model == null) return;

            // The exact name of the card to remove, such as "DI16_2".
            var name = model.CurrentModuleName + "_" + model.CurrentModuleIndex;
            int index = model.CurrentModuleIndex;
            string displayName = string.Empty;

            // The station number is parsed from the parent name's suffix, for example 5 from
            // "RTU_5".
            int stationIndex = model.ParentName.LastIndexOf('_');
            int stationNo = Convert.ToInt32(model.ParentName.Substring(stationIndex + 1));

            // Every card under this coupler. A copy, so the loop can remove from the list.
            var nodes = _netWorkTreeNodes.FindAll(n => n.BusMsType == BusMsType.EtherCAT_CardBoard && n.Number == stationNo);
            foreach (var node in nodes)
            {
                // For example, with cards "A_1", "B_2" and "C_3", deleting "B_2" removes it,
                // renames "C_3" to "C_2", and leaves "A_1" as the node to select.
                if (node.Name == name)
                {
                    _netWorkTreeNodes.Remove(node);

                    Guid guid = node.ID;
                    DataRow row = _treeNodeDt.Rows.Find(guid);
                    if (row != null)
                    {
                        _treeNodeDt.Rows.Remove(row);
                    }

                    // Skips the renumbering step for the removed card.
                    continue;
                }

                // The card's own slot number comes from its name suffix.
                stationIndex = node.Name.LastIndexOf('_');
                int number = Convert.ToInt32(node.Name.Substring(stationIndex + 1));
                // Slots above the deleted index move down by one. Lower slots are remembered, and
                // the last one seen becomes the selection target.
                if (number > index)
                {
                    // Keeps the text up to and including the underscore, then appends the new
                    // number, in the list and in the row.
                    string nodeText = node.Name.Substring(0, stationIndex + 1);
                    node.Name = nodeText + (number - 1).ToString();

                    Guid guid = node.ID;
                    DataRow row = _treeNodeDt.Rows.Find(guid);
                    if (row != null)
                    {
                        row["Name"] = nodeText + (number - 1).ToString();
                    }
                }
                else
                    displayName = node.Name;
            }

            // Rebinds once after all removals and renames.
            updateTree();

            //根据删除后的动作选中树形控件节点
            NetWorkTreeNode selectNode = _netWorkTreeNodes.Find(n => n.Number == stationNo && n.Name == displayName);
            // When no lower slot remains, the coupler node itself (the EtherCAT slave with this
            // station) is selected instead.
            if (displayName == string.Empty)
            {
                selectNode = _netWorkTreeNodes.Find(n => n.Number == stationNo && n.BusMsType == BusMsType.EtherCAT_Slave);
                displayName = selectNode.Name;
            }
                
            // Focuses by name and station.
            SetNodeSelected(displayName,stationNo);
        }

        /// <summary>
        /// 删除树形控件的特定节点，自上至下
        /// </summary>
        private void removeSpecialTreeNode(BusMsType type)
        {
            // Removes every node of one type from both stores, then rebinds once.
            List<NetWorkTreeNode> treeNodes = _netWorkTreeNodes.Where(n => n.BusMsType == type).ToList();
            if (treeNodes != null && treeNodes.Count > 0)
            {
                // Works on a copy, removing the last match first.
                for (int i = treeNodes.Count - 1; i >= 0; i--)
                {
                    if (treeNodes[i] != null)
                    {
                        _netWorkTreeNodes.Remove(treeNodes[i]);
                        Guid guid = treeNodes[i].ID;
                        DataRow row = _treeNodeDt.Rows.Find(guid);
                        if (row != null)
                        {
                            _treeNodeDt.Rows.Remove(row);
                        }
                    }
                }
                // Only rebinds if something of this type was found.
                updateTree();
            }
        }

        /// <summary>
        /// 按总线类型删除树形控件的节点
        /// </summary>
        public void DeleteMasterNode(DevBusType devBusType)
        {
            // Tears down one bus: its tree nodes, its open tab pages, then its global data, in
            // that order.
            try
            {
                // Any exception along the way is logged, and the remaining steps are skipped.
                removeTreeNode(devBusType);

                //移除页面X
                ICommonInterface commonInterface = new CommonInterface();
                // Open pages are matched through their `Tag`, after converting the bus type to the
                // hardware device type stored there.
                removeSpecialTabPage(commonInterface.ConvertBusTypeToDevType(devBusType));

                // Only the global data of this bus is cleared.
                clearGlobalData(devBusType);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Chooses which node types to remove for a bus. Buses with no tree nodes here fall through
        /// untouched.
        /// </summary>
        private void removeTreeNode(DevBusType devBusType)
        {
            // Child types are removed before the master type, and each type triggers its own
            // rebind.
            switch (devBusType)
            {
                case DevBusType.DBT_CONTROLLER:
                    break;
                case DevBusType.DBT_CANOPEN:
                    removeSpecialTreeNode(BusMsType.CANopen_Slaver);
                    removeSpecialTreeNode(BusMsType.CANopen_Master);
                    break;
                // EtherCAT removes card boards, then slaves, then the master.
                case DevBusType.DBT_ETHERCAT:
                    removeSpecialTreeNode(BusMsType.EtherCAT_CardBoard);
                    removeSpecialTreeNode(BusMsType.EtherCAT_Slave);
                    removeSpecialTreeNode(BusMsType.EtherCAT_Master);
                    break;
                case DevBusType.DBT_ETHERNETIP:
                    removeSpecialTreeNode(BusMsType.EthernetIP_Slave);
                    removeSpecialTreeNode(BusMsType.EthernetIP_Master);
                    break;
                case DevBusType.DBT_BRANEZA_MOTOR_CTRL:
                    break;
                case DevBusType.DBT_RTEX:
                    break;
                case DevBusType.DBT_FOCUS_LINK:
                    break;
                case DevBusType.DBT_LOCAL_MOTOR_CTRL:
                    break;
                case DevBusType.DBT_EMI2:
                    break;
                case DevBusType.DBT_USER_IO:
                    break;
                case DevBusType.DBT_SRVPACK:
                    break;
                case DevBusType.DBT_DEVICENET:
                    removeSpecialTreeNode(BusMsType.DeviceNet_Slaver);
                    removeSpecialTreeNode(BusMsType.DeviceNet_Master);
                    break;
                case DevBusType.DBT_NULL:
                    break;
            }
        }




        /// <summary>
        /// 设置树形控件选择节点状态
        /// </summary>
        public void SetNodeSelected(string nodeName, int number = -1)
        {
            // Without a number, the first tree node whose Name field matches gets focus. With a
            // number, the node is found by name and `Number` in the list.
            if (number == -1)
            {
                // If no node matches, `FindNodeByFieldValue` yields null and focus is cleared.
                treeList.FocusedNode = treeList.FindNodeByFieldValue("Name", nodeName);
            }
            else
            {
                // Card boards under different couplers can share a name such as "DI16_1". The
                // station number tells them apart.
                var node = this._netWorkTreeNodes.Where(n => n.Name == nodeName && n.Number == number).FirstOrDefault();
                if (node != null)
                {
                    Guid guid = node.ID;
                    DataRow row = _treeNodeDt.Rows.Find(guid);
                    if (row != null)
                    {
                        // The row's position in the freshly sorted table is used as the tree node
                        // ID. This depends on the tree numbering bound nodes by data-source row
                        // index.
                        int index = _treeNodeDt.Rows.IndexOf(row);
                        // If no tree node has that ID, focus stays where it was.
                        TreeListNode tNode = treeList.FindNodeByID(index);
                        if (tNode != null)
                            treeList.FocusedNode = tNode;
                    }
                }
            }

        }

        /// <summary>
        /// 增加xtraTabPage标签页
        /// </summary>
        public void AddXtraTabPage(string text, Control control, HwDevType hwDevType, bool isMaster = false)
        {
            // Opens or activates a tab page. Pages are identified only by their text.
            try
            {
                // Reopening a master page clears the flag that
                // `xtraTabControlNetwork_CloseButtonClick` set when that page was closed. Only the
                // CANopen and DeviceNet master texts are tracked.
                if (isMaster)
                {
                    if (text == "DeviceNet(Master)") ComStatic.IsDeviceNetMasterPageClosed = false;
                    if (text == "CANopen(CAN Master)") ComStatic.IsCANopenMasterPageClosed = false;
                }

                // If a page with the same text exists, it is selected and `control` is not
                // attached.
                foreach (XtraTabPage item in xtraTabControlNetwork.TabPages)
                {
                    //判断这个页面是不是存在，存在就激活当前页
                    if (item.Text != text)
                    {
                        continue;
                    }
                    xtraTabControlNetwork.SelectedTabPage = item;
                    return;
                }

                // Name and text are both set to the given text, and the page gets a close button.
                XtraTabPage page = new XtraTabPage();
                page.Name = text;
                page.Text = text;
                page.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                page.ClientSize = new Size(xtraTabControlNetwork.Width, xtraTabControlNetwork.Height);
                // The hardware type in `Tag` lets `removeSpecialTabPage` and
                // `updateXtraTabPageName` find pages by device type.
                page.Tag = hwDevType;

                // EtherCAT and EthernetIP pages scroll once the tab is smaller than 1000×800.
                if (hwDevType == HwDevType.HDV_ETHERCAT_MODULE || hwDevType == HwDevType.HDV_ETHERNETIP_MODULE)
                {
                    page.AutoScrollMinSize = new Size(1000, 800);
                    page.AutoScroll = true;
                }

                // The control is added and then docked, so it fills the page.
                page.Controls.Add(control);
                control.Dock = DockStyle.Fill;
                xtraTabControlNetwork.TabPages.Add(page);
                // Selecting the new page raises `SelectedPageChanged`, which moves the tree focus
                // to the matching node.
                xtraTabControlNetwork.SelectedTabPage = page;
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }




        /// <summary>
        /// 删除树形控件的xtraTabPage标签页
        /// text 形式：CANopen(CAN Master) 或 CANopen(CAN Master):DSA100_1
        /// 设备页面删除一个，其名前缀相同页面也需删除
        /// </summary>
        public void DeleteXtraTabPage(string text, string parentName = "")
        {
            // Removes the page named `text` and every page whose text contains `text` followed by
            // a colon, then selects a page.
            bool flag = false;
            // Walks backwards so that removals do not shift the pages still to be checked.
            for (int i = xtraTabControlNetwork.TabPages.Count - 1; i >= 0; i--)
            {
                var page = xtraTabControlNetwork.TabPages[i];
                // Matching uses `Contains`, so the colon pattern counts anywhere in a page's text,
                // not only at its start.
                if (page.Text == text || (page.Text.Contains(text + ":")))
                {
                    flag = true;
                    xtraTabControlNetwork.TabPages.Remove(page);
                }
            }
            // Selection changes only if something was removed. It goes to the parent page when it
            // is still open, otherwise to the first page.
            if (flag)
            {
                if (parentName != "")
                {
                    var tab = xtraTabControlNetwork.TabPages.FirstOrDefault(c => c.Text == parentName);
                    if (tab != null) xtraTabControlNetwork.SelectedTabPage = tab;
                }
                else
                    xtraTabControlNetwork.SelectedTabPage = xtraTabControlNetwork.TabPages[0];
            }
        }

        /// <summary>
        /// 更新树形控件的xtraTabPage标签页的Text
        /// </summary>
        private void updateXtraTabPageName(string curName, string newName, HwDevType hwDevType)
        {
            // Renames the first page whose text and hardware type both match. Card pages of the
            // form "Parent:Card" are not renamed.
            foreach (XtraTabPage item in xtraTabControlNetwork.TabPages)
            {
                // The text comparison runs first, so a page without a `Tag` is only cast when its
                // text matches.
                if (item.Text == curName && (HwDevType)item.Tag == hwDevType)
                {
                    item.Text = newName;
                    item.Name = newName;
                    return;
                }
            }
        }

        /// <summary>
        /// 删除树形控件xtraTabPage标签页
        /// </summary>
        private void removeSpecialTabPage(HwDevType hwDevType)
        {
            // Closes every page of one hardware type except the fixed configuration page, then
            // selects the first page.
            for (int i = xtraTabControlNetwork.TabPages.Count - 1; i >= 0; i--)
            {
                // The configuration page is skipped by its text. That page's `Tag` is never set by
                // this class.
                if (xtraTabControlNetwork.TabPages[i].Text != ComConst.NetWorkCfg)
                {
                    HwDevType tempHwDevType = (HwDevType)xtraTabControlNetwork.TabPages[i].Tag;
                    if (tempHwDevType == hwDevType)
                    {
                        xtraTabControlNetwork.TabPages.Remove(xtraTabControlNetwork.TabPages[i]);
                    }
                }
            }
            // Selects the first remaining page.
            if (xtraTabControlNetwork.TabPages.Count > 0)
                xtraTabControlNetwork.SelectedTabPage = xtraTabControlNetwork.TabPages[0];
        }

        /// <summary>
        /// 关闭xtraTabPage页
        /// </summary>
        private void xtraTabControlNetwork_CloseButtonClick(object sender, EventArgs e)
        {
            // The tab control passes `ClosePageButtonEventArgs` here, and its `Page` is the page
            // whose close button was clicked.
            DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs arg = e as DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs;
            DevExpress.XtraTab.XtraTabPage page = arg.Page as DevExpress.XtraTab.XtraTabPage;
            // The page is removed first. Its text is still readable afterwards for the flag
            // checks.
            xtraTabControlNetwork.TabPages.Remove(page);

            // Closing a CANopen or DeviceNet master page sets a static flag, which
            // `AddXtraTabPage` clears again when the page reopens.
            if (page.Text == "CANopen(CAN Master)")
            {
                ComStatic.IsCANopenMasterPageClosed = true;
            }
            else if (page.Text == "DeviceNet(Master)")
            {
                ComStatic.IsDeviceNetMasterPageClosed = true;
            }
        }


        /// <summary>
        /// Highlights the new tab, focuses the matching tree node, syncs the drawing's selection,
        /// and asks EtherCAT coupler and card pages to refresh their SDO data.
        /// </summary>
        private void xtraTabControlNetwork_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page != null)
            {
                // Only the previous page's header is reset to regular, and only when it was bold.
                if (e.PrevPage.Appearance.Header.Font.Bold)
                {
                    e.PrevPage.Appearance.Header.Font = new Font(e.PrevPage.Appearance.Header.Font, FontStyle.Regular);
                }

                e.Page.Appearance.Header.Font = new Font(e.Page.Appearance.Header.Font, FontStyle.Bold);

                //页面选择，树形控件节点也同时选中
                string text = e.Page.Text;
                // Card tabs have the form "Coupler_5:DI16_2". The card name is used as the node
                // name and the coupler's station as its number.
                if (text.Contains(':'))
                {
                    // A text with more than one colon returns here, before the tree sync and the
                    // SDO refresh.
                    var res = text.Split(':');
                    if (res.Length != 2) return;
                    var bigName = res[0];
                    var smallName = res[1];

                    // The station number is the suffix after the last underscore of the coupler
                    // part.
                    var findIndex = bigName.LastIndexOf('_');
                    var number = Convert.ToInt32(bigName.Substring(findIndex + 1));

                    SetNodeSelected(smallName,number);
                }
                else
                    SetNodeSelected(text);
                // Null arguments make the click handler sync the drawing's selection without
                // showing a menu.
                treeList_MouseClick(null, null);


                //页面刷新，页面上绑定的数据源变量要求启动周期更新
                if (e.Page.Controls.Count < 0) return;
                // Every page holds its control at index 0, and only coupler and card board pages
                // get an SDO refresh.
                Control c = e.Page.Controls[0];
                if (c is EtherCATIOCoupler)
                {
                    (c as EtherCATIOCoupler).RefreshSDO();

                }
                else if (c is EtherCATCardBoard)
                {
                    (c as EtherCATCardBoard).RefreshSDO();
                }
           }
        }

        /// <summary>
        /// 设置xtraTabPage标签为配置页面选中
        /// </summary>
        public void SetTabPageCfgSelect()
        {
            // Selects the designer's fixed configuration page.
            xtraTabControlNetwork.SelectedTabPage = xtraTabPageNetworkCfg;
        }
        #region 总线网络组态
        /// <summary>
        /// 组态配置文件保存
        /// </summary>
        /// <returns></returns>
        public bool SaveCfgToLocalFile()
        {
            // Saves each bus locally in the order CANopen, DeviceNet, EthernetIP, EtherCAT. The
            // first failure stops the rest and is returned.
            bool bRet = false;
            try
            {
                // Refreshes the network model before saving.
                networkConfigForm1.RefreshNetWork();
                // Each save receives whether its bus is checked in the CPU configuration form.
                bRet = CANopenDocHelper.SaveCANopenToLocal(networkConfigForm1.cpuConfigurationForm.IsCanopenChecked());
                if (!bRet)
                {
                    return bRet;
                }

                bRet = DeviceNetDocHelper.SaveDeviceNetToLocal(networkConfigForm1.cpuConfigurationForm.IsDeviceNetChecked());
                if (!bRet)
                {
                    return bRet;
                }

                bRet = EthernetIPHelper.SaveEthernetIPToLocal(networkConfigForm1.cpuConfigurationForm.IsEthernetIPChecked(), _controller);
                if (!bRet)
                {
                    return bRet;
                }

                // The EtherCAT result becomes the overall result when every earlier step
                // succeeded.
                bRet = EtherCATHelper.SaveEtherCATToLocal(_controller);
            }
            catch (Exception ex)
            {
                // Any exception prints a translated error, logs the details and returns false.
                FieldBusLogger.PrintTranslatedError(ex.Message);
                Logger.LogError(ex.ToString());
                return false;
            }
            return bRet;
        }
        /// <summary>
        /// 组态下载
        /// </summary>
        public void Download()
        {
            // Nothing is sent unless the local save succeeds first.
            if (!SaveCfgToLocalFile()) return;

            // When EtherCAT is enabled, slave counts are checked against the mechanism and
            // master/slave settings, and each mismatch asks whether to continue.
            if (networkConfigForm1.cpuConfigurationForm.IsEtherCATChecked())
            {
                int mechNum = 0;
                int followNum = 0;
                // Counts slaves by the function type derived from each product code. For example,
                // two `MECHUNIT` slaves against a `MechUnitsNum` of 3 triggers the prompt.
                for (int i = 0; i < GlobalEtherCAT.EtherCATSlavesCache.Count; i++)
                {
                    ECATFunctionType type =
                        EtherCATHelper.GetFunctionType(
                            GlobalEtherCAT.EtherCATSlavesCache[i].productCode.ToString());

                    if (type == ECATFunctionType.MECHUNIT)
                    {
                        mechNum++;
                    }
                    else if (type == ECATFunctionType.FOLLOWCRAFT)
                    {
                        followNum++;
                    }
                }

                if (mechNum != GlobalEtherCAT.MechUnitsNum)
                {
                    string content = DTOTools.GTR("组态配置中的伺服驱动器数量与机械单元配置数量不符\n是否继续下载？");
                    DialogResult r = CommFunClass.ShowDialogYesNo(content, MessageBoxIcon.Asterisk);
                    if (r != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // The follow-craft count is checked only while master/slave control is marked
                // valid.
                if (GlobalEtherCAT.FollowCraft.MasterSlaveIsValid)
                {
                    if (followNum != GlobalEtherCAT.FollowCraft.SlaveNum)
                    {
                        string content = DTOTools.GTR("当前已开启视觉一拖多主从控制功能，组态配置中的控制器从站数量与主从配置数量不符\n是否继续下载？");
                        DialogResult r = CommFunClass.ShowDialogYesNo(content, MessageBoxIcon.Asterisk);
                        if (r != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
            }

            WaitFormCustom wfc = new WaitFormCustom(this.ParentForm);
            try
            {
                wfc.ShowForm(DTOTools.GTR("网络组态下载..."), string.Empty);
                // Each helper gets the wait form's `CloseForm` through a static property, so it
                // can close the form itself.
                CANopenHelper.CloseForm = wfc.CloseForm;

                List<NetworkFieldBusInfo> networkFBusInfos = new List<NetworkFieldBusInfo>();
                // Buses are downloaded in the order CANopen, DeviceNet, EtherCAT, EthernetIP. A
                // null result closes the wait form and stops the rest.
                NetworkFieldBusInfo canInfo = CANopenHelper.DownloadCANopen(_controller, networkConfigForm1.cpuConfigurationForm.IsCanopenChecked());
                if (canInfo == null)
                {
                    wfc.CloseForm();
                    return;
                }

                DeviceNetHelper.CloseForm = wfc.CloseForm;
                NetworkFieldBusInfo deviceNetInfo = DeviceNetHelper.DownloadDeviceNet(_controller, networkConfigForm1.cpuConfigurationForm.IsDeviceNetChecked());
                if (deviceNetInfo == null)
                {
                    wfc.CloseForm();
                    return;
                }

                // Set by the EtherCAT download. When it comes back true, the user is told to
                // power-cycle the cabinet.
                bool isLightOn = false;
                EtherCATHelper.CloseForm = wfc.CloseForm;
                NetworkFieldBusInfo eCatInfo = EtherCATHelper.DownloadEtherCAT(_controller, networkConfigForm1.cpuConfigurationForm.IsEtherCATChecked(), ref isLightOn);
                if (eCatInfo == null)
                {
                    wfc.CloseForm();
                    return;
                }
                //窗口关闭，控制器发送通知，上位机刷新页面缓存数据, ECAT、EIP重新配置成功后重置为默认状态
                this.ECATStatusManage = true;
                // `ECATStatusManage` has just been set, after EtherCAT succeeded.
                // `EIPStatusManage` follows once EthernetIP succeeds.
                EthernetIPHelper.CloseForm = wfc.CloseForm;
                NetworkFieldBusInfo eip = EthernetIPHelper.DownloadEthernetIP(_controller, networkConfigForm1.cpuConfigurationForm.IsEthernetIPChecked());
                if (eip == null)
                {
                    wfc.CloseForm();
                    return;
                }
                this.EIPStatusManage = true;

                //CANopen、DeviceNet其配置文件的生成没有失败的请况
                warningMsgs.Clear();
                // All four results are checked together to decide success.
                networkFBusInfos.AddRange(new List<NetworkFieldBusInfo> { canInfo, deviceNetInfo, eCatInfo, eip });
                bool isSuccess = FieldBusHelper.IsDownloadNwSuccess(_controller, networkFBusInfos);
                wfc.CloseForm();
                if (isSuccess)
                {
                    FieldBusLogger.PrintTranslatedMessage("网络组态下载成功");
                    // When the EthernetIP configuration reports a change, the wait form is shown
                    // again and the calling thread sleeps for 10 seconds before a warning is
                    // printed.
                    if (eip.IsChanged == 1)
                    {
                        wfc.ShowForm(DTOTools.GTR("EIP重新配置连接中..."), DTOTools.GTR("请稍候..."));
                        System.Threading.Thread.Sleep(10000);
                        wfc.CloseForm();
                        FieldBusLogger.PrintTranslatedWarning("EIP连接重新配置，使能状态管理恢复为默认状态！");
                    }
                    if (isLightOn)
                        CommFunClass.ShowDialogOK(DTOTools.GTR("请将控制柜断电重启"), MessageBoxIcon.Asterisk);
                }
                else
                {
                    FieldBusLogger.PrintTranslatedError("网络组态下载失败");
                }

            }
            catch (Exception ex)
            {
                wfc.CloseForm();
                FieldBusLogger.PrintTranslatedError(ex.Message);
                Logger.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 上载并构建文件
        /// </summary>
        public void Upload(bool isShowMsg, bool isAutoUpload)
        {
            // Reads the fieldbus configuration back from the controller and rebuilds the local
            // networks. `isShowMsg` controls the wait form and all messages. `isAutoUpload` is
            // passed to the EtherCAT initialization.
            WaitFormCustom wfc = new WaitFormCustom(this.ParentForm);
            try
            {
                if (isShowMsg)
                {
                    wfc.ShowForm(DTOTools.GTR("组态配置文件正在上载..."), DTOTools.GTR("请稍候..."));
                }
                // The local JSON folder under the startup path is deleted and recreated before the
                // fetch.
                string zipPath = Path.Combine(Application.StartupPath, ComDataPath.FieldBusCfgJsonPath);
                FileHelper.DeleteAndCreateDirectory(zipPath);
                // The returned flags list which buses the controller reports. A null result stops
                // the upload.
                List<NetworkFieldBusFlag> uploadSuccessFlags = FieldBusHelper.UploadFieldBusCfg(_controller, isShowMsg);
                if (uploadSuccessFlags == null)
                {
                    if (isShowMsg)
                    {
                        wfc.CloseForm();
                        FieldBusLogger.PrintTranslatedError("组态获取失败");
                    }
                    return;
                }
                bool canSuccess = false;
                bool devSuccess = false;
                bool eipSuccess = false;

                foreach (NetworkFieldBusFlag flag in uploadSuccessFlags)
                {
                    // A bus whose JSON file fails to download is skipped, so its success flag
                    // stays false.
                    if (!FieldBusHelper.UploadFBusJsonFile(_controller, flag, isShowMsg)) continue;

                    switch (flag.Type)
                    {
                        // CANopen and DeviceNet are exclusive. When either one arrives while the
                        // other is checked in the CPU form, the other is unchecked and its success
                        // flag cleared.
                        case NetworkFieldBusType.CANOPEN:
                            if (networkConfigForm1.cpuConfigurationForm.IsDeviceNetChecked())
                            {
                                if (isShowMsg) FieldBusLogger.PrintTranslatedMessage("当前激活了CANopen总线，页面配置的DeviceNet将自动被移除");
                                networkConfigForm1.cpuConfigurationForm.SetDeviceNetUnchecked();
                                devSuccess = false;
                            }
                            canSuccess = true;
                            networkConfigForm1.InitCANopenNetwork();
                            break;
                        case NetworkFieldBusType.DEVICENET:
                            if (networkConfigForm1.cpuConfigurationForm.IsCanopenChecked())
                            {
                                if (isShowMsg) FieldBusLogger.PrintTranslatedMessage("当前激活了DeviceNet总线，页面配置的CANopen将自动被移除");
                                networkConfigForm1.cpuConfigurationForm.SetCANopenUnchecked();
                                canSuccess = false;
                            }
                            devSuccess = true;
                            networkConfigForm1.InitDeviceNetNetwork(DeviceNetJsonSorceType.COMMON);
                            break;
                        // Receiving an EIP configuration also enables EIP manage notifications.
                        case NetworkFieldBusType.EIP:
                            this.EIPStatusManage = true;
                            eipSuccess = true;
                            networkConfigForm1.InitEthernetIPNetwork(EthernetIPJsonSorceType.COMMON);
                            break;
                    }
                }

                // Any bus not received successfully is turned off in the CPU form.
                if (!eipSuccess) networkConfigForm1.cpuConfigurationForm.EthernetIPSelectedByUI(false);
                if (!canSuccess) networkConfigForm1.cpuConfigurationForm.SetCANopenUnchecked();
                if (!devSuccess) networkConfigForm1.cpuConfigurationForm.SetDeviceNetUnchecked();
                // EtherCAT notifications are enabled at this point whatever the EtherCAT outcome,
                // and printed warnings are forgotten.
                this.ECATStatusManage = true;
                warningMsgs.Clear();

                //下载下来的cfg以及cfg文件夹是新版本的
                if (EtherCATHelper.isLessThan26Version())
                {
                    // On the older-version path the EtherCAT files are fetched directly. Otherwise
                    // the controller is first asked to update them.
                    if (EtherCATHelper.UploadEtherCATFile(_controller))
                    {
                        EtherCATHelper.EtherCATFileCopy(_controller);
                        // The success message prints only when the network initializes and
                        // messages are enabled.
                        if (networkConfigForm1.InitEtherCATNetwork(isAutoUpload, _controller) && isShowMsg)
                            FieldBusLogger.PrintTranslatedMessage("EtherCAT组态获取成功");
                    }
                    else
                    {
                        if (isShowMsg) FieldBusLogger.PrintTranslatedError("EtherCAT组态获取失败");
                        return;
                    }
                }
                else
                {
                    if (EtherCATHelper.ToUpdate(_controller))
                    {
                        if (EtherCATHelper.UploadEtherCATFile(_controller))
                        {
                            EtherCATHelper.EtherCATFileCopy(_controller);
                            if (networkConfigForm1.InitEtherCATNetwork(isAutoUpload, _controller) && isShowMsg)
                                FieldBusLogger.PrintTranslatedMessage("EtherCAT组态获取成功");
                        }
                        else
                        {
                            if (isShowMsg) FieldBusLogger.PrintTranslatedError("EtherCAT组态获取失败");
                            return;
                        }
                    }
                    else
                    {
                        // The notify-update failure only prints an error. The earlier results stay
                        // in place.
                        if (isShowMsg) FieldBusLogger.PrintTranslatedError("通知控制器更新EtherCAT组态文件失败");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
            finally
            {
                // Closes the wait form on every path, including when it was never shown.
                wfc.CloseForm();
            }
        }

        /// <summary>
        /// 上载并构建文件，用于组态导出
        /// </summary>
        public List<NetworkFieldBusFlag> UploadForExport(bool isShowMsg)
        {
            // Fetches the controller's configuration into local files for export, without updating
            // any UI. It returns the list of buses received, which is empty on failure and never
            // null.
            try
            {
                // Uses the current working directory, which is where `ExportFileConnected` later
                // reads the master parameter file from.
                string zipPath = Path.Combine(Environment.CurrentDirectory, ComDataPath.FieldBusCfgJsonPath);
                FileHelper.DeleteAndCreateDirectory(zipPath);
                List<NetworkFieldBusFlag> uploadSuccessFlags = FieldBusHelper.UploadFieldBusCfg(_controller, isShowMsg);
                if (uploadSuccessFlags == null)
                {
                    if (isShowMsg) FieldBusLogger.PrintTranslatedError("导出异常！");
                    return new List<NetworkFieldBusFlag>();
                }

                // Per-file results are ignored, so the returned flags list the buses the
                // controller reported, not the files that arrived.
                foreach (NetworkFieldBusFlag flag in uploadSuccessFlags)
                {
                    FieldBusHelper.UploadFBusJsonFile(_controller, flag, isShowMsg);
                }

                // The EtherCAT files are fetched only after the controller confirms the update,
                // and they are copied locally after a successful fetch.
                if (EtherCATHelper.ToUpdate(_controller))
                {
                    if (EtherCATHelper.UploadEtherCATFile(_controller))
                    {
                        EtherCATHelper.EtherCATFileCopy(_controller);
                    }
                }

                return uploadSuccessFlags;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                return new List<NetworkFieldBusFlag>();
            }
        }
        #endregion

        /// <summary>
        /// 导入
        /// </summary>
        private void importFileBtn_Click(object sender, EventArgs e)
        {
            // Imports a zipped bus configuration. Each known file is sent to the controller, the
            // cabinet type is checked, and the EtherCAT folder is uploaded. Controller-side
            // validation decides the final dialog.
            try
            {
                // Needs operating authority on the controller. Without it, nothing happens.
                if (!FieldBusHelper.HasAuthority(_controller, true)) return;

                Logger.LogTranslatedOperation("点击 控制器参数配置->外设配置->主站总线配置->导入配置");

                // The temp folder is emptied before extracting, so only the chosen archive's files
                // are dispatched.
                string tempDir = ComDataPath.TempPath;
                FileHelper.DeleteAndCreateDirectory(tempDir);

                IMainViewPresenterService mainServ = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
                using (IInoFileDlg dlg = mainServ.CreateOpenFileDlg())
                {
                    dlg.Caption = DTOTools.GTR("导入配置文件");
                    dlg.ButtonOpenText = DTOTools.GTR("导入");
                    dlg.FileFilters = new List<string> { DTOTools.GTR("主站总线配置文件(.zip)") };

                    if (DialogResult.OK != dlg.ShowDialog())
                    {
                        FieldBusLogger.PrintTranslatedMessage("关闭了文件选择框");
                        return;
                    }

                    // The full archive path is built from the dialog's directory and the file
                    // name.
                    var sourceZipFile = Path.Combine(dlg.CurDiertory, dlg.FileName);
                    var fileName = dlg.FileName;

                    //解压到temp目录
                    if (!ZipHelper.Decompress(sourceZipFile, tempDir))
                    {
                        FieldBusLogger.PrintTranslatedError("主站总线配置文件解压失败，请确认文件是否正确");
                        return;
                    }

                    //获取Temp目录下所有的文件
                    List<string> paths = FileHelper.GetAllFilesPath(tempDir);
                    // A null file list means nothing was extracted.
                    if (paths == null)
                    {
                        FieldBusLogger.PrintTranslatedError("主站总线配置文件解压后未发现文件，请确认文件是否正确");
                        return;
                    }

                    // The archive must contain `FBusMasterParaCfg.jsn`. Otherwise the import stops
                    // with an error naming the missing file.
                    string NetworkParam = FileHelper.GetSpecialFileFullName(tempDir, "FBusMasterParaCfg.jsn");
                    if (string.IsNullOrWhiteSpace(NetworkParam))
                    {
                        var msg = string.Format(DTOTools.GTR("主站总线配置文件解压后发现缺失{0}，请确认文件是否正确"), "FBusMasterParaCfg.jsn");
                        FieldBusLogger.PrintError(msg);
                        return;
                    }
                    // Files are matched by exact name and handed to the bus helpers in the order
                    // they are listed. Unknown file names are ignored.
                    foreach (string path in paths)
                    {
                        if (Path.GetFileName(path) == ComDataPath.CANopenJsonFileName)
                        {
                            CANopenHelper.DownloadCANopenByImport(_controller, path);
                        }
                        else if (Path.GetFileName(path) == "devicenet.json")
                        {
                            DeviceNetHelper.DownloadDeviceNetByImport(_controller, path);
                        }
                        else if (Path.GetFileName(path) == "EtIPConfig.json")
                        {
                            EthernetIPHelper.DownloadEthernetIPByImport(_controller, path);
                        }
                        else if (Path.GetFileName(path) == FollowCraftResource.FileName)
                        {
                            // The follow-craft calibration file goes straight to its remote path
                            // by FTP, and a failure is only logged.
                            FileSyncModel fileParam = new FileSyncModel()
                            {
                                FileName = FollowCraftResource.FileName,
                                LocalFileFullPath = path,
                                RemoteFilePath = FollowCraftResource.RemoteCfgPath
                            };
                            FTPResponseType responseResult = FTPHelper.DownloadSingleFile(_controller.PathCode, fileParam);
                            if (responseResult != FTPResponseType.OK)
                            {
                                LogHelper.LogError("Import FieldBus FollowCraftCaliCfg.dat failed:" + responseResult);
                            }
                        }
                    }

                    // Folders are checked for the cabinet type and for the EtherCAT file folder.
                    List<string> dirs = FileHelper.GetAllDirs(tempDir);
                    if (dirs != null)
                    {
                        //机型检查
                        foreach (string dir in dirs)
                        {
                            // Inside a folder whose path contains "robotConfParameter", the first
                            // file whose path contains "master" decides the cabinet type. Without
                            // such a file the import ends silently.
                            if (dir.Contains("robotConfParameter"))
                            {
                                List<string> fileNames = FileHelper.GetAllFilesPath(dir);
                                if (fileNames != null)
                                {
                                    string filmName = fileNames.FirstOrDefault(f => f.Contains("master"));
                                    if (string.IsNullOrWhiteSpace(filmName))
                                    {
                                        return;
                                    }
                                    // A cabinet type mismatch prints an error and ends the import
                                    // before the EtherCAT upload and the success check.
                                    if (!MController.GetInstance().GetEtherCAT().IsMatchedCurrentBox(filmName))
                                    {
                                        FieldBusLogger.PrintTranslatedError("当前组态文件与控制柜类型不匹配，导入失败");
                                        return;
                                    }
                                }
                            }

                            // The folder named as the EtherCAT remote path is uploaded as a whole
                            // by FTP. A failure is only logged.
                            if (Path.GetFileName(dir) == ComDataPath.EtherCATFilesRemotePath)
                            {
                                FolderSyncModel item = new FolderSyncModel { LocalFolderPath = dir, RemoteFolderPath = ComDataPath.EtherCATFilesRemotePath };
                                FTPResponseType responseResult = FTPHelper.DownloadFiles(_controller.PathCode, item);
                                if (responseResult != FTPResponseType.OK)
                                {
                                    LogHelper.LogError("Import FieldBus ECAT failed:" + responseResult);
                                }
                            }
                        }
                    }

                    // The controller's verdict decides between the restart notice and the error
                    // dialog.
                    if (FieldBusHelper.IsImportNwSuccess(_controller))
                    {
                        CommFunClass.ShowDialogOK(DTOTools.GTR("主站总线配置导入成功，重启控制器生效"), MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        CommFunClass.ShowDialogError(DTOTools.GTR("主站总线配置导入失败，请重试"));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.ToString());
                CommFunClass.ShowDialogError(string.Format(DTOTools.GTR("主站总线配置导入失败：{0}"), ex.Message));
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void exportFileBtn_Click(object sender, EventArgs e)
        {
            // Exports the configuration as a zip. Connected controllers are read back first, and
            // offline exports use the local settings.
            WaitFormCustom wfc = new WaitFormCustom(this.ParentForm);
            try
            {
                wfc.ShowForm(DTOTools.GTR("正在导出..."), DTOTools.GTR("请稍候..."));
                string tempDir = ComDataPath.TempPath;
                FileHelper.DeleteAndCreateDirectory(tempDir);
                // The temp configuration folder is created if it is missing. `ExportFileConnected`
                // copies the master parameter file into it.
                if (!Directory.Exists(ComDataPath.TempConfPath))
                {
                    Directory.CreateDirectory(ComDataPath.TempConfPath);
                }

                // `ConfirmConnected(true, false)` decides the path. False exports from the local
                // configuration.
                if (!_controller.ConfirmConnected(true, false))
                {
                    Logger.LogTranslatedOperation("点击 控制器参数配置->外设配置->主站总线配置->导出配置");
                    ExportFileNoConnected(wfc);
                }
                else
                {
                    ExportFileConnected(wfc);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                CommFunClass.ShowDialogError(string.Format(DTOTools.GTR("主站总线配置导出失败：{0}"), ex.Message));
            }
            finally
            {
                // The wait form is closed here as well, after each export path has already closed
                // it before its save dialog.
                wfc.CloseForm();
            }
        }

        /// <summary>
        /// Offline export: saves the local configuration, then zips the buses checked in the CPU
        /// form.
        /// </summary>
        void ExportFileNoConnected(WaitFormCustom waitFormCustom)
        {
            // If any bus fails to save, no file is written.
            bool success = SaveCfgToLocalFile();
            if (!success)
            {
                return;
            }

            string zipFileName;
            // Six axes give the "-6" file name; any other axis count gives "-4".
            if (_controller.AxisCount == 6)
            {
                zipFileName = "FBusMasterCfg-6";
            }
            else
            {
                zipFileName = "FBusMasterCfg-4";
            }
            bool isCanopenChecked = networkConfigForm1.cpuConfigurationForm.IsCanopenChecked();
            bool isDevicenetChecked = networkConfigForm1.cpuConfigurationForm.IsDeviceNetChecked();
            bool isEipChecked = networkConfigForm1.cpuConfigurationForm.IsEthernetIPChecked();

            List<NetworkFieldBusType> fBusTypeList = FieldBusHelper.GetNwFbusTypeForNoConnect(isCanopenChecked, isDevicenetChecked, isEipChecked);
            // The wait form is closed before the save dialog opens.
            waitFormCustom.CloseForm();

            ExportFile(zipFileName, fBusTypeList);
        }

        /// <summary>
        /// Connected export: reads the configuration back, copies the master parameter file,
        /// fetches the EtherCAT configuration, and zips the buses the controller reported.
        /// </summary>
        void ExportFileConnected(WaitFormCustom waitFormCustom)
        {
            if (!FieldBusHelper.HasConnect(_controller)) return;
            Logger.LogTranslatedOperation("点击 控制器参数配置->外设配置->主站总线配置->导出配置");
            // Always a list, possibly empty, so the loop below needs no null check.
            List<NetworkFieldBusFlag> uploadSuccessFlags = UploadForExport(false);

            string uploadJsonFilePath = Path.Combine(ComDataPath.FBusMasterParaCfgJsonPath, "FBusMasterParaCfg.jsn");
            // If the controller's master parameter file can't be read, only a warning is printed
            // and the export continues without it.
            if (FieldBusHelper.IsJsonUploadSuccess(_controller, uploadJsonFilePath))
            {
                string fbusMasterFile = Path.Combine(Environment.CurrentDirectory, ComDataPath.FieldBusCfgJsonPath, "FBusMasterParaCfg.jsn");
                File.Copy(fbusMasterFile, Path.Combine(ComDataPath.TempConfPath, "FBusMasterParaCfg.jsn"), true);
            }
            else
            {
                FieldBusLogger.PrintTranslatedWarning("获取网络组态主站配置文件失败");
            }

            // Fetches the EtherCAT configuration file from the controller.
            EtherCATHelper.UploadEtherCATCfgFile(_controller);

            string zipFileName;
            if (_controller.AxisCount == 6)
            {
                zipFileName = "FBusMasterCfg-6";
            }
            else
            {
                zipFileName = "FBusMasterCfg-4";
            }
            // When the electrical box type reported is 6, the "-northwind" name replaces the
            // axis-based name.
            ushort machineType = 0;
            MController.GetInstance().GetEtherCAT().GetElectrixBoxType(ref machineType);
            if (6 == machineType)
            {
                zipFileName = "FBusMasterCfg-6-northwind";
            }

            waitFormCustom.CloseForm();

            List<NetworkFieldBusType> fBusTypeList = new List<NetworkFieldBusType>();
            // The bus types come from the upload flags, not from the CPU form's checkboxes.
            foreach (var flag in uploadSuccessFlags) fBusTypeList.Add(flag.Type);

            ExportFile(zipFileName, fBusTypeList);

        }

        /// <summary>
        /// Asks for a destination, compresses the prepared files into the temp folder under the
        /// current directory, and copies the zip there.
        /// </summary>
        private void ExportFile(string zipFileName, List<NetworkFieldBusType> fieldBusTypes)
        {
            IMainViewPresenterService mainServ = ServiceLocator.Instance().GetService<IMainViewPresenterService>();
            using (IInoFileDlg dlg = mainServ.CreateSaveFileDlg())
            {
                dlg.Caption = DTOTools.GTR("导出配置文件");
                dlg.ButtonOpenText = DTOTools.GTR("确定");
                dlg.EditBoxLabelName = DTOTools.GTR("文件名");
                // The dialog is pre-filled with the chosen zip name.
                dlg.FileName = zipFileName;
                dlg.FileFilters = new List<string> { DTOTools.GTR("主站总线配置文件(.zip)") };

                if (DialogResult.OK != dlg.ShowDialog())
                    return;

                var destination = Path.Combine(dlg.CurDiertory, dlg.FileName);
                var zipsoucepath = Path.Combine(Environment.CurrentDirectory, "temp");

                var xmlFileName = EtherCATHelper.GetXmlFileName(_controller);

                FBusCompressModel compressModel = new FBusCompressModel()
                {
                    ZipFileName = zipFileName,
                    ActivatedFieldBusTypes = fieldBusTypes,
                    EcatXmlFileName = xmlFileName
                };
                // A compression failure prints an error, but the copy still happens whenever a
                // file with the zip name is in the temp folder.
                bool res = FieldBusHelper.CompressFBusConfigFiles(compressModel);

                if (!res)
                {
                    FieldBusLogger.PrintTranslatedError("主站总线配置文件压缩失败");
                }
                if (File.Exists(Path.Combine(zipsoucepath, zipFileName)))
                {
                    // An existing destination is overwritten only on Yes. No and Cancel leave it
                    // as it was, with no message.
                    if (File.Exists(destination))
                    {
                        DialogResult dr = CommFunClass.ShowDialogYesNoCancel(DTOTools.GTR("当前文件已存在，是否覆盖？"), MessageBoxIcon.Asterisk);
                        if (dr == DialogResult.Yes)
                        {
                            File.Copy(Path.Combine(zipsoucepath, zipFileName), destination, true);
                            FieldBusLogger.PrintTranslatedMessage("主站总线配置导出成功");
                        }
                    }
                    else
                    {
                        File.Copy(Path.Combine(zipsoucepath, zipFileName), destination, true);
                        FieldBusLogger.PrintTranslatedMessage("主站总线配置导出成功");
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the constructor's subscriptions, clears the network form and the data of all four
        /// buses, releases the presenter's service and the registered forms, and disposes the MVVM
        /// context.
        /// </summary>
        private void NwCfgView_Disposed(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribes the same three handlers the constructor added, so the controller's
                // events no longer reach this disposed view.
                var robotControllerEvent = MController.GetInstance().GetRobotControllerEvents();
                robotControllerEvent.SignalECATSlaveManageStatusChanged -= OnUpdateECATSlaveManageStatus;
                robotControllerEvent.SignalEIPSlaveManageStatusChanged -= OnUpdateEIPSlaveManageStatus;
                MController.GetInstance().GetConnection().ConnectionStatusChanged -= connectStatusChanged;
                this.networkConfigForm1.Clear();
                // With no argument, `clearGlobalData` clears CANopen, EtherCAT, DeviceNet and
                // EthernetIP.
                clearGlobalData();
                _presenter.RemoveService();
                UserControlHelper.DeleteAllForm();

                // The context is set to null after disposal, so the handler added by
                // `DoAfterDisposed` skips it.
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
            }
        }

        /// <summary>
        /// Clears the global data of one bus. `DBT_NULL`, the default, clears all four. Other bus
        /// types clear nothing.
        /// </summary>
        private void clearGlobalData(DevBusType devBusType = DevBusType.DBT_NULL)
        {
            switch (devBusType)
            {
                case DevBusType.DBT_CONTROLLER:
                    break;
                case DevBusType.DBT_CANOPEN:
                    GlobalCANopen.ClearCANopen();
                    break;
                case DevBusType.DBT_ETHERCAT:
                    GlobalEtherCAT.ClearEtherCAT();
                    break;
                case DevBusType.DBT_ETHERNETIP:
                    GlobalEthernetIP.ClearEthernetIP();
                    break;
                case DevBusType.DBT_BRANEZA_MOTOR_CTRL:
                    break;
                case DevBusType.DBT_RTEX:
                    break;
                case DevBusType.DBT_FOCUS_LINK:
                    break;
                case DevBusType.DBT_LOCAL_MOTOR_CTRL:
                    break;
                case DevBusType.DBT_EMI2:
                    break;
                case DevBusType.DBT_USER_IO:
                    break;
                case DevBusType.DBT_SRVPACK:
                    break;
                case DevBusType.DBT_DEVICENET:
                    GlobalDeviceNet.ClearDeviceNet();
                    break;
                case DevBusType.DBT_NULL:
                    GlobalCANopen.ClearCANopen();
                    GlobalEtherCAT.ClearEtherCAT();
                    GlobalDeviceNet.ClearDeviceNet();
                    GlobalEthernetIP.ClearEthernetIP();
                    break;
            }
        }

        /// <summary>
        /// 修改节点ID（站号）
        /// </summary>
        public void UpdateNodeId(int curNodeId, int newNodeId, string curName, string newName, HwDevType hwDevType)
        {
            // A station number change is applied to the drawing, then to the tree node's name,
            // then to the matching tab text.
            networkConfigForm1.UpdateDevStationNo(curNodeId, newNodeId, hwDevType);
            UpdateSlaverNodeName(newNodeId, curName, newName, hwDevType);
            updateXtraTabPageName(curName, newName, hwDevType);
        }

        #region 外设配置菜单


        #region DeviceNet
        /// <summary>
        /// Scans the DeviceNet bus. It needs authority and returns when the master is already
        /// running.
        /// </summary>
        private void mnuDeviceNetScan_Click(object sender, EventArgs e)
        {
            try
            {
                if (!FieldBusHelper.HasAuthority(_controller, true)) return;
                Logger.LogTranslatedOperation("控制器参数配置->外设配置->主站总线配置->DeviceNet扫描");
                if (DeviceNetHelper.IsMasterRunnig(_controller)) return;

                // The scan calls back into `InitDeviceNetNetwork` to rebuild the DeviceNet network
                // from what it finds.
                DeviceNetDocHelper.Scan(_controller, networkConfigForm1.InitDeviceNetNetwork);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }
        #endregion


        #region 以太网IP EIP
        /// <summary>
        /// Scans the EtherNet/IP bus after the user confirms that the device description files have
        /// been imported.
        /// </summary>
        private void mnuEIPScan_Click(object sender, EventArgs e)
        {
            try
            {
                if (!FieldBusHelper.HasAuthority(_controller, true)) return;
                DialogResult r = CommFunClass.ShowDialogYesNo(UITools.GTR("请确保被扫描设备的eds文件已经导入，否则无法识别。是否继续？"), MessageBoxIcon.Asterisk);
                if (r != DialogResult.Yes) return;

                Logger.LogTranslatedOperation("控制器参数配置->外设配置->主站总线配置->EtherNet/IP扫描");
                // Cleared so that warnings raised during this scan print even if they printed
                // before.
                warningMsgs.Clear();
                EthernetIPHelper.Scan(_controller, networkConfigForm1.InitEthernetIPNetwork);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex.ToString());
                FieldBusLogger.PrintTranslatedError(ex.Message);
            }
        }
        #endregion

        #endregion

        #region IView 接口实现
        public IPresenter<IView> Presenter { get; private set; }

        /// <summary>
        /// Appends one coloured, time-stamped line to the message box and scrolls to it. Empty
        /// messages and a disposed box are ignored.
        /// </summary>
        public void SetMessage(InoLogLevel level, string msg)
        {
            try
            {
                if (textMessage.IsDisposed)
                {
                    LogHelper.LogMessage("textMessage IsDisposed！");
                    return;
                }

                //过滤NULL或空行
                if (string.IsNullOrEmpty(msg))
                    return;

                // For example, "Scan done" at 14:05:09 becomes the level's header, then "14:05:09
                // Scan done", then a line break.
                msg = _presenter.HeaderDict[level] + DateTime.Now.ToString("HH:mm:ss") + " " + msg + "\r\n";
                // The caret moves to the end and the colour is set there before appending, so the
                // new text takes the level's colour.
                textMessage.Select(textMessage.TextLength, 0);

                if (textMessage.SelectionColor != _presenter.ColorDict[level])
                {
                    textMessage.Select(textMessage.TextLength, 0);
                    textMessage.SelectionColor = _presenter.ColorDict[level];
                }

                // `AppendText` adds the line at the end. Moving the caret to the end again and
                // calling `ScrollToCaret` keeps the newest line visible.
                textMessage.AppendText(msg);
                textMessage.Select(textMessage.TextLength, 0);
                textMessage.ScrollToCaret();
            }
            catch (Exception exc)
            {
                Logger.LogException(exc);
                FieldBusLogger.PrintError(exc.Message);
            }
        }

        public void DoDataBind()
        {

        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {

        }


        /// <summary>
        /// Adds a second `Disposed` handler. It disposes the context only when it is still set, so
        /// it does nothing when `NwCfgView_Disposed` has already disposed it.
        /// </summary>
        public void DoAfterDisposed()
        {
            this.Disposed += (sender, args) =>
            {
                if (_mvvmContext != null)
                    _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }
        #endregion


        #region ECAT IONode添加节点后更新树及页面


        /// <summary>
        /// Callback from the IO coupler page. It opens a card board page, or selects the existing
        /// page with this name.
        /// </summary>
        public void AddECATCardBoardPage(string name, EtherCATCardBoardInfo cardBoard)
        {
            EtherCATCardBoard page = new EtherCATCardBoard(name, cardBoard);
            if (page != null) AddXtraTabPage(name, page, HwDevType.HDV_ETHERCAT_MODULE);
        }

        /// <summary>
        /// Closes a card's tab and renumbers the other card tabs of the same coupler.
        /// </summary>
        public void DeleteECATCardBoardPage(string name, string parentName)
        {
            // Closing also removes any tab whose text contains this name followed by a colon, and
            // selects the parent page if it is open.
            DeleteXtraTabPage(name, parentName);

            // Renumbering happens only when a parent name is given.
            if (parentName != "")
            {
                int index = name.LastIndexOf('_');
                int slotNum = Convert.ToInt32(name.Substring(index + 1));

                // For example, deleting "RTU_5:DI16_3" renames "RTU_5:AO4_4" to "RTU_5:AO4_3".
                // Only tab text changes, not the page name.
                for (int i = xtraTabControlNetwork.TabPages.Count - 1; i >= 0; i--)
                {
                    var page = xtraTabControlNetwork.TabPages[i];
                    if (page.Text.Contains(parentName + ":"))
                    {
                        index = page.Text.LastIndexOf('_');
                        int num = Convert.ToInt32(page.Text.Substring(index + 1));
                        if (num > slotNum)
                        {
                            string tabName = page.Text.Substring(0, index + 1);
                            page.Text = tabName + (num - 1).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Callback from the IO coupler page. `AddNode` adds a card tree node, and any other
        /// operation removes and renumbers.
        /// </summary>
        public void ModifyCardBoardAction(EtherCATHelper.NodeModifyModel modifyModel)
        {
            if (modifyModel == null) return;

            if (modifyModel.NodeOperate == EtherCATHelper.NodeOperate.AddNode)
            {
                AddTreeNode(BusMsType.EtherCAT_CardBoard, modifyModel);
            }
            else
            {
                DeleteCardBoardNode(modifyModel);
            }

        }

        #endregion
    }
}
