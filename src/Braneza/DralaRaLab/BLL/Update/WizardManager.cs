/*
 * Drives a page-by-page update wizard. Pages are registered once, each holding its previous and
 * next node, and navigation moves a current-node pointer and raises an event so the UI can show
 * the new page. The package type, install range and install way are shared state; each of their
 * setters rewires the prev/next links of the affected pages, so later Next and Prev calls follow
 * the chosen path. One process-wide instance is created lazily and dropped by ClearData, which
 * also notifies listeners. Wait-form calls go to an optional injected display service and do
 * nothing without it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class WizardManager : IWizardManager
    {
        #region 构造函数
        /// <summary>
        /// The constructor writes backing fields directly rather than through the property setters.
        /// Every setter ends in RefreshNodeConnection, which indexes pages that are not registered
        /// yet and would throw KeyNotFoundException on the empty dictionary.
        /// </summary>
        public WizardManager()
        {
            _curNode = WizardNode.Start;
            _pageDic = new Dictionary<WizardNode, IWizardPage>();
            _strServoSoftPathArr.Clear();

            _strVerFilesFolder = "";
            _strVerSrcPackName = "";
            _strVerReleaseFolderName = "";

            _verPackType = RobotVerPackageType.OnlyRcPack;
            // The initial state pairs OnlyRcPack with InsRcServo, and RefreshNodeConnection
            // changes no links for that pair, so the WizardRules defaults hold until a setter
            // picks another combination.
            _installRange = RobotInstallRange.InsRcServo;
            _rcInstallType = RobotControllerInstalWay.Net;
        } 
        #endregion

        #region 单例模式 
        /// <summary>
        /// Double-checked locking: the unlocked null test skips the lock once an instance exists,
        /// and the second test inside the lock stops two threads that both saw null from each
        /// creating an instance.
        /// </summary>
        public static WizardManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new WizardManager();
                        }
                    }
                }

                return instance;
            }
        } 
        #endregion



        #region 公有方法

        /// <summary>
        /// 设置页面列表
        /// </summary>
        /// <param name="pageList"></param>
        public void SetPageList(List<IWizardPage> pageList)
        {
            // A node that is already registered is skipped, so the first page given for a node
            // wins and a repeated call only adds new nodes; each added page has its PrevNode and
            // NextNode overwritten with the WizardRules defaults.
            foreach (IWizardPage p in pageList)
            {
                if (_pageDic.Keys.Contains(p.Node)) continue;

                _pageDic.Add(p.Node, p);

                p.PrevNode = WizardRules.GetDefaultPrev(p.Node);
                p.NextNode = WizardRules.GetDefaultNext(p.Node);
            }
        }

        #endregion

        #region 接口方法
        Dictionary<WizardNode, IWizardPage> _pageDic;

        public IWizardPage CurrentPage
        {
            // This throws KeyNotFoundException when the current node has no registered page, for
            // example Start before SetPageList has added it.
            get { return _pageDic[_curNode]; }
        }

        public IWizardPage NextPage
        {
            // A Null or unregistered next node makes this lookup throw KeyNotFoundException, so
            // check CanNext before reading it.
            get { return _pageDic[CurrentPage.NextNode]; }
        }

        /// <summary>
        /// 完成当前页面
        /// </summary>
        public void PageCompleted()
        {
            // Calling this on Finish, whose next link is Null, does nothing, so pages can report
            // completion without checking whether they are last.
            if (CanNext())
                Next();
        }
        #endregion

        #region 私有公用子方法
        WizardNode _curNode;
        /// <summary>
        /// The node is stored before the event fires, so handlers find the new page through
        /// CurrentPage; both sender and arguments are null.
        /// </summary>
        public void ActivatePage(WizardNode type)
        {
            _curNode = type;
            
            ActivateNextPage(type, null);
        }

        /// <summary>
        /// 返回前一个页面
        /// </summary>
        /// <returns></returns>
        public bool CanPrev()
        {
            // Going back is blocked by an unregistered current node, a Null previous link, or a
            // page whose CanReturn is false.
            if (!_pageDic.Keys.Contains(_curNode))
            {
                return false;
            }

            if (_pageDic[_curNode].PrevNode == WizardNode.Null)
            {
                return false;
            }

            return CurrentPage.CanReturn;
        }

        /// <summary>
        /// 返回前一个页面
        /// </summary>
        public void Prev()
        {
            // No check is made here. If the link is Null or unregistered, _curNode takes that
            // value and the next CurrentPage read throws, so callers test CanPrev first.
            this.ActivatePage(_pageDic[_curNode].PrevNode);
        }

        /// <summary>
        /// 回到下一个页面
        /// </summary>
        /// <returns></returns>
        public bool CanNext()
        {
            // Going forward also needs the page's IsComplete flag, so a page that never sets it
            // keeps Next blocked.
            if (!_pageDic.Keys.Contains(_curNode))
            {
                return false;
            }

            if (_pageDic[_curNode].NextNode == WizardNode.Null)
            {
                return false;
            }

            return CurrentPage.IsComplete;
        }

        /// <summary>
        /// 前往下一个页面
        /// </summary>
        public void Next()
        {
            // Like Prev, this trusts that CanNext was checked and activates whatever node the link
            // holds.
            this.ActivatePage(_pageDic[_curNode].NextNode);
        }

        /// <summary>
        /// 判断是否可以最小化
        /// </summary>
        /// <returns></returns>
        public bool CanMinimize()
        {
            return true;
        }

        /// <summary>
        /// 最小化
        /// </summary>
        public void Minimize()
        {
            // MinimizeForm is raised with a null sender and null args.
            MinimizeForm(null, null);
        }

        /// <summary>
        /// 判断是否可以关闭
        /// </summary>
        /// <returns></returns>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close(bool isClosing)
        {
            // isClosing is passed boxed as the sender of CloseForm, so handlers cast sender to
            // bool to read it.
            CloseForm(isClosing, null);
        }

        /// <summary>
        /// 激活页面通知
        /// </summary>
        public event EventHandler ActivateNextPage;

        /// <summary>
        /// 最小化通知
        /// </summary>
        public event EventHandler MinimizeForm;

        /// <summary>
        /// 关闭通知
        /// </summary>
        public event EventHandler CloseForm;
        /// <summary>
        /// 关闭主窗体通知
        /// </summary>
        public event EventHandler FormBeClosed;

       
        #endregion

        #region 成员变量
        /// <summary>
        /// This is created lazily by Instance and set back to null by ClearData.
        /// </summary>
        private static WizardManager instance = null;
        /// <summary>
        /// Lock object used only by the Instance getter.
        /// </summary>
        private static readonly object obj = new object();
        private string _strVerSrcPackName;
        private string _strVerReleaseFolderName;
        private string _strVerFilesFolder;

        public string VerSrcPackName
        {
            get { return _strVerSrcPackName; }
            set{ _strVerSrcPackName = value; }
        }

        public string VerReleaseFolderName
        {
            get{return _strVerReleaseFolderName;}
            set { _strVerReleaseFolderName = value; }
        }

        public string VerFilesFolder
        {
            get{return _strVerFilesFolder;}
            set{_strVerFilesFolder = value;}
        }

        public List<string> ServoSoftPath
        {
            get{return _strServoSoftPathArr;}
            // Assigning a list also recomputes VerPackageType, which resets InstallRange and
            // rewires links. For example, a list holding one existing file gives RcServoPack and
            // InsRcServo, so the path becomes VersionSelect, RangeSelect, ServoBurn, RcNet,
            // Finish. Later edits to the same list object do not re-run this check.
            set
            {
                _strServoSoftPathArr = value;

                if (HasServoFile())
                { VerPackageType = RobotVerPackageType.RcServoPack; }
                else
                { VerPackageType = RobotVerPackageType.OnlyRcPack; }
            }
        }

        public string[] MachineList { get; set; }

        #endregion

        #region 安装范围相关
        private List<string> _strServoSoftPathArr = new List<string>();

        /// <summary>
        /// Only entries naming existing files count, and File.Exists is false for directories, so a
        /// list of folders returns false; an empty list returns false without touching the disk.
        /// </summary>
        public bool HasServoFile()
        {
            //如果为空
            if (_strServoSoftPathArr.Count == 0)
            { return false; }

            //如果任一文件名为软件包路径的文件中并存在
            foreach (string x in _strServoSoftPathArr)
            {
                if (System.IO.File.Exists(x))
                {
                    return true;
                }
            }

            //如果以上都不满足
            return false;
        }

        RobotVerPackageType _verPackType;   //窗体2、窗体3
        /// <summary>
        /// 安装版本包范围
        /// </summary>
        public RobotVerPackageType VerPackageType
        {
            get { return _verPackType; }
            // Choosing the package type overwrites the install range (OnlyRcPack gives OnlyInsRc,
            // RcServoPack gives InsRcServo) but leaves the install way alone, so set this before
            // InstallRange or the chosen range is lost.
            set
            {
                _verPackType = value;
                if (_verPackType == RobotVerPackageType.OnlyRcPack)
                {
                    _installRange = RobotInstallRange.OnlyInsRc;
                }
                else
                {
                    _installRange = RobotInstallRange.InsRcServo;
                }
                //刷新服务包类型影响的页面跳转节点
                RefreshVerPackTypeConnection();
            }
        }

        private void RefreshVerPackTypeConnection()
        {
                //刷新以上若干节点之间的跳转关系
                RefreshNodeConnection();
        }

        RobotInstallRange _installRange;    //窗体3、（窗体3-2）伺服烧录窗体、窗体4-1或窗体4-2
        /// <summary>
        /// 安装范围
        /// </summary>
        public RobotInstallRange InstallRange
        {
            get { return _installRange; }
            set
            {
                // Setting the range also forces the install way back to Net before rewiring, so
                // for a USB choice to survive RcInstallType must be set after InstallRange.
                _installRange = value;
                this._rcInstallType = RobotControllerInstalWay.Net;
                // 刷新范围影响的页面跳转节点
                RefreshInstallRangeConnection();
            }
        }

        private void RefreshInstallRangeConnection()
        {
                //刷新以上若干节点之间的跳转关系
                RefreshNodeConnection();
        }

        RobotControllerInstalWay _rcInstallType;    //窗体4-1、窗体4-2
        /// <summary>
        /// 控制器安装途径
        /// </summary>
        public RobotControllerInstalWay RcInstallType
        {
            get { return _rcInstallType; }
            set
            {
                // The install way changes the rewiring outcome only when the range is OnlyInsRc;
                // for other ranges the same links are written again.
                _rcInstallType = value;
                // 刷新途径影响的页面跳转节点
                RefreshRcInstallTypeConnection();
            }
        }

        private void RefreshRcInstallTypeConnection()
        {
                // 刷新以上三个节点之间的跳转关系
                RefreshNodeConnection();
        }

        /// <summary>
        /// 刷新页面节点跳转关系
        /// </summary>
        private void RefreshNodeConnection()
        {
            // Both directions of every link on the chosen path are rewritten, so Prev retraces
            // exactly what Next followed. Every node named in the branch taken must be registered,
            // or the indexer throws KeyNotFoundException. Combinations without a case, such as
            // None, or OnlySafeHardware under OnlyRcPack, change nothing, and pages off the chosen
            // path keep their earlier links.
            switch (_verPackType)
            {
                // 只安装第一个版本软件包中的控制器
                case RobotVerPackageType.OnlyRcPack:
                    switch (_installRange)
                    {
                        // 只安装第一个版本软件包中的控制器
                        case RobotInstallRange.OnlyInsRc:
                            switch (_rcInstallType)
                            {
                                // 使用SD卡安装控制器
                                case RobotControllerInstalWay.Usb:
                                    // Without servo files the range page is
                                    // RangeSelectWithoutServo instead of RangeSelect; the USB
                                    // trace is VersionSelect, RangeSelectWithoutServo,
                                    // RcInstallSelect, RcUsb, Finish.
                                    this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelectWithoutServo;
                                    this._pageDic[WizardNode.RangeSelectWithoutServo].PrevNode = WizardNode.VersionSelect;
                                    this._pageDic[WizardNode.RangeSelectWithoutServo].NextNode = WizardNode.RcInstallSelect;
                                    // On this USB path RcInstallSelect points back to
                                    // RangeSelectWithoutServo, as in the Net branch below.
                                    this._pageDic[WizardNode.RcInstallSelect].PrevNode = WizardNode.RangeSelectWithoutServo;
                                    this._pageDic[WizardNode.RcInstallSelect].NextNode = WizardNode.RcUsb;
                                    this._pageDic[WizardNode.RcUsb].PrevNode = WizardNode.RcInstallSelect;
                                    this._pageDic[WizardNode.RcUsb].NextNode = WizardNode.Finish;
                                    this._pageDic[WizardNode.Finish].PrevNode = WizardNode.RcUsb;
                                    break;
                                // 使用网络安装控制器
                                case RobotControllerInstalWay.Net:
                                    this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelectWithoutServo;
                                    this._pageDic[WizardNode.RangeSelectWithoutServo].PrevNode = WizardNode.VersionSelect;
                                    // With the Net method the range page goes to RcInstallSelect,
                                    // then on to RcNet.
                                    this._pageDic[WizardNode.RangeSelectWithoutServo].NextNode = WizardNode.RcInstallSelect;
                                    this._pageDic[WizardNode.RcInstallSelect].PrevNode = WizardNode.RangeSelectWithoutServo;
                                    this._pageDic[WizardNode.RcInstallSelect].NextNode = WizardNode.RcNet;
                                    this._pageDic[WizardNode.RcNet].PrevNode = WizardNode.RcInstallSelect;
                                    this._pageDic[WizardNode.RcNet].NextNode = WizardNode.Finish;
                                    this._pageDic[WizardNode.Finish].PrevNode = WizardNode.RcNet;
                                    break;
                            }
                            break;
                        // 只升级第一个版本软件包中的伺服 --> 历史兼容
                        case RobotInstallRange.OnlyInsServo:        //不可能到达
                            break;
                        // 升级整机(适合于RTC版虚拟机机型的安装)
                        case RobotInstallRange.InsRcServo:          //不可能到达
                            break;
                        // 产生指定型号机型的软件包
                        case RobotInstallRange.MakeSpecifiedRobotTypePack:
                            // Making a package for a given robot type skips install-way selection
                            // entirely: VersionSelect, RangeSelectWithoutServo,
                            // MakeSpecifiedRobotTypePack, Finish.
                            this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelectWithoutServo;
                            this._pageDic[WizardNode.RangeSelectWithoutServo].PrevNode = WizardNode.VersionSelect;

                            this._pageDic[WizardNode.RangeSelectWithoutServo].NextNode = WizardNode.MakeSpecifiedRobotTypePack;
                            this._pageDic[WizardNode.MakeSpecifiedRobotTypePack].PrevNode = WizardNode.RangeSelectWithoutServo;
                            this._pageDic[WizardNode.MakeSpecifiedRobotTypePack].NextNode = WizardNode.Finish;

                            this._pageDic[WizardNode.Finish].PrevNode = WizardNode.MakeSpecifiedRobotTypePack;
                            break;
                    }
                    break;
                // 包含两个版本软件包与运动控制器的安装包
                case RobotVerPackageType.RcServoPack:

                    switch (_installRange)
                    {
                        // 只安装第一个版本软件包中的控制器
                        case RobotInstallRange.OnlyInsRc:
                            switch (_rcInstallType)
                            {
                                // 使用SD卡安装控制器
                                case RobotControllerInstalWay.Usb:
                                    // With servo files the same controller-only path runs through
                                    // RangeSelect, and this is the only range in this branch that
                                    // reads the install way.
                                    this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelect;
                                    this._pageDic[WizardNode.RangeSelect].PrevNode = WizardNode.VersionSelect;
                                    this._pageDic[WizardNode.RangeSelect].NextNode = WizardNode.RcInstallSelect;
                                    this._pageDic[WizardNode.RcInstallSelect].PrevNode = WizardNode.RangeSelect;
                                    this._pageDic[WizardNode.RcInstallSelect].NextNode = WizardNode.RcUsb;
                                    this._pageDic[WizardNode.RcUsb].PrevNode = WizardNode.RcInstallSelect;
                                    this._pageDic[WizardNode.RcUsb].NextNode = WizardNode.Finish;
                                    this._pageDic[WizardNode.Finish].PrevNode = WizardNode.RcUsb;
                                    break;
                                // 使用网络安装控制器
                                case RobotControllerInstalWay.Net:
                                    this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelect;
                                    this._pageDic[WizardNode.RangeSelect].PrevNode = WizardNode.VersionSelect;
                                    this._pageDic[WizardNode.RangeSelect].NextNode = WizardNode.RcInstallSelect;
                                    this._pageDic[WizardNode.RcInstallSelect].PrevNode = WizardNode.RangeSelect;
                                    this._pageDic[WizardNode.RcInstallSelect].NextNode = WizardNode.RcNet;
                                    this._pageDic[WizardNode.RcNet].PrevNode = WizardNode.RcInstallSelect;
                                    this._pageDic[WizardNode.RcNet].NextNode = WizardNode.Finish;
                                    this._pageDic[WizardNode.Finish].PrevNode = WizardNode.RcNet;
                                    break;
                            }
                            break;
                        // 只升级第一个版本软件包中的伺服
                        case RobotInstallRange.OnlyInsServo:
                            // Servo only: VersionSelect, RangeSelect, ServoBurn, Finish, with no
                            // controller install page.
                            this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.RangeSelect].PrevNode = WizardNode.VersionSelect;
                            this._pageDic[WizardNode.RangeSelect].NextNode = WizardNode.ServoBurn;
                            this._pageDic[WizardNode.ServoBurn].PrevNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.ServoBurn].NextNode = WizardNode.Finish;
                            this._pageDic[WizardNode.Finish].PrevNode = WizardNode.ServoBurn;
                            break;
                        // 升级整机(适合于RTC版虚拟机机型的安装)
                        case RobotInstallRange.InsRcServo:
                            // The whole machine burns the servo first and then always installs the
                            // controller over the network, whatever _rcInstallType holds:
                            // RangeSelect, ServoBurn, RcNet, Finish.
                            this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.RangeSelect].PrevNode = WizardNode.VersionSelect;
                            this._pageDic[WizardNode.RangeSelect].NextNode = WizardNode.ServoBurn;
                            this._pageDic[WizardNode.ServoBurn].PrevNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.ServoBurn].NextNode = WizardNode.RcNet;
                            this._pageDic[WizardNode.RcNet].PrevNode = WizardNode.ServoBurn;
                            this._pageDic[WizardNode.RcNet].NextNode = WizardNode.Finish;
                            this._pageDic[WizardNode.Finish].PrevNode = WizardNode.RcNet;
                            break;
                        // 产生指定型号机型的软件包
                        case RobotInstallRange.MakeSpecifiedRobotTypePack:
                            this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.RangeSelect].PrevNode = WizardNode.VersionSelect;
                            this._pageDic[WizardNode.RangeSelect].NextNode = WizardNode.MakeSpecifiedRobotTypePack;
                            this._pageDic[WizardNode.MakeSpecifiedRobotTypePack].PrevNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.MakeSpecifiedRobotTypePack].NextNode = WizardNode.Finish;
                            this._pageDic[WizardNode.Finish].PrevNode = WizardNode.MakeSpecifiedRobotTypePack;
                            break;
                        // 只升级功能安全模块
                        case RobotInstallRange.OnlySafeHardware:
                            // The safety-hardware and FPGA ranges each insert one dedicated page
                            // between RangeSelect and Finish.
                            this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.RangeSelect].PrevNode = WizardNode.VersionSelect;
                            this._pageDic[WizardNode.RangeSelect].NextNode = WizardNode.SafeHardware;
                            this._pageDic[WizardNode.SafeHardware].PrevNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.SafeHardware].NextNode = WizardNode.Finish;
                            this._pageDic[WizardNode.Finish].PrevNode = WizardNode.SafeHardware;
                            break;
                        // 只升级fpga模块
                        case RobotInstallRange.OnlyFPGA:
                            this._pageDic[WizardNode.VersionSelect].NextNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.RangeSelect].PrevNode = WizardNode.VersionSelect;
                            this._pageDic[WizardNode.RangeSelect].NextNode = WizardNode.FPGA;
                            this._pageDic[WizardNode.FPGA].PrevNode = WizardNode.RangeSelect;
                            this._pageDic[WizardNode.FPGA].NextNode = WizardNode.Finish;
                            this._pageDic[WizardNode.Finish].PrevNode = WizardNode.FPGA;
                            break;
                    }
                    break;
            }
        }

        #endregion

        #region 刷新主窗体相关
        public void RefreshPageSwitchButton()
        {
            // All four forwarding methods return quietly when no PopupService has been injected,
            // so the wizard runs without a display service.
            if (_mainformService == null)
            {
                return;
            }
             _mainformService.UpdatePageSwitchButton();
        }        

        public void PopupWaitForm(string caption = "")
        {
            if (_mainformService == null)
            {
                return;
            }
            _mainformService.PopupMessageForm(caption);
        }

        public void UpdateDescription(string description)
        {
            if (_mainformService == null)
            {
                return;
            }
            _mainformService.UpdateCaption(description);
        }

        public void CloseWaitForm()
        {
            if (_mainformService == null)
            {
                return;
            }
            _mainformService.ClsoeMessageForm();
        }
 
        #region 包含订阅的依赖注入属性成员
        IMainFormService _mainformService;
        /// <summary>
        /// Set-only; the stored service is read only by the four forwarding methods above.
        /// </summary>
        public IMainFormService PopupService
        {
            set
            {
                _mainformService = value;
            }
        }
        #endregion
        #endregion

        #region 升级附加参数
        //控制器软件包类型
        public SoftPackageType SoftPackageType { get; set; }

        //新版软件包参数版本
        public string ParamPackageVersion { get; set; }

        //包文件类型
        public PackageFileType PackageFileType { get; set; }

        public string ParamFolderPath { get; set; }

        //机器人参数文件父文件夹路径
        public string RobotParamFilesFolder { get; set; }

        //机器人参数文件父文件夹路径
        public string RobotSafeParamFilesFolder { get; set; }

        //控制器参数文件父文件夹路径
        public string ControllerParamFilesFolder { get; set; }

        //参数范围文件父文件夹路径
        public string ParamRangeFilesFolder { get; set; }

        //参数版本文件
        public string ParamVersionFilePath { get; set; }

        //机器人名称映射关系文件路径
        public string RobotNameMappingFilePath { get; set; }

        //DSP固件映射关系
        public string DspFwMappingFilePath { get; set; }

        //DSP固件列表
        public string DspFwListFilePath { get; set; }

        //DSP参数列表
        public string DspPfListFilePath { get; set; }

        //部分安装时选择的安装文件的路径
        public string InstallFileVerName { get; set; }
        //安装安全参数包的标志
        public bool SafeParaPackageFlag { get; set; }

        #endregion

        #region 升级结束做的事情
        /// <summary>
        /// 清理数据
        /// </summary>
        public void ClearData()
        {
            // Listeners receive FormBeClosed before the singleton is dropped. Afterwards Instance
            // builds a fresh manager with default state and no pages, while holders of the old
            // reference still see its pages and handlers.
            FormClosed();
            instance = null;
        }

        /// <summary>
        /// 窗体关闭通知
        /// </summary>
        private void FormClosed()
        {
            // The event is raised only while the singleton is set and a handler is attached, so a
            // second ClearData call raises nothing.
            if (instance != null && FormBeClosed != null)
            { FormBeClosed(null, null); }
        }
        #endregion
    }
}
