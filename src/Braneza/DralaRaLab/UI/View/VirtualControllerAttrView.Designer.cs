using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
    partial class VirtualControllerAttrView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label_Ip = new InoLabelControl();
            this.textEdit_Ip = new InoTextEdit();
            this.label_Port = new InoLabelControl();
            this.textEdit_Port = new InoTextEdit();
            this.Btn_Connect = new InoSimpleButton();
            this.Btn_Disconnect = new InoSimpleButton();
            this.label_Msg = new InoLabelControl();
            this.label_List = new InoLabelControl();
            this.comboBox_List = new InoComboBoxEdit();
            this.Btn_New = new InoSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_List.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_List
            // 
            this.label_List.Location = new System.Drawing.Point(300, 23);
            this.label_List.Name = "label_List";
            this.label_List.Size = new System.Drawing.Size(80, 14);
            this.label_List.Text = UITools.GTR("虚拟控制器");
            // 
            // comboBox_List
            // 
            this.comboBox_List.Location = new System.Drawing.Point(390, 20);
            this.comboBox_List.Name = "comboBox_List";
            this.comboBox_List.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox_List.Size = new System.Drawing.Size(180, 20);
            this.comboBox_List.Enter += new System.EventHandler(this.comboBox_ListEnter);
            this.comboBox_List.BeforePopup += new System.EventHandler(this.comboBox_ListEnter);
            this.comboBox_List.SelectedIndexChanged += new System.EventHandler(this.comboBox_ListSelectedIndexChanged);
            // 
            // Btn_New
            // 
            this.Btn_New.Location = new System.Drawing.Point(390, 52);
            this.Btn_New.Name = "Btn_New";
            this.Btn_New.Size = new System.Drawing.Size(85, 25);
            this.Btn_New.Text = UITools.GTR("新建");
            this.Btn_New.Click += new System.EventHandler(this.Btn_NewClick);
            // 
            // label_Ip
            // 
            this.label_Ip.Location = new System.Drawing.Point(20, 23);
            this.label_Ip.Name = "label_Ip";
            this.label_Ip.Size = new System.Drawing.Size(60, 14);
            this.label_Ip.TabIndex = 0;
            this.label_Ip.Text = UITools.GTR("IP地址");
            // 
            // textEdit_Ip
            // 
            this.textEdit_Ip.Location = new System.Drawing.Point(90, 20);
            this.textEdit_Ip.Name = "textEdit_Ip";
            this.textEdit_Ip.Properties.ReadOnly = true;
            this.textEdit_Ip.Size = new System.Drawing.Size(180, 20);
            this.textEdit_Ip.TabIndex = 1;
            // 
            // label_Port
            // 
            this.label_Port.Location = new System.Drawing.Point(20, 55);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(60, 14);
            this.label_Port.TabIndex = 2;
            this.label_Port.Text = UITools.GTR("端口号");
            // 
            // textEdit_Port
            // 
            this.textEdit_Port.Location = new System.Drawing.Point(90, 52);
            this.textEdit_Port.Name = "textEdit_Port";
            this.textEdit_Port.Properties.ReadOnly = true;
            this.textEdit_Port.Size = new System.Drawing.Size(180, 20);
            this.textEdit_Port.TabIndex = 3;
            // 
            // Btn_Connect
            // 
            this.Btn_Connect.Location = new System.Drawing.Point(90, 90);
            this.Btn_Connect.Name = "Btn_Connect";
            this.Btn_Connect.Size = new System.Drawing.Size(85, 25);
            this.Btn_Connect.TabIndex = 4;
            this.Btn_Connect.Text = UITools.GTR("连接");
            this.Btn_Connect.Click += new System.EventHandler(this.Btn_ConnectClick);
            // 
            // Btn_Disconnect
            // 
            this.Btn_Disconnect.Location = new System.Drawing.Point(185, 90);
            this.Btn_Disconnect.Name = "Btn_Disconnect";
            this.Btn_Disconnect.Size = new System.Drawing.Size(85, 25);
            this.Btn_Disconnect.TabIndex = 5;
            this.Btn_Disconnect.Text = UITools.GTR("断开");
            this.Btn_Disconnect.Click += new System.EventHandler(this.Btn_DisconnectClick);
            // 
            // label_Msg
            // 
            this.label_Msg.Location = new System.Drawing.Point(20, 130);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new System.Drawing.Size(400, 14);
            this.label_Msg.TabIndex = 6;
            // 
            // VirtualControllerAttrView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Btn_New);
            this.Controls.Add(this.comboBox_List);
            this.Controls.Add(this.label_List);
            this.Controls.Add(this.label_Msg);
            this.Controls.Add(this.Btn_Disconnect);
            this.Controls.Add(this.Btn_Connect);
            this.Controls.Add(this.textEdit_Port);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.textEdit_Ip);
            this.Controls.Add(this.label_Ip);
            this.Name = "VirtualControllerAttrView";
            this.Size = new System.Drawing.Size(600, 170);
            this.Load += new System.EventHandler(this.VirtualControllerAttrView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_List.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private InoLabelControl label_Ip;
        private InoTextEdit textEdit_Ip;
        private InoLabelControl label_Port;
        private InoTextEdit textEdit_Port;
        private InoSimpleButton Btn_Connect;
        private InoSimpleButton Btn_Disconnect;
        private InoLabelControl label_Msg;
        private InoLabelControl label_List;
        private InoComboBoxEdit comboBox_List;
        private InoSimpleButton Btn_New;
    }
}
