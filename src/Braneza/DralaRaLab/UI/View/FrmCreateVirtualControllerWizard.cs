/*
 * Runs a three-step DevExpress wizard for creating a virtual controller. The steps are a name and
 * system version, then product, model and cabinet, then a read-only summary. Each user action goes
 * to a presenter, which the MVVMContext builds with this form as its constructor argument.
 * Buttons, combo boxes and the name box raise private events through TriggerEvent, and the
 * presenter handles each one. The presenter reads and writes the inputs through properties that
 * map straight onto controls. Nothing in this form assigns PageIndex. Back and Next set
 * _isSwitchPage so that the page change PageIndex makes can pass the tab control's Selecting
 * guard. The constructor order matters: controls, then the context, then event wiring, then view
 * setup, then the Disposed hook that undoes the wiring.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using static Braneza.DralaRaLab.UI.View.EventTrigger;
using System.Linq;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 创建新的虚拟控制器向导窗体
    /// </summary>
    public class FrmCreateVirtualControllerWizard : XtraForm,
        ICreateVirtualControllerWizardAttrView
    {
        #region 成员变量
        /// <summary>
        /// Owns the presenter instance. It is created in InitMvvmContext, and
        /// FrmCreateVirtualControllerWizardDisposed disposes it and sets it to null.
        /// </summary>
        MVVMContext _mvvmContext;
        /// <summary>
        /// Cached by DoDataBind, so the same instance is used for every subscription and for the
        /// matching unsubscription.
        /// </summary>
        CreateVirtualControllerWizardtAttrPresenter _presenter = null;
        /// <summary>
        /// One slot per wizard step. PageIndex must stay in 0 to 2.
        /// </summary>
        XtraTabPage[] tabPages = new XtraTabPage[3];
        /// <summary>
        /// 当前显示的TabPageIndex
        /// </summary>
        private int _pageIndex = 0;

        /// <summary>
        /// Backing store for SystemPath only. No control shows this value.
        /// </summary>
        private string _systemPath;

        /// <summary>
        /// 是否已创建装置成功
        /// </summary>
        private bool _isCreateFinish = false;

        /// <summary>
        /// 虚拟器存储文件夹路径
        /// </summary>
        private string _storePath;

        /// <summary>
        /// 系统版本列表
        /// </summary>
        private List<string> _systemVersions = new List<string>();

        /// <summary>
        /// 机器人类型列表
        /// </summary>
        private List<RobotDevice> _robotTypes = new List<RobotDevice>();

        /// <summary>
        /// 机器人柜型列表
        /// </summary>
        private List<RobotDevice> _robotCabinetTypes = new List<RobotDevice>();


        /// <summary>
        /// Product names are copied from this list into cmbProduct.Items as plain strings, so the
        /// combo's indexes match positions in this list.
        /// </summary>
        private List<RobotDevice> _robotProducts = new List<RobotDevice>();

        /// <summary>
        /// 虚拟控制器列表（UI展示的）
        /// </summary>
        private List<VirtualController> _virtualControllers = new List<VirtualController>();
        /// <summary>
        /// True only between a Back or Next click and the page change that follows.
        /// </summary>
        private bool _isSwitchPage = false;
        /// <summary>
        /// Index in RobotTypes of the model last chosen by the user.
        /// </summary>
        private int _lastIndexItem = 0;
        /// <summary>
        /// Page on which cmbRoboType last changed. It is used to tell a user pick from a rebind.
        /// </summary>
        private int _lastPageIndex = 0;
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 虚拟控制器创建向导的构造函数
        /// </summary>
        /// <param name="param">窗体参数</param>
        public FrmCreateVirtualControllerWizard(DocumentInfo param)
        {
            //获取当前控制器
            Controller = param.Tag as Controller;

            //初始化控件构建
            InitializeComponent();
            //初始化mvvm
            InitMvvmContext();
            //绑定控件
            DoDataBind();
            //初始化窗体
            InitView(param);
            //释放处理
            DoAfterDisposed();
        }
        /// <summary>
        /// Runs after DoDataBind. Controller is assigned again from the same param the constructor
        /// already used.
        /// </summary>
        private void InitView(DocumentInfo param)
        {

            //设置窗体标识
            Name = param.Name;
            //设置窗体标签
            Text = param.Text;
            //保存当前设备
            Controller = param.Tag as Controller;
            // The array order must match the tab order, because PageIndex is used directly as the
            // index into it.
            tabPages[0] = tabRoboVerionPage;
            tabPages[1] = tabDeviceTypePage;
            tabPages[2] = tabDeviceDeatalPage;
            // Replaces the caption set from param.Text a few lines above, so the window shows the
            // localized wizard title whatever the caller passed.
            this.Text = DTOTools.GTR("新建虚拟控制器向导");
            // These buttons cannot take focus, so clicking them does not move focus out of
            // txtDeviceName and fire its Leave event.
            btnCancel.AllowFocus = false;
            btnBack.AllowFocus = false;
            btnBackForward.AllowFocus = false;
            btnSure.AllowFocus = false;

        }

        /// <summary>
        /// 关闭窗体等待框
        /// </summary>
        public void CloseFrameWaiting()
        {
        }

        /// <summary>
        /// 释放相关资源
        /// </summary>
        public void DoAfterDisposed()
        {
            // The handler is attached once, here, and it removes every presenter subscription made
            // in DoDataBind.
            this.Disposed += FrmCreateVirtualControllerWizardDisposed;
        }

        /// <summary>
        /// Only configures the context. The presenter instance is obtained afterwards through
        /// GetViewModel in DoDataBind.
        /// </summary>
        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext
            {
                ViewModelConstructorParameter = this,
                ViewModelType = typeof(CreateVirtualControllerWizardtAttrPresenter)
            };
        }

        /// <summary>
        /// Interface member with no body in this view, so calls have no visible effect.
        /// </summary>
        public void ShowFrameWaiting(string caption, string description)
        {
        }

        /// <summary>
        /// Interface member with no body in this view. A refresh request changes nothing on the
        /// form.
        /// </summary>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }
        #endregion

        #region 页面数据
        #region 界面输入绑定

        /// <summary>
        /// The setter does no range check. A value outside 0 to 2 matches no case, and
        /// tabPages[PageIndex] then throws after _pageIndex has already been updated.
        /// </summary>
        public int PageIndex {

            get { return _pageIndex; }
            set
            {
                _pageIndex = value;
                // Each page sets the buttons it needs. Page 2 is the summary, so its labels are
                // filled from the current inputs here, each time the page is entered.
                switch (_pageIndex)
                {
                    case 0:
                        // Next is enabled on page 0 without checking the name. InputIsValid can
                        // disable it again on the next text change.
                        btnFinish.Enabled = btnBack.Enabled = false;
                        btnNext.Enabled = true;
                        break;
                    case 1:
                        // Next stays disabled until a real product is picked, meaning neither the
                        // placeholder entry nor empty text.
                        btnNext.Enabled = RobotProduct != VirtualController.tstrMakeaChoice && RobotProduct != "";
                        btnBack.Enabled = true;
                        btnFinish.Enabled = false;
                        break;
                    case 2:
                        btnNext.Enabled = false;
                        btnFinish.Enabled = true;
                        lblDeviceName.Text = DeviceName;
                        lblSystemPath.Text = StorePath;
                        // Shows the displayed text of cmbProduct, which is a product Name copied
                        // from RobotProducts.
                        lblProduct.Text = RobotProduct; ;
                        lblRoboName.Text = RobotType;
                        lblControllerVersion.Text = SystemVersion;
                        lblRoboCobinetType.Text = RobotCabinetType;
                        break;
                }
                // The flag is cleared only after the tab has been selected, so the Selecting
                // handler sees this as a switch made by the wizard and lets it through.
                tabCreateDevice.SelectedTabPage = tabPages[PageIndex];
                 // Reset here as well, so a Back or Next that did not change the selected tab
                 // still leaves header clicks blocked.
                 _isSwitchPage = false;
            }


        }
        /// <summary>
        /// 正在操作的控制器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// This view always reports a fixed local endpoint, and values written to it are discarded.
        /// </summary>
        public string Ip { 
            get { return "127.0.0.1"; } 
            set { } }
        
        /// <summary>
        /// Fixed value as with Ip. The setter discards what it is given.
        /// </summary>
        public ushort Port {
            get { return 3333; } 
            set { 
            } }

        /// <summary>
        /// Write-only, and the value is dropped.
        /// </summary>
        public string Msg { 
            set {
            } 
        }

        public string DeviceName { 
            get {
                // Returns the raw text, which is the watermark prompt itself while the user has
                // typed nothing.
                return txtDeviceName.Text;
                
            }
            set {
                // Setting Text raises TextChanged at once, so validation sets Black or Red before
                // the check below runs. When the value equals the watermark, the gray then
                // replaces that color.
                txtDeviceName.Text=value;
                // Only the watermark text is shown in gray. Other text keeps the color set by
                // InputIsValid.
                if (txtDeviceName.Text == Watermark)
                    txtDeviceName.ForeColor = Color.Gray;
            }
        }
        public  string SystemVersion { 
            get { return cmbSystemVersion.Text; } 
            set { cmbSystemVersion.Text = value; } }

        public string RobotType { get { return cmbRoboType.Text; } set { cmbRoboType.Text = value; } }

        public string RobotCabinetType {
            get { return cmbRoboCobinetType.Text;  }
            set { cmbRoboCobinetType.Text = value; } }
        #endregion

        #region 界面数据交互
        public IPresenter<IView> Presenter => _mvvmContext.GetViewModel<CreateVirtualControllerWizardtAttrPresenter>(); 
        /// <summary>
        /// Binding the new list as DataSource replaces the items. An empty list leaves the combo
        /// with no choice.
        /// </summary>
        public List<string> SystemVersions { get { return _systemVersions; } set { _systemVersions = value; cmbSystemVersion.DataSource = _systemVersions; } }

        public List<RobotDevice> RobotTypes { get { return _robotTypes; }
            set {
                try
                {
                    // The caller's list is sorted in place before binding. An ordinal compare puts
                    // upper case before lower case, so "Z1" comes before "a1".
                    value.Sort((x, y) => string.Compare(x.DeviceName, y.DeviceName, StringComparison.Ordinal));   //这里是个关键地方。平时逻辑层都看不到。可以自己按照自己的规则排序
                    // The sorted list becomes the field, so the FindIndex call in
                    // cmbRoboType_SelectedIndexChanged searches in the same order the combo shows.
                    _robotTypes = value;
                    cmbRoboType.DataSource = _robotTypes;
                    cmbRoboType.DisplayMember = "DeviceName";
                    // Restores the model that was last picked by the user. Any exception here,
                    // including an index outside the new list, is swallowed, and the combo keeps
                    // whatever the binding left.
                    cmbRoboType.SelectedIndex = _lastIndexItem;

                }
                catch (Exception)
                {

                }
            
            } }
        /// <summary>
        /// Unlike RobotTypes, this list is neither sorted nor given a restored selection, so the
        /// combo follows the caller's order.
        /// </summary>
        public List<RobotDevice> RobotCabinetTypes { get { return _robotCabinetTypes; }
            set { _robotCabinetTypes = value;cmbRoboCobinetType.DataSource= _robotCabinetTypes; cmbRoboCobinetType.DisplayMember = "DeviceName";
            }
        }

        /// <summary>
        /// Plain store read back by the presenter. Nothing on the form shows it.
        /// </summary>
        public string SystemPath {
            get {
                return _systemPath;
            }
            set {
                _systemPath = value;
              }
        }
        /// <summary>
        /// 存储文件路径
        /// </summary>
        public string StorePath {
            get {
                return _storePath;

            }
            set {
                _storePath = value;
            }
        }

        /// <summary>
        /// Always reports not connected, and assignments are ignored.
        /// </summary>
        public bool IsConnected { 
            get {
                return false;
            } set {
            } 
        }

        /// <summary>
        /// UI展示的虚拟控制器列表
        /// </summary>
        public List<VirtualController> VirtualControllers { 
            get { return _virtualControllers; } 
            set { _virtualControllers = value; } 
        }

        /// <summary>
        /// Maps to txtSystemPath, which the designer makes read-only and hidden.
        /// </summary>
        public string VersionPath { get { return txtSystemPath.Text; } set { txtSystemPath.Text = value; } }

        /// <summary>
        /// 创建完成
        /// </summary>
        public bool IsCreateFinish { get { return _isCreateFinish; } set { _isCreateFinish = value; } }

        /// <summary>
        /// The getter returns the shown text of cmbProduct, which can be the placeholder or ""
        /// while nothing real is chosen.
        /// </summary>
        public string RobotProduct
        {
            get {
               
                    return cmbProduct.Text; }
            set {
                // Only these three names map to an item, by fixed position in the product list.
                // Any other value leaves the selection unchanged. The positions must match the
                // order of RobotProducts.
                switch (value)
                {
                    case "ArticulatedArm_A":
                        // For example, "ArticulatedArm_A" selects index 1, so the list needs at
                        // least two items. "Scara_R" needs four, and a shorter list makes
                        // SelectedIndex throw ArgumentOutOfRangeException.
                        cmbProduct.SelectedIndex = 1;

                        break;
                    case "Scara_A":
                        cmbProduct.SelectedIndex = 2;
                        break;
                    case "Scara_R":
                        cmbProduct.SelectedIndex = 3;
                        break;
                }
            }
        }

        public List<RobotDevice> RobotProducts { get { return _robotProducts; }
            set
            {
                // The old items are cleared first, so setting the list twice does not duplicate
                // entries.
                cmbProduct.Items.Clear(); _robotProducts = value;
                // One string per product in list order. For four products, Items become their
                // Names at indexes 0 to 3.
                string[] strArr = new string[_robotProducts.Count()];  
                for (int i=0;i<_robotProducts.Count();i++)
                {
                    strArr[i] = _robotProducts[i].Name;
                }

                cmbProduct.Items.AddRange(strArr);
                // Selects the first entry, which needs at least one product in the list. This also
                // raises SelectedIndexChanged and so re-evaluates btnNext.
                cmbProduct.SelectedIndex = 0;

            }
        }
        /// <summary>
        /// Write-only. The presenter decides validity and this setter only shows it.
        /// </summary>
        public bool InputIsValid
        {

            // Red text and a disabled Next mark a rejected name. The message is logged each time
            // the name is rejected, which can be on every keystroke.
            set {
                if (value)
                {
                    // Black also replaces the gray watermark color whenever the current text is
                    // accepted.
                    txtDeviceName.ForeColor = Color.Black;
                    btnNext.Enabled = true;
                }
                else
                {
                    txtDeviceName.ForeColor = Color.Red;
                    btnNext.Enabled = false;
                    Logger.PrintMessage(DTOTools.GTR("名称仅允许输入数字和英文字符，请重新输入"));
                }
            }
        }
        /// <summary>
        /// The getter returns the localized prompt, while the setter writes into the text box. The
        /// presenter compares the text against this getter to tell the watermark apart from typed
        /// input.
        /// </summary>
        public string Watermark { get { return DTOTools.GTR("默认名称为机器人型号"); } set { txtDeviceName.Text = value; } }
        #endregion

        #endregion

        #region 事件定义

        /// <summary>
        /// Each event has a single subscriber, the matching presenter method. Each is raised
        /// through TriggerEvent with null sender and null arguments.
        /// </summary>
        private event EventHandler BtnNextPageClickEvent;
        private event EventHandler BtnBackForwardPageClickEvent;
        private event EventHandler BtnSureClickEvent;
        private event EventHandler BtnSelecteChagedEvent;
        private event EventHandler BtnSelecteRoboTypeChagedEvent;
        private event EventHandler BtnInputIsVaildEvent;
        private event EventHandler TxtEnterEvent;
        private event EventHandler TxtLeaveEvent;

        #endregion

        #region 数据绑定
        /// <summary>
        /// 绑定按钮的点击事件
        /// </summary>
        public void DoDataBind()
        {
            // The presenter is created by the MVVM context with this form as its constructor
            // argument, so InitMvvmContext must run first.
            _presenter = _mvvmContext.GetViewModel<CreateVirtualControllerWizardtAttrPresenter>();
            // Every subscription here has a matching removal in
            // FrmCreateVirtualControllerWizardDisposed. A new one needs its removal added there
            // too.
            BtnNextPageClickEvent += _presenter.NextPage;
            BtnBackForwardPageClickEvent += _presenter.BackForwardPage;
            // The presenter loads its data when the form first loads, after the constructor has
            // finished. Until then the combo boxes have no items.
            this.Load += _presenter.LoadData;//窗体事件
            BtnSureClickEvent += _presenter.Sure;
            BtnSelecteChagedEvent += _presenter.SelecteChaged;
            BtnSelecteRoboTypeChagedEvent += _presenter.BtnSelecteRoboTypeChaged;
            BtnInputIsVaildEvent+= _presenter.BtnInputIsVaild;
            TxtEnterEvent += _presenter.TxtEnter;
            TxtLeaveEvent += _presenter.TxtLeave;
        }

        /// <summary>
        /// 窗体销毁事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void FrmCreateVirtualControllerWizardDisposed(object sender, EventArgs args)
        {
            // These mirror DoDataBind so the presenter holds no handlers after the form is gone.
            // The context is disposed last because the handlers above still reference its
            // presenter.
            BtnNextPageClickEvent -= _presenter.NextPage;
            BtnBackForwardPageClickEvent -= _presenter.BackForwardPage;
            this.Load -= _presenter.LoadData;//窗体事件
            BtnSureClickEvent -= _presenter.Sure;
            BtnSelecteChagedEvent -= _presenter.SelecteChaged;
            BtnSelecteRoboTypeChagedEvent -= _presenter.BtnSelecteRoboTypeChaged;
            BtnInputIsVaildEvent -= _presenter.BtnInputIsVaild;
            TxtEnterEvent -= _presenter.TxtEnter;
            TxtLeaveEvent -= _presenter.TxtLeave;
            // Runs after the unsubscriptions, so the presenter is no longer referenced by this
            // form's events when its context goes away.
            _mvvmContext?.Dispose();
            _mvvmContext = null;
        }
      

        #endregion

        #region 点击事件
        /// <summary>
        /// Explicit interface mapping onto Form.Name, which InitView sets from param.Name.
        /// </summary>
        string IView.Name { get => base.Name; set => base.Name = value; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller sees Cancel rather than OK.
            Close();
            
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Set before the presenter changes PageIndex, or the tab control would cancel the
            // switch.
            _isSwitchPage = true;
            TriggerEvent(BtnBackForwardPageClickEvent, null, null);
            
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Same reason as Back: the flag must be set before the presenter moves the page.
            // _lastPageIndex is moved ahead so that cmbRoboType_SelectedIndexChanged can tell that
            // the page changed.
            _isSwitchPage = true;
            // Back does not lower this counter. After Back, for example from page 1 to page 0, the
            // two values differ until the next model change copies PageIndex into _lastPageIndex.
            _lastPageIndex++;
            TriggerEvent(BtnNextPageClickEvent, null, null);
         
            // Puts the product picked before Next back into the combo, in case the presenter
            // refilled the items while changing the page.
            cmbProduct.Text = _lastSelecteRoboProduct;
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Raised with no check here. btnFinish is only enabled on page 2, so this runs only
            // from the summary.
            TriggerEvent(BtnSureClickEvent, null, null);
            // Setting DialogResult before Close lets a modal caller read OK. Sure is triggered
            // first, so the presenter finishes before the form closes.
            DialogResult = DialogResult.OK; //改变窗体为模态对话框返回值为OK，关闭窗体时不报异常
            Close();

        }
        /// <summary>
        /// Null until cmbProduct first raises SelectedIndexChanged. btnNext_Click writes it back
        /// into cmbProduct.Text after moving the page.
        /// </summary>
        string _lastSelecteRoboProduct;
        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            // Same rule as page 1 of PageIndex, applied again whenever the product changes. The
            // text is also saved so btnNext_Click can restore it.
            btnNext.Enabled = RobotProduct != VirtualController.tstrMakeaChoice && RobotProduct != ""; 
            _lastSelecteRoboProduct = cmbProduct.Text.ToString();
            TriggerEvent(BtnSelecteChagedEvent, null, null);
           
        }

        /// <summary>
        /// When the combo text matches no model, FindIndex returns -1 and that value is saved. The
        /// next RobotTypes rebind then sets SelectedIndex to -1, which clears the selection.
        /// </summary>
        private void cmbRoboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A choice is remembered only when the user picks on the same page. When the page has
            // just changed, the event comes from the list being rebound, so only the page is
            // recorded and the saved index is kept. RobotTypes restores that index on the next
            // rebind.
            if (PageIndex == _lastPageIndex)
                _lastIndexItem = RobotTypes.FindIndex(d => d.DeviceName == cmbRoboType.Text);
            else
                _lastPageIndex = PageIndex;
            // Raised in both branches, so the presenter hears rebinds as well as user picks.
            TriggerEvent(BtnSelecteRoboTypeChagedEvent, null, null);


        }

        /// <summary>
        /// Together with tabCreateDevice_MouseClick, this makes PageIndex the only way to change
        /// the visible step.
        /// </summary>
        private void tabCreateDevice_Selecting(object sender, TabPageCancelEventArgs e)
        {
            // Any tab change not started by Back or Next is cancelled, so clicking a tab header
            // cannot skip or revisit steps. Pages with an index above 2 do not exist in this
            // control, so only indexes 0 to 2 are blocked.
            if (!_isSwitchPage)
            {
                if (!(e.PageIndex > 2))
                {
                    e.Cancel = true;
                }

            }
        }

        private void tabCreateDevice_MouseClick(object sender, MouseEventArgs e)
        {
            // A mouse click on the tab control clears the flag, so later header clicks are blocked
            // again.
            _isSwitchPage = false;
        }

        /// <summary>
        /// 设备的名字
        /// </summary>
        private void txtDeviceName_TextChanged(object sender, EventArgs e)
        {
         
            // Validation runs on every text change, including text set by the code through
            // DeviceName or Watermark.
            TriggerEvent(BtnInputIsVaildEvent, null, null);
        }

        /// <summary>
        /// TxtEnter runs whenever the name box gains focus, including by keyboard Tab.
        /// </summary>
        private void txtDeviceName_Enter(object sender, EventArgs e)
        {
            TriggerEvent(TxtEnterEvent, null, null);
        }

        /// <summary>
        /// Because the wizard buttons cannot take focus, Leave fires only when focus moves to
        /// another focusable control or the form.
        /// </summary>
        private void txtDeviceName_Leave(object sender, EventArgs e)
        {
            TriggerEvent(TxtLeaveEvent, null, null);
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Never assigned in this form, so the check in Dispose finds null and only base.Dispose
        /// runs.
        /// </summary>
        private IContainer components = null;

        private SimpleButton btnBackForward;
        private SimpleButton btn_Cancel;
        private SimpleButton btnSure;
        private SimpleButton btnNextPage;
        private SplitContainer spl_CreateDeviceRegion;
        private XtraTabPage tabPageNewController;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Headers sit on the left. Selecting and MouseClick handlers are attached below to keep
        /// navigation under the wizard's control.
        /// </summary>
        private XtraTabControl tabCreateDevice;
        private XtraTabPage tabRoboVerionPage;
        private ComboBox cmbSystemVersion;
        private Label label5;
        private TextBox txtSystemPath;
        private Label label6;
        /// <summary>
        /// Starts gray with the localized prompt text, the same key the Watermark getter returns.
        /// </summary>
        private TextBox txtDeviceName;
        private Label label4;
        private Label label3;
        private XtraTabPage tabDeviceTypePage;
        /// <summary>
        /// DropDownList style, so Text is always an item's DeviceName or empty, and never free
        /// text.
        /// </summary>
        private ComboBox cmbRoboType;
        private ComboBox cmbRoboCobinetType;
        private Label label7;
        private Label label9;
        private Label label10;
        private XtraTabPage tabDeviceDeatalPage;
        private Label label8;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupControl groupSpeed;
        private Label lblRoboName;
        private Label lblDeviceName;
        private Label lblRoboCobinetType;
        private Label lblControllerVersion;
        private Label lblSystemPath;
        private Label label22;
        private Label label17;
        private Label label21;
        private Label label20;
        private Label label15;
        private Label label13;
        private Label label11;
        private SimpleButton btnBack;
        private SimpleButton btnCancel;
        private SimpleButton btnFinish;
        private SimpleButton btnNext;
        /// <summary>
        /// Holds plain strings filled by RobotProducts rather than a bound data source.
        /// </summary>
        private ComboBox cmbProduct;
        private Label lblProduct;
        private Label label2;
        private Label label1;

        /// <summary>
        /// base.Dispose raises the Disposed event, which runs
        /// FrmCreateVirtualControllerWizardDisposed and removes the presenter wiring.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs first in the constructor, so every control exists before InitView and the presenter
        /// touch them. txtDeviceName.Text is set before its TextChanged handler is attached, so no
        /// validation event fires during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBackForward = new SimpleButton();
            this.btn_Cancel = new SimpleButton();
            this.btnSure = new SimpleButton();
            this.btnNextPage = new SimpleButton();
            this.spl_CreateDeviceRegion = new SplitContainer();
            this.tabPageNewController = new XtraTabPage();
            this.splitContainer1 = new SplitContainer();
            this.tabCreateDevice = new XtraTabControl();
            this.tabRoboVerionPage = new XtraTabPage();
            this.cmbSystemVersion = new ComboBox();
            this.label5 = new Label();
            this.txtSystemPath = new TextBox();
            this.label6 = new Label();
            this.txtDeviceName = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.tabDeviceTypePage = new XtraTabPage();
            this.cmbProduct = new ComboBox();
            this.cmbRoboType = new ComboBox();
            this.cmbRoboCobinetType = new ComboBox();
            this.label7 = new Label();
            this.label1 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.tabDeviceDeatalPage = new XtraTabPage();
            this.label8 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupSpeed = new GroupControl();
            this.lblProduct = new Label();
            this.lblRoboName = new Label();
            this.lblDeviceName = new Label();
            this.lblRoboCobinetType = new Label();
            this.lblControllerVersion = new Label();
            this.label22 = new Label();
            this.label17 = new Label();
            this.label21 = new Label();
            this.label2 = new Label();
            this.label20 = new Label();
            this.label15 = new Label();
            this.label13 = new Label();
            this.label11 = new Label();
            this.lblSystemPath = new Label();
            this.btnBack = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.btnFinish = new SimpleButton();
            this.btnNext = new SimpleButton();
            ((ISupportInitialize)(this.spl_CreateDeviceRegion)).BeginInit();
            this.spl_CreateDeviceRegion.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.tabCreateDevice)).BeginInit();
            this.tabCreateDevice.SuspendLayout();
            this.tabRoboVerionPage.SuspendLayout();
            this.tabDeviceTypePage.SuspendLayout();
            this.tabDeviceDeatalPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.groupSpeed)).BeginInit();
            this.groupSpeed.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBackForward
            // 
            this.btnBackForward.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBackForward.Enabled = false;
            this.btnBackForward.Location = new Point(321, 6);
            this.btnBackForward.Name = "btnBackForward";
            this.btnBackForward.Size = new Size(117, 35);
            this.btnBackForward.TabIndex = 12;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Cancel.Location = new Point(191, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(117, 35);
            this.btn_Cancel.TabIndex = 13;
            // 
            // btnSure
            // 
            this.btnSure.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSure.Enabled = false;
            this.btnSure.Location = new Point(580, 6);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new Size(117, 35);
            this.btnSure.TabIndex = 12;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNextPage.Location = new Point(450, 6);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new Size(117, 35);
            this.btnNextPage.TabIndex = 13;
            // 
            // spl_CreateDeviceRegion
            // 
            this.spl_CreateDeviceRegion.BackColor = Color.White;
            this.spl_CreateDeviceRegion.Dock = DockStyle.Fill;
            this.spl_CreateDeviceRegion.FixedPanel = FixedPanel.Panel2;
            this.spl_CreateDeviceRegion.Location = new Point(0, 0);
            this.spl_CreateDeviceRegion.Margin = new Padding(0);
            this.spl_CreateDeviceRegion.Name = "spl_CreateDeviceRegion";
            this.spl_CreateDeviceRegion.Orientation = Orientation.Horizontal;
            this.spl_CreateDeviceRegion.Size = new Size(705, 608);
            this.spl_CreateDeviceRegion.SplitterDistance = 582;
            this.spl_CreateDeviceRegion.SplitterWidth = 1;
            this.spl_CreateDeviceRegion.TabIndex = 1;
            // 
            // tabPageNewController
            // 
            this.tabPageNewController.Name = "tabPageNewController";
            this.tabPageNewController.PageVisible = false;
            this.tabPageNewController.Size = new Size(705, 608);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabCreateDevice);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.btnBack);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.btnFinish);
            this.splitContainer1.Panel2.Controls.Add(this.btnNext);
            this.splitContainer1.Size = new Size(521, 499);
            this.splitContainer1.SplitterDistance = 446;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabCreateDevice
            // 
            this.tabCreateDevice.Appearance.BackColor = Color.White;
            this.tabCreateDevice.Appearance.ForeColor = Color.FromArgb(255, 255, 128);
            this.tabCreateDevice.Appearance.Options.UseBackColor = true;
            this.tabCreateDevice.Appearance.Options.UseForeColor = true;
            this.tabCreateDevice.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tabCreateDevice.Dock = DockStyle.Fill;
            this.tabCreateDevice.HeaderLocation = TabHeaderLocation.Left;
            this.tabCreateDevice.HeaderOrientation = TabOrientation.Horizontal;
            this.tabCreateDevice.Location = new Point(0, 0);
            this.tabCreateDevice.Name = "tabCreateDevice";
            this.tabCreateDevice.SelectedTabPage = this.tabRoboVerionPage;
            this.tabCreateDevice.Size = new Size(521, 446);
            this.tabCreateDevice.TabIndex = 2;
            this.tabCreateDevice.TabPages.AddRange(new XtraTabPage[] {
            this.tabRoboVerionPage,
            this.tabDeviceTypePage,
            this.tabDeviceDeatalPage});
            this.tabCreateDevice.Selecting += new TabPageCancelEventHandler(this.tabCreateDevice_Selecting);
            this.tabCreateDevice.MouseClick += new MouseEventHandler(this.tabCreateDevice_MouseClick);
            // 
            // tabRoboVerionPage
            // 
            this.tabRoboVerionPage.Appearance.PageClient.BackColor = Color.White;
            this.tabRoboVerionPage.Appearance.PageClient.Options.UseBackColor = true;
            this.tabRoboVerionPage.Controls.Add(this.cmbSystemVersion);
            this.tabRoboVerionPage.Controls.Add(this.label5);
            this.tabRoboVerionPage.Controls.Add(this.txtSystemPath);
            this.tabRoboVerionPage.Controls.Add(this.label6);
            this.tabRoboVerionPage.Controls.Add(this.txtDeviceName);
            this.tabRoboVerionPage.Controls.Add(this.label4);
            this.tabRoboVerionPage.Controls.Add(this.label3);
            this.tabRoboVerionPage.Name = "tabRoboVerionPage";
            this.tabRoboVerionPage.Size = new Size(385, 444);
            this.tabRoboVerionPage.Text = UITools.GTR("1.系统名称");
            // 
            // cmbSystemVersion
            // 
            this.cmbSystemVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSystemVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSystemVersion.FormattingEnabled = true;
            this.cmbSystemVersion.Location = new Point(5, 106);
            this.cmbSystemVersion.Name = "cmbSystemVersion";
            this.cmbSystemVersion.Size = new Size(372, 22);
            this.cmbSystemVersion.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(5, 85);
            this.label5.Name = "label5";
            this.label5.Size = new Size(67, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = UITools.GTR("系统版本：");
            // 
            // txtSystemPath
            // 
            this.txtSystemPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSystemPath.Location = new Point(5, 160);
            this.txtSystemPath.Name = "txtSystemPath";
            this.txtSystemPath.ReadOnly = true;
            this.txtSystemPath.Size = new Size(372, 22);
            this.txtSystemPath.TabIndex = 1;
            this.txtSystemPath.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(5, 139);
            this.label6.Name = "label6";
            this.label6.Size = new Size(43, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = UITools.GTR("位置：");
            this.label6.Visible = false;
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDeviceName.ForeColor = Color.Gray;
            this.txtDeviceName.Location = new Point(5, 52);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new Size(372, 22);
            this.txtDeviceName.TabIndex = 1;
            this.txtDeviceName.Text = UITools.GTR("默认名称为机器人型号");
            this.txtDeviceName.TextChanged += new EventHandler(this.txtDeviceName_TextChanged);
            this.txtDeviceName.Enter += new EventHandler(this.txtDeviceName_Enter);
            this.txtDeviceName.Leave += new EventHandler(this.txtDeviceName_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 31);
            this.label4.Name = "label4";
            this.label4.Size = new Size(43, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = UITools.GTR("名称：");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(5, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(148, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = UITools.GTR("步骤1:请输入系统名称");
            // 
            // tabDeviceTypePage
            // 
            this.tabDeviceTypePage.Appearance.PageClient.BackColor = Color.White;
            this.tabDeviceTypePage.Appearance.PageClient.Options.UseBackColor = true;
            this.tabDeviceTypePage.Controls.Add(this.cmbProduct);
            this.tabDeviceTypePage.Controls.Add(this.cmbRoboType);
            this.tabDeviceTypePage.Controls.Add(this.cmbRoboCobinetType);
            this.tabDeviceTypePage.Controls.Add(this.label7);
            this.tabDeviceTypePage.Controls.Add(this.label1);
            this.tabDeviceTypePage.Controls.Add(this.label9);
            this.tabDeviceTypePage.Controls.Add(this.label10);
            this.tabDeviceTypePage.Name = "tabDeviceTypePage";
            this.tabDeviceTypePage.Size = new Size(399, 452);
            this.tabDeviceTypePage.Text = UITools.GTR("2.机器人设备选型");
            // 
            // cmbProduct
            // 
            this.cmbProduct.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Location = new Point(3, 53);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new Size(386, 22);
            this.cmbProduct.TabIndex = 19;
            this.cmbProduct.SelectedIndexChanged += new EventHandler(this.cmbProduct_SelectedIndexChanged);
            // 
            // cmbRoboType
            // 
            this.cmbRoboType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbRoboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRoboType.FormattingEnabled = true;
            this.cmbRoboType.Location = new Point(3, 110);
            this.cmbRoboType.Name = "cmbRoboType";
            this.cmbRoboType.Size = new Size(386, 22);
            this.cmbRoboType.TabIndex = 19;
            this.cmbRoboType.SelectedIndexChanged += new EventHandler(this.cmbRoboType_SelectedIndexChanged);
            // 
            // cmbRoboCobinetType
            // 
            this.cmbRoboCobinetType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbRoboCobinetType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRoboCobinetType.FormattingEnabled = true;
            this.cmbRoboCobinetType.Location = new Point(3, 166);
            this.cmbRoboCobinetType.Name = "cmbRoboCobinetType";
            this.cmbRoboCobinetType.Size = new Size(386, 22);
            this.cmbRoboCobinetType.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(3, 142);
            this.label7.Name = "label7";
            this.label7.Size = new Size(79, 14);
            this.label7.TabIndex = 13;
            this.label7.Text = UITools.GTR("机器人柜型：");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = UITools.GTR("机器人产品：");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(3, 86);
            this.label9.Name = "label9";
            this.label9.Size = new Size(79, 14);
            this.label9.TabIndex = 15;
            this.label9.Text = UITools.GTR("机器人型号：");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
            this.label10.Location = new Point(5, 4);
            this.label10.Name = "label10";
            this.label10.Size = new Size(218, 19);
            this.label10.TabIndex = 16;
            this.label10.Text = UITools.GTR("步骤2:请选择控制器的机器人型号");
            // 
            // tabDeviceDeatalPage
            // 
            this.tabDeviceDeatalPage.Controls.Add(this.label8);
            this.tabDeviceDeatalPage.Controls.Add(this.tableLayoutPanel1);
            this.tabDeviceDeatalPage.Name = "tabDeviceDeatalPage";
            this.tabDeviceDeatalPage.Size = new Size(399, 452);
            this.tabDeviceDeatalPage.Text = UITools.GTR("3.汇总");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
            this.label8.Location = new Point(3, 5);
            this.label8.Name = "label8";
            this.label8.Size = new Size(190, 19);
            this.label8.TabIndex = 17;
            this.label8.Text = UITools.GTR("步骤3:请再次确定所选择的项");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 705F));
            this.tableLayoutPanel1.Controls.Add(this.groupSpeed, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(399, 452);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // groupSpeed
            // 
            this.groupSpeed.Controls.Add(this.lblProduct);
            this.groupSpeed.Controls.Add(this.lblRoboName);
            this.groupSpeed.Controls.Add(this.lblDeviceName);
            this.groupSpeed.Controls.Add(this.lblRoboCobinetType);
            this.groupSpeed.Controls.Add(this.lblControllerVersion);
            this.groupSpeed.Controls.Add(this.label22);
            this.groupSpeed.Controls.Add(this.label17);
            this.groupSpeed.Controls.Add(this.label21);
            this.groupSpeed.Controls.Add(this.label2);
            this.groupSpeed.Controls.Add(this.label20);
            this.groupSpeed.Controls.Add(this.label15);
            this.groupSpeed.Controls.Add(this.label13);
            this.groupSpeed.Controls.Add(this.label11);
            this.groupSpeed.Controls.Add(this.lblSystemPath);
            this.groupSpeed.Dock = DockStyle.Fill;
            this.groupSpeed.Location = new Point(3, 46);
            this.groupSpeed.Name = "groupSpeed";
            this.groupSpeed.Size = new Size(699, 403);
            this.groupSpeed.TabIndex = 8;
            this.groupSpeed.Text = UITools.GTR("概况");
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new Point(148, 190);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(236, 14);
            this.lblProduct.TabIndex = 17;
            this.lblProduct.Text = UITools.GTR("N/A");
            // 
            // lblRoboName
            // 
            this.lblRoboName.AutoSize = true;
            this.lblRoboName.Location = new Point(148, 221);
            this.lblRoboName.Name = "lblRoboName";
            this.lblRoboName.Size = new Size(28, 14);
            this.lblRoboName.TabIndex = 17;
            this.lblRoboName.Text = UITools.GTR("N/A");
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.Location = new Point(73, 38);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new Size(312, 14);
            this.lblDeviceName.TabIndex = 17;
            this.lblDeviceName.Text = UITools.GTR("N/A");
            // 
            // lblRoboCobinetType
            // 
            this.lblRoboCobinetType.AutoSize = true;
            this.lblRoboCobinetType.Location = new Point(148, 252);
            this.lblRoboCobinetType.Name = "lblRoboCobinetType";
            this.lblRoboCobinetType.Size = new Size(28, 14);
            this.lblRoboCobinetType.TabIndex = 17;
            this.lblRoboCobinetType.Text = UITools.GTR("N/A");
            // 
            // lblControllerVersion
            // 
            this.lblControllerVersion.AutoSize = true;
            this.lblControllerVersion.Location = new Point(109, 124);
            this.lblControllerVersion.Name = "lblControllerVersion";
            this.lblControllerVersion.Size = new Size(28, 14);
            this.lblControllerVersion.TabIndex = 17;
            this.lblControllerVersion.Text = UITools.GTR("N/A");
            // 
            // label22
            // 
            this.label22.Location = new Point(73, 251);
            this.label22.Name = "label22";
            this.label22.Size = new Size(83, 16);
            this.label22.TabIndex = 17;
            this.label22.Text = UITools.GTR("机器人柜型:");
            // 
            // label17
            // 
            this.label17.Location = new Point(73, 123);
            this.label17.Name = "label17";
            this.label17.Size = new Size(41, 16);
            this.label17.TabIndex = 17;
            this.label17.Text = UITools.GTR("版本:");
            // 
            // label21
            // 
            this.label21.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new Point(5, 159);
            this.label21.Name = "label21";
            this.label21.Size = new Size(111, 14);
            this.label21.TabIndex = 17;
            this.label21.Text = UITools.GTR("正在使用的设备:");
            // 
            // label2
            // 
            this.label2.Location = new Point(73, 189);
            this.label2.Name = "label2";
            this.label2.Size = new Size(83, 16);
            this.label2.TabIndex = 17;
            this.label2.Text = UITools.GTR("机器人产品:");
            // 
            // label20
            // 
            this.label20.Location = new Point(73, 220);
            this.label20.Name = "label20";
            this.label20.Size = new Size(83, 16);
            this.label20.TabIndex = 17;
            this.label20.Text = UITools.GTR("机器人型号:");
            // 
            // label15
            // 
            this.label15.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(5, 87);
            this.label15.Name = "label15";
            this.label15.Size = new Size(111, 14);
            this.label15.TabIndex = 17;
            this.label15.Text = UITools.GTR("正在使用的系统:");
            // 
            // label13
            // 
            this.label13.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(6, 87);
            this.label13.Name = "label13";
            this.label13.Size = new Size(73, 16);
            this.label13.TabIndex = 17;
            this.label13.Text = UITools.GTR("存储位置:");
            this.label13.Visible = false;
            // 
            // label11
            // 
            this.label11.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(6, 38);
            this.label11.Name = "label11";
            this.label11.Size = new Size(73, 16);
            this.label11.TabIndex = 17;
            this.label11.Text = UITools.GTR("设备名称:");
            // 
            // lblSystemPath
            // 
            this.lblSystemPath.AutoSize = true;
            this.lblSystemPath.Location = new Point(73, 87);
            this.lblSystemPath.Name = "lblSystemPath";
            this.lblSystemPath.Size = new Size(28, 14);
            this.lblSystemPath.TabIndex = 17;
            this.lblSystemPath.Text = UITools.GTR("N/A");
            this.lblSystemPath.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBack.Enabled = false;
            this.btnBack.Location = new Point(230, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(83, 27);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = UITools.GTR("上一步");
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new Point(133, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(83, 27);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = UITools.GTR("取消");
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new Point(424, 10);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new Size(83, 27);
            this.btnFinish.TabIndex = 15;
            this.btnFinish.Text = UITools.GTR("确定");
            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNext.Location = new Point(327, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(83, 27);
            this.btnNext.TabIndex = 17;
            this.btnNext.Text = UITools.GTR("下一步");
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // FrmCreateVirtualControllerWizard
            // 
            this.Appearance.BackColor = Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(521, 499);
            this.Controls.Add(this.splitContainer1);
            this.IconOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.WorkstationBig;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateVirtualControllerWizard";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = UITools.GTR("新建虚拟控制器向导");
            ((ISupportInitialize)(this.spl_CreateDeviceRegion)).EndInit();
            this.spl_CreateDeviceRegion.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.tabCreateDevice)).EndInit();
            this.tabCreateDevice.ResumeLayout(false);
            this.tabRoboVerionPage.ResumeLayout(false);
            this.tabRoboVerionPage.PerformLayout();
            this.tabDeviceTypePage.ResumeLayout(false);
            this.tabDeviceTypePage.PerformLayout();
            this.tabDeviceDeatalPage.ResumeLayout(false);
            this.tabDeviceDeatalPage.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.groupSpeed)).EndInit();
            this.groupSpeed.ResumeLayout(false);
            this.groupSpeed.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
