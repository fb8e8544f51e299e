using System;
using System.ComponentModel;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    public class TrajectoryRecoverySettingsSubview : System.Windows.Forms.UserControl
    {
        ///<summary>
        ///Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;
        private Braneza.DralaRaLab.UI.Presenter.TrajecotryRecoveryPresenter _presenter;
        private DevExpress.XtraEditors.PanelControl panelBkground;
        private InoGroupControl groupThresholdSet;
        private DevExpress.XtraEditors.PanelControl panelPositionCheckMode;
        private InoLabelControl labelAutoMode;
        private InoLabelControl labelManualMode;
        private InoRadioButton radioButtonPosition;
        private InoRadioButton radioButtonJoint;
        private InoLabelControl labelCheckMode;
        private InoLabelControl labelMExtAxisRotation;
        private InoLabelControl labelMExtAxisPosition;
        private InoLabelControl labelMTcpRotation;
        private InoLabelControl labelMTcpPosition;
        private InoLabelControl labelAExtAxisRotationUnit;
        private InoLabelControl labelAExtAxisPositionUnit;
        private InoLabelControl labelATcpRotationUnit;
        private InoLabelControl labelATcpPositionUnit;
        private InoLabelControl labelAExtAxisRotation;
        private InoLabelControl labelAExtAxisPosition;
        private InoLabelControl labelATcpRotation;
        private InoLabelControl labelATcpPosition;
        private InoLabelControl labelMExtAxisRotationUnit;
        private InoLabelControl labelMExtAxisPositionUnit;
        private InoLabelControl labelMTcpRotationUnit;
        private InoLabelControl labelMTcpPositionUnit;
        private DevExpress.XtraEditors.PanelControl panelControlRadio;
        private InoTextEdit textEditMExtAxisRotation;
        private InoTextEdit textEditMExtAxisPosition;
        private InoTextEdit textEditMTcpRotation;
        private InoTextEdit textEditMTcpPosition;
        private InoTextEdit textEditAExtAxisRotation;
        private InoTextEdit textEditAExtAxisPosition;
        private InoTextEdit textEditATcpRotation;
        private InoTextEdit textEditATcpPosition;
        private InoTableLayoutPanel inoTableLayoutPanel3;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoTableLayoutPanel inoTableLayoutPanel2;

        public TrajectoryRecoverySettingsSubview( 
            Braneza.DralaRaLab.UI.Presenter.TrajecotryRecoveryPresenter presenter)
        {
            _presenter = presenter;
            InitializeComponent();
        }
        public void ViewShowRefresh()
        {
            
        }
        public MelraLia.M_TrajRecoveryParam GetTrajectoryRecoveryParaFromView()
        {
            MelraLia.M_TrajRecoveryParam param = new MelraLia.M_TrajRecoveryParam();
            if (radioButtonJoint.Checked)
            {
                param.i32Mode = 0;
            }
            else
            {
                param.i32Mode = 1;
            }

            param.stManualParam.f64TCPDistance = Convert.ToDouble(textEditMTcpPosition.EditValue.ToString());
            param.stManualParam.f64TCPRotation = Convert.ToDouble(textEditMTcpRotation.EditValue.ToString());
            param.stManualParam.f64ExternalDistance = Convert.ToDouble(textEditMExtAxisPosition.EditValue.ToString());
            param.stManualParam.f64ExternalRotation = Convert.ToDouble(textEditMExtAxisRotation.EditValue.ToString());

            param.stAutoParam.f64TCPDistance = Convert.ToDouble(textEditATcpPosition.EditValue.ToString());
            param.stAutoParam.f64TCPRotation = Convert.ToDouble(textEditATcpRotation.EditValue.ToString());
            param.stAutoParam.f64ExternalDistance = Convert.ToDouble(textEditAExtAxisPosition.EditValue.ToString());
            param.stAutoParam.f64ExternalRotation = Convert.ToDouble(textEditAExtAxisRotation.EditValue.ToString());
            return param;
        }
        public void SetTrajectoryRecoveryParaFromView(MelraLia.M_TrajRecoveryParam param)
        {
            if(param.i32Mode == 0)
            {
                radioButtonJoint.Checked = true;
                radioButtonPosition.Checked = false;
                panelPositionCheckMode.Visible = false;
            }
            else
            {
                radioButtonJoint.Checked = false;
                radioButtonPosition.Checked = true;
                panelPositionCheckMode.Visible = true;
            }
            // 手动
            textEditMTcpPosition.EditValue = param.stManualParam.f64TCPDistance.ToString("0.000");
            textEditMTcpRotation.EditValue = param.stManualParam.f64TCPRotation.ToString("0.000");
            textEditMExtAxisPosition.EditValue = param.stManualParam.f64ExternalDistance.ToString("0.000");
            textEditMExtAxisRotation.EditValue = param.stManualParam.f64ExternalRotation.ToString("0.000");
            // 自动
            textEditATcpPosition.EditValue = param.stAutoParam.f64TCPDistance.ToString("0.000");
            textEditATcpRotation.EditValue = param.stAutoParam.f64TCPRotation.ToString("0.000");
            textEditAExtAxisPosition.EditValue = param.stAutoParam.f64ExternalDistance.ToString("0.000");
            textEditAExtAxisRotation.EditValue = param.stAutoParam.f64ExternalRotation.ToString("0.000");
        }
        #region event
        private void radioButtonJoint_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonJoint.Checked)
            {
                panelPositionCheckMode.Visible = false;
            }
            else
            {
                panelPositionCheckMode.Visible = true;
            }
        }
        private void textEditTcpPosition_Validating(object sender, CancelEventArgs e)
        {
            if (sender == null) return;
            DevExpress.XtraEditors.TextEdit te= sender as DevExpress.XtraEditors.TextEdit;
            double value = Convert.ToDouble(te.Text);

            if (!_presenter.CheckActionValueValid(Presenter.TrajRecoveryEditType.POSITION, value))
                e.Cancel = true;
        }

        private void textEditTcpRotation_Validating(object sender, CancelEventArgs e)
        {
            if (sender == null) return;
            DevExpress.XtraEditors.TextEdit te = sender as DevExpress.XtraEditors.TextEdit;
            double value = Convert.ToDouble(te.Text);

            if (!_presenter.CheckActionValueValid(Presenter.TrajRecoveryEditType.ROTATION, value))
                e.Cancel = true;
        }


        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panelBkground = new DevExpress.XtraEditors.PanelControl();
            this.groupThresholdSet = new SyvaTia.Business.InoGroupControl();
            this.inoTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            this.labelCheckMode = new SyvaTia.Business.InoLabelControl();
            this.panelPositionCheckMode = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel1 = new SyvaTia.Business.InoTableLayoutPanel();
            this.textEditMExtAxisRotation = new SyvaTia.Business.InoTextEdit();
            this.textEditAExtAxisRotation = new SyvaTia.Business.InoTextEdit();
            this.labelAExtAxisRotationUnit = new SyvaTia.Business.InoLabelControl();
            this.labelAutoMode = new SyvaTia.Business.InoLabelControl();
            this.labelMTcpPosition = new SyvaTia.Business.InoLabelControl();
            this.labelMTcpRotation = new SyvaTia.Business.InoLabelControl();
            this.labelMExtAxisPosition = new SyvaTia.Business.InoLabelControl();
            this.labelAExtAxisPositionUnit = new SyvaTia.Business.InoLabelControl();
            this.labelMExtAxisRotation = new SyvaTia.Business.InoLabelControl();
            this.labelATcpRotationUnit = new SyvaTia.Business.InoLabelControl();
            this.labelATcpPositionUnit = new SyvaTia.Business.InoLabelControl();
            this.textEditMTcpPosition = new SyvaTia.Business.InoTextEdit();
            this.textEditMExtAxisPosition = new SyvaTia.Business.InoTextEdit();
            this.textEditMTcpRotation = new SyvaTia.Business.InoTextEdit();
            this.labelManualMode = new SyvaTia.Business.InoLabelControl();
            this.textEditATcpRotation = new SyvaTia.Business.InoTextEdit();
            this.labelMTcpPositionUnit = new SyvaTia.Business.InoLabelControl();
            this.textEditATcpPosition = new SyvaTia.Business.InoTextEdit();
            this.labelMTcpRotationUnit = new SyvaTia.Business.InoLabelControl();
            this.labelATcpPosition = new SyvaTia.Business.InoLabelControl();
            this.labelMExtAxisPositionUnit = new SyvaTia.Business.InoLabelControl();
            this.labelMExtAxisRotationUnit = new SyvaTia.Business.InoLabelControl();
            this.labelATcpRotation = new SyvaTia.Business.InoLabelControl();
            this.labelAExtAxisPosition = new SyvaTia.Business.InoLabelControl();
            this.labelAExtAxisRotation = new SyvaTia.Business.InoLabelControl();
            this.textEditAExtAxisPosition = new SyvaTia.Business.InoTextEdit();
            this.panelControlRadio = new DevExpress.XtraEditors.PanelControl();
            this.inoTableLayoutPanel2 = new SyvaTia.Business.InoTableLayoutPanel();
            this.radioButtonPosition = new SyvaTia.Business.InoRadioButton();
            this.radioButtonJoint = new SyvaTia.Business.InoRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelBkground)).BeginInit();
            this.panelBkground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupThresholdSet)).BeginInit();
            this.groupThresholdSet.SuspendLayout();
            this.inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPositionCheckMode)).BeginInit();
            this.panelPositionCheckMode.SuspendLayout();
            this.inoTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMExtAxisRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAExtAxisRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMTcpPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMExtAxisPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMTcpRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditATcpRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditATcpPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAExtAxisPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRadio)).BeginInit();
            this.panelControlRadio.SuspendLayout();
            this.inoTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBkground
            // 
            this.panelBkground.AutoSize = true;
            this.panelBkground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBkground.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBkground.Controls.Add(this.groupThresholdSet);
            this.panelBkground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBkground.Location = new System.Drawing.Point(5, 5);
            this.panelBkground.Name = "panelBkground";
            this.panelBkground.Size = new System.Drawing.Size(500, 340);
            this.panelBkground.TabIndex = 0;
            // 
            // groupThresholdSet
            // 
            this.groupThresholdSet.AutoSize = true;
            this.groupThresholdSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupThresholdSet.Controls.Add(this.inoTableLayoutPanel3);
            this.groupThresholdSet.Location = new System.Drawing.Point(5, 5);
            this.groupThresholdSet.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.groupThresholdSet.Name = "groupThresholdSet";
            this.groupThresholdSet.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.groupThresholdSet.Size = new System.Drawing.Size(412, 272);
            this.groupThresholdSet.TabIndex = 0;
            this.groupThresholdSet.Text = UITools.GTR("阈值设置");
            // 
            // inoTableLayoutPanel3
            // 
            this.inoTableLayoutPanel3.AutoSize = true;
            this.inoTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel3.ColumnCount = 5;
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel3.Controls.Add(this.labelCheckMode, 0, 0);
            this.inoTableLayoutPanel3.Controls.Add(this.panelPositionCheckMode, 0, 2);
            this.inoTableLayoutPanel3.Controls.Add(this.panelControlRadio, 0, 1);
            this.inoTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel3.Location = new System.Drawing.Point(7, 26);
            this.inoTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.inoTableLayoutPanel3.Name = "inoTableLayoutPanel3";
            this.inoTableLayoutPanel3.RowCount = 4;
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel3.Size = new System.Drawing.Size(398, 239);
            this.inoTableLayoutPanel3.TabIndex = 5;
            // 
            // labelCheckMode
            // 
            this.labelCheckMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCheckMode.Location = new System.Drawing.Point(5, 5);
            this.labelCheckMode.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelCheckMode.Name = "labelCheckMode";
            this.labelCheckMode.Size = new System.Drawing.Size(120, 14);
            this.labelCheckMode.TabIndex = 0;
            this.labelCheckMode.Text = UITools.GTR("轨迹恢复阈值检查模式");
            // 
            // panelPositionCheckMode
            // 
            this.panelPositionCheckMode.AutoSize = true;
            this.panelPositionCheckMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPositionCheckMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.inoTableLayoutPanel3.SetColumnSpan(this.panelPositionCheckMode, 4);
            this.panelPositionCheckMode.Controls.Add(this.inoTableLayoutPanel1);
            this.panelPositionCheckMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPositionCheckMode.Location = new System.Drawing.Point(3, 92);
            this.panelPositionCheckMode.Name = "panelPositionCheckMode";
            this.panelPositionCheckMode.Size = new System.Drawing.Size(392, 144);
            this.panelPositionCheckMode.TabIndex = 3;
            this.panelPositionCheckMode.Visible = false;
            // 
            // inoTableLayoutPanel1
            // 
            this.inoTableLayoutPanel1.AutoSize = true;
            this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel1.ColumnCount = 7;
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.inoTableLayoutPanel1.Controls.Add(this.textEditMExtAxisRotation, 1, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textEditAExtAxisRotation, 5, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelAExtAxisRotationUnit, 6, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelAutoMode, 4, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMTcpPosition, 0, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMTcpRotation, 0, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMExtAxisPosition, 0, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelAExtAxisPositionUnit, 6, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMExtAxisRotation, 0, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelATcpRotationUnit, 6, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelATcpPositionUnit, 6, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textEditMTcpPosition, 1, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textEditMExtAxisPosition, 1, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.textEditMTcpRotation, 1, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelManualMode, 0, 0);
            this.inoTableLayoutPanel1.Controls.Add(this.textEditATcpRotation, 5, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMTcpPositionUnit, 2, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.textEditATcpPosition, 5, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMTcpRotationUnit, 2, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelATcpPosition, 4, 1);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMExtAxisPositionUnit, 2, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelMExtAxisRotationUnit, 2, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.labelATcpRotation, 4, 2);
            this.inoTableLayoutPanel1.Controls.Add(this.labelAExtAxisPosition, 4, 3);
            this.inoTableLayoutPanel1.Controls.Add(this.labelAExtAxisRotation, 4, 4);
            this.inoTableLayoutPanel1.Controls.Add(this.textEditAExtAxisPosition, 5, 3);
            this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            this.inoTableLayoutPanel1.RowCount = 5;
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.inoTableLayoutPanel1.Size = new System.Drawing.Size(392, 144);
            this.inoTableLayoutPanel1.TabIndex = 5;
            // 
            // textEditMExtAxisRotation
            // 
            this.textEditMExtAxisRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditMExtAxisRotation.EditValue = "0.000";
            this.textEditMExtAxisRotation.Location = new System.Drawing.Point(75, 119);
            this.textEditMExtAxisRotation.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEditMExtAxisRotation.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditMExtAxisRotation.Name = "textEditMExtAxisRotation";
            this.textEditMExtAxisRotation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditMExtAxisRotation.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditMExtAxisRotation.Properties.MaskSettings.Set("mask", "f3");
            this.textEditMExtAxisRotation.Size = new System.Drawing.Size(71, 20);
            this.textEditMExtAxisRotation.TabIndex = 38;
            this.textEditMExtAxisRotation.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTcpRotation_Validating);
            // 
            // textEditAExtAxisRotation
            // 
            this.textEditAExtAxisRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditAExtAxisRotation.EditValue = "0.000";
            this.textEditAExtAxisRotation.Location = new System.Drawing.Point(286, 119);
            this.textEditAExtAxisRotation.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEditAExtAxisRotation.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditAExtAxisRotation.Name = "textEditAExtAxisRotation";
            this.textEditAExtAxisRotation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditAExtAxisRotation.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditAExtAxisRotation.Properties.MaskSettings.Set("mask", "f3");
            this.textEditAExtAxisRotation.Size = new System.Drawing.Size(71, 20);
            this.textEditAExtAxisRotation.TabIndex = 42;
            this.textEditAExtAxisRotation.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTcpRotation_Validating);
            // 
            // labelAExtAxisRotationUnit
            // 
            this.labelAExtAxisRotationUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAExtAxisRotationUnit.Location = new System.Drawing.Point(367, 122);
            this.labelAExtAxisRotationUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelAExtAxisRotationUnit.Name = "labelAExtAxisRotationUnit";
            this.labelAExtAxisRotationUnit.Size = new System.Drawing.Size(6, 14);
            this.labelAExtAxisRotationUnit.TabIndex = 26;
            this.labelAExtAxisRotationUnit.Text = UITools.GTR("°");
            // 
            // labelAutoMode
            // 
            this.labelAutoMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelAutoMode, 3);
            this.labelAutoMode.Location = new System.Drawing.Point(216, 5);
            this.labelAutoMode.Margin = new System.Windows.Forms.Padding(5);
            this.labelAutoMode.Name = "labelAutoMode";
            this.labelAutoMode.Size = new System.Drawing.Size(48, 14);
            this.labelAutoMode.TabIndex = 5;
            this.labelAutoMode.Text = UITools.GTR("自动模式");
            // 
            // labelMTcpPosition
            // 
            this.labelMTcpPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMTcpPosition.Location = new System.Drawing.Point(5, 32);
            this.labelMTcpPosition.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelMTcpPosition.Name = "labelMTcpPosition";
            this.labelMTcpPosition.Size = new System.Drawing.Size(46, 14);
            this.labelMTcpPosition.TabIndex = 7;
            this.labelMTcpPosition.Text = UITools.GTR("TCP位置");
            // 
            // labelMTcpRotation
            // 
            this.labelMTcpRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMTcpRotation.Location = new System.Drawing.Point(5, 62);
            this.labelMTcpRotation.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelMTcpRotation.Name = "labelMTcpRotation";
            this.labelMTcpRotation.Size = new System.Drawing.Size(46, 14);
            this.labelMTcpRotation.TabIndex = 8;
            this.labelMTcpRotation.Text = UITools.GTR("TCP姿态");
            // 
            // labelMExtAxisPosition
            // 
            this.labelMExtAxisPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMExtAxisPosition.Location = new System.Drawing.Point(5, 92);
            this.labelMExtAxisPosition.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelMExtAxisPosition.Name = "labelMExtAxisPosition";
            this.labelMExtAxisPosition.Size = new System.Drawing.Size(60, 14);
            this.labelMExtAxisPosition.TabIndex = 9;
            this.labelMExtAxisPosition.Text = UITools.GTR("外部轴位置");
            // 
            // labelAExtAxisPositionUnit
            // 
            this.labelAExtAxisPositionUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAExtAxisPositionUnit.Location = new System.Drawing.Point(367, 92);
            this.labelAExtAxisPositionUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelAExtAxisPositionUnit.Name = "labelAExtAxisPositionUnit";
            this.labelAExtAxisPositionUnit.Size = new System.Drawing.Size(20, 14);
            this.labelAExtAxisPositionUnit.TabIndex = 25;
            this.labelAExtAxisPositionUnit.Text = UITools.GTR("mm");
            // 
            // labelMExtAxisRotation
            // 
            this.labelMExtAxisRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMExtAxisRotation.Location = new System.Drawing.Point(5, 122);
            this.labelMExtAxisRotation.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelMExtAxisRotation.Name = "labelMExtAxisRotation";
            this.labelMExtAxisRotation.Size = new System.Drawing.Size(60, 14);
            this.labelMExtAxisRotation.TabIndex = 10;
            this.labelMExtAxisRotation.Text = UITools.GTR("外部轴姿态");
            // 
            // labelATcpRotationUnit
            // 
            this.labelATcpRotationUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelATcpRotationUnit.Location = new System.Drawing.Point(367, 62);
            this.labelATcpRotationUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelATcpRotationUnit.Name = "labelATcpRotationUnit";
            this.labelATcpRotationUnit.Size = new System.Drawing.Size(6, 14);
            this.labelATcpRotationUnit.TabIndex = 24;
            this.labelATcpRotationUnit.Text = UITools.GTR("°");
            // 
            // labelATcpPositionUnit
            // 
            this.labelATcpPositionUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelATcpPositionUnit.Location = new System.Drawing.Point(367, 32);
            this.labelATcpPositionUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelATcpPositionUnit.Name = "labelATcpPositionUnit";
            this.labelATcpPositionUnit.Size = new System.Drawing.Size(20, 14);
            this.labelATcpPositionUnit.TabIndex = 23;
            this.labelATcpPositionUnit.Text = UITools.GTR("mm");
            // 
            // textEditMTcpPosition
            // 
            this.textEditMTcpPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditMTcpPosition.EditValue = "0.000";
            this.textEditMTcpPosition.Location = new System.Drawing.Point(75, 29);
            this.textEditMTcpPosition.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEditMTcpPosition.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditMTcpPosition.Name = "textEditMTcpPosition";
            this.textEditMTcpPosition.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditMTcpPosition.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditMTcpPosition.Properties.MaskSettings.Set("mask", "f3");
            this.textEditMTcpPosition.Size = new System.Drawing.Size(71, 20);
            this.textEditMTcpPosition.TabIndex = 35;
            this.textEditMTcpPosition.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTcpPosition_Validating);
            // 
            // textEditMExtAxisPosition
            // 
            this.textEditMExtAxisPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditMExtAxisPosition.EditValue = "0.000";
            this.textEditMExtAxisPosition.Location = new System.Drawing.Point(75, 89);
            this.textEditMExtAxisPosition.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEditMExtAxisPosition.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditMExtAxisPosition.Name = "textEditMExtAxisPosition";
            this.textEditMExtAxisPosition.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditMExtAxisPosition.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditMExtAxisPosition.Properties.MaskSettings.Set("mask", "f3");
            this.textEditMExtAxisPosition.Size = new System.Drawing.Size(71, 20);
            this.textEditMExtAxisPosition.TabIndex = 37;
            this.textEditMExtAxisPosition.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTcpPosition_Validating);
            // 
            // textEditMTcpRotation
            // 
            this.textEditMTcpRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditMTcpRotation.EditValue = "0.000";
            this.textEditMTcpRotation.Location = new System.Drawing.Point(75, 59);
            this.textEditMTcpRotation.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEditMTcpRotation.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditMTcpRotation.Name = "textEditMTcpRotation";
            this.textEditMTcpRotation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditMTcpRotation.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditMTcpRotation.Properties.MaskSettings.Set("mask", "f3");
            this.textEditMTcpRotation.Size = new System.Drawing.Size(71, 20);
            this.textEditMTcpRotation.TabIndex = 36;
            this.textEditMTcpRotation.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTcpRotation_Validating);
            // 
            // labelManualMode
            // 
            this.labelManualMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inoTableLayoutPanel1.SetColumnSpan(this.labelManualMode, 3);
            this.labelManualMode.Location = new System.Drawing.Point(5, 5);
            this.labelManualMode.Margin = new System.Windows.Forms.Padding(5);
            this.labelManualMode.Name = "labelManualMode";
            this.labelManualMode.Size = new System.Drawing.Size(48, 14);
            this.labelManualMode.TabIndex = 4;
            this.labelManualMode.Text = UITools.GTR("手动模式");
            // 
            // textEditATcpRotation
            // 
            this.textEditATcpRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditATcpRotation.EditValue = "0.000";
            this.textEditATcpRotation.Location = new System.Drawing.Point(286, 59);
            this.textEditATcpRotation.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEditATcpRotation.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditATcpRotation.Name = "textEditATcpRotation";
            this.textEditATcpRotation.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditATcpRotation.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditATcpRotation.Properties.MaskSettings.Set("mask", "f3");
            this.textEditATcpRotation.Size = new System.Drawing.Size(71, 20);
            this.textEditATcpRotation.TabIndex = 40;
            this.textEditATcpRotation.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTcpRotation_Validating);
            // 
            // labelMTcpPositionUnit
            // 
            this.labelMTcpPositionUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMTcpPositionUnit.Location = new System.Drawing.Point(156, 32);
            this.labelMTcpPositionUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelMTcpPositionUnit.Name = "labelMTcpPositionUnit";
            this.labelMTcpPositionUnit.Size = new System.Drawing.Size(20, 14);
            this.labelMTcpPositionUnit.TabIndex = 15;
            this.labelMTcpPositionUnit.Text = UITools.GTR("mm");
            // 
            // textEditATcpPosition
            // 
            this.textEditATcpPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditATcpPosition.EditValue = "0.000";
            this.textEditATcpPosition.Location = new System.Drawing.Point(286, 29);
            this.textEditATcpPosition.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEditATcpPosition.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditATcpPosition.Name = "textEditATcpPosition";
            this.textEditATcpPosition.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditATcpPosition.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditATcpPosition.Properties.MaskSettings.Set("mask", "f3");
            this.textEditATcpPosition.Size = new System.Drawing.Size(71, 20);
            this.textEditATcpPosition.TabIndex = 39;
            this.textEditATcpPosition.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTcpPosition_Validating);
            // 
            // labelMTcpRotationUnit
            // 
            this.labelMTcpRotationUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMTcpRotationUnit.Location = new System.Drawing.Point(156, 62);
            this.labelMTcpRotationUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelMTcpRotationUnit.Name = "labelMTcpRotationUnit";
            this.labelMTcpRotationUnit.Size = new System.Drawing.Size(6, 14);
            this.labelMTcpRotationUnit.TabIndex = 16;
            this.labelMTcpRotationUnit.Text = UITools.GTR("°");
            // 
            // labelATcpPosition
            // 
            this.labelATcpPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelATcpPosition.Location = new System.Drawing.Point(216, 32);
            this.labelATcpPosition.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelATcpPosition.Name = "labelATcpPosition";
            this.labelATcpPosition.Size = new System.Drawing.Size(46, 14);
            this.labelATcpPosition.TabIndex = 19;
            this.labelATcpPosition.Text = UITools.GTR("TCP位置");
            // 
            // labelMExtAxisPositionUnit
            // 
            this.labelMExtAxisPositionUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMExtAxisPositionUnit.Location = new System.Drawing.Point(156, 92);
            this.labelMExtAxisPositionUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelMExtAxisPositionUnit.Name = "labelMExtAxisPositionUnit";
            this.labelMExtAxisPositionUnit.Size = new System.Drawing.Size(20, 14);
            this.labelMExtAxisPositionUnit.TabIndex = 17;
            this.labelMExtAxisPositionUnit.Text = UITools.GTR("mm");
            // 
            // labelMExtAxisRotationUnit
            // 
            this.labelMExtAxisRotationUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMExtAxisRotationUnit.Location = new System.Drawing.Point(156, 122);
            this.labelMExtAxisRotationUnit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelMExtAxisRotationUnit.Name = "labelMExtAxisRotationUnit";
            this.labelMExtAxisRotationUnit.Size = new System.Drawing.Size(6, 14);
            this.labelMExtAxisRotationUnit.TabIndex = 18;
            this.labelMExtAxisRotationUnit.Text = UITools.GTR("°");
            // 
            // labelATcpRotation
            // 
            this.labelATcpRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelATcpRotation.Location = new System.Drawing.Point(216, 62);
            this.labelATcpRotation.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelATcpRotation.Name = "labelATcpRotation";
            this.labelATcpRotation.Size = new System.Drawing.Size(46, 14);
            this.labelATcpRotation.TabIndex = 20;
            this.labelATcpRotation.Text = UITools.GTR("TCP姿态");
            // 
            // labelAExtAxisPosition
            // 
            this.labelAExtAxisPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAExtAxisPosition.Location = new System.Drawing.Point(216, 92);
            this.labelAExtAxisPosition.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelAExtAxisPosition.Name = "labelAExtAxisPosition";
            this.labelAExtAxisPosition.Size = new System.Drawing.Size(60, 14);
            this.labelAExtAxisPosition.TabIndex = 21;
            this.labelAExtAxisPosition.Text = UITools.GTR("外部轴位置");
            // 
            // labelAExtAxisRotation
            // 
            this.labelAExtAxisRotation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAExtAxisRotation.Location = new System.Drawing.Point(216, 122);
            this.labelAExtAxisRotation.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelAExtAxisRotation.Name = "labelAExtAxisRotation";
            this.labelAExtAxisRotation.Size = new System.Drawing.Size(60, 14);
            this.labelAExtAxisRotation.TabIndex = 22;
            this.labelAExtAxisRotation.Text = UITools.GTR("外部轴姿态");
            // 
            // textEditAExtAxisPosition
            // 
            this.textEditAExtAxisPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textEditAExtAxisPosition.EditValue = "0.000";
            this.textEditAExtAxisPosition.Location = new System.Drawing.Point(286, 89);
            this.textEditAExtAxisPosition.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textEditAExtAxisPosition.MinimumSize = new System.Drawing.Size(70, 20);
            this.textEditAExtAxisPosition.Name = "textEditAExtAxisPosition";
            this.textEditAExtAxisPosition.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditAExtAxisPosition.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditAExtAxisPosition.Properties.MaskSettings.Set("mask", "f3");
            this.textEditAExtAxisPosition.Size = new System.Drawing.Size(71, 20);
            this.textEditAExtAxisPosition.TabIndex = 41;
            this.textEditAExtAxisPosition.Validating += new System.ComponentModel.CancelEventHandler(this.textEditTcpPosition_Validating);
            // 
            // panelControlRadio
            // 
            this.panelControlRadio.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlRadio.Controls.Add(this.inoTableLayoutPanel2);
            this.panelControlRadio.Location = new System.Drawing.Point(3, 27);
            this.panelControlRadio.Name = "panelControlRadio";
            this.panelControlRadio.Size = new System.Drawing.Size(82, 59);
            this.panelControlRadio.TabIndex = 4;
            // 
            // inoTableLayoutPanel2
            // 
            this.inoTableLayoutPanel2.AutoSize = true;
            this.inoTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.inoTableLayoutPanel2.ColumnCount = 1;
            this.inoTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel2.Controls.Add(this.radioButtonPosition, 0, 1);
            this.inoTableLayoutPanel2.Controls.Add(this.radioButtonJoint, 0, 0);
            this.inoTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.inoTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            this.inoTableLayoutPanel2.RowCount = 2;
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inoTableLayoutPanel2.Size = new System.Drawing.Size(82, 59);
            this.inoTableLayoutPanel2.TabIndex = 5;
            // 
            // radioButtonPosition
            // 
            this.radioButtonPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonPosition.AutoSize = true;
            this.radioButtonPosition.Location = new System.Drawing.Point(5, 35);
            this.radioButtonPosition.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonPosition.Name = "radioButtonPosition";
            this.radioButtonPosition.Size = new System.Drawing.Size(49, 18);
            this.radioButtonPosition.TabIndex = 2;
            this.radioButtonPosition.TabStop = true;
            this.radioButtonPosition.Text = UITools.GTR("位置");
            this.radioButtonPosition.UseVisualStyleBackColor = true;
            // 
            // radioButtonJoint
            // 
            this.radioButtonJoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonJoint.AutoSize = true;
            this.radioButtonJoint.Checked = true;
            this.radioButtonJoint.Location = new System.Drawing.Point(5, 5);
            this.radioButtonJoint.Margin = new System.Windows.Forms.Padding(5);
            this.radioButtonJoint.Name = "radioButtonJoint";
            this.radioButtonJoint.Size = new System.Drawing.Size(49, 18);
            this.radioButtonJoint.TabIndex = 1;
            this.radioButtonJoint.TabStop = true;
            this.radioButtonJoint.Text = UITools.GTR("关节");
            this.radioButtonJoint.UseVisualStyleBackColor = true;
            this.radioButtonJoint.CheckedChanged += new System.EventHandler(this.radioButtonJoint_CheckedChanged);
            // 
            // TrajectoryRecoverySettingsSubview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelBkground);
            this.MinimumSize = new System.Drawing.Size(510, 350);
            this.Name = "TrajectoryRecoverySettingsSubview";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(510, 350);
            ((System.ComponentModel.ISupportInitialize)(this.panelBkground)).EndInit();
            this.panelBkground.ResumeLayout(false);
            this.panelBkground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupThresholdSet)).EndInit();
            this.groupThresholdSet.ResumeLayout(false);
            this.groupThresholdSet.PerformLayout();
            this.inoTableLayoutPanel3.ResumeLayout(false);
            this.inoTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPositionCheckMode)).EndInit();
            this.panelPositionCheckMode.ResumeLayout(false);
            this.panelPositionCheckMode.PerformLayout();
            this.inoTableLayoutPanel1.ResumeLayout(false);
            this.inoTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMExtAxisRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAExtAxisRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMTcpPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMExtAxisPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMTcpRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditATcpRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditATcpPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAExtAxisPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRadio)).EndInit();
            this.panelControlRadio.ResumeLayout(false);
            this.panelControlRadio.PerformLayout();
            this.inoTableLayoutPanel2.ResumeLayout(false);
            this.inoTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
