using DevExpress.Utils.MVVM;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    /// <summary>
    /// 检测设置-传感器页面：传感器DI、触发方式、目标类型、重复剔除距离，示教点与检测点
    /// </summary>
    public partial class DetectSettingSensorPage : DevExpress.XtraEditors.XtraUserControl, IDetectSettingSensorPage, IStepPage
    {
        private MVVMContext _mvvmContext;
        private DetectSettingSensorPresenter _presenter;

        public DetectSettingSensorPage(object controller)
        {
            InitializeComponent();
            InitMvvmContext();
            InitControls();
            DoDataBind();
            _presenter.Controller = controller as Controller;
            DoAfterDisposed();
            OnViewLoad(null, null);
        }

        #region action

        public IPresenter<IView> Presenter
        {
            get { return _mvvmContext.GetViewModel<DetectSettingSensorPresenter>(); }
        }

        public void InitMvvmContext()
        {
            _mvvmContext = new MVVMContext();
            _mvvmContext.ViewModelConstructorParameter = this;
            _mvvmContext.ViewModelType = typeof(DetectSettingSensorPresenter);
        }

        private void InitControls()
        {
            // Combo indices are the stored trigger codes.
            cmbSignalType.Properties.Items.Add(TriggerTypeDict[0]);
            cmbSignalType.Properties.Items.Add(TriggerTypeDict[1]);
            cmbSignalType.SelectedIndex = 0;
        }

        public void DoDataBind()
        {
            _presenter = _mvvmContext.GetViewModel<DetectSettingSensorPresenter>();
            ViewLoadEvent += _presenter.OnViewLoad;
            RefreshDataEvent += _presenter.OnRefreshData;
            SaveDataEvent += _presenter.OnSaveData;
            SendSettingsEvent += _presenter.OnSendSettings;
            ReadTeachPosEvent += _presenter.OnReadTeachPos;
            DetectPosCalcEvent += _presenter.OnDetectPosCalc;
            SettingsChangedEvent += _presenter.OnSettingsChanged;
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
            RefreshControlShow();
        }

        public void DoAfterDisposed()
        {
            Disposed += (sender, args) =>
            {
                if (_mvvmContext != null) _mvvmContext.Dispose();
                _mvvmContext = null;
            };
        }

        private void RefreshControlShow()
        {
            var authority = _presenter.Authority;
            textDiNum.Enabled = authority;
            cmbSignalType.Enabled = authority;
            textObjTypeNum.Enabled = authority;
            textObjRepeatRemoveLength.Enabled = authority;
            btnReadTeachPos.Enabled = authority;
            btnDetectPosCalc.Enabled = authority;
            btnSend.Enabled = authority;
        }

        #endregion action

        #region event

        private event EventHandler ViewLoadEvent;
        private event EventHandler RefreshDataEvent;
        private event EventHandler SaveDataEvent;
        private event EventHandler SendSettingsEvent;
        private event EventHandler ReadTeachPosEvent;
        private event EventHandler DetectPosCalcEvent;
        private event EventHandler SettingsChangedEvent;

        public void OnViewLoad(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ViewLoadEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }

        public void SetImage(string fileName)
        {
            Image oldImage = pictureEdit.Image;
            pictureEdit.Image = Image.FromFile(fileName);
            oldImage?.Dispose();
        }

        /// <summary>
        /// 0 is a line belt (length in mm); any other value a circular belt (angle in degrees).
        /// </summary>
        public void SetText(int beltType)
        {
            labelObjRepeatRemoveLength.Text = beltType == 0 ? UITools.GTR("物体重复剔除长度(mm)") : UITools.GTR("物体重复剔除角度(°)");
        }

        private void btnReadTeachPos_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(ReadTeachPosEvent, null, EventArgs.Empty);
        }

        private void btnDetectPosCalc_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(DetectPosCalcEvent, null, EventArgs.Empty);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(SendSettingsEvent, null, EventArgs.Empty);
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(SettingsChangedEvent, null, EventArgs.Empty);
        }

        #endregion event

        #region page

        public void PageEnter()
        {
            EventTrigger.TriggerEvent(RefreshDataEvent, null, EventArgs.Empty);
            RefreshControlShow();
        }

        public void PageDataSave(bool isForce, bool isInquireSave)
        {
            // The save handler receives the two flags in the sender slot, isForce then isInquireSave.
            var args = new bool[] { isForce, isInquireSave };
            EventTrigger.TriggerEvent(SaveDataEvent, args, EventArgs.Empty);
        }

        #endregion page

        #region property

        public int DiNum
        {
            get { return Convert.ToInt32(textDiNum.Text); }
            set { textDiNum.Text = string.Format("{0}", value); }
        }

        public int SignalType
        {
            get { return cmbSignalType.SelectedIndex; }
            set
            {
                if (TriggerTypeDict.Keys.Contains(value)) cmbSignalType.SelectedIndex = value;
                else cmbSignalType.SelectedIndex = 0;
            }
        }

        public int ObjTypeNum
        {
            get { return Convert.ToInt32(textObjTypeNum.Text); }
            set { textObjTypeNum.Text = string.Format("{0}", value); }
        }

        public double ObjRepeatRemoveLength
        {
            get { return Convert.ToDouble(textObjRepeatRemoveLength.Text); }
            set { textObjRepeatRemoveLength.Text = string.Format(@"{0:F3}", value); }
        }

        /// <summary>示教点 X、Y、角度</summary>
        public double[] TeachPos
        {
            get { return new[] { Convert.ToDouble(textTeachX.Text), Convert.ToDouble(textTeachY.Text), Convert.ToDouble(textTeachA.Text) }; }
            set
            {
                textTeachX.Text = string.Format(@"{0:F3}", value[0]);
                textTeachY.Text = string.Format(@"{0:F3}", value[1]);
                textTeachA.Text = string.Format(@"{0:F3}", value[2]);
            }
        }

        /// <summary>检测点 X、Y、角度</summary>
        public double[] DetectPos
        {
            get { return new[] { Convert.ToDouble(textDetectX.Text), Convert.ToDouble(textDetectY.Text), Convert.ToDouble(textDetectA.Text) }; }
            set
            {
                textDetectX.Text = string.Format(@"{0:F3}", value[0]);
                textDetectY.Text = string.Format(@"{0:F3}", value[1]);
                textDetectA.Text = string.Format(@"{0:F3}", value[2]);
            }
        }

        /// <summary>
        /// 触发方式
        /// </summary>
        private static Dictionary<int, string> TriggerTypeDict = new Dictionary<int, string>
        {
            {0, UITools.GTR("上升沿")},
            {1, UITools.GTR("下降沿")},
        };

        #endregion
    }
}
