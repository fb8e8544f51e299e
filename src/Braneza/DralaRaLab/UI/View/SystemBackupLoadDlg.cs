using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 配置文件加载范围选择：0 原配置方案，1 新配置方案（SystemConfig.IsConfigLoadNew）
    /// </summary>
    public class SystemBackupLoadDlg : XtraForm
    {
        private readonly RadioGroup radioGroupScope = new RadioGroup();
        private readonly SimpleButton btnOK = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();

        public SystemBackupLoadDlg()
        {
            Text = UITools.GTR("配置文件加载范围");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 150);

            radioGroupScope.Properties.Items.Add(new RadioGroupItem(0, UITools.GTR("原配置方案")));
            radioGroupScope.Properties.Items.Add(new RadioGroupItem(1, UITools.GTR("新配置方案")));
            radioGroupScope.SelectedIndex = 0;
            radioGroupScope.Location = new Point(12, 12);
            radioGroupScope.Size = new Size(296, 80);

            btnOK.Text = UITools.GTR("确定");
            btnOK.Location = new Point(140, 108);
            btnOK.Size = new Size(80, 28);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = UITools.GTR("取消");
            btnCancel.Location = new Point(228, 108);
            btnCancel.Size = new Size(80, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            Controls.Add(radioGroupScope);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
        }

        /// <summary>The chosen scope (the index of the chosen item).</summary>
        public int LoadScope => radioGroupScope.SelectedIndex;
    }
}
