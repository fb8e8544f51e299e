/*
 * Shows the conveyor-follow base parameters in four combo boxes (belt type, encoder channel,
 * related work-object number, detect type) and converts their text to and from short codes using
 * lookup dictionaries on BaseParamPresenter. The constructor builds an MVVM context, takes the
 * presenter from it and wires four private events to presenter handlers; load, page entry and save
 * then raise those events through EventTrigger. The _isInitialing flag lets code change a combo
 * without the work-object check running. The check asks the presenter whether the chosen work
 * object exists and is external, and if not restores the last accepted number kept in _oldWobjNo.
 */
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// 工件跟随基础参数页面
    /// </summary>
    public partial class BaseParamPage : DevExpress.XtraEditors.XtraUserControl, IBaseParamPage, IView, IStepPage
    {
        /// <summary>
        /// 以太网编码器通道号
        /// </summary>
        public const int ETHERCAT_ENCODER_CHANEL = 8;

        /// <summary>
        /// 页面对应的Presenter
        /// </summary>
        private BaseParamPresenter _presenter;

        /// <summary>
        /// These events are subscribed only in DoDataBind, each to one presenter handler, so
        /// raising them is how this view calls into the presenter.
        /// </summary>
        private event EventHandler ViewLoadEvent;
        private event EventHandler RefreshData;
        private event EventHandler SaveData;
        /// <summary>
        /// Raised by OnSettingsChanged, which the designer attaches to changes in all four combo
        /// boxes.
        /// </summary>
        private event EventHandler SettingsChangedEvent;

        /// <summary>
        /// 上一次选择的工件坐标系号
        /// </summary>
        public short OldWobjNo { get => _oldWobjNo; set => _oldWobjNo = value; }
         /// <summary>
        /// 初始化
        /// </summary>
        private bool _isInitialing = false;//正在初始化


        /// <summary>
        /// Last work-object number that passed the check in
        /// comboRelativeUsrNum_SelectedIndexChanged; a rejected choice is set back to it. It starts
        /// at 0 and SetCsNumItems does not update it.
        /// </summary>
        private short _oldWobjNo = 0;



        /// <summary>
        /// 初始化BaseParamPage对象实例
        /// </summary>
        public BaseParamPage(object controller)
        {
            this.InitializeComponent();
            // The order matters: DoDataBind reads _mvvmContext, and _presenter stays null until
            // DoDataBind runs, so the Controller assignment below must come after both.
            this.InitMvvmContext();
            this.DoDataBind();
            this.Load += OnViewLoad;
            // An object that is not a Controller is cast to null here.
            _presenter.Controller = controller as Controller;
            // Registers disposal of the MVVM context for when this control is disposed.
            DoAfterDisposed();


        }

        #region    

        /// <summary>
        /// 传送带类型
        /// </summary>
        public short BeltType
        {
            // Maps the displayed text back to a code through the presenter's reverse lookup.
            get { return BaseParamPresenter.GetBeltTypeBy(this.comboBeltType.Text); }
            set
            {
                // An unknown code falls back to 0, so the dictionary must contain key 0 or the
                // index below throws. For example, 99 shows the text for 0 when 99 is absent. The
                // flag is not raised here, so the belt-type handler can update the description and
                // picture.
                short beltType = value;
                if (!BaseParamPresenter.BeltTypeDict.ContainsKey(value))
                {
                    beltType = 0;
                }
                this.comboBeltType.Text = BaseParamPresenter.BeltTypeDict[beltType];
            }
        }

        /// <summary>
        /// 检测方式
        /// </summary>
        public short DetectType
        {
            get { return BaseParamPresenter.GetDetectTypeBy(this.comboDetectType.Text); }
            set
            {
                // The flag is held for the whole assignment; the same fallback to code 0 as
                // BeltType applies.
                _isInitialing = true;
                short detectType = value;
                if (!BaseParamPresenter.DetectTypeDict.ContainsKey(value))
                {
                    detectType = 0;
                }
                this.comboDetectType.Text = BaseParamPresenter.DetectTypeDict[detectType];
                _isInitialing = false;

            }
        }

        /// <summary>
        /// 编码器号数
        /// </summary>
        public short EncoderNum
        {
            get
            {
                // The translated Ethernet entry stands for channel 8. Any other text is parsed as
                // a number, and non-numeric text throws.
                if (this.comboEncoderChanel.Text == UITools.GTR("以太网"))
                {
                    return Convert.ToInt16(ETHERCAT_ENCODER_CHANEL);
                }
                else
                    return Convert.ToInt16(this.comboEncoderChanel.Text);
            }
            set
            {
                // Reverse of the getter: 8 shows the Ethernet entry and 3 shows "3".
                if (value == Convert.ToInt16(ETHERCAT_ENCODER_CHANEL))
                {
                    this.comboEncoderChanel.Text = UITools.GTR("以太网");
                }
                else
                {
                    this.comboEncoderChanel.Text = $"{value}";
                }
            }
        }

        /// <summary>
        /// 关联用户坐标系号数
        /// </summary>
        public short CsNum
        {
            // Parses the displayed work-object number, so non-numeric text throws.
            get { return Convert.ToInt16(this.comboRelativeUsrNum.Text); }
            set
            {
                // Raising the flag makes comboRelativeUsrNum_SelectedIndexChanged return early.
                // That is what lets the handler restore an old value without checking it again.
                _isInitialing = true;
                this.comboRelativeUsrNum.Text = $"{value}";
                _isInitialing = false;
            }
        }
        #endregion

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnViewLoad(object sender, EventArgs e)
        {
            // The presenter's load handler runs first, then the enabled state is applied.
            EventTrigger.TriggerEvent(ViewLoadEvent, null, null);
            RefreshControlShow();
        }

        /// <summary>
        /// 语言选择加载
        /// </summary>
        void Language()
        {
            // Sets the same translated texts as the designer, which overwrites any belt
            // description placed in labelControl5.
            this.labelControl1.Text = UITools.GTR("传送带类型");
            this.labelControl2.Text = UITools.GTR("关联工件坐标系");
            this.labelControl3.Text = UITools.GTR("编码器通道");
            this.labelControl4.Text = UITools.GTR("检测方式");
            this.labelControl5.Text = UITools.GTR("注意: 请确保要关联的工件坐标系已设置完成");
        }
        #region IViewProvider 成员

        /// <summary>
        /// 实现IViewProvider的Presenter属性
        /// </summary>
        public IPresenter<IView> Presenter => this._mvvmContext.GetViewModel<BaseParamPresenter>();

        #endregion

        /// <summary>
        /// 实现IView的Name属性
        /// </summary>
        string IView.Name
        {
            // Maps the interface's Name onto the control's own Name.
            get => base.Name;
            set => base.Name = value;
        }

        /// <summary>
        /// MVVM容器
        /// </summary>
        private MVVMContext _mvvmContext;

        /// <summary>
        /// 初始化MVVM容器
        /// </summary>
        public void InitMvvmContext()
        {
            // Passing this view as the constructor parameter means the presenter built by the
            // context receives this page.
            this._mvvmContext = new MVVMContext() { ViewModelConstructorParameter = this, ViewModelType = typeof(BaseParamPresenter) };
        }

        /// <summary>
        /// 实现IViewProvider的方法   
        /// </summary>
        public void DoDataBind()
        {
            // The events subscribed below are the only link from view actions to the presenter.
            this._presenter = _mvvmContext.GetViewModel<BaseParamPresenter>();
            this.ViewLoadEvent += _presenter.OnViewLoad;
            this.RefreshData += _presenter.OnRefreshData;
            this.SaveData += _presenter.OnSaveData;
            this.SettingsChangedEvent += _presenter.OnSettingsChanged;
        }

        /// <summary>
        /// 实现IViewProvider的方法
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="refreshType"></param>
        public void ViewShowRefresh(object controller, uint refreshType)
        {
            // Ignores both arguments and only reapplies the enabled state.
            RefreshControlShow();
        }

        /// <summary>
        /// 实现IViewProvider的方法
        /// </summary>
        public void DoAfterDisposed()
        {
            // Disposes the context once and nulls it when the control goes away.
            this.Disposed += (object sender, EventArgs args) =>
            {
                if (this._mvvmContext != null)
                    this._mvvmContext.Dispose();
                this._mvvmContext = null;
            };
        }

        /// <summary>
        /// 设置界面权限
        /// </summary>
        private void RefreshControlShow()
        {
            // Authority enables or disables every combo. When the presenter reports the slave as
            // on, belt type, detect type and encoder channel are disabled regardless, so the
            // assignment on the next line is always overwritten by one of the branches.
            bool authority = _presenter.Authority;
            this.comboBeltType.Enabled = authority;
            if(_presenter.GetIsSlaveOn())
            {
                comboBeltType.Enabled = false;
                comboDetectType.Enabled = false;
                comboEncoderChanel.Enabled = false;
            }
            else
            {
                comboBeltType.Enabled = authority;
                comboDetectType.Enabled = authority;
                comboEncoderChanel.Enabled = authority;
            }
            this.comboRelativeUsrNum.Enabled = authority;
        }

        /// <summary>
        /// 设置传送带类型Items
        /// </summary>
        public void SetBeltTypeItems(string[] items)
        {
            // Items are appended, so a second call duplicates them. Selecting index 0 raises the
            // change handlers, including the belt description update.
            this.comboBeltType.Properties.Items.AddRange(items);
            this.comboBeltType.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置检测方式Items
        /// </summary>
        public void SetDetectTypeItems(string[] items)
        {
            this.comboDetectType.Properties.Items.AddRange(items);
            this.comboDetectType.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置编码器通道Items
        /// </summary>
        public void SetEncoderChanelsItems(short[] items)
        {
            // Numeric channels come first and the Ethernet entry last; for example, {1, 2} gives
            // "1", "2", Ethernet.
            this.comboEncoderChanel.Properties.Items.AddRange(items);
            this.comboEncoderChanel.Properties.Items.Add(UITools.GTR("以太网"));
            this.comboEncoderChanel.SelectedIndex = 0;
        }

        /// <summary>
        /// 设置关联用户坐标系号数Items
        /// </summary>
        public void SetCsNumItems(short[] items)
        {
            // The flag keeps the initial selection from triggering the work-object check and its
            // message boxes.
            _isInitialing = true;
            this.comboRelativeUsrNum.Properties.Items.AddRange(items);
            this.comboRelativeUsrNum.SelectedIndex = 0;
            _isInitialing = false;

        }

        /// <summary>
        ///切换进入页面
        /// </summary>
        public void PageEnter()
        {
            // Asks the presenter to reload the values, then reapplies permissions.
            EventTrigger.TriggerEvent(RefreshData, null, EventArgs.Empty);
            RefreshControlShow();
        }

        /// <summary>
        /// 保存界面数据
        /// </summary>
        /// <param name="isForce"></param>
        /// <param name="isInquireSave"></param>
        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            // The two flags travel to the presenter's save handler as the event sender.
            bool[] paras = { isForce, isInquireSave };
            bool isRobotHoldFlag = true;
            // Each message below is informational only; the save event is raised whether or not a
            // check fails.
            if (CsNum == 0)
            {
                XtraMessageBox.Show(UITools.GTR("关联工件坐标系为0，请选择正确的工件坐标系"),
                    UITools.GTR("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            // Returns whether the work object was found and sets the ref flag to whether it is
            // external. The flag starts true, so the third message appears only if the presenter
            // clears it.
            bool hasWobjSetting = _presenter.CheckWobjIsMatch((ushort)CsNum, ref isRobotHoldFlag);//是否找到对应的工件坐标系 已经进行值修改
            if (hasWobjSetting == false)
            {
                XtraMessageBox.Show(string.Format(UITools.GTR("Wobj{0}的夹持属性未知,请选择外部工件"), CsNum),
                  UITools.GTR("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            if (isRobotHoldFlag == false)//工件跟随的传送带基坐标系只支持外部工件
            {
                XtraMessageBox.Show(string.Format(UITools.GTR("Wobj{0}为夹持工件或可移动工件，请检查工件属性"), CsNum),
                 UITools.GTR("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            EventTrigger.TriggerEvent(this.SaveData, paras, EventArgs.Empty);

        }
        /// <summary>
        /// 判断选择了工件则再次判断该工件是否夹持如果被夹持，则重置当前是为上一次选择的工件
        /// </summary>
        private void comboRelativeUsrNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while code, not the user, is changing the selection.
            if (_isInitialing) //属性赋值过程中不用检测工件，如果设置此属性为true那么原先设置的工件会又被设置为上一次选择的工件
                return;
            DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit = (DevExpress.XtraEditors.ComboBoxEdit)sender;
            ushort selectWorkObjectNum = Convert.ToUInt16(comboBoxEdit.Text);
            // Starts false here, so an unmatched work object is treated as not external.
            bool isRobotHold = false;//是否为外部工件 如果不是不应该允许被传送带参数工件设置
            bool hasCraftFollow = _presenter.CheckWobjIsMatch(selectWorkObjectNum, ref isRobotHold);//判断最新选择的工件坐标系是否是需求类型
            if (false == hasCraftFollow)
            {
                XtraMessageBox.Show(string.Format(UITools.GTR("Wobj{0}的夹持属性未知,请选择外部工件"), selectWorkObjectNum),
                      UITools.GTR("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                // Restoring through CsNum raises the flag, so this handler does not run the check
                // again on the reverted value.
                CsNum = _oldWobjNo;
                return;
            }
            if (false == isRobotHold)//工件跟随的传送带基坐标系只支持外部工件
            {
                XtraMessageBox.Show(string.Format(UITools.GTR("Wobj{0}为夹持工件或可移动工件，请检查工件属性"), selectWorkObjectNum),
                    UITools.GTR("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                CsNum = _oldWobjNo;
                return;
            }
            // Only a selection that passes both checks becomes the fallback value.
            _oldWobjNo = CsNum;
        }
        /// <summary>
        /// 跟踪界面值的改变，通知外围 也就是MenuTree页面可以进行提示 当前切换页面发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            // Forwards every combo change to the presenter without inspecting which value changed.
            EventTrigger.TriggerEvent(this.SettingsChangedEvent, null, EventArgs.Empty);
        }
        /// <summary>
        /// 传送带类型更改 更新其对应的说明内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBeltType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during flagged initialization.
            if (_isInitialing)
                return;
            // Reads the code back from the displayed text.
            short strBeltCategory = BeltType;
            if (!BaseParamPresenter.BeltInfoDict.ContainsKey(strBeltCategory))
                return;
            // The picture dictionary is indexed without a check, so it must hold every key found
            // in BeltInfoDict.
            this.labelControl5.Text = BaseParamPresenter.BeltInfoDict[strBeltCategory];
            this.SetImage(BaseParamPresenter.BeltPicPathDict[strBeltCategory]);
            // Choosing belt type 1 also resets the presenter's CraftFollow boundary type to 0.
            if (strBeltCategory == 1)
            {
                this._presenter.CraftFollow.BoundaryType = 0;
            }
        }
        /// <summary>
        /// 设置传送带类型示意图片
        /// </summary>
        /// <param name="fileName">传送带类型图片文件地址</param>
        public void SetImage(string fileName)
        {
            // The new image is assigned before the old one is disposed, so the control never holds
            // a disposed image. FromFile throws if the file is missing, and in that case the old
            // image is kept.
            System.Drawing.Image oldImage = pictureEdit1.Image;
            pictureEdit1.Image = System.Drawing.Image.FromFile(fileName);
            oldImage?.Dispose();
        }

    }
}
