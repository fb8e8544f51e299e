/*
 * Builds a settings page where the user records two points, each with X/Y/Z coordinates and an
 * encoder reading, then asks the presenter to calculate, verify and save an encoder resolution,
 * along with direction and filter choices. The view holds no rules of its own beyond checking the
 * resolution. Button clicks and edits raise private events that DoDataBind wires to an
 * EncoderResolutionSettingPresenter taken from an MVVMContext, and the presenter reads and writes
 * the typed properties. Those properties convert to and from the editor texts. Construction order
 * matters, because the presenter must exist before the controller is assigned or the first refresh
 * reads its Authority.
 */
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
  /// <summary>
  /// 编码器分辨率设置页面
  /// </summary>
  public partial class EncoderResolutionSettingPage : XtraUserControl, IEncoderResolutionSettingPage, IView, IStepPage
  {
    #region 声明
    /// <summary>
    /// Presenter is fetched from _mvvmContext in DoDataBind; stays null until then.
    /// </summary>
    private EncoderResolutionSettingPresenter _presenter;
    /// <summary>
    /// Created in InitMvvmContext and disposed by the handler that DoAfterDisposed registers.
    /// </summary>
    private MVVMContext _mvvmContext;

    /// <summary>
    /// 初始化界面状态参数
    /// </summary>
    /// <param name="controller"></param>
    public EncoderResolutionSettingPage(object controller)
    {
      InitializeComponent();

      // DoDataBind reads the view model from this context, so the context has to be created first.
      InitMvvmContext();
      DoDataBind();

      // Must come after DoDataBind, which is where _presenter is assigned.
      _presenter.Controller = controller as Controller;

      OnViewLoad(null, null);

      DoAfterDisposed();
    }
    #endregion

    #region 界面数据接口
    /// <summary>
    /// 单位编码器点坐标一设置
    /// </summary>
    public double[] Point1
    {
      get
      {
        double[] point = new double[3];
        // Parses each editor's text with the current culture; the editors' numeric "f3" mask keeps
        // this text numeric.
        point[0] = Convert.ToDouble(this.editP1_x.Text);
        point[1] = Convert.ToDouble(this.editP1_y.Text);
        point[2] = Convert.ToDouble(this.editP1_z.Text);
        return point;
      }
      set
      {
        // Arrays that do not hold exactly three values are ignored and the editors keep their old
        // text.
        if (value.Length != 3)
          return;

        // Three decimals match the editor mask, e.g. 12.5 is shown as "12.500".
        this.editP1_x.Text = $"{value[0]:F3}";
        this.editP1_y.Text = $"{value[1]:F3}";
        this.editP1_z.Text = $"{value[2]:F3}";
      }
    }

    /// <summary>
    /// 单位编码器点坐标一编码器读数设置
    /// </summary>
    public long Encoder1
    {
      get
      {
        return Convert.ToInt64(this.editP1_Encoder.Text);
      }
      set
      {
        // "D" writes the whole count with no separators, e.g. 123456 becomes "123456".
        this.editP1_Encoder.Text = $"{value:D}";
      }
    }

    /// <summary>
    /// 单位编码器点坐标二设置
    /// </summary>
    public double[] Point2
    {
      get
      {
        double[] point = new double[3];
        point[0] = Convert.ToDouble(this.editP2_x.Text);
        point[1] = Convert.ToDouble(this.editP2_y.Text);
        point[2] = Convert.ToDouble(this.editP2_z.Text);
        return point;
      }
      set
      {
        if (value.Length != 3)
          return;

        this.editP2_x.Text = $"{value[0]:F3}";
        this.editP2_y.Text = $"{value[1]:F3}";
        this.editP2_z.Text = $"{value[2]:F3}";
      }
    }

    /// <summary>
    /// 单位编码器点坐标二编码器读数设置
    /// </summary>
    public long Encoder2
    {
      get
      {
        return Convert.ToInt64(this.editP2_Encoder.Text);
      }
      set
      {
        this.editP2_Encoder.Text = $"{value:D}";
      }
    }

    /// <summary>
    /// 正向反向设置
    /// </summary>
    public bool EncoderDir
    {
      get
      {
        // True means the positive radio is checked; false means negative.
        return this.radioPositive.Checked;
      }
      set
      {
        // Both radios are set explicitly so that either value leaves exactly one of them checked.
        this.radioPositive.Checked = value;
        this.radioNegtive.Checked = !value;
      }
    }

    /// <summary>
    /// 编码器滤波设置
    /// </summary>
    public bool EncoderFilt
    {
      get
      {
        // True means filtering is on, i.e. the Yes radio is checked.
        return this.radioYes.Checked;
      }
      set
      {
        this.radioYes.Checked = value;
        this.radioNo.Checked = !value;
      }
    }

    /// <summary>
    /// 编码器分辨率设置
    /// </summary>
    public double Resolution
    {
      get
      {
        return Convert.ToDouble(this.editEncoderResolution.Text);
      }
      set
      {
        this.editEncoderResolution.Text = $"{value:F3}";
      }
    }

    /// <summary>
    /// 来讯单位类型
    /// </summary>
    public int BeltType
    {
      set
      {
        // 0 selects "pulse/mm" and any other value selects "pulse/°". These strings are not passed
        // through UITools.GTR.
        this.labelUnit.Text = value == 0 ? "pulse/mm" : "pulse/°";
      }
    }
    #endregion

    #region 事件

    /// <summary>
    /// These private events are raised only by this page and are subscribed in DoDataBind;
    /// ResolutionVerificationEvent is public so that an outside handler can attach.
    /// </summary>
    private event EventHandler ViewLoadEvent;
    private event EventHandler GetPoint1Event;
    private event EventHandler GetPoint2Event;
    private event EventHandler CalculateEvent;
    private event EventHandler RefreshDataEvent;
    private event EventHandler SaveDataEvent;
    private event EventHandler SettingValueChangedEvent;
    public event EventHandler ResolutionVerificationEvent;
    #endregion

    #region 界面初始化

    /// <summary>
    /// 界面加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnViewLoad(object sender, EventArgs e)
    {
      EventTrigger.TriggerEvent(ViewLoadEvent, null, null);   // 触发页面刷新事件
      // Reads _presenter.Authority, so it relies on the constructor having already run DoDataBind.
      RefreshControlShow();                             // 刷新控件显示

      _presenter.OnViewLoad(null, null);                // 刷新控制器数据
    }

    /// <summary>
    /// 语言包
    /// </summary>
    private void Language()
    {
      this.btnGetPoint1.Text = UITools.GTR("取第一点");           // 取第一点
      this.btnGetPoint2.Text = UITools.GTR("取第二点");           // 取第二点
      this.labelControl7.Text = UITools.GTR("编码器");            // 编码器
      this.btnCalculate.Text = UITools.GTR("计算");               // 计算
      this.labelControl4.Text = UITools.GTR("编码器分辨率");      // 编码器分辨率
      this.groupEncoderDir.Text = UITools.GTR("编码器方向");      // 编码器方向
      this.radioNegtive.Text = UITools.GTR("反向");               // 反向
      this.radioPositive.Text = UITools.GTR("正向");              // 正向
      this.btnResolutionVerification.Text = UITools.GTR("分辨率验证");  // 分辨率验证
      this.groupEncoderFilt.Text = UITools.GTR("编码器滤波");     // 编码器滤波
      this.radioNo.Text = UITools.GTR("否");                      // 否
      this.radioYes.Text = UITools.GTR("是");                     // 是
    }
    #endregion

    #region IView 成员

    /// <summary>
    /// 关联表示器
    /// </summary>
    public IPresenter<IView> Presenter
    {
      get
      {
        // Asks the MVVM context for the view model on each access instead of returning the
        // _presenter field.
        return this._mvvmContext.GetViewModel<EncoderResolutionSettingPresenter>();
      }
    }

    /// <summary>
    /// MVVM 框架
    /// </summary>
    public void InitMvvmContext()
    {
      // Passing this page as the constructor parameter gives the presenter its view.
      this._mvvmContext = new MVVMContext
      {
        ViewModelConstructorParameter = this,
        ViewModelType = typeof(EncoderResolutionSettingPresenter)
      };
    }

    /// <summary>
    /// 控件数据绑定
    /// </summary>
    public void DoDataBind()
    {
      _presenter = this._mvvmContext.GetViewModel<EncoderResolutionSettingPresenter>();

      // Each handler is added once here, so calling DoDataBind a second time would make every
      // event call the presenter twice.
      GetPoint1Event += _presenter.OnGetPoint1;
      GetPoint2Event += _presenter.OnGetPoint2;
      CalculateEvent += _presenter.OnCalculate;
      RefreshDataEvent += _presenter.OnRefreshData;
      SaveDataEvent += _presenter.OnSaveData;
      SettingValueChangedEvent += _presenter.OnSettingValueChanged;
    }

    /// <summary>
    /// 控件刷新，参数0，全部刷新； 参数1，系统切换
    /// </summary>
    /// <param name="controller"></param>
    /// <param name="refreshType"></param>
    public void ViewShowRefresh(object controller, uint refreshType)
    {
      RefreshControlShow();
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public void DoAfterDisposed()
    {
      // The context is disposed with the page and the field is cleared, so later code must not use
      // _mvvmContext.
      this.Disposed += (sender, args) =>
      {
        if (_mvvmContext != null)
          _mvvmContext.Dispose();
        _mvvmContext = null;
      };
    }

    /// <summary>
    /// 界面显示属性状态更新
    /// </summary>
    private void RefreshControlShow()
    {
      // 界面权限
      bool authority = _presenter.Authority;

      // One permission flag enables or disables every point, calculate, direction, resolution and
      // verification control together.
      this.btnGetPoint1.Enabled = authority;
      this.editP1_x.Enabled = authority;
      this.editP1_y.Enabled = authority;
      this.editP1_z.Enabled = authority;
      this.editP1_Encoder.Enabled = authority;
      this.btnGetPoint2.Enabled = authority;
      this.editP2_x.Enabled = authority;
      this.editP2_y.Enabled = authority;
      this.editP2_z.Enabled = authority;
      this.editP2_Encoder.Enabled = authority;
      this.btnCalculate.Enabled = authority;
      this.radioNegtive.Enabled = authority;
      this.radioPositive.Enabled = authority;
      this.editEncoderResolution.Enabled = authority;
      this.btnResolutionVerification.Enabled = authority;

      //主从站编码器取反提示
      this.inoLabelEncoderDirTip.Visible = _presenter.GetIsSlaveOn();
      this.inoLabelEncoderRatioTip.Visible = _presenter.GetIsSlaveOn();
    }

    /// <summary>
    /// 页面进入事件
    /// </summary>
    public void PageEnter()
    {
      // The presenter reloads its data first, then permissions and tips are reapplied.
      EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
      RefreshControlShow();
    }

    /// <summary>
    /// 页面保存事件
    /// </summary>
    /// <param name="isForce"></param>
    /// <param name="isInquireSave"></param>
    public void PageDataSave(bool isForce, bool isInquireSave)
    {
      // Both flags travel as a bool array in the argument that the other triggers fill with null.
      bool[] parm = { isForce, isInquireSave };
      EventTrigger.TriggerEvent(SaveDataEvent, parm, EventArgs.Empty);
    }
    #endregion

    #region 界面响应
    /// <summary>
    /// 获取第一点坐标按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnGetPoint1_Click(object sender, EventArgs e)
    {
      EventTrigger.TriggerEvent(GetPoint1Event, null, EventArgs.Empty);
    }

    /// <summary>
    /// 获取第二点坐标按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnGetPoint2_Click(object sender, EventArgs e)
    {
      EventTrigger.TriggerEvent(GetPoint2Event, null, EventArgs.Empty);
    }

    /// <summary>
    /// 计算按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCalculate_Click(object sender, EventArgs e)
    {
      EventTrigger.TriggerEvent(CalculateEvent, null, EventArgs.Empty);
    }

    /// <summary>
    /// 分辨率验证按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnResolutionVerification_Click(object sender, EventArgs e)
    {
      // A resolution that parses to exactly zero stops the check and logs a prompt to finish the
      // encoder setup first.
      if (Resolution.Equals(0))
      {
        Logger.PrintMessage(UITools.GTR("请先完成编码器设置") + "！");
        return;
      }

      // The current values are saved with both flags false before verification starts, so the
      // verification works from them.
      bool[] parm = { false, false };
      EventTrigger.TriggerEvent(SaveDataEvent, parm, EventArgs.Empty);

      EventTrigger.TriggerEvent(ResolutionVerificationEvent, null, EventArgs.Empty);
    }

    /// <summary>
    /// 滤波否
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void radioNo_Click(object sender, EventArgs e)
    {
      // Warns that turning filtering off lowers noise resistance; answering No checks Yes again,
      // which raises the setting-changed event once more.
      DialogResult dialogResult = XtraMessageBox.Show(UITools.GTR("建议选择开启编码器滤波，关闭后将降低编码器的抗干扰性，") + "\n" + UITools.GTR("请确认选择是否关闭？"), UITools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Information);
      if (dialogResult == DialogResult.No)
      {
        radioNo.Checked = false;
        radioYes.Checked = true;
      }
    }

    /// <summary>
    /// Starts at the designer's default of "1.000" and afterwards holds the last text that passed
    /// validation.
    /// </summary>
    private string lastLegalEncoderRatio = "1.000";

    /// <summary>
    /// 界面数据发生改动 事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnSettingValueChanged(object sender, EventArgs e)
    {
      // Every editor and radio change is forwarded to the presenter here, as wired in the
      // designer.
      EventTrigger.TriggerEvent(SettingValueChangedEvent, null, EventArgs.Empty);
    }

    private void editEncoderResolution_Validating(object sender, CancelEventArgs e)
    {
      if (sender == null)
      {
        return;
      }
      TextEdit txt = sender as TextEdit;
      double num = Convert.ToDouble(txt.Text);
      if (num <= 0)
      {
        // Cancelling keeps focus in the editor. Once the warning is acknowledged with OK, the last
        // legal text is restored and focus may leave; e.g. typing -2 after 2.500 restores "2.500"
        // and a temporary ratio of 2.5.
        e.Cancel = true;
        if (DevExpress.XtraEditors.XtraMessageBox.Show(UITools.GTR("编码器分辨率不可为0"), UITools.GTR("警告")
                        , MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
        {
          txt.Text = lastLegalEncoderRatio;
          _presenter.Controller.CraftManager.CraftFollow.EncoderRatioPageTemp = Convert.ToDouble(lastLegalEncoderRatio);
          e.Cancel = false;
        }
      }
      else
      {
        // Positive values are kept both as the fallback text and as the controller's temporary
        // ratio, e.g. "3.200" gives 3.2.
        lastLegalEncoderRatio = txt.Text;
        _presenter.Controller.CraftManager.CraftFollow.EncoderRatioPageTemp = Convert.ToDouble(txt.Text);
      }
    }
    #endregion
  }
}
