namespace Braneza.DralaRaLab.UI.View
{
    partial class FileMonitorView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_IP = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Port = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Timeout = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Connect = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Close = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Info = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Freq = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Dormacy = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_BCapa = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ACapa = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_FollowProject = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_GetDataSampleConfig = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SetDataSampleConfig = new DevExpress.XtraEditors.SimpleButton();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.simpleButton_SampleDutyOn = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SampleDutyOff = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_FileRoute = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_FileCapa = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.listenButton = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_SampleConfig = new DevExpress.XtraEditors.PanelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.selectPathButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Decrypt = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_DecryptFile = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_ManualDecrypt = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_FrameExtract = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_FrameExtract = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Timeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Info.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Freq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dormacy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BCapa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ACapa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FollowProject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FileRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FileCapa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_SampleConfig)).BeginInit();
            this.panelControl_SampleConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DecryptFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FrameExtract.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(780, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(11, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = UITools.GTR("IP");
            this.labelControl1.Visible = false;
            // 
            // textEdit_IP
            // 
            this.textEdit_IP.Location = new System.Drawing.Point(861, 14);
            this.textEdit_IP.Name = "textEdit_IP";
            this.textEdit_IP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_IP.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.textEdit_IP.Properties.Mask.EditMask = "(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)";
            this.textEdit_IP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_IP.Properties.Mask.ShowPlaceHolders = false;
            this.textEdit_IP.Size = new System.Drawing.Size(139, 20);
            this.textEdit_IP.TabIndex = 1;
            this.textEdit_IP.Visible = false;
            // 
            // textEdit_Port
            // 
            this.textEdit_Port.Location = new System.Drawing.Point(861, 40);
            this.textEdit_Port.Name = "textEdit_Port";
            this.textEdit_Port.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Port.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Port.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.textEdit_Port.Properties.Mask.EditMask = "[0-9]?[0-9]?[0-9]?[0-9]?[0-9]";
            this.textEdit_Port.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEdit_Port.Properties.ReadOnly = true;
            this.textEdit_Port.Size = new System.Drawing.Size(139, 20);
            this.textEdit_Port.TabIndex = 2;
            this.textEdit_Port.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(780, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(23, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = UITools.GTR("Port");
            this.labelControl2.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(780, 69);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(63, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = UITools.GTR("超时容许(s)");
            this.labelControl3.Visible = false;
            // 
            // textEdit_Timeout
            // 
            this.textEdit_Timeout.Location = new System.Drawing.Point(861, 66);
            this.textEdit_Timeout.Name = "textEdit_Timeout";
            this.textEdit_Timeout.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Timeout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Timeout.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.textEdit_Timeout.Size = new System.Drawing.Size(139, 20);
            this.textEdit_Timeout.TabIndex = 5;
            this.textEdit_Timeout.Visible = false;
            // 
            // simpleButton_Connect
            // 
            this.simpleButton_Connect.Location = new System.Drawing.Point(861, 98);
            this.simpleButton_Connect.Name = "simpleButton_Connect";
            this.simpleButton_Connect.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Connect.TabIndex = 6;
            this.simpleButton_Connect.Text = UITools.GTR("连接");
            this.simpleButton_Connect.Visible = false;
            this.simpleButton_Connect.Click += new System.EventHandler(this.simpleButton_Connect_Click);
            // 
            // simpleButton_Close
            // 
            this.simpleButton_Close.Location = new System.Drawing.Point(861, 124);
            this.simpleButton_Close.Name = "simpleButton_Close";
            this.simpleButton_Close.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Close.TabIndex = 7;
            this.simpleButton_Close.Text = UITools.GTR("断开");
            this.simpleButton_Close.Visible = false;
            this.simpleButton_Close.Click += new System.EventHandler(this.simpleButton_Close_Click);
            // 
            // textEdit_Info
            // 
            this.textEdit_Info.EditValue = "";
            this.textEdit_Info.Location = new System.Drawing.Point(433, 11);
            this.textEdit_Info.Name = "textEdit_Info";
            this.textEdit_Info.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Info.TabIndex = 10;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(11, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = UITools.GTR("机台名称");
            // 
            // textEdit_Freq
            // 
            this.textEdit_Freq.EditValue = "1";
            this.textEdit_Freq.Location = new System.Drawing.Point(863, 207);
            this.textEdit_Freq.Name = "textEdit_Freq";
            this.textEdit_Freq.Size = new System.Drawing.Size(54, 20);
            this.textEdit_Freq.TabIndex = 12;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(780, 210);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = UITools.GTR("采样间隔");
            // 
            // textEdit_Dormacy
            // 
            this.textEdit_Dormacy.EditValue = "60";
            this.textEdit_Dormacy.Location = new System.Drawing.Point(433, 37);
            this.textEdit_Dormacy.Name = "textEdit_Dormacy";
            this.textEdit_Dormacy.Size = new System.Drawing.Size(93, 20);
            this.textEdit_Dormacy.TabIndex = 14;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(11, 38);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(77, 14);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = UITools.GTR("休眠周期(min)");
            // 
            // textEdit_BCapa
            // 
            this.textEdit_BCapa.EditValue = "30";
            this.textEdit_BCapa.Location = new System.Drawing.Point(863, 181);
            this.textEdit_BCapa.Name = "textEdit_BCapa";
            this.textEdit_BCapa.Size = new System.Drawing.Size(93, 20);
            this.textEdit_BCapa.TabIndex = 18;
            this.textEdit_BCapa.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(780, 182);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(79, 14);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = UITools.GTR("文件缓存B容量");
            this.labelControl7.Visible = false;
            // 
            // textEdit_ACapa
            // 
            this.textEdit_ACapa.EditValue = "5";
            this.textEdit_ACapa.Location = new System.Drawing.Point(863, 155);
            this.textEdit_ACapa.Name = "textEdit_ACapa";
            this.textEdit_ACapa.Size = new System.Drawing.Size(93, 20);
            this.textEdit_ACapa.TabIndex = 16;
            this.textEdit_ACapa.Visible = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(780, 156);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(80, 14);
            this.labelControl8.TabIndex = 15;
            this.labelControl8.Text = UITools.GTR("文件缓存A容量");
            this.labelControl8.Visible = false;
            // 
            // checkEdit_FollowProject
            // 
            this.checkEdit_FollowProject.Location = new System.Drawing.Point(511, 61);
            this.checkEdit_FollowProject.Name = "checkEdit_FollowProject";
            this.checkEdit_FollowProject.Properties.Caption = UITools.GTR("");
            this.checkEdit_FollowProject.Size = new System.Drawing.Size(25, 20);
            this.checkEdit_FollowProject.TabIndex = 19;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(11, 64);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(96, 14);
            this.labelControl9.TabIndex = 20;
            this.labelControl9.Text = UITools.GTR("采集跟随工程启动");
            // 
            // simpleButton_GetDataSampleConfig
            // 
            this.simpleButton_GetDataSampleConfig.Location = new System.Drawing.Point(560, 140);
            this.simpleButton_GetDataSampleConfig.Name = "simpleButton_GetDataSampleConfig";
            this.simpleButton_GetDataSampleConfig.Size = new System.Drawing.Size(93, 23);
            this.simpleButton_GetDataSampleConfig.TabIndex = 21;
            this.simpleButton_GetDataSampleConfig.Text = UITools.GTR("刷新");
            this.simpleButton_GetDataSampleConfig.Click += new System.EventHandler(this.simpleButton_GetDataSampleConfig_Click);
            // 
            // simpleButton_SetDataSampleConfig
            // 
            this.simpleButton_SetDataSampleConfig.Location = new System.Drawing.Point(659, 140);
            this.simpleButton_SetDataSampleConfig.Name = "simpleButton_SetDataSampleConfig";
            this.simpleButton_SetDataSampleConfig.Size = new System.Drawing.Size(92, 23);
            this.simpleButton_SetDataSampleConfig.TabIndex = 22;
            this.simpleButton_SetDataSampleConfig.Text = UITools.GTR("保存");
            this.simpleButton_SetDataSampleConfig.Click += new System.EventHandler(this.simpleButton_SetDataSampleConfig_Click);
            // 
            // separatorControl2
            // 
            this.separatorControl2.LineAlignment = DevExpress.XtraEditors.Alignment.Center;
            this.separatorControl2.Location = new System.Drawing.Point(36, 165);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(1);
            this.separatorControl2.Size = new System.Drawing.Size(720, 10);
            this.separatorControl2.TabIndex = 23;
            // 
            // simpleButton_SampleDutyOn
            // 
            this.simpleButton_SampleDutyOn.Location = new System.Drawing.Point(406, 176);
            this.simpleButton_SampleDutyOn.Name = "simpleButton_SampleDutyOn";
            this.simpleButton_SampleDutyOn.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_SampleDutyOn.TabIndex = 24;
            this.simpleButton_SampleDutyOn.Text = UITools.GTR("采集启动");
            this.simpleButton_SampleDutyOn.Click += new System.EventHandler(this.simpleButton_SampleDutyOn_Click);
            // 
            // simpleButton_SampleDutyOff
            // 
            this.simpleButton_SampleDutyOff.Location = new System.Drawing.Point(487, 176);
            this.simpleButton_SampleDutyOff.Name = "simpleButton_SampleDutyOff";
            this.simpleButton_SampleDutyOff.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_SampleDutyOff.TabIndex = 25;
            this.simpleButton_SampleDutyOff.Text = UITools.GTR("采集停止");
            this.simpleButton_SampleDutyOff.Click += new System.EventHandler(this.simpleButton_SampleDutyOff_Click);
            // 
            // textEdit_FileRoute
            // 
            this.textEdit_FileRoute.Location = new System.Drawing.Point(47, 295);
            this.textEdit_FileRoute.Name = "textEdit_FileRoute";
            this.textEdit_FileRoute.Size = new System.Drawing.Size(588, 20);
            this.textEdit_FileRoute.TabIndex = 27;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(47, 274);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(72, 14);
            this.labelControl10.TabIndex = 26;
            this.labelControl10.Text = UITools.GTR("本地缓存路径");
            // 
            // textEdit_FileCapa
            // 
            this.textEdit_FileCapa.EditValue = "500";
            this.textEdit_FileCapa.Location = new System.Drawing.Point(560, 326);
            this.textEdit_FileCapa.Name = "textEdit_FileCapa";
            this.textEdit_FileCapa.Size = new System.Drawing.Size(94, 20);
            this.textEdit_FileCapa.TabIndex = 29;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(47, 329);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(94, 14);
            this.labelControl11.TabIndex = 28;
            this.labelControl11.Text = UITools.GTR("缓存容量(文件数)");
            // 
            // listenButton
            // 
            this.listenButton.Location = new System.Drawing.Point(660, 294);
            this.listenButton.Name = "listenButton";
            this.listenButton.Size = new System.Drawing.Size(92, 23);
            this.listenButton.TabIndex = 31;
            this.listenButton.Text = UITools.GTR("开启监听");
            this.listenButton.Click += new System.EventHandler(this.listenButton_Click);
            // 
            // panelControl_SampleConfig
            // 
            this.panelControl_SampleConfig.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_SampleConfig.Controls.Add(this.textEdit_Info);
            this.panelControl_SampleConfig.Controls.Add(this.labelControl9);
            this.panelControl_SampleConfig.Controls.Add(this.checkEdit_FollowProject);
            this.panelControl_SampleConfig.Controls.Add(this.textEdit_Dormacy);
            this.panelControl_SampleConfig.Controls.Add(this.labelControl4);
            this.panelControl_SampleConfig.Controls.Add(this.labelControl6);
            this.panelControl_SampleConfig.Location = new System.Drawing.Point(36, 47);
            this.panelControl_SampleConfig.Name = "panelControl_SampleConfig";
            this.panelControl_SampleConfig.Size = new System.Drawing.Size(539, 90);
            this.panelControl_SampleConfig.TabIndex = 33;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(919, 210);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(37, 14);
            this.labelControl12.TabIndex = 21;
            this.labelControl12.Text = UITools.GTR(" * 2ms");
            // 
            // selectPathButton
            // 
            this.selectPathButton.Location = new System.Drawing.Point(628, 295);
            this.selectPathButton.Name = "selectPathButton";
            this.selectPathButton.Size = new System.Drawing.Size(26, 20);
            this.selectPathButton.TabIndex = 37;
            this.selectPathButton.Text = UITools.GTR("...");
            this.selectPathButton.ToolTipTitle = "选择缓存路径";
            this.selectPathButton.Click += new System.EventHandler(this.selectPathButton_Click);
            // 
            // labelControl_Decrypt
            // 
            this.labelControl_Decrypt.Location = new System.Drawing.Point(47, 358);
            this.labelControl_Decrypt.Name = "labelControl_Decrypt";
            this.labelControl_Decrypt.Size = new System.Drawing.Size(164, 14);
            this.labelControl_Decrypt.TabIndex = 38;
            this.labelControl_Decrypt.Text = UITools.GTR("生成数据附件(采样频率100Hz)");
            this.labelControl_Decrypt.Click += new System.EventHandler(this.labelControl_Decrypt_Click);
            // 
            // checkEdit_DecryptFile
            // 
            this.checkEdit_DecryptFile.Location = new System.Drawing.Point(639, 355);
            this.checkEdit_DecryptFile.Name = "checkEdit_DecryptFile";
            this.checkEdit_DecryptFile.Properties.Caption = UITools.GTR("");
            this.checkEdit_DecryptFile.Size = new System.Drawing.Size(20, 20);
            this.checkEdit_DecryptFile.TabIndex = 39;
            // 
            // simpleButton_ManualDecrypt
            // 
            this.simpleButton_ManualDecrypt.Location = new System.Drawing.Point(742, 355);
            this.simpleButton_ManualDecrypt.Name = "simpleButton_ManualDecrypt";
            this.simpleButton_ManualDecrypt.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_ManualDecrypt.TabIndex = 43;
            this.simpleButton_ManualDecrypt.Text = UITools.GTR("attachment");
            this.simpleButton_ManualDecrypt.Click += new System.EventHandler(this.simpleButton_ManualDecrypt_Click);
            // 
            // textEdit_FrameExtract
            // 
            this.textEdit_FrameExtract.Location = new System.Drawing.Point(742, 329);
            this.textEdit_FrameExtract.Name = "textEdit_FrameExtract";
            this.textEdit_FrameExtract.Size = new System.Drawing.Size(75, 20);
            this.textEdit_FrameExtract.TabIndex = 44;
            // 
            // labelControl_FrameExtract
            // 
            this.labelControl_FrameExtract.Location = new System.Drawing.Point(664, 332);
            this.labelControl_FrameExtract.Name = "labelControl_FrameExtract";
            this.labelControl_FrameExtract.Size = new System.Drawing.Size(72, 14);
            this.labelControl_FrameExtract.TabIndex = 45;
            this.labelControl_FrameExtract.Text = UITools.GTR("FrameExtract");
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(780, 114);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 47;
            this.simpleButton2.Text = UITools.GTR("simpleButton2");
            this.simpleButton2.Visible = false;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Location = new System.Drawing.Point(27, 17);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(84, 24);
            this.labelControl13.TabIndex = 48;
            this.labelControl13.Text = UITools.GTR("数据采集");
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.Options.UseFont = true;
            this.labelControl14.Location = new System.Drawing.Point(27, 234);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(84, 24);
            this.labelControl14.TabIndex = 49;
            this.labelControl14.Text = UITools.GTR("数据监听");
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(47, 180);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(72, 14);
            this.labelControl15.TabIndex = 21;
            this.labelControl15.Text = UITools.GTR("数据采集模式");
            // 
            // FileMonitorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.textEdit_Freq);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.labelControl_FrameExtract);
            this.Controls.Add(this.textEdit_FrameExtract);
            this.Controls.Add(this.simpleButton_ManualDecrypt);
            this.Controls.Add(this.checkEdit_DecryptFile);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.textEdit_ACapa);
            this.Controls.Add(this.labelControl_Decrypt);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.selectPathButton);
            this.Controls.Add(this.textEdit_BCapa);
            this.Controls.Add(this.panelControl_SampleConfig);
            this.Controls.Add(this.listenButton);
            this.Controls.Add(this.textEdit_FileCapa);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.textEdit_FileRoute);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.simpleButton_SampleDutyOff);
            this.Controls.Add(this.simpleButton_SampleDutyOn);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.simpleButton_SetDataSampleConfig);
            this.Controls.Add(this.simpleButton_GetDataSampleConfig);
            this.Controls.Add(this.simpleButton_Close);
            this.Controls.Add(this.simpleButton_Connect);
            this.Controls.Add(this.textEdit_Timeout);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit_Port);
            this.Controls.Add(this.textEdit_IP);
            this.Controls.Add(this.labelControl1);
            this.Name = "FileMonitorView";
            this.Size = new System.Drawing.Size(1011, 401);
            this.Load += new System.EventHandler(this.FileMonitorView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Timeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Info.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Freq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Dormacy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BCapa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ACapa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FollowProject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FileRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FileCapa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_SampleConfig)).EndInit();
            this.panelControl_SampleConfig.ResumeLayout(false);
            this.panelControl_SampleConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DecryptFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FrameExtract.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_IP;
        private DevExpress.XtraEditors.TextEdit textEdit_Port;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_Timeout;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Connect;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Close;
        private DevExpress.XtraEditors.TextEdit textEdit_Info;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit textEdit_Freq;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit_Dormacy;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEdit_BCapa;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit_ACapa;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FollowProject;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton simpleButton_GetDataSampleConfig;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SetDataSampleConfig;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SampleDutyOn;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SampleDutyOff;
        private DevExpress.XtraEditors.TextEdit textEdit_FileRoute;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit_FileCapa;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton listenButton;
        private DevExpress.XtraEditors.PanelControl panelControl_SampleConfig;
        private DevExpress.XtraEditors.SimpleButton selectPathButton;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl_Decrypt;
        private DevExpress.XtraEditors.CheckEdit checkEdit_DecryptFile;
        private DevExpress.XtraEditors.SimpleButton simpleButton_ManualDecrypt;
        private DevExpress.XtraEditors.TextEdit textEdit_FrameExtract;
        private DevExpress.XtraEditors.LabelControl labelControl_FrameExtract;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
    }
}
