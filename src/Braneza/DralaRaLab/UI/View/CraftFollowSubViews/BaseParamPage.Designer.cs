using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View.CraftFollowSubViews
{
    partial class BaseParamPage
    {
        private global::System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.labelControl3 = new InoLabelControl();
            this.labelControl4 = new InoLabelControl();
            this.labelControl5 = new InoLabelControl();
            this.comboBeltType = new InoComboBoxEdit();
            this.comboEncoderChanel = new InoComboBoxEdit();
            this.comboRelativeUsrNum = new InoComboBoxEdit();
            this.comboDetectType = new InoComboBoxEdit();
            this.pictureEdit1 = new InoPictureEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboBeltType.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboEncoderChanel.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboRelativeUsrNum.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboDetectType.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.pictureEdit1.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // labelControl1
            //
            this.labelControl1.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new global::System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new global::System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new global::System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("传送带类型");
            //
            // labelControl2
            //
            this.labelControl2.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new global::System.Drawing.Point(5, 38);
            this.labelControl2.Margin = new global::System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new global::System.Drawing.Size(84, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("关联工件坐标系");
            //
            // labelControl3
            //
            this.labelControl3.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Location = new global::System.Drawing.Point(209, 8);
            this.labelControl3.Margin = new global::System.Windows.Forms.Padding(5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new global::System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("编码器通道");
            //
            // labelControl4
            //
            this.labelControl4.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.labelControl4.Location = new global::System.Drawing.Point(209, 38);
            this.labelControl4.Margin = new global::System.Windows.Forms.Padding(5);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new global::System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("检测方式");
            //
            // labelControl5
            //
            this.labelControl5.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            #pragma warning disable CS0618 // 类型或成员已过时
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelControl5, 4);
            #pragma warning restore CS0618 // 类型或成员已过时
            this.labelControl5.Location = new global::System.Drawing.Point(5, 65);
            this.labelControl5.Margin = new global::System.Windows.Forms.Padding(5);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new global::System.Drawing.Size(236, 14);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = global::Braneza.DralaRaLab.UI.View.UITools.GTR("注意: 请确保要关联的工件坐标系已设置完成");
            //
            // comboBeltType
            //
            this.comboBeltType.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.comboBeltType.Location = new global::System.Drawing.Point(99, 5);
            this.comboBeltType.Margin = new global::System.Windows.Forms.Padding(5);
            this.comboBeltType.Name = "comboBeltType";
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboBeltType.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] { new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboBeltType.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            #pragma warning restore CS0618 // 类型或成员已过时
            this.comboBeltType.Size = new global::System.Drawing.Size(100, 20);
            this.comboBeltType.TabIndex = 9;
            this.comboBeltType.SelectedIndexChanged += new global::System.EventHandler(this.OnSettingsChanged);
            this.comboBeltType.SelectedIndexChanged += new global::System.EventHandler(this.comboBeltType_SelectedIndexChanged);
            //
            // comboEncoderChanel
            //
            this.comboEncoderChanel.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.comboEncoderChanel.Location = new global::System.Drawing.Point(279, 5);
            this.comboEncoderChanel.Margin = new global::System.Windows.Forms.Padding(5);
            this.comboEncoderChanel.Name = "comboEncoderChanel";
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboEncoderChanel.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] { new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboEncoderChanel.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            #pragma warning restore CS0618 // 类型或成员已过时
            this.comboEncoderChanel.Size = new global::System.Drawing.Size(100, 20);
            this.comboEncoderChanel.TabIndex = 10;
            this.comboEncoderChanel.SelectedIndexChanged += new global::System.EventHandler(this.OnSettingsChanged);
            //
            // comboRelativeUsrNum
            //
            this.comboRelativeUsrNum.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.comboRelativeUsrNum.Location = new global::System.Drawing.Point(99, 35);
            this.comboRelativeUsrNum.Margin = new global::System.Windows.Forms.Padding(5);
            this.comboRelativeUsrNum.Name = "comboRelativeUsrNum";
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboRelativeUsrNum.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] { new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboRelativeUsrNum.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            #pragma warning restore CS0618 // 类型或成员已过时
            this.comboRelativeUsrNum.Size = new global::System.Drawing.Size(100, 20);
            this.comboRelativeUsrNum.TabIndex = 11;
            this.comboRelativeUsrNum.SelectedIndexChanged += new global::System.EventHandler(this.comboRelativeUsrNum_SelectedIndexChanged);
            this.comboRelativeUsrNum.SelectedValueChanged += new global::System.EventHandler(this.OnSettingsChanged);
            //
            // comboDetectType
            //
            this.comboDetectType.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.comboDetectType.Location = new global::System.Drawing.Point(279, 35);
            this.comboDetectType.Margin = new global::System.Windows.Forms.Padding(5);
            this.comboDetectType.Name = "comboDetectType";
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboDetectType.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] { new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboDetectType.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit).TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            #pragma warning restore CS0618 // 类型或成员已过时
            this.comboDetectType.Size = new global::System.Drawing.Size(100, 20);
            this.comboDetectType.TabIndex = 12;
            this.comboDetectType.SelectedIndexChanged += new global::System.EventHandler(this.OnSettingsChanged);
            //
            // pictureEdit1
            //
            this.pictureEdit1.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            #pragma warning disable CS0618 // 类型或成员已过时
            this.inoTableLayoutPanel1.SetColumnSpan(this.pictureEdit1, 4);
            #pragma warning restore CS0618 // 类型或成员已过时
            this.pictureEdit1.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.Location = new global::System.Drawing.Point(5, 89);
            this.pictureEdit1.Margin = new global::System.Windows.Forms.Padding(5);
            this.pictureEdit1.Name = "pictureEdit1";
            (this.pictureEdit1.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItem).AllowFocused = false;
            (this.pictureEdit1.Properties as global::DevExpress.XtraEditors.Repository.RepositoryItem).BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = global::DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = global::DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new global::System.Drawing.Size(210, 100);
            this.pictureEdit1.TabIndex = 13;
            //
            // inoTableLayoutPanel1
            //
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 5;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.pictureEdit1, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.comboBeltType, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl5, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.comboDetectType, 3, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl3, 2, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.comboRelativeUsrNum, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl4, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.comboEncoderChanel, 3, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new global::System.Drawing.Point(10, 10);
            this.inoTableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new global::System.Drawing.Size(384, 194);
            this.inoTableLayoutPanel1.TabIndex = 14;
            //
            // BaseParamPage
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.Name = "BaseParamPage";
            this.Padding = new global::System.Windows.Forms.Padding(5);
            this.Size = new global::System.Drawing.Size(404, 214);
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboBeltType.Properties as global::System.ComponentModel.ISupportInitialize).EndInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboEncoderChanel.Properties as global::System.ComponentModel.ISupportInitialize).EndInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboRelativeUsrNum.Properties as global::System.ComponentModel.ISupportInitialize).EndInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.comboDetectType.Properties as global::System.ComponentModel.ISupportInitialize).EndInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            #pragma warning disable CS0618 // 类型或成员已过时
            (this.pictureEdit1.Properties as global::System.ComponentModel.ISupportInitialize).EndInit();
            #pragma warning restore CS0618 // 类型或成员已过时
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoLabelControl labelControl3;
        private InoLabelControl labelControl4;
        private InoLabelControl labelControl5;
        private InoComboBoxEdit comboBeltType;
        private InoComboBoxEdit comboEncoderChanel;
        private InoComboBoxEdit comboRelativeUsrNum;
        private InoComboBoxEdit comboDetectType;
        private InoPictureEdit pictureEdit1;
        private InoTableLayoutPanel inoTableLayoutPanel1;
    }
}
