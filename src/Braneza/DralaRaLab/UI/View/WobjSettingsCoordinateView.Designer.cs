using Braneza.DralaRaLab.DTO.Core;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class WobjSettingsCoordinateView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public WobjSettingsCoordinateView()
        {
            this.InitializeComponent();
            string[] strUF = new string[6];
            for (int i=0;i<6;++i)
            {
                strUF[i] = "txtUFrame" + PosEditMsg.RNameSimple[i];
            }
            txtUFrame.SetName(strUF);
            for (int i = 0; i < 6; ++i)
            {
                strUF[i] = "txtOFrame" + PosEditMsg.RNameSimple[i];
            }
            txtOFrame.SetName(strUF);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelWobj = new SyvaTia.Business.InoTableLayoutPanel();
            this.groupOFrame = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.picOFrame = new SyvaTia.Business.InoPictureEdit();
            this.txtOFrame = new Braneza.DralaRaLab.UI.View.XYZABCEdit();
            this.txtDescription = new SyvaTia.Business.InoTextEdit();
            this.groupUFrame = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.picUFrame = new SyvaTia.Business.InoPictureEdit();
            this.txtUFrame = new Braneza.DralaRaLab.UI.View.XYZABCEdit();
            this.labelWobj = new SyvaTia.Business.InoLabelControl();
            this.combWobj = new SyvaTia.Business.InoComboBoxEdit();            
            this.groupRobHold = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel4 = new SyvaTia.Business.InoTableLayoutPanel();
            this.switchRobHold = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelRobHold = new SyvaTia.Business.InoLabelControl();
            this.btnClear = new SyvaTia.Business.InoSimpleButton();
            this.btnCalibrate = new SyvaTia.Business.InoSimpleButton();
            this.groupUFFix = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel5 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelUFFix = new SyvaTia.Business.InoLabelControl();
            this.combUFFix = new SyvaTia.Business.InoComboBoxEdit();
            this.groupControl1 = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel6 = new SyvaTia.Business.InoTableLayoutPanel();
            this.txtUFMec = new SyvaTia.Business.InoTextEdit();
            this.labelUFMec = new SyvaTia.Business.InoLabelControl();
            this.panelWobj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOFrame)).BeginInit();
            this.groupOFrame.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOFrame.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUFrame)).BeginInit();
            this.groupUFrame.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUFrame.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combWobj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRobHold)).BeginInit();
            this.groupRobHold.SuspendLayout();
            this.inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchRobHold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUFFix)).BeginInit();
            this.groupUFFix.SuspendLayout();
            this.inoTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combUFFix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.inoTableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUFMec.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelWobj
            // 
            this.panelWobj.AutoSize = true;
            this.panelWobj.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelWobj.ColumnCount = 6;
            this.panelWobj.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelWobj.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelWobj.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelWobj.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelWobj.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelWobj.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelWobj.Controls.Add(this.groupOFrame, 0, 3);
            this.panelWobj.Controls.Add(this.txtDescription, 2, 0);
            this.panelWobj.Controls.Add(this.groupUFrame, 0, 2);
            this.panelWobj.Controls.Add(this.labelWobj, 0, 0);
            this.panelWobj.Controls.Add(this.combWobj, 1, 0);
            this.panelWobj.Controls.Add(this.groupRobHold, 0, 1);
            this.panelWobj.Controls.Add(this.btnClear, 4, 0);
            this.panelWobj.Controls.Add(this.btnCalibrate, 3, 0);
            this.panelWobj.Controls.Add(this.groupUFFix, 2, 1);
            this.panelWobj.Controls.Add(this.groupControl1, 4, 1);
            this.panelWobj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWobj.Location = new System.Drawing.Point(5, 5);
            this.panelWobj.Margin = new System.Windows.Forms.Padding(0);
            this.panelWobj.Name = "panelWobj";
            this.panelWobj.RowCount = 4;
            this.panelWobj.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelWobj.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelWobj.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelWobj.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelWobj.Size = new System.Drawing.Size(729, 516);
            this.panelWobj.TabIndex = 8;
            // 
            // groupOFrame
            // 
            this.groupOFrame.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupOFrame.AppearanceCaption.Options.UseFont = true;
            this.groupOFrame.AutoSize = true;
            this.panelWobj.SetColumnSpan(this.groupOFrame, 6);
            this.groupOFrame.Controls.Add(this.inoTableLayoutPanel3);
            this.groupOFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOFrame.Location = new System.Drawing.Point(5, 317);
            this.groupOFrame.Margin = new System.Windows.Forms.Padding(5);
            this.groupOFrame.Name = "groupOFrame";
            this.groupOFrame.Padding = new System.Windows.Forms.Padding(5);
            this.groupOFrame.Size = new System.Drawing.Size(719, 194);
            this.groupOFrame.TabIndex = 35;
            this.groupOFrame.Text = UITools.GTR("工件坐标系(OFrame)");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.ColumnCount = 3;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.Controls.Add(this.picOFrame, 2, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.txtOFrame, 0, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 5;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(705, 161);
            this.inoTableLayoutPanel3.TabIndex = 36;
            // 
            // picOFrame
            // 
            this.picOFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picOFrame.Cursor = System.Windows.Forms.Cursors.Default;
            this.picOFrame.Location = new System.Drawing.Point(506, 5);
            this.picOFrame.Margin = new System.Windows.Forms.Padding(5);
            this.picOFrame.Name = "picOFrame";
            this.picOFrame.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picOFrame.Properties.Appearance.Options.UseBorderColor = true;
            this.picOFrame.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picOFrame.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picOFrame.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.inoTableLayoutPanel3.SetRowSpan(this.picOFrame, 4);
            this.picOFrame.Size = new System.Drawing.Size(194, 151);
            this.picOFrame.TabIndex = 37;
            // 
            // txtOFrame
            // 
            this.txtOFrame.Location = new System.Drawing.Point(3, 23);
            this.txtOFrame.Name = "txtOFrame";
            this.txtOFrame.Size = new System.Drawing.Size(495, 49);
            this.txtOFrame.TabIndex = 38;
            this.txtOFrame.Text = UITools.GTR("xyzabcEdit1");
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDescription.EditValue = "";
            this.txtDescription.Location = new System.Drawing.Point(211, 7);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(5);
            this.txtDescription.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.UseMaskAsDisplayFormat = true;
            this.txtDescription.Size = new System.Drawing.Size(160, 20);
            this.txtDescription.TabIndex = 39;
            // 
            // groupUFrame
            // 
            this.groupUFrame.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupUFrame.AppearanceCaption.Options.UseFont = true;
            this.groupUFrame.AutoSize = true;
            this.groupUFrame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelWobj.SetColumnSpan(this.groupUFrame, 6);
            this.groupUFrame.Controls.Add(this.inoTableLayoutPanel2);
            this.groupUFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupUFrame.Location = new System.Drawing.Point(5, 113);
            this.groupUFrame.Margin = new System.Windows.Forms.Padding(5);
            this.groupUFrame.Name = "groupUFrame";
            this.groupUFrame.Padding = new System.Windows.Forms.Padding(5);
            this.groupUFrame.Size = new System.Drawing.Size(719, 194);
            this.groupUFrame.TabIndex = 2;
            this.groupUFrame.Text = UITools.GTR("用户坐标系(UFrame)");
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 3;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.Controls.Add(this.picUFrame, 2, 0);
            this.inoTableLayoutPanel2.Controls.Add(this.txtUFrame, 0, 1);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 6;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(705, 161);
            this.inoTableLayoutPanel2.TabIndex = 37;
            // 
            // picUFrame
            // 
            this.picUFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picUFrame.Cursor = System.Windows.Forms.Cursors.Default;
            this.picUFrame.Location = new System.Drawing.Point(506, 5);
            this.picUFrame.Margin = new System.Windows.Forms.Padding(5);
            this.picUFrame.Name = "picUFrame";
            this.picUFrame.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.picUFrame.Properties.Appearance.Options.UseBorderColor = true;
            this.picUFrame.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.picUFrame.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picUFrame.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.inoTableLayoutPanel2.SetRowSpan(this.picUFrame, 4);
            this.picUFrame.Size = new System.Drawing.Size(194, 151);
            this.picUFrame.TabIndex = 36;
            // 
            // txtUFrame
            // 
            this.txtUFrame.Location = new System.Drawing.Point(3, 23);
            this.txtUFrame.Name = "txtUFrame";
            this.txtUFrame.Size = new System.Drawing.Size(495, 49);
            this.txtUFrame.TabIndex = 37;
            this.txtUFrame.Text = UITools.GTR("xyzabcEdit1");
            // 
            // labelWobj
            // 
            this.labelWobj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWobj.Location = new System.Drawing.Point(5, 10);
            this.labelWobj.Margin = new System.Windows.Forms.Padding(5);
            this.labelWobj.Name = "labelWobj";
            this.labelWobj.Size = new System.Drawing.Size(48, 14);
            this.labelWobj.TabIndex = 0;
            this.labelWobj.Text = UITools.GTR("当前编辑");
            // 
            // combWobj
            // 
            this.combWobj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combWobj.Location = new System.Drawing.Point(63, 7);
            this.combWobj.Margin = new System.Windows.Forms.Padding(5);
            this.combWobj.Name = "combWobj";
            this.combWobj.Properties.AllowMouseWheel = false;
            this.combWobj.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combWobj.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combWobj.Size = new System.Drawing.Size(138, 20);
            this.combWobj.TabIndex = 1;
            // 
            // groupRobHold
            // 
            this.groupRobHold.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupRobHold.AppearanceCaption.Options.UseFont = true;
            this.groupRobHold.AutoSize = true;
            this.groupRobHold.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelWobj.SetColumnSpan(this.groupRobHold, 2);
            this.groupRobHold.Controls.Add(this.inoTableLayoutPanel4);
            this.groupRobHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupRobHold.Location = new System.Drawing.Point(5, 40);
            this.groupRobHold.Margin = new System.Windows.Forms.Padding(5);
            this.groupRobHold.Name = "groupRobHold";
            this.groupRobHold.Padding = new System.Windows.Forms.Padding(5);
            this.groupRobHold.Size = new System.Drawing.Size(196, 63);
            this.groupRobHold.TabIndex = 1;
            this.groupRobHold.Text = UITools.GTR("是否工件夹持(RobHold)");
            // 
            // inoTableLayoutPanel4
            // 
            this.inoTableLayoutPanel4.AutoSize = true;
            this.inoTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel4.ColumnCount = 3;
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel4.Controls.Add(this.switchRobHold, 1, 0);
            this.inoTableLayoutPanel4.Controls.Add(this.labelRobHold, 0, 0);
            this.inoTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel4.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel4.Name = "inoTableLayoutPanel4";
            this.inoTableLayoutPanel4.RowCount = 2;
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel4.Size = new System.Drawing.Size(182, 30);
            this.inoTableLayoutPanel4.TabIndex = 36;
            // 
            // switchRobHold
            // 
            this.switchRobHold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.switchRobHold.Location = new System.Drawing.Point(58, 3);
            this.switchRobHold.Name = "switchRobHold";
            this.switchRobHold.Properties.OffText = UITools.GTR("False");
            this.switchRobHold.Properties.OnText = UITools.GTR("True");
            this.switchRobHold.Size = new System.Drawing.Size(110, 25);
            this.switchRobHold.TabIndex = 3;
            // 
            // labelRobHold
            // 
            this.labelRobHold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRobHold.Location = new System.Drawing.Point(5, 5);
            this.labelRobHold.Margin = new System.Windows.Forms.Padding(5);
            this.labelRobHold.Name = "labelRobHold";
            this.labelRobHold.Size = new System.Drawing.Size(45, 14);
            this.labelRobHold.TabIndex = 0;
            this.labelRobHold.Text = UITools.GTR("RobHold");
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.AutoSize = true;
            this.btnClear.Location = new System.Drawing.Point(471, 5);
            this.btnClear.Margin = new System.Windows.Forms.Padding(5);
            this.btnClear.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 25);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = UITools.GTR("重置");
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCalibrate.AutoSize = true;
            this.btnCalibrate.Location = new System.Drawing.Point(381, 5);
            this.btnCalibrate.Margin = new System.Windows.Forms.Padding(5);
            this.btnCalibrate.MinimumSize = new System.Drawing.Size(80, 25);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(80, 25);
            this.btnCalibrate.TabIndex = 2;
            this.btnCalibrate.Text = UITools.GTR("标定");
            // 
            // groupUFFix
            // 
            this.groupUFFix.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupUFFix.AppearanceCaption.Options.UseFont = true;
            this.groupUFFix.AutoSize = true;
            this.groupUFFix.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelWobj.SetColumnSpan(this.groupUFFix, 2);
            this.groupUFFix.Controls.Add(this.inoTableLayoutPanel5);
            this.groupUFFix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupUFFix.Location = new System.Drawing.Point(211, 40);
            this.groupUFFix.Margin = new System.Windows.Forms.Padding(5);
            this.groupUFFix.Name = "groupUFFix";
            this.groupUFFix.Padding = new System.Windows.Forms.Padding(5);
            this.groupUFFix.Size = new System.Drawing.Size(250, 63);
            this.groupUFFix.TabIndex = 36;
            this.groupUFFix.Text = UITools.GTR("是否固定用户坐标系(UFFix)");
            // 
            // inoTableLayoutPanel5
            // 
            this.inoTableLayoutPanel5.AutoSize = true;
            this.inoTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel5.ColumnCount = 3;
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel5.Controls.Add(this.labelUFFix, 0, 0);
            this.inoTableLayoutPanel5.Controls.Add(this.combUFFix, 1, 0);
            this.inoTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel5.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel5.Name = "inoTableLayoutPanel5";
            this.inoTableLayoutPanel5.RowCount = 2;
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel5.Size = new System.Drawing.Size(236, 30);
            this.inoTableLayoutPanel5.TabIndex = 37;
            // 
            // labelUFFix
            // 
            this.labelUFFix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUFFix.Location = new System.Drawing.Point(5, 8);
            this.labelUFFix.Margin = new System.Windows.Forms.Padding(5);
            this.labelUFFix.Name = "labelUFFix";
            this.labelUFFix.Size = new System.Drawing.Size(28, 14);
            this.labelUFFix.TabIndex = 37;
            this.labelUFFix.Text = UITools.GTR("UFFix");
            // 
            // combUFFix
            // 
            this.combUFFix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.combUFFix.Location = new System.Drawing.Point(43, 5);
            this.combUFFix.Margin = new System.Windows.Forms.Padding(5);
            this.combUFFix.Name = "combUFFix";
            this.combUFFix.Properties.AllowMouseWheel = false;
            this.combUFFix.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combUFFix.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combUFFix.Size = new System.Drawing.Size(100, 20);
            this.combUFFix.TabIndex = 38;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AutoSize = true;
            this.groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelWobj.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.inoTableLayoutPanel6);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(471, 40);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(253, 63);
            this.groupControl1.TabIndex = 37;
            this.groupControl1.Text = UITools.GTR("关联机械单元名称(UFMec)");
            // 
            // inoTableLayoutPanel6
            // 
            this.inoTableLayoutPanel6.AutoSize = true;
            this.inoTableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel6.ColumnCount = 3;
            this.inoTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel6.Controls.Add(this.txtUFMec, 1, 0);
            this.inoTableLayoutPanel6.Controls.Add(this.labelUFMec, 0, 0);
            this.inoTableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel6.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel6.Name = "inoTableLayoutPanel6";
            this.inoTableLayoutPanel6.RowCount = 2;
            this.inoTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel6.Size = new System.Drawing.Size(239, 30);
            this.inoTableLayoutPanel6.TabIndex = 38;
            // 
            // txtUFMec
            // 
            this.txtUFMec.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtUFMec.Location = new System.Drawing.Point(51, 5);
            this.txtUFMec.Margin = new System.Windows.Forms.Padding(5);
            this.txtUFMec.MinimumSize = new System.Drawing.Size(70, 20);
            this.txtUFMec.Name = "txtUFMec";
            this.txtUFMec.Properties.BeepOnError = true;
            this.txtUFMec.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.txtUFMec.Properties.MaskSettings.Set("mask", "[a-zA-Z][a-zA-Z0-9_]{0,15}");
            this.txtUFMec.Properties.MaskSettings.Set("allowBlankInput", true);
            this.txtUFMec.Properties.MaskSettings.Set("showPlaceholders", false);
            this.txtUFMec.Properties.UseMaskAsDisplayFormat = true;
            this.txtUFMec.Size = new System.Drawing.Size(120, 20);
            this.txtUFMec.TabIndex = 38;
            // 
            // labelUFMec
            // 
            this.labelUFMec.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUFMec.Location = new System.Drawing.Point(5, 8);
            this.labelUFMec.Margin = new System.Windows.Forms.Padding(5);
            this.labelUFMec.Name = "labelUFMec";
            this.labelUFMec.Size = new System.Drawing.Size(36, 14);
            this.labelUFMec.TabIndex = 35;
            this.labelUFMec.Text = UITools.GTR("UFMec");
            // 
            // WobjSettingsCoordinateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelWobj);
            this.DoubleBuffered = true;
            this.Name = "WobjSettingsCoordinateView";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(739, 526);
            this.panelWobj.ResumeLayout(false);
            this.panelWobj.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOFrame)).EndInit();
            this.groupOFrame.ResumeLayout(false);
            this.groupOFrame.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOFrame.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUFrame)).EndInit();
            this.groupUFrame.ResumeLayout(false);
            this.groupUFrame.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picUFrame.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combWobj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRobHold)).EndInit();
            this.groupRobHold.ResumeLayout(false);
            this.groupRobHold.PerformLayout();
            this.inoTableLayoutPanel4.ResumeLayout(false);
            this.inoTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchRobHold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUFFix)).EndInit();
            this.groupUFFix.ResumeLayout(false);
            this.groupUFFix.PerformLayout();
            this.inoTableLayoutPanel5.ResumeLayout(false);
            this.inoTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combUFFix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.inoTableLayoutPanel6.ResumeLayout(false);
            this.inoTableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUFMec.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public InoTableLayoutPanel panelWobj;
        public InoGroupControl groupOFrame;
        public InoTableLayoutPanel inoTableLayoutPanel3;
        public InoPictureEdit picOFrame;
        public InoTextEdit txtDescription;
        public InoGroupControl groupUFrame;
        public InoTableLayoutPanel inoTableLayoutPanel2;
        public InoPictureEdit picUFrame;
        public InoLabelControl labelWobj;
        public InoComboBoxEdit combWobj;
        public InoGroupControl groupRobHold;
        public InoTableLayoutPanel inoTableLayoutPanel4;
        public DevExpress.XtraEditors.ToggleSwitch switchRobHold;
        public InoLabelControl labelRobHold;
        public InoSimpleButton btnClear;
        public InoSimpleButton btnCalibrate;
        public InoGroupControl groupUFFix;
        public InoTableLayoutPanel inoTableLayoutPanel5;
        public InoLabelControl labelUFFix;
        public InoComboBoxEdit combUFFix;
        public InoGroupControl groupControl1;
        public InoTableLayoutPanel inoTableLayoutPanel6;
        public InoTextEdit txtUFMec;
        public InoLabelControl labelUFMec;
        public XYZABCEdit txtUFrame;
        public XYZABCEdit txtOFrame;
    }

}
