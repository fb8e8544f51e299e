namespace Braneza.DralaRaLab.UI.View
{
    partial class RobotControllerStateView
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
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.conectState = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.enableState = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.warningState = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.emergencyStopState = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.runMode = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // accordionControl1
            // 
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.conectState,
            this.enableState,
            this.warningState,
            this.emergencyStopState,
            this.runMode});
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.OptionsMinimizing.NormalWidth = 202;
            this.accordionControl1.Size = new System.Drawing.Size(202, 422);
            this.accordionControl1.StyleController = this.layoutControl;
            this.accordionControl1.TabIndex = 0;
            // 
            // conectState
            // 
            this.conectState.Appearance.Disabled.Font = new System.Drawing.Font("Tahoma", 8F);
            this.conectState.Appearance.Disabled.Options.UseFont = true;
            this.conectState.Appearance.Hovered.BackColor = System.Drawing.Color.LightBlue;
            this.conectState.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.conectState.Appearance.Hovered.Options.UseBackColor = true;
            this.conectState.Appearance.Hovered.Options.UseFont = true;
            this.conectState.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.conectState.Appearance.Normal.Options.UseFont = true;
            this.conectState.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 8F);
            this.conectState.Appearance.Pressed.Options.UseFont = true;
            this.conectState.Expanded = true;
            this.conectState.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.Offline;
            this.conectState.Name = "conectState";
            this.conectState.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.conectState.Text = UITools.GTR("断开");
            // 
            // enableState
            // 
            this.enableState.Appearance.Disabled.Font = new System.Drawing.Font("Tahoma", 8F);
            this.enableState.Appearance.Disabled.Options.UseFont = true;
            this.enableState.Appearance.Hovered.BackColor = System.Drawing.Color.LightBlue;
            this.enableState.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.enableState.Appearance.Hovered.Options.UseBackColor = true;
            this.enableState.Appearance.Hovered.Options.UseFont = true;
            this.enableState.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.enableState.Appearance.Normal.Options.UseFont = true;
            this.enableState.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 8F);
            this.enableState.Appearance.Pressed.Options.UseFont = true;
            this.enableState.Expanded = true;
            this.enableState.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.StateDisable;
            this.enableState.Name = "enableState";
            this.enableState.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.enableState.Text = UITools.GTR("使能OFF/ON");
            this.enableState.Click += new System.EventHandler(this.enableState_Click);
            // 
            // warningState
            // 
            this.warningState.Appearance.Disabled.Font = new System.Drawing.Font("Tahoma", 8F);
            this.warningState.Appearance.Disabled.Options.UseFont = true;
            this.warningState.Appearance.Hovered.BackColor = System.Drawing.Color.LightBlue;
            this.warningState.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.warningState.Appearance.Hovered.Options.UseBackColor = true;
            this.warningState.Appearance.Hovered.Options.UseFont = true;
            this.warningState.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.warningState.Appearance.Normal.Options.UseFont = true;
            this.warningState.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 8F);
            this.warningState.Appearance.Pressed.Options.UseFont = true;
            this.warningState.Expanded = true;
            this.warningState.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.StateErrorStop;
            this.warningState.Name = "warningState";
            this.warningState.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.warningState.Text = UITools.GTR("清除报警");
            this.warningState.Click += new System.EventHandler(this.warningState_Click);
            // 
            // emergencyStopState
            // 
            this.emergencyStopState.Appearance.Disabled.Font = new System.Drawing.Font("Tahoma", 8F);
            this.emergencyStopState.Appearance.Disabled.Options.UseFont = true;
            this.emergencyStopState.Appearance.Hovered.BackColor = System.Drawing.Color.LightBlue;
            this.emergencyStopState.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.emergencyStopState.Appearance.Hovered.Options.UseBackColor = true;
            this.emergencyStopState.Appearance.Hovered.Options.UseFont = true;
            this.emergencyStopState.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.emergencyStopState.Appearance.Normal.Options.UseFont = true;
            this.emergencyStopState.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 8F);
            this.emergencyStopState.Appearance.Pressed.Options.UseFont = true;
            this.emergencyStopState.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.EmergencyStopOff;
            this.emergencyStopState.Name = "emergencyStopState";
            this.emergencyStopState.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.emergencyStopState.Text = UITools.GTR("急停OFF/ON");
            this.emergencyStopState.Click += new System.EventHandler(this.emergencyStopState_Click);
            // 
            // runMode
            // 
            this.runMode.Appearance.Disabled.Font = new System.Drawing.Font("Tahoma", 8F);
            this.runMode.Appearance.Disabled.Options.UseFont = true;
            this.runMode.Appearance.Hovered.BackColor = System.Drawing.Color.LightBlue;
            this.runMode.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            this.runMode.Appearance.Hovered.Options.UseBackColor = true;
            this.runMode.Appearance.Hovered.Options.UseFont = true;
            this.runMode.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            this.runMode.Appearance.Normal.Options.UseFont = true;
            this.runMode.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 8F);
            this.runMode.Appearance.Pressed.Options.UseFont = true;
            this.runMode.Expanded = true;
            this.runMode.ImageOptions.Image = global::Braneza.DralaRaLab.UI.View.Properties.Resources.ModeTeach;
            this.runMode.Name = "runMode";
            this.runMode.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.runMode.Text = UITools.GTR("手动/自动");
            this.runMode.Click += new System.EventHandler(this.runMode_Click);
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.accordionControl1);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(340, 151, 697, 361);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(202, 422);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = UITools.GTR("layoutControl");
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(202, 422);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.accordionControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(202, 422);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement2.Text = UITools.GTR("清除报警");
            // 
            // RobotControllerStateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RobotControllerStateView";
            this.Size = new System.Drawing.Size(202, 422);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement enableState;
        private DevExpress.XtraBars.Navigation.AccordionControlElement runMode;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraBars.Navigation.AccordionControlElement warningState;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraBars.Navigation.AccordionControlElement emergencyStopState;
        private DevExpress.XtraBars.Navigation.AccordionControlElement conectState;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
