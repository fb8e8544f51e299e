using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// 设为任务：为程序选择任务号与任务类型
    /// </summary>
    public class ProgSetAsTaskView : XtraUserControl, IProgSetAsTaskView
    {
        private ComboBoxEdit comboTaskId;
        private ComboBoxEdit comboTaskType;
        private LabelControl labelTaskId;
        private LabelControl labelTaskType;
        private LabelControl labelMsg;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public ProgSetAsTaskView(DocumentInfo param)
        {
            InitializeComponent();
            Name = param.Name;
            Text = param.Text;
            InitControls();
        }

        public IPresenter<IView> Presenter { get; private set; }

        public void InitMvvmContext()
        {
        }

        public void DoDataBind()
        {
        }

        public void ViewShowRefresh(object controller, uint refreshType)
        {
        }

        public void DoAfterDisposed()
        {
        }

        public void InitControls()
        {
            labelMsg.Text = string.Empty;
        }

        public void SetTaskIdItems(int[] items)
        {
            comboTaskId.Properties.Items.Clear();
            foreach (int id in items)
            {
                comboTaskId.Properties.Items.Add(id);
            }
            if (items.Length > 0) comboTaskId.SelectedIndex = 0;
        }

        public void SetTaskTypeItems(string[] items)
        {
            comboTaskType.Properties.Items.Clear();
            comboTaskType.Properties.Items.AddRange(items);
            if (items.Length > 0) comboTaskType.SelectedIndex = 0;
        }

        public void CloseForm()
        {
            ParentForm?.Close();
        }

        /// <summary>
        /// 选中的任务号，未选时为 -1
        /// </summary>
        public int TaskId
        {
            get { return comboTaskId.EditValue is int id ? id : -1; }
        }

        public string TaskTypeStr
        {
            get { return comboTaskType.Text; }
        }

        public void SetMsgInfo(string msg)
        {
            labelMsg.Text = msg;
        }

        /// <summary>
        /// 确定：对话框以 OK 结束，调用方再读任务号与任务类型
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ParentForm != null) ParentForm.DialogResult = DialogResult.OK;
            CloseForm();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void InitializeComponent()
        {
            this.labelTaskId = new DevExpress.XtraEditors.LabelControl();
            this.comboTaskId = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelTaskType = new DevExpress.XtraEditors.LabelControl();
            this.comboTaskType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelMsg = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelTaskId
            // 
            this.labelTaskId.Location = new System.Drawing.Point(20, 20);
            this.labelTaskId.Name = "labelTaskId";
            this.labelTaskId.Text = UITools.GTR("任务号");
            // 
            // comboTaskId
            // 
            this.comboTaskId.Location = new System.Drawing.Point(110, 17);
            this.comboTaskId.Name = "comboTaskId";
            this.comboTaskId.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboTaskId.Size = new System.Drawing.Size(160, 20);
            this.comboTaskId.TabIndex = 0;
            // 
            // labelTaskType
            // 
            this.labelTaskType.Location = new System.Drawing.Point(20, 55);
            this.labelTaskType.Name = "labelTaskType";
            this.labelTaskType.Text = UITools.GTR("任务类型");
            // 
            // comboTaskType
            // 
            this.comboTaskType.Location = new System.Drawing.Point(110, 52);
            this.comboTaskType.Name = "comboTaskType";
            this.comboTaskType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboTaskType.Size = new System.Drawing.Size(160, 20);
            this.comboTaskType.TabIndex = 1;
            // 
            // labelMsg
            // 
            this.labelMsg.Location = new System.Drawing.Point(20, 90);
            this.labelMsg.Name = "labelMsg";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(110, 120);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = UITools.GTR("确定");
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = UITools.GTR("取消");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgSetAsTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTaskId);
            this.Controls.Add(this.comboTaskId);
            this.Controls.Add(this.labelTaskType);
            this.Controls.Add(this.comboTaskType);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "ProgSetAsTaskView";
            this.Size = new System.Drawing.Size(300, 160);
            this.ResumeLayout(false);
        }
    }
}
