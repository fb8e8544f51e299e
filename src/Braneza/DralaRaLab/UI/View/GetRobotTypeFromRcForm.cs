using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 从控制柜读取机型和柜型：输入控制器IP，读取成功后Result为真，RobotType、CabType为控制器的机型、柜型。
    /// </summary>
    public class GetRobotTypeFromRcForm : XtraForm
    {
        private readonly LabelControl labelIp = new LabelControl();
        private readonly TextEdit textIp = new TextEdit();
        private readonly LabelControl labelMsg = new LabelControl();
        private readonly SimpleButton btnRead = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public GetRobotTypeFromRcForm()
        {
            Text = UITools.GTR("从控制柜获取机型");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 130);

            labelIp.Text = UITools.GTR("控制器IP");
            labelIp.Location = new Point(12, 18);
            textIp.Location = new Point(100, 14);
            textIp.Size = new Size(240, 24);
            textIp.Text = "192.168.23.25";
            labelMsg.Location = new Point(12, 52);
            labelMsg.Size = new Size(330, 20);
            btnRead.Text = UITools.GTR("读取");
            btnRead.Location = new Point(172, 88);
            btnRead.Size = new Size(80, 28);
            btnRead.Click += btnRead_Click;
            btnCancel.Text = UITools.GTR("取消");
            btnCancel.Location = new Point(260, 88);
            btnCancel.Size = new Size(80, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;

            Controls.AddRange(new Control[] { labelIp, textIp, labelMsg, btnRead, btnCancel });
        }

        public bool Result { get; private set; }

        public string RcIp => textIp.Text.Trim();

        public string RobotType { get; private set; } = string.Empty;

        public string CabType { get; private set; } = string.Empty;

        private void btnRead_Click(object sender, EventArgs e)
        {
            Tuple<bool, string> ret = MakeSpecifiedRobotTypeModel.GetRobotTypeInRc(RcIp);
            string[] parts = ret.Item1 ? ret.Item2.Split(',') : new string[0];
            if (parts.Length < 2)
            {
                labelMsg.Text = ret.Item1 ? UITools.GTR("获取控制器柜型异常") : ret.Item2;
                return;
            }
            RobotType = parts[0].Trim();
            CabType = parts[1].Trim();
            Result = true;
            DialogResult = DialogResult.OK;
        }
    }
}
