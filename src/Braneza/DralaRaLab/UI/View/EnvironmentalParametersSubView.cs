/*
 * Edits the ambient temperature setting and the encoder temperature calibration choice, and shows
 * calibration text and a block of notes. The designer's mask limits the temperature box to -40.0
 * through 85.0 with at most one decimal place. The presenter attaches through DoDataBind, which
 * must run before the control loads, because Load only forwards SubViewLoadEvent. A lone "+" or
 * "-" or an empty box counts as incomplete input, and reading SubTemperature also writes "0" back
 * into the box in that case.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.UI.Presenter;
using DevExpress.Utils;
using System.Windows.Forms;
using System.Drawing;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class EnvironmentalParametersSubView : XtraUserControl
    {
        #region EnvironmentalParametersSubView事件

        public event EventHandler SubViewLoadEvent;
        #endregion
        public EnvironmentalParametersSubView()
        {
            InitializeComponent();
            // Replaces the blank placeholder text that the designer puts in this label.
            labelControl3.Text = DTOTools.GTR("注意事项：\n1、未进行温度校准时，“工况监控-过热率”功能将自动关闭；如需使用，请正确\n进行校准；校准前，请保证机器人至少下电4h；\n2、首次完成温度校准后，后续刷机、升级无需再次校准；更换电机编码器后，\n请重新校准。");
            // The notes label has to be resized every time the panel's width changes.
            inoTableLayoutPanel1.SizeChanged += new EventHandler(LabelMaxSizeChanged);
            Dock = DockStyle.Fill;
        }

        private void LabelMaxSizeChanged(object sender, EventArgs args)
        {
            // Setting equal minimum and maximum widths with a height of 0 fixes the width and
            // leaves the height free, so the text wraps and the label grows downward. For example,
            // a 370-pixel panel gives a 350-pixel label.
            labelControl3.MinimumSize = new Size(inoTableLayoutPanel1.Width - 20, 0);
            labelControl3.MaximumSize = new Size(inoTableLayoutPanel1.Width - 20, 0);
        }

        public void DoDataBind(EnvironmentalParameterViewPresenter presenter)
        {
            // Without this subscription, the Load handler has nobody to notify.
            SubViewLoadEvent += presenter.OnSubViewLoad;
        }

        public void EnvironmentalParametersSubView_Load(object sender, EventArgs e)
        {
            EventTrigger.TriggerEvent(SubViewLoadEvent, null, null);
        }
        public bool TemperatureValueCorrent()
        {
            // This is true only when the text is neither empty nor a bare sign. Those are partial
            // entries that can still sit in the box while the user is typing.
            if (!textEdit_TemperatureSetting.Text.Equals("+") && !textEdit_TemperatureSetting.Text.Equals("-") && !string.IsNullOrEmpty(textEdit_TemperatureSetting.Text))
            {
                return true;
            }
            return false;
        }

        public void ResetView()
        {
            checkEditCalib.Checked = false;
        }

        public double SubTemperature
        {
            get
            {
                if (textEdit_TemperatureSetting.Text.Equals("+") || textEdit_TemperatureSetting.Text.Equals("-") || string.IsNullOrEmpty(textEdit_TemperatureSetting.Text))
                {
                    // Reading the property changes the edit box itself, so an incomplete entry
                    // ends up displayed as 0.
                    textEdit_TemperatureSetting.Text = "0";
                }
                // double.Parse uses the current culture's number format.
                return double.Parse(textEdit_TemperatureSetting.Text.ToString());
            }
            set
            {
                textEdit_TemperatureSetting.Text = value.ToString();
            }
        }

        public string CalibData
        {
            get
            {
                return label_tip.Text;
            }
            set
            {
                label_tip.Text = value;
            }
        }

        public bool IsEncoderCalib
        {
            get
            {
                return checkEditCalib.Checked;
            }
        }

        public void ControlShowRefresh(bool flag)
        {
            // Disabling also unchecks the box, so IsEncoderCalib reads false while the user cannot
            // change it. Enabling keeps the current check state.
            if (checkEditCalib.Checked && !flag)
            {
                checkEditCalib.Checked = false;
            }
            checkEditCalib.Enabled = flag;
        }
    }
}
