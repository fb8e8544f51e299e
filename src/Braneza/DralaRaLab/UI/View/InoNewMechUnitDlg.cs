/*
 * Collects a type and a name for a new mechanical unit in a modal dialog. The constructor fills
 * the type list from the MMechUnitType enum through the presenter's name lookup. ShowDialog seeds
 * the name box with the presenter's default name for the selected type, and each later selection
 * replaces that name. The name box mask accepts a letter followed by up to 15 letters, digits or
 * underscores, so a name is 1 to 16 characters long. After an OK result the caller reads
 * MechUnitType, which maps the shown text back to the enum, and MechUnitName.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.UI.Presenter;
using MelraLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Modal dialog for a new mechanical unit: the user picks a type and the name box is filled
    /// with a default name for that type.
    /// </summary>
    public class InoNewMechUnitDlg : XtraForm
    {
        private InoComboBoxEdit cmb_MechanicalUnitType;
        private InoSimpleButton btn_OK;
        private InoSimpleButton btn_Cnacel;
        private InoLabelControl labelControl1;
        private InoLabelControl labelControl2;
        private InoTextEdit textEdit_MechUnitName;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private MechUnitConfigPresenter Presenter { get; set; }
        private IContainer components = null;
        #region 构造函数

        public InoNewMechUnitDlg(Braneza.DralaRaLab.UI.Presenter.MechUnitConfigPresenter presenter)
        {
            InitializeComponent();
            // Presenter must be set before InitControls, because InitControls and the selection
            // handler both go through it to look up type names and default names.
            this.Presenter = presenter;

            InitControls();
        }
        #endregion

        /// <summary>
        /// 根据KeyValue来返回MechUnitType
        /// </summary>
        public int MechUnitType
        {
            // Maps the shown display text back to the enum by a full scan; -1 if no type name
            // matches.
            get
            {
                // Unlike InitControls, this scan includes the enum's default member, and the first
                // member whose name equals the text is returned.
                foreach (MMechUnitType item in Enum.GetValues(typeof(MMechUnitType)))
                {
                    if (this.Presenter.MMechUnitManage.MechUnitTypeNameSearch(item).Equals(cmb_MechanicalUnitType.Text))
                        return (int)item;
                }
                return -1;
            }
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <returns></returns>
        public new DialogResult ShowDialog()
        {
            // Fills the default name for the preselected type before showing, because setting
            // SelectedIndex to 0 in the constructor may not raise the change event.
            this.cmb_MechanicalUnitType_SelectedIndexChanged(null,null);
            return base.ShowDialog();
        }

        //机械单元名称
        public string MechUnitName => textEdit_MechUnitName.Text;
        private void InitControls()
        {
            // Clearing first means the list holds only the names added below, in Enum.GetValues
            // order with the default member left out.
            cmb_MechanicalUnitType.Properties.Items.Clear();
            //1、初始化机械单元类型
            foreach (MMechUnitType item in Enum.GetValues(typeof(MMechUnitType)))
            {
                // The enum's default value is not offered, so list index 0 is the first real type.
                if (item == default(MMechUnitType))
                    continue;
                this.cmb_MechanicalUnitType.Properties.Items.Add(this.Presenter.MMechUnitManage.MechUnitTypeNameSearch(item));
            }
            // Throws if the enum has no member other than the default one.
            cmb_MechanicalUnitType.SelectedIndex = 0;
        }

        private void cmb_MechanicalUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A -1 from MechUnitType is cast to an enum value outside the listed types.
            var mechUnitName = this.Presenter.CreateDefaultNameByMechUnitType((MMechUnitType)MechUnitType);
            // Each type change overwrites whatever the user typed in the name box.
            this.textEdit_MechUnitName.Text = mechUnitName;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The caller reads MechUnitType and MechUnitName only after an OK result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cnacel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            // base.Dispose also disposes the controls added to Controls, which are the table
            // layout and the editors, labels and buttons inside it.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InoNewMechUnitDlg));
            this.cmb_MechanicalUnitType = new InoComboBoxEdit();
            this.btn_OK = new InoSimpleButton();
            this.btn_Cnacel = new InoSimpleButton();
            this.labelControl1 = new InoLabelControl();
            this.labelControl2 = new InoLabelControl();
            this.textEdit_MechUnitName = new InoTextEdit();
            this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_MechanicalUnitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MechUnitName.Properties)).BeginInit();
            this.inoTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmb_MechanicalUnitType
            // 
            this.cmb_MechanicalUnitType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.cmb_MechanicalUnitType, 2);
            this.cmb_MechanicalUnitType.Location = new System.Drawing.Point(39, 5);
            this.cmb_MechanicalUnitType.Margin = new System.Windows.Forms.Padding(5);
            this.cmb_MechanicalUnitType.Name = "cmb_MechanicalUnitType";
            this.cmb_MechanicalUnitType.Properties.AllowMouseWheel = false;
            this.cmb_MechanicalUnitType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_MechanicalUnitType.Properties.DropDownRows = 9;
            this.cmb_MechanicalUnitType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmb_MechanicalUnitType.Size = new System.Drawing.Size(169, 20);
            this.cmb_MechanicalUnitType.TabIndex = 0;
            this.cmb_MechanicalUnitType.SelectedIndexChanged += new System.EventHandler(this.cmb_MechanicalUnitType_SelectedIndexChanged);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_OK.AutoSize = true;
            this.btn_OK.Location = new System.Drawing.Point(39, 65);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(5);
            this.btn_OK.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = UITools.GTR("确认");
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cnacel
            // 
            this.btn_Cnacel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Cnacel.AutoSize = true;
            this.btn_Cnacel.Location = new System.Drawing.Point(129, 65);
            this.btn_Cnacel.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Cnacel.MinimumSize = new System.Drawing.Size(80, 25);
            this.btn_Cnacel.Name = "btn_Cnacel";
            this.btn_Cnacel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btn_Cnacel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cnacel.TabIndex = 2;
            this.btn_Cnacel.Text = UITools.GTR("取消");
            this.btn_Cnacel.Click += new System.EventHandler(this.btn_Cnacel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Location = new System.Drawing.Point(5, 8);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = UITools.GTR("类型");
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Location = new System.Drawing.Point(5, 38);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(5);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = UITools.GTR("名称");
            // 
            // textEdit_MechUnitName
            // 
            this.textEdit_MechUnitName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.textEdit_MechUnitName, 2);
            this.textEdit_MechUnitName.Location = new System.Drawing.Point(39, 35);
            this.textEdit_MechUnitName.Margin = new System.Windows.Forms.Padding(5);
            this.textEdit_MechUnitName.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEdit_MechUnitName.Name = "textEdit_MechUnitName";
            this.textEdit_MechUnitName.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textEdit_MechUnitName.Properties.MaskSettings.Set("mask", "[a-zA-Z][a-zA-Z0-9_]{0,15}");
            this.textEdit_MechUnitName.Size = new System.Drawing.Size(169, 20);
            this.textEdit_MechUnitName.TabIndex = 5;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 3;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_Cnacel, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.textEdit_MechUnitName, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.cmb_MechanicalUnitType, 1, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.btn_OK, 1, 2);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 4;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(278, 138);
            this.inoTableLayoutPanel1.TabIndex = 6;
            // 
            // InoNewMechUnitDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(288, 148);
            this.Controls.Add(this.inoTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("InoNewMechUnitDlg.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InoNewMechUnitDlg";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = UITools.GTR("新建机械单元");
            ((System.ComponentModel.ISupportInitialize)(this.cmb_MechanicalUnitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_MechUnitName.Properties)).EndInit();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
