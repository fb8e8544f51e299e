using DevExpress.Utils;
using DevExpress.XtraEditors;
using SyvaTia.Business;
using System.Drawing;
using System.Windows.Forms;

namespace DralaRa.EtherCAT
{
    public partial class EtherCATCardBoard : DevExpress.XtraEditors.XtraUserControl
    {
        private void InitializeComponentPart4()
        {
            // bitBtn1_1
            // 
            this.bitBtn1_1.Location = new Point(144, 26);
            this.bitBtn1_1.Margin = new Padding(4);
            this.bitBtn1_1.MinimumSize = new Size(60, 20);
            this.bitBtn1_1.Name = "bitBtn1_1";
            this.bitBtn1_1.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn1_1.Size = new Size(60, 22);
            this.bitBtn1_1.TabIndex = 10;
            this.bitBtn1_1.Text = UITools.GTR("FALSE");
            // 
            // bitBtn1_0
            // 
            this.bitBtn1_0.Anchor = AnchorStyles.Left;
            this.bitBtn1_0.AutoSize = true;
            this.bitBtn1_0.Location = new Point(76, 26);
            this.bitBtn1_0.Margin = new Padding(4);
            this.bitBtn1_0.MinimumSize = new Size(60, 20);
            this.bitBtn1_0.Name = "bitBtn1_0";
            this.bitBtn1_0.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn1_0.Size = new Size(60, 22);
            this.bitBtn1_0.TabIndex = 4;
            this.bitBtn1_0.Text = UITools.GTR("FALSE");
            // 
            // inoLabelControl51
            // 
            this.inoLabelControl51.Dock = DockStyle.Fill;
            this.inoLabelControl51.Location = new Point(56, 26);
            this.inoLabelControl51.Margin = new Padding(4);
            this.inoLabelControl51.Name = "inoLabelControl51";
            this.inoLabelControl51.Size = new Size(12, 22);
            this.inoLabelControl51.TabIndex = 9;
            this.inoLabelControl51.Text = UITools.GTR("I");
            // 
            // inoLabelControl52
            // 
            this.inoLabelControl52.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl52.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl52.Dock = DockStyle.Fill;
            this.inoLabelControl52.Location = new Point(552, 4);
            this.inoLabelControl52.Margin = new Padding(4);
            this.inoLabelControl52.Name = "inoLabelControl52";
            this.inoLabelControl52.Size = new Size(60, 14);
            this.inoLabelControl52.TabIndex = 8;
            this.inoLabelControl52.Text = UITools.GTR("7");
            // 
            // inoLabelControl53
            // 
            this.inoLabelControl53.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl53.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl53.Dock = DockStyle.Fill;
            this.inoLabelControl53.Location = new Point(484, 4);
            this.inoLabelControl53.Margin = new Padding(4);
            this.inoLabelControl53.Name = "inoLabelControl53";
            this.inoLabelControl53.Size = new Size(60, 14);
            this.inoLabelControl53.TabIndex = 7;
            this.inoLabelControl53.Text = UITools.GTR("6");
            // 
            // inoLabelControl54
            // 
            this.inoLabelControl54.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl54.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl54.Dock = DockStyle.Fill;
            this.inoLabelControl54.Location = new Point(416, 4);
            this.inoLabelControl54.Margin = new Padding(4);
            this.inoLabelControl54.Name = "inoLabelControl54";
            this.inoLabelControl54.Size = new Size(60, 14);
            this.inoLabelControl54.TabIndex = 6;
            this.inoLabelControl54.Text = UITools.GTR("5");
            // 
            // inoLabelControl55
            // 
            this.inoLabelControl55.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl55.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl55.Dock = DockStyle.Fill;
            this.inoLabelControl55.Location = new Point(348, 4);
            this.inoLabelControl55.Margin = new Padding(4);
            this.inoLabelControl55.Name = "inoLabelControl55";
            this.inoLabelControl55.Size = new Size(60, 14);
            this.inoLabelControl55.TabIndex = 5;
            this.inoLabelControl55.Text = UITools.GTR("4");
            // 
            // inoLabelControl56
            // 
            this.inoLabelControl56.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl56.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl56.Dock = DockStyle.Fill;
            this.inoLabelControl56.Location = new Point(280, 4);
            this.inoLabelControl56.Margin = new Padding(4);
            this.inoLabelControl56.Name = "inoLabelControl56";
            this.inoLabelControl56.Size = new Size(60, 14);
            this.inoLabelControl56.TabIndex = 4;
            this.inoLabelControl56.Text = UITools.GTR("3");
            // 
            // inoLabelControl57
            // 
            this.inoLabelControl57.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl57.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl57.Dock = DockStyle.Fill;
            this.inoLabelControl57.Location = new Point(212, 4);
            this.inoLabelControl57.Margin = new Padding(4);
            this.inoLabelControl57.Name = "inoLabelControl57";
            this.inoLabelControl57.Size = new Size(60, 14);
            this.inoLabelControl57.TabIndex = 3;
            this.inoLabelControl57.Text = UITools.GTR("2");
            // 
            // inoLabelControl58
            // 
            this.inoLabelControl58.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl58.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl58.Dock = DockStyle.Fill;
            this.inoLabelControl58.Location = new Point(144, 4);
            this.inoLabelControl58.Margin = new Padding(4);
            this.inoLabelControl58.Name = "inoLabelControl58";
            this.inoLabelControl58.Size = new Size(60, 14);
            this.inoLabelControl58.TabIndex = 2;
            this.inoLabelControl58.Text = UITools.GTR("1");
            // 
            // inoLabelControl59
            // 
            this.inoLabelControl59.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl59.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl59.Dock = DockStyle.Fill;
            this.inoLabelControl59.Location = new Point(76, 4);
            this.inoLabelControl59.Margin = new Padding(4);
            this.inoLabelControl59.Name = "inoLabelControl59";
            this.inoLabelControl59.Size = new Size(60, 14);
            this.inoLabelControl59.TabIndex = 1;
            this.inoLabelControl59.Text = UITools.GTR("0");
            // 
            // inoLabelControl60
            // 
            this.inoLabelControl60.Dock = DockStyle.Fill;
            this.inoLabelControl60.Location = new Point(56, 4);
            this.inoLabelControl60.Margin = new Padding(4);
            this.inoLabelControl60.Name = "inoLabelControl60";
            this.inoLabelControl60.Size = new Size(12, 14);
            this.inoLabelControl60.TabIndex = 0;
            this.inoLabelControl60.Text = UITools.GTR("组");
            // 
            // inoTableLayoutPanel14
            // 
            this.inoTableLayoutPanel14.AutoSize = true;
            this.inoTableLayoutPanel14.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel14.ColumnCount = 4;
            this.inoTableLayoutPanel14.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new ColumnStyle());
            this.inoTableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 294F));
            this.inoTableLayoutPanel14.Controls.Add(this.labelControl12, 0, 0);
            this.inoTableLayoutPanel14.Controls.Add(this.radioButton1_0, 1, 0);
            this.inoTableLayoutPanel14.Controls.Add(this.radioButton1_1, 2, 0);
            this.inoTableLayoutPanel14.Controls.Add(this.radioButton1_2, 3, 0);
            this.inoTableLayoutPanel14.Dock = DockStyle.Top;
            this.inoTableLayoutPanel14.Location = new Point(6, 25);
            this.inoTableLayoutPanel14.Margin = new Padding(0);
            this.inoTableLayoutPanel14.Name = "inoTableLayoutPanel14";
            this.inoTableLayoutPanel14.RowCount = 1;
            this.inoTableLayoutPanel14.RowStyles.Add(new RowStyle());
            this.inoTableLayoutPanel14.Size = new Size(616, 26);
            this.inoTableLayoutPanel14.TabIndex = 1;
            // 
            // labelControl12
            // 
            this.labelControl12.Dock = DockStyle.Fill;
            this.labelControl12.Location = new Point(2, 2);
            this.labelControl12.Margin = new Padding(2);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new Size(96, 22);
            this.labelControl12.TabIndex = 9;
            this.labelControl12.Text = UITools.GTR("停止后输出状态：");
            // 
            // radioButton1_0
            // 
            this.radioButton1_0.Anchor = AnchorStyles.Left;
            this.radioButton1_0.AutoSize = true;
            this.radioButton1_0.Location = new Point(104, 4);
            this.radioButton1_0.Margin = new Padding(4);
            this.radioButton1_0.Name = "radioButton1_0";
            this.radioButton1_0.Size = new Size(97, 18);
            this.radioButton1_0.TabIndex = 10;
            this.radioButton1_0.TabStop = true;
            this.radioButton1_0.Text = UITools.GTR("全部输出保持");
            this.radioButton1_0.UseVisualStyleBackColor = true;
            // 
            // radioButton1_1
            // 
            this.radioButton1_1.Anchor = AnchorStyles.Left;
            this.radioButton1_1.AutoSize = true;
            this.radioButton1_1.Location = new Point(209, 4);
            this.radioButton1_1.Margin = new Padding(4);
            this.radioButton1_1.Name = "radioButton1_1";
            this.radioButton1_1.Size = new Size(109, 18);
            this.radioButton1_1.TabIndex = 11;
            this.radioButton1_1.TabStop = true;
            this.radioButton1_1.Text = UITools.GTR("全部输出预设值");
            this.radioButton1_1.UseVisualStyleBackColor = true;
            // 
            // radioButton1_2
            // 
            this.radioButton1_2.AutoSize = true;
            this.radioButton1_2.Location = new Point(325, 3);
            this.radioButton1_2.Name = "radioButton1_2";
            this.radioButton1_2.Size = new Size(73, 18);
            this.radioButton1_2.TabIndex = 12;
            this.radioButton1_2.TabStop = true;
            this.radioButton1_2.Text = UITools.GTR("按位设置");
            this.radioButton1_2.UseVisualStyleBackColor = true;
            // 
            // groupOutput0
            // 
            this.groupOutput0.AppearanceCaption.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.groupOutput0.AppearanceCaption.Options.UseFont = true;
            this.groupOutput0.AutoSize = true;
            this.groupOutput0.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupOutput0.Controls.Add(this.tableOutput0);
            this.groupOutput0.Controls.Add(this.inoTableLayoutPanel9);
            this.groupOutput0.Dock = DockStyle.Fill;
            this.groupOutput0.GroupStyle = GroupStyle.Light;
            this.groupOutput0.Location = new Point(4, 4);
            this.groupOutput0.Margin = new Padding(4);
            this.groupOutput0.MinimumSize = new Size(628, 100);
            this.groupOutput0.Name = "groupOutput0";
            this.groupOutput0.Padding = new Padding(4);
            this.groupOutput0.Size = new Size(628, 161);
            this.groupOutput0.TabIndex = 2;
            this.groupOutput0.Text = UITools.GTR("通道0");
            // 
            // tableOutput0
            // 
            this.tableOutput0.AutoSize = true;
            this.tableOutput0.ColumnCount = 1;
            this.tableOutput0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableOutput0.Controls.Add(this.tableOutputPre0, 0, 1);
            this.tableOutput0.Controls.Add(this.tableOutputBit0, 0, 0);
            this.tableOutput0.Dock = DockStyle.Fill;
            this.tableOutput0.Location = new Point(6, 51);
            this.tableOutput0.Margin = new Padding(0);
            this.tableOutput0.Name = "tableOutput0";
            this.tableOutput0.RowCount = 2;
            this.tableOutput0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableOutput0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableOutput0.Size = new Size(616, 104);
            this.tableOutput0.TabIndex = 10;
            // 
            // tableOutputPre0
            // 
            this.tableOutputPre0.AutoSize = true;
            this.tableOutputPre0.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableOutputPre0.ColumnCount = 10;
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputPre0.Controls.Add(this.labelControl7, 0, 0);
            this.tableOutputPre0.Controls.Add(this.preBtn0_7, 9, 1);
            this.tableOutputPre0.Controls.Add(this.preBtn0_6, 8, 1);
            this.tableOutputPre0.Controls.Add(this.preBtn0_5, 7, 1);
            this.tableOutputPre0.Controls.Add(this.preBtn0_4, 6, 1);
            this.tableOutputPre0.Controls.Add(this.preBtn0_3, 5, 1);
            this.tableOutputPre0.Controls.Add(this.preBtn0_2, 4, 1);
            this.tableOutputPre0.Controls.Add(this.preBtn0_1, 3, 1);
            this.tableOutputPre0.Controls.Add(this.preBtn0_0, 2, 1);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl31, 1, 1);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl32, 9, 0);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl33, 8, 0);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl34, 7, 0);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl35, 6, 0);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl36, 5, 0);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl37, 4, 0);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl38, 3, 0);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl39, 2, 0);
            this.tableOutputPre0.Controls.Add(this.inoLabelControl40, 1, 0);
            this.tableOutputPre0.Dock = DockStyle.Fill;
            this.tableOutputPre0.Location = new Point(0, 52);
            this.tableOutputPre0.Margin = new Padding(0);
            this.tableOutputPre0.Name = "tableOutputPre0";
            this.tableOutputPre0.RowCount = 2;
            this.tableOutputPre0.RowStyles.Add(new RowStyle());
            this.tableOutputPre0.RowStyles.Add(new RowStyle());
            this.tableOutputPre0.Size = new Size(616, 52);
            this.tableOutputPre0.TabIndex = 2;
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl7.Dock = DockStyle.Fill;
            this.labelControl7.Location = new Point(2, 2);
            this.labelControl7.Margin = new Padding(2);
            this.labelControl7.Name = "labelControl7";
            this.tableOutputPre0.SetRowSpan(this.labelControl7, 2);
            this.labelControl7.Size = new Size(48, 48);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = UITools.GTR("预设值：");
            // 
            // preBtn0_7
            // 
            this.preBtn0_7.Anchor = AnchorStyles.Left;
            this.preBtn0_7.AutoSize = true;
            this.preBtn0_7.Location = new Point(552, 26);
            this.preBtn0_7.Margin = new Padding(4);
            this.preBtn0_7.MinimumSize = new Size(60, 20);
            this.preBtn0_7.Name = "preBtn0_7";
            this.preBtn0_7.Padding = new Padding(7, 0, 7, 0);
            this.preBtn0_7.Size = new Size(60, 22);
            this.preBtn0_7.TabIndex = 16;
            this.preBtn0_7.Text = UITools.GTR("FALSE");
            // 
            // preBtn0_6
            // 
            this.preBtn0_6.Anchor = AnchorStyles.Left;
            this.preBtn0_6.AutoSize = true;
            this.preBtn0_6.Location = new Point(484, 26);
            this.preBtn0_6.Margin = new Padding(4);
            this.preBtn0_6.MinimumSize = new Size(60, 20);
            this.preBtn0_6.Name = "preBtn0_6";
            this.preBtn0_6.Padding = new Padding(7, 0, 7, 0);
            this.preBtn0_6.Size = new Size(60, 22);
            this.preBtn0_6.TabIndex = 15;
            this.preBtn0_6.Text = UITools.GTR("FALSE");
            // 
            // preBtn0_5
            // 
            this.preBtn0_5.Anchor = AnchorStyles.Left;
            this.preBtn0_5.AutoSize = true;
            this.preBtn0_5.Location = new Point(416, 26);
            this.preBtn0_5.Margin = new Padding(4);
            this.preBtn0_5.MinimumSize = new Size(60, 20);
            this.preBtn0_5.Name = "preBtn0_5";
            this.preBtn0_5.Padding = new Padding(7, 0, 7, 0);
            this.preBtn0_5.Size = new Size(60, 22);
            this.preBtn0_5.TabIndex = 14;
            this.preBtn0_5.Text = UITools.GTR("FALSE");
            // 
            // preBtn0_4
            // 
            this.preBtn0_4.Anchor = AnchorStyles.Left;
            this.preBtn0_4.AutoSize = true;
            this.preBtn0_4.Location = new Point(348, 26);
            this.preBtn0_4.Margin = new Padding(4);
            this.preBtn0_4.MinimumSize = new Size(60, 20);
            this.preBtn0_4.Name = "preBtn0_4";
            this.preBtn0_4.Padding = new Padding(7, 0, 7, 0);
            this.preBtn0_4.Size = new Size(60, 22);
            this.preBtn0_4.TabIndex = 13;
            this.preBtn0_4.Text = UITools.GTR("FALSE");
            // 
            // preBtn0_3
            // 
            this.preBtn0_3.Anchor = AnchorStyles.Left;
            this.preBtn0_3.AutoSize = true;
            this.preBtn0_3.Location = new Point(280, 26);
            this.preBtn0_3.Margin = new Padding(4);
            this.preBtn0_3.MinimumSize = new Size(60, 20);
            this.preBtn0_3.Name = "preBtn0_3";
            this.preBtn0_3.Padding = new Padding(7, 0, 7, 0);
            this.preBtn0_3.Size = new Size(60, 22);
            this.preBtn0_3.TabIndex = 12;
            this.preBtn0_3.Text = UITools.GTR("FALSE");
            // 
            // preBtn0_2
            // 
            this.preBtn0_2.Anchor = AnchorStyles.Left;
            this.preBtn0_2.AutoSize = true;
            this.preBtn0_2.Location = new Point(212, 26);
            this.preBtn0_2.Margin = new Padding(4);
            this.preBtn0_2.MinimumSize = new Size(60, 20);
            this.preBtn0_2.Name = "preBtn0_2";
            this.preBtn0_2.Padding = new Padding(7, 0, 7, 0);
            this.preBtn0_2.Size = new Size(60, 22);
            this.preBtn0_2.TabIndex = 11;
            this.preBtn0_2.Text = UITools.GTR("FALSE");
            // 
            // preBtn0_1
            // 
            this.preBtn0_1.Anchor = AnchorStyles.Left;
            this.preBtn0_1.AutoSize = true;
            this.preBtn0_1.Location = new Point(144, 26);
            this.preBtn0_1.Margin = new Padding(4);
            this.preBtn0_1.MinimumSize = new Size(60, 20);
            this.preBtn0_1.Name = "preBtn0_1";
            this.preBtn0_1.Padding = new Padding(7, 0, 7, 0);
            this.preBtn0_1.Size = new Size(60, 22);
            this.preBtn0_1.TabIndex = 10;
            this.preBtn0_1.Text = UITools.GTR("FALSE");
            // 
            // preBtn0_0
            // 
            this.preBtn0_0.Anchor = AnchorStyles.Left;
            this.preBtn0_0.AutoSize = true;
            this.preBtn0_0.Location = new Point(76, 26);
            this.preBtn0_0.Margin = new Padding(4);
            this.preBtn0_0.MinimumSize = new Size(60, 20);
            this.preBtn0_0.Name = "preBtn0_0";
            this.preBtn0_0.Padding = new Padding(7, 0, 7, 0);
            this.preBtn0_0.Size = new Size(60, 22);
            this.preBtn0_0.TabIndex = 4;
            this.preBtn0_0.Text = UITools.GTR("FALSE");
            // 
            // inoLabelControl31
            // 
            this.inoLabelControl31.Dock = DockStyle.Fill;
            this.inoLabelControl31.Location = new Point(56, 26);
            this.inoLabelControl31.Margin = new Padding(4);
            this.inoLabelControl31.Name = "inoLabelControl31";
            this.inoLabelControl31.Size = new Size(12, 22);
            this.inoLabelControl31.TabIndex = 9;
            this.inoLabelControl31.Text = UITools.GTR("I");
            // 
            // inoLabelControl32
            // 
            this.inoLabelControl32.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl32.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl32.Dock = DockStyle.Fill;
            this.inoLabelControl32.Location = new Point(552, 4);
            this.inoLabelControl32.Margin = new Padding(4);
            this.inoLabelControl32.Name = "inoLabelControl32";
            this.inoLabelControl32.Size = new Size(60, 14);
            this.inoLabelControl32.TabIndex = 8;
            this.inoLabelControl32.Text = UITools.GTR("7");
            // 
            // inoLabelControl33
            // 
            this.inoLabelControl33.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl33.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl33.Dock = DockStyle.Fill;
            this.inoLabelControl33.Location = new Point(484, 4);
            this.inoLabelControl33.Margin = new Padding(4);
            this.inoLabelControl33.Name = "inoLabelControl33";
            this.inoLabelControl33.Size = new Size(60, 14);
            this.inoLabelControl33.TabIndex = 7;
            this.inoLabelControl33.Text = UITools.GTR("6");
            // 
            // inoLabelControl34
            // 
            this.inoLabelControl34.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl34.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl34.Dock = DockStyle.Fill;
            this.inoLabelControl34.Location = new Point(416, 4);
            this.inoLabelControl34.Margin = new Padding(4);
            this.inoLabelControl34.Name = "inoLabelControl34";
            this.inoLabelControl34.Size = new Size(60, 14);
            this.inoLabelControl34.TabIndex = 6;
            this.inoLabelControl34.Text = UITools.GTR("5");
            // 
            // inoLabelControl35
            // 
            this.inoLabelControl35.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl35.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl35.Dock = DockStyle.Fill;
            this.inoLabelControl35.Location = new Point(348, 4);
            this.inoLabelControl35.Margin = new Padding(4);
            this.inoLabelControl35.Name = "inoLabelControl35";
            this.inoLabelControl35.Size = new Size(60, 14);
            this.inoLabelControl35.TabIndex = 5;
            this.inoLabelControl35.Text = UITools.GTR("4");
            // 
            // inoLabelControl36
            // 
            this.inoLabelControl36.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl36.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl36.Dock = DockStyle.Fill;
            this.inoLabelControl36.Location = new Point(280, 4);
            this.inoLabelControl36.Margin = new Padding(4);
            this.inoLabelControl36.Name = "inoLabelControl36";
            this.inoLabelControl36.Size = new Size(60, 14);
            this.inoLabelControl36.TabIndex = 4;
            this.inoLabelControl36.Text = UITools.GTR("3");
            // 
            // inoLabelControl37
            // 
            this.inoLabelControl37.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl37.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl37.Dock = DockStyle.Fill;
            this.inoLabelControl37.Location = new Point(212, 4);
            this.inoLabelControl37.Margin = new Padding(4);
            this.inoLabelControl37.Name = "inoLabelControl37";
            this.inoLabelControl37.Size = new Size(60, 14);
            this.inoLabelControl37.TabIndex = 3;
            this.inoLabelControl37.Text = UITools.GTR("2");
            // 
            // inoLabelControl38
            // 
            this.inoLabelControl38.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl38.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl38.Dock = DockStyle.Fill;
            this.inoLabelControl38.Location = new Point(144, 4);
            this.inoLabelControl38.Margin = new Padding(4);
            this.inoLabelControl38.Name = "inoLabelControl38";
            this.inoLabelControl38.Size = new Size(60, 14);
            this.inoLabelControl38.TabIndex = 2;
            this.inoLabelControl38.Text = UITools.GTR("1");
            // 
            // inoLabelControl39
            // 
            this.inoLabelControl39.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl39.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl39.Dock = DockStyle.Fill;
            this.inoLabelControl39.Location = new Point(76, 4);
            this.inoLabelControl39.Margin = new Padding(4);
            this.inoLabelControl39.Name = "inoLabelControl39";
            this.inoLabelControl39.Size = new Size(60, 14);
            this.inoLabelControl39.TabIndex = 1;
            this.inoLabelControl39.Text = UITools.GTR("0");
            // 
            // inoLabelControl40
            // 
            this.inoLabelControl40.Dock = DockStyle.Fill;
            this.inoLabelControl40.Location = new Point(56, 4);
            this.inoLabelControl40.Margin = new Padding(4);
            this.inoLabelControl40.Name = "inoLabelControl40";
            this.inoLabelControl40.Size = new Size(12, 14);
            this.inoLabelControl40.TabIndex = 0;
            this.inoLabelControl40.Text = UITools.GTR("组");
            // 
            // tableOutputBit0
            // 
            this.tableOutputBit0.AutoSize = true;
            this.tableOutputBit0.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableOutputBit0.ColumnCount = 10;
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.ColumnStyles.Add(new ColumnStyle());
            this.tableOutputBit0.Controls.Add(this.labelControl4, 0, 0);
            this.tableOutputBit0.Controls.Add(this.bitBtn0_7, 9, 1);
            this.tableOutputBit0.Controls.Add(this.bitBtn0_6, 8, 1);
            this.tableOutputBit0.Controls.Add(this.bitBtn0_5, 7, 1);
            this.tableOutputBit0.Controls.Add(this.bitBtn0_4, 6, 1);
            this.tableOutputBit0.Controls.Add(this.bitBtn0_3, 5, 1);
            this.tableOutputBit0.Controls.Add(this.bitBtn0_2, 4, 1);
            this.tableOutputBit0.Controls.Add(this.bitBtn0_1, 3, 1);
            this.tableOutputBit0.Controls.Add(this.bitBtn0_0, 2, 1);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl21, 1, 1);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl22, 9, 0);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl23, 8, 0);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl24, 7, 0);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl25, 6, 0);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl26, 5, 0);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl27, 4, 0);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl28, 3, 0);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl29, 2, 0);
            this.tableOutputBit0.Controls.Add(this.inoLabelControl30, 1, 0);
            this.tableOutputBit0.Dock = DockStyle.Fill;
            this.tableOutputBit0.Location = new Point(0, 0);
            this.tableOutputBit0.Margin = new Padding(0);
            this.tableOutputBit0.Name = "tableOutputBit0";
            this.tableOutputBit0.RowCount = 2;
            this.tableOutputBit0.RowStyles.Add(new RowStyle());
            this.tableOutputBit0.RowStyles.Add(new RowStyle());
            this.tableOutputBit0.Size = new Size(616, 52);
            this.tableOutputBit0.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl4.Dock = DockStyle.Fill;
            this.labelControl4.Location = new Point(2, 2);
            this.labelControl4.Margin = new Padding(2);
            this.labelControl4.Name = "labelControl4";
            this.tableOutputBit0.SetRowSpan(this.labelControl4, 2);
            this.labelControl4.Size = new Size(48, 48);
            this.labelControl4.TabIndex = 17;
            this.labelControl4.Text = UITools.GTR("位设置：");
            // 
            // bitBtn0_7
            // 
            this.bitBtn0_7.Anchor = AnchorStyles.Left;
            this.bitBtn0_7.AutoSize = true;
            this.bitBtn0_7.Location = new Point(552, 26);
            this.bitBtn0_7.Margin = new Padding(4);
            this.bitBtn0_7.MinimumSize = new Size(60, 20);
            this.bitBtn0_7.Name = "bitBtn0_7";
            this.bitBtn0_7.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn0_7.Size = new Size(60, 22);
            this.bitBtn0_7.TabIndex = 16;
            this.bitBtn0_7.Text = UITools.GTR("FALSE");
            // 
            // bitBtn0_6
            // 
            this.bitBtn0_6.Anchor = AnchorStyles.Left;
            this.bitBtn0_6.AutoSize = true;
            this.bitBtn0_6.Location = new Point(484, 26);
            this.bitBtn0_6.Margin = new Padding(4);
            this.bitBtn0_6.MinimumSize = new Size(60, 20);
            this.bitBtn0_6.Name = "bitBtn0_6";
            this.bitBtn0_6.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn0_6.Size = new Size(60, 22);
            this.bitBtn0_6.TabIndex = 15;
            this.bitBtn0_6.Text = UITools.GTR("FALSE");
            // 
            // bitBtn0_5
            // 
            this.bitBtn0_5.Anchor = AnchorStyles.Left;
            this.bitBtn0_5.AutoSize = true;
            this.bitBtn0_5.Location = new Point(416, 26);
            this.bitBtn0_5.Margin = new Padding(4);
            this.bitBtn0_5.MinimumSize = new Size(60, 20);
            this.bitBtn0_5.Name = "bitBtn0_5";
            this.bitBtn0_5.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn0_5.Size = new Size(60, 22);
            this.bitBtn0_5.TabIndex = 14;
            this.bitBtn0_5.Text = UITools.GTR("FALSE");
            // 
            // bitBtn0_4
            // 
            this.bitBtn0_4.Anchor = AnchorStyles.Left;
            this.bitBtn0_4.AutoSize = true;
            this.bitBtn0_4.Location = new Point(348, 26);
            this.bitBtn0_4.Margin = new Padding(4);
            this.bitBtn0_4.MinimumSize = new Size(60, 20);
            this.bitBtn0_4.Name = "bitBtn0_4";
            this.bitBtn0_4.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn0_4.Size = new Size(60, 22);
            this.bitBtn0_4.TabIndex = 13;
            this.bitBtn0_4.Text = UITools.GTR("FALSE");
            // 
            // bitBtn0_3
            // 
            this.bitBtn0_3.Anchor = AnchorStyles.Left;
            this.bitBtn0_3.AutoSize = true;
            this.bitBtn0_3.Location = new Point(280, 26);
            this.bitBtn0_3.Margin = new Padding(4);
            this.bitBtn0_3.MinimumSize = new Size(60, 20);
            this.bitBtn0_3.Name = "bitBtn0_3";
            this.bitBtn0_3.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn0_3.Size = new Size(60, 22);
            this.bitBtn0_3.TabIndex = 12;
            this.bitBtn0_3.Text = UITools.GTR("FALSE");
            // 
            // bitBtn0_2
            // 
            this.bitBtn0_2.Anchor = AnchorStyles.Left;
            this.bitBtn0_2.AutoSize = true;
            this.bitBtn0_2.Location = new Point(212, 26);
            this.bitBtn0_2.Margin = new Padding(4);
            this.bitBtn0_2.MinimumSize = new Size(60, 20);
            this.bitBtn0_2.Name = "bitBtn0_2";
            this.bitBtn0_2.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn0_2.Size = new Size(60, 22);
            this.bitBtn0_2.TabIndex = 11;
            this.bitBtn0_2.Text = UITools.GTR("FALSE");
            // 
            // bitBtn0_1
            // 
            this.bitBtn0_1.Anchor = AnchorStyles.Left;
            this.bitBtn0_1.AutoSize = true;
            this.bitBtn0_1.Location = new Point(144, 26);
            this.bitBtn0_1.Margin = new Padding(4);
            this.bitBtn0_1.MinimumSize = new Size(60, 20);
            this.bitBtn0_1.Name = "bitBtn0_1";
            this.bitBtn0_1.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn0_1.Size = new Size(60, 22);
            this.bitBtn0_1.TabIndex = 10;
            this.bitBtn0_1.Text = UITools.GTR("FALSE");
            // 
            // bitBtn0_0
            // 
            this.bitBtn0_0.Anchor = AnchorStyles.Left;
            this.bitBtn0_0.AutoSize = true;
            this.bitBtn0_0.Location = new Point(76, 26);
            this.bitBtn0_0.Margin = new Padding(4);
            this.bitBtn0_0.MinimumSize = new Size(60, 20);
            this.bitBtn0_0.Name = "bitBtn0_0";
            this.bitBtn0_0.Padding = new Padding(7, 0, 7, 0);
            this.bitBtn0_0.Size = new Size(60, 22);
            this.bitBtn0_0.TabIndex = 4;
            this.bitBtn0_0.Text = UITools.GTR("FALSE");
            // 
            // inoLabelControl21
            // 
            this.inoLabelControl21.Dock = DockStyle.Fill;
            this.inoLabelControl21.Location = new Point(56, 26);
            this.inoLabelControl21.Margin = new Padding(4);
            this.inoLabelControl21.Name = "inoLabelControl21";
            this.inoLabelControl21.Size = new Size(12, 22);
            this.inoLabelControl21.TabIndex = 9;
            this.inoLabelControl21.Text = UITools.GTR("I");
            // 
            // inoLabelControl22
            // 
            this.inoLabelControl22.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl22.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl22.Dock = DockStyle.Fill;
            this.inoLabelControl22.Location = new Point(552, 4);
            this.inoLabelControl22.Margin = new Padding(4);
            this.inoLabelControl22.Name = "inoLabelControl22";
            this.inoLabelControl22.Size = new Size(60, 14);
            this.inoLabelControl22.TabIndex = 8;
            this.inoLabelControl22.Text = UITools.GTR("7");
            // 
            // inoLabelControl23
            // 
            this.inoLabelControl23.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl23.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl23.Dock = DockStyle.Fill;
            this.inoLabelControl23.Location = new Point(484, 4);
            this.inoLabelControl23.Margin = new Padding(4);
            this.inoLabelControl23.Name = "inoLabelControl23";
            this.inoLabelControl23.Size = new Size(60, 14);
            this.inoLabelControl23.TabIndex = 7;
            this.inoLabelControl23.Text = UITools.GTR("6");
            // 
            // inoLabelControl24
            // 
            this.inoLabelControl24.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl24.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.inoLabelControl24.Dock = DockStyle.Fill;
            this.inoLabelControl24.Location = new Point(416, 4);
            this.inoLabelControl24.Margin = new Padding(4);
            this.inoLabelControl24.Name = "inoLabelControl24";
            this.inoLabelControl24.Size = new Size(60, 14);
            this.inoLabelControl24.TabIndex = 6;
            this.inoLabelControl24.Text = UITools.GTR("5");
            // 
            // inoLabelControl25
            // 
            this.inoLabelControl25.Appearance.Options.UseTextOptions = true;
            this.inoLabelControl25.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        }
    }
}
