/*
 * Edits six load compensation values, one per text editor named textJ1 to textJ6. On load the
 * values come from the controller's zero point calibration object and are shown as whole numbers,
 * or as zeros if the read reports an error. Leaving an editor normalises its text to an integer
 * within int range. The save button parses all six values and writes them back in one call,
 * showing a failure dialog if a value does not parse or the write returns non-zero. Exceptions in
 * each handler are logged rather than propagated.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ZeroPointCalibrateLoadCompensation : XtraForm
    {
        public ZeroPointCalibrateLoadCompensation()
        {
            try
            {
                // Handlers are attached in dataBind only after InitializeComponent has created the
                // controls. If either call throws, the exception is logged and the form is still
                // returned with whatever was built.
                InitializeComponent();
                dataBind();
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
        }

        #region 构造函数
        /// <summary>
        /// The same textEdit_Leave handler is shared by all six editors and tells them apart by
        /// sender.
        /// </summary>
        void dataBind()
        {
            this.Load += new System.EventHandler(loadCompensation_Load);
            this.btnSave.Click += new System.EventHandler(btnSave_Click);
            this.textJ1.Leave += new System.EventHandler(textEdit_Leave);
            this.textJ2.Leave += new System.EventHandler(textEdit_Leave);
            this.textJ3.Leave += new System.EventHandler(textEdit_Leave);
            this.textJ4.Leave += new System.EventHandler(textEdit_Leave);
            this.textJ5.Leave += new System.EventHandler(textEdit_Leave);
            this.textJ6.Leave += new System.EventHandler(textEdit_Leave);
        }
        #endregion

        #region 控件事件
        /// <summary> 打开窗体 </summary>
        private void loadCompensation_Load(object sender, EventArgs e)
        {
            try
            {
                double[] compensation = new double[ZeroPointCalibrateModel.AXIS_NUM_SIX];
                // compensation is filled through ref by ReadLoadCompensation, and any non-zero
                // return is treated as a failed read.
                int err = MController.GetInstance().GetZeroPointCalibrate().ReadLoadCompensation(ref compensation);
                for (int i = 0; i < ZeroPointCalibrateModel.AXIS_NUM_SIX; i++)
                {
                    // Find searches recursively because the editors sit inside tableLayoutPanel1.
                    // Index i maps to the editor named textJ(i+1), and a missing name makes [0]
                    // throw, which is logged below.
                    TextEdit txt = this.Controls.Find("textJ" + (i + 1), true)[0] as TextEdit;
                    // After a failed read every editor shows 0; otherwise the format "0" rounds,
                    // so 12.6 shows as 13.
                    if (err != 0)
                        txt.Text = "0";
                    else
                        txt.Text = compensation[i].ToString("0");
                }
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
        }
        /// <summary> 点击保存按钮 </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The operation is logged before validation, so attempts that fail are logged too.
            Logger.LogTranslatedOperation("控制器参数配置->零点设置->零点校准->负载补偿->保存");
            try
            {
                double[] compensation = new double[ZeroPointCalibrateModel.AXIS_NUM_SIX];
                for (int i = 0; i < ZeroPointCalibrateModel.AXIS_NUM_SIX; i++)
                {
                    TextEdit txt = this.Controls.Find("textJ" + (i + 1), true)[0] as TextEdit;
                    // Relies on textEdit_Leave having normalised the text; a value typed without
                    // leaving the editor is parsed as is, and text that does not parse is reported
                    // with nothing written.
                    if (!double.TryParse(txt.Text, out compensation[i]))
                    {
                        CommFunClass.ShowDialogOK(DTOTools.GTR("负载补偿参数保存失败！"), "提示", MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // The write happens only after every editor has parsed, so values are never
                // written partially.
                int err = MController.GetInstance().GetZeroPointCalibrate().WriteLoadCompensation(compensation);
                if (err != 0)
                    CommFunClass.ShowDialogOK(DTOTools.GTR("负载补偿参数保存失败！"), "提示", MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
        }
        private void textEdit_Leave(object sender, EventArgs e)
        {
            try
            {
                TextEdit txt = sender as TextEdit;
                if (txt == null) return;
                // Each leave sets the mask to an optional minus sign followed by digits, with a
                // space placeholder.
                txt.Properties.Mask.EditMask = "(-)?(\\d+)?";
                txt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                txt.Properties.Mask.PlaceHolder = ' ';
                // Blank text becomes 0 and skips the range check.
                if (string.IsNullOrWhiteSpace(txt.Text))
                {
                    txt.Text = "0";
                    return;
                }
                // Text that is not a number or does not fit a long is rejected, and the int
                // check below rejects values like 9999999999 that would overflow int.
                long num;
                if (!long.TryParse(txt.Text, out num) || num < int.MinValue || num > int.MaxValue)
                {
                    string message = DTOTools.GTR("请在正确范围内输入！({0}~{1})").Replace("{0}", int.MinValue.ToString()).Replace("{1}", int.MaxValue.ToString());
                    CommFunClass.ShowDialogError(message);
                    // After the error dialog, a value that is out of range or does not parse is
                    // replaced with 0.
                    num = 0;
                }
                // The round trip through double rewrites the text in plain form, so "-007" becomes
                // "-7".
                txt.Text = Convert.ToDouble(num).ToString();
            }
            catch (Exception exception)
            {
                Logger.LogException(exception);
            }
        }
        #endregion
    }
}
