/*
 * Lets the user view and edit per-joint zero-point offsets and, in the presenter mode, no-load
 * current and load-compensation values. The two constructors pick the mode. The parent-view
 * constructor sets currentType 0 and leaves only the J1–J4 offset boxes editable. The presenter
 * constructor sets currentType 1 and leaves all six rows editable. On Load, values are read from
 * the chosen source into the boxes, and textEdit_Leave normalizes each box as focus leaves it.
 * btnSave_Click reads the boxes into an M_ZeroPointResetParam and hands it back to the same
 * source.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View.AutoSetHoming
{
    public partial class ResetParamForm : XtraForm
    {
        /// <summary>
        /// Only one of _parentView and _presenter is set, depending on the constructor; currentType
        /// decides which one the load and save paths use.
        /// </summary>
        private readonly AutoSetHomingSubView _parentView;
        /// <summary>
        /// 零点位置偏移界面
        /// </summary>
        private readonly ZeroPointCalibratePresenter _presenter;
        /// <summary>
        /// 1表示零点位置偏移界面调用，0表示设置回零模式调用
        /// </summary>
        private readonly int currentType;
        //轴数
        private const int FOUR_AXES = 0;
        /// <summary>
        /// These constants are both mode values and array indices in the load and save paths; for
        /// example, SIX_AXES + 2 is index 3, the J4 slot.
        /// </summary>
        private const int SIX_AXES = 1;
        //最大轴数
        private const int AXIS_NUM_SIX = 6;

        /// <summary>
        /// Bounds checked in textEdit_Leave for the no-load current boxes; a value outside them is
        /// reported and replaced with 0.
        /// </summary>
        private const double CURRENT_MAX = 150;
        private const double CURRENT_MIN = -150;

        public ResetParamForm(AutoSetHomingSubView parentView)
        {
            _parentView = parentView;
            currentType = FOUR_AXES;
            InitializeComponent();
            // Controls are found by their designer names, searching child containers, so renaming
            // a box in the designer breaks these lookups.
            for (int i = 0; i < AXIS_NUM_SIX; i++)
            {
                var textCurrent = this.Controls.Find($"textCurrentJ{i + 1}", true)[0] as TextEdit;
                textCurrent.Enabled = false;
                var textTool = this.Controls.Find($"textToolJ{i + 1}", true)[0] as TextEdit;
                textTool.Enabled = false;
                // i > 3 matches only indices 4 and 5, so the J5 and J6 offset boxes are disabled
                // and J1–J4 stay editable.
                if (i > 3)
                {
                    var textPos = this.Controls.Find($"textJ{i + 1}", true)[0] as TextEdit;
                    textPos.Enabled = false;
                }
            }
        }

        public ResetParamForm(ZeroPointCalibratePresenter presenter)
        {
            _presenter = presenter;
            currentType = SIX_AXES;
            // Nothing is disabled here, so all six rows in all three columns are editable.
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            MelraLia.M_ZeroPointResetParam zeroPointResetParam = new MelraLia.M_ZeroPointResetParam();
            zeroPointResetParam.i32PosOffset = new int[AXIS_NUM_SIX]
            {
                GetValueFromView(textJ1),
                GetValueFromView(textJ2),
                GetValueFromView(textJ3),
                GetValueFromView(textJ4),
                GetValueFromView(textJ5),
                GetValueFromView(textJ6),
            };

            if (currentType == SIX_AXES)
            {
                double[] loadCompensation = new double[AXIS_NUM_SIX];
                for (int i = FOUR_AXES; i < AXIS_NUM_SIX; i++)
                {
                    var textCurrent = this.Controls.Find($"textCurrentJ{i + 1}", true)[0] as TextEdit;
                    zeroPointResetParam.f64NoLoadCurrent[i] = Convert.ToDouble(textCurrent.Text);
                    var textTool = this.Controls.Find($"textToolJ{i + 1}", true)[0] as TextEdit;
                    loadCompensation[i] = Convert.ToDouble(textTool.Text);
                }

                if (_presenter != null)
                {
                    // The reset parameters are written before the load compensation. A nonzero
                    // result from either write returns without closing the form, and a failed
                    // first write means the compensation is never written.
                    int res = _presenter.WriteResetParam(zeroPointResetParam);
                    if (res != 0) return;

                    res = _presenter.WriteLoadCompensation(loadCompensation);
                    if (res != 0) return;
                }

                Close();
            }
            else
            {
                // J5 and J6 are not filled in the load step of this mode, so their disabled boxes
                // still hold the designer default "0" and pass 0 here.
                _parentView.SaveOffsetParam(zeroPointResetParam);
                Close();
            }
        }

        /// <summary>
        /// Parses as Int64 so that out-of-range input can be clamped before narrowing; for example,
        /// "3000000000" with the default bounds becomes 2147483647, which is also written back to
        /// the box. Any parse failure, including empty text, returns 0 and leaves the box text
        /// unchanged.
        /// </summary>
        private int GetValueFromView(TextEdit edit, int maxValue = int.MaxValue, int minValue = int.MinValue)
        {
            int value;
            try
            {
                long curValue = Convert.ToInt64(edit.Text);
                if (curValue > (long)maxValue) curValue = (long)maxValue;
                if (curValue < (long)minValue) curValue = (long)minValue;
                edit.Text = string.Format("{0}", curValue);
                value = (int)curValue;
            }
            catch (Exception) { value = 0; }
            return value;
        }

        private void ResetParamForm_Load(object sender, EventArgs e)
        {
            MelraLia.M_ZeroPointResetParam refPara = new MelraLia.M_ZeroPointResetParam();
            if (currentType == FOUR_AXES)
            {
                _parentView.ReadHomeOffset(ref refPara);
                textJ1.Text = refPara.i32PosOffset[FOUR_AXES].ToString();
                textJ2.Text = refPara.i32PosOffset[SIX_AXES].ToString();
                textJ3.Text = refPara.i32PosOffset[SIX_AXES + 1].ToString();
                textJ4.Text = refPara.i32PosOffset[SIX_AXES + 2].ToString();
            }
            else if (currentType == SIX_AXES)
            {
                // Currents are shown with two decimals. Compensation is rounded to a whole number
                // by the "0" format, so 12.6 shows as "13".
                double[] loadCompensation = new double[AXIS_NUM_SIX];
                _presenter.ReadZeroParam(ref refPara);
                _presenter.ReadLoadCompensation(ref loadCompensation);
                for (int i = FOUR_AXES; i < AXIS_NUM_SIX; i++)
                {
                    var textPos = this.Controls.Find($"textJ{i + 1}", true)[0] as TextEdit;
                    textPos.Text = refPara.i32PosOffset[i].ToString();
                    var textCurrent = this.Controls.Find($"textCurrentJ{i + 1}", true)[0] as TextEdit;
                    textCurrent.Text = refPara.f64NoLoadCurrent[i].ToString("0.00");
                    var textTool = this.Controls.Find($"textToolJ{i + 1}", true)[0] as TextEdit;
                    textTool.Text = loadCompensation[i].ToString("0");
                }
            }
        }

        /// <summary>
        /// Swaps the designer mask for a looser regex: current boxes allow up to two decimals, and
        /// all other boxes allow integers. The handler then rewrites the text so that the save path
        /// sees a parseable number.
        /// </summary>
        private void textEdit_Leave(object sender, EventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit == null) return;
            if (textEdit.Name.Contains("textCurrent"))
                //导入目供说明书，电流保留两位小数
                textEdit.Properties.Mask.EditMask = @"(-)?(\d+)?(\.\d{0,2})?";
            else
                textEdit.Properties.Mask.EditMask = @"(-)?(\d+)?";
            textEdit.Properties.Mask.MaskType = MaskType.RegEx;
            textEdit.Properties.Mask.PlaceHolder = ' ';
            // Blank text becomes "0" without a dialog, because this check runs before the range
            // checks.
            if (string.IsNullOrWhiteSpace(textEdit.Text)) textEdit.Text = "0";
            else if (textEdit.Name.Contains("Current"))//电流
            {
                double val;
                if (!double.TryParse(textEdit.Text, out val)) val = 0;
                // For example, 200.5 is out of range, so a dialog is shown and the box becomes
                // "0"; -12.25 passes and is written back unchanged.
                if (val < CURRENT_MIN || val > CURRENT_MAX)
                {
                    string info = "请在正确范围内输入！({0}~{1})".GTR()
                        .Replace("{0}", CURRENT_MIN.ToString())
                        .Replace("{1}", CURRENT_MAX.ToString());
                    CommFunClass.ShowDialogError(info);
                    val = 0;
                }
                textEdit.Text = val.ToString();
            }
            else
            {
                double val;
                if (!double.TryParse(textEdit.Text, out val)) val = 0;
                // Parsing as double lets a ten-digit entry such as 9999999999, which the designer
                // mask accepts, be caught here and reset to 0 with a dialog.
                if (val < int.MinValue || val > int.MaxValue)
                {
                    string info = "请在正确范围内输入！({0}~{1})".GTR()
                        .Replace("{0}", int.MinValue.ToString())
                        .Replace("{1}", int.MaxValue.ToString());
                    CommFunClass.ShowDialogError(info);
                    val = 0;
                }
                if(textEdit.Name.Contains("Tool")) textEdit.Text = Convert.ToDouble(val).ToString();
                else textEdit.Text = val.ToString();
            }
        }
    }
}
