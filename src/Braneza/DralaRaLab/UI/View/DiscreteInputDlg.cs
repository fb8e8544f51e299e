using Braneza.DralaRaLab.BLL.Core;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
	/// <summary>
	/// Asks the user to pick one of the given values (a drop-down list with OK and Cancel), as the
	/// string input dialog asks for a typed one.
	/// </summary>
	public class DiscreteInputDlg : DevExpress.XtraEditors.XtraForm, IDiscreteInputToolDlg
	{
		private readonly DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
		private readonly DevExpress.XtraEditors.SimpleButton btn_Ok = new DevExpress.XtraEditors.SimpleButton();
		private readonly DevExpress.XtraEditors.SimpleButton btn_Cancel = new DevExpress.XtraEditors.SimpleButton();

		public DiscreteInputDlg(string caption, object[] items)
		{
			this.Text = caption;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ClientSize = new System.Drawing.Size(300, 90);
			this.comboBoxEdit.SetBounds(12, 12, 276, 22);
			this.comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit.Properties.Items.AddRange(items);
			if (items.Length > 0)
				this.comboBoxEdit.SelectedIndex = 0;
			this.btn_Ok.SetBounds(132, 52, 75, 25);
			this.btn_Ok.Text = UITools.GTR("确定");
			this.btn_Ok.Click += btn_Ok_Click;
			this.btn_Cancel.SetBounds(213, 52, 75, 25);
			this.btn_Cancel.Text = UITools.GTR("取消");
			this.btn_Cancel.Click += btn_Cancel_Click;
			this.Controls.AddRange(new Control[] { comboBoxEdit, btn_Ok, btn_Cancel });
			this.AcceptButton = btn_Ok;
			this.CancelButton = btn_Cancel;
		}

		public string EditContent { get; private set; } = "";

		public bool IsResultValid { get; private set; }

		private void btn_Ok_Click(object sender, EventArgs e)
		{
			if (this.comboBoxEdit.SelectedIndex < 0)
				return;
			this.EditContent = this.comboBoxEdit.Text;
			this.IsResultValid = true;
			this.DialogResult = DialogResult.OK;
		}

		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
