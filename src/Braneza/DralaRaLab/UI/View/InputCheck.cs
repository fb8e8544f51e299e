using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.XtraEditors;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 密码输入对话框: the text typed is checked by the caller's rule (0 accepts); OK closes the dialog
    /// only when the rule accepts it, otherwise the error text is shown and the dialog stays open.
    /// </summary>
    public class InputCheck : XtraForm, IInputCheckDlg
    {
        private readonly LabelControl labInfo = new LabelControl();
        private readonly TextEdit txtInput = new TextEdit();
        private readonly LabelControl labMessage = new LabelControl();
        private readonly SimpleButton btnOk = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        /// <summary>标题</summary>
        public string Caption { get => Text; set => Text = value; }
        /// <summary>提示信息</summary>
        public string Info { get => labInfo.Text; set => labInfo.Text = value; }
        /// <summary>校验失败时的提示</summary>
        public string ErrText { get; set; }
        /// <summary>校验中的提示(标题, 信息)</summary>
        public List<string> DelayTexts { get; set; }
        /// <summary>校验规则: 0 通过</summary>
        public Func<string, int> CheckRule { get; set; }

        public InputCheck()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 130);
            labInfo.SetBounds(12, 12, 296, 20);
            txtInput.SetBounds(12, 38, 296, 22);
            labMessage.SetBounds(12, 66, 296, 20);
            btnOk.SetBounds(152, 94, 75, 26);
            btnCancel.SetBounds(233, 94, 75, 26);
            btnOk.Text = DTOTools.GTR("确定");
            btnCancel.Text = DTOTools.GTR("取消");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOk.Click += BtnOk_Click;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { labInfo, txtInput, labMessage, btnOk, btnCancel });
        }

        /// <summary>设置输入框(掩码、长度、密码字符)</summary>
        public void TextEditInit(Action<TextEdit> init)
        {
            init?.Invoke(txtInput);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (DelayTexts != null && DelayTexts.Count > 1)
            {
                labMessage.Text = DelayTexts[1];
                labMessage.Refresh();
            }
            if (CheckRule != null && CheckRule(txtInput.Text) == 0)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            labMessage.Text = ErrText;
            txtInput.Text = string.Empty;
        }
    }
}
