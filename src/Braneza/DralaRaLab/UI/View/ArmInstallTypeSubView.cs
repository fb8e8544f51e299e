/*
 * A user control for the arm mounting type: one radio button per type, a preview image, alpha and
 * beta angle fields, and a monitoring toggle on a second tab. Callers load state with
 * SetInstallPara and SetInstallMonitorToggle, and read it back with GetInstallPara and
 * GetInstallMonitorToggleState. Each button's CheckedChanged handler passes its type through
 * SetImage(InstallType) to SetImage(string), then shows the angle fields or hides them. Switching
 * tabs raises RefreshTipsMessageEvent with the page index.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using SyvaTia.Business;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// Panel for choosing how the arm is mounted. Each radio button maps to one InstallType, and
    /// the preview image follows that choice. The side mounts, the custom option and the monitoring
    /// tab are shown only when the controller version passes the checks in the constructor.
    /// </summary>
    public class ArmInstallTypeSubView : UserControl
    {
        private XtraTabControl ArmInstallTabControl;
        private XtraTabPage ArmInstallSet;
        private InoTableLayoutPanel inoTableLayoutPanel1;
        private InoRadioButton NormalTypeRb;
        private InoRadioButton RevertTypeRb;
        private InoRadioButton SideDownTypeRb;
        private InoRadioButton SideOutTypeRb;
        private InoRadioButton SideUpTypeRb;
        private InoTextEdit GravAlphaEdit;
        private InoRadioButton SideInTypeRb;
        private InoRadioButton OtherTypeRb;
        private InoTextEdit GravBetaEdit;
        private InoLabelControl inoLabelAlpha;
        private InoLabelControl inoLabelAlphaUnit;
        private InoLabelControl inoLabelBetaUnit;
        private InoLabelControl inoLabelBeta;
        /// <summary>
        /// SetImage replaces the Image of this editor and disposes the image it held before, so
        /// this view owns whatever image is shown here.
        /// </summary>
        public InoPictureEdit _pictureEdit;
        private XtraTabPage ArmInstallDetection;
        private InoTableLayoutPanel inoTableLayoutPanel2;
        private LabelControl InstallMonitorlabel;
        private ToggleSwitch InstallMonitorSwitch;

        private IContainer components = null;

        /// <summary>
        /// Only the constructor copies this value into V4R24C3Visible, so setting the property
        /// later changes no visibility. The same holds for _isNewerThan24C4 and the monitoring tab.
        /// </summary>
        public bool _isNewerThan24C3 { get; set; } = false;
        public bool _isNewerThan24C4 { get; set; } = false;
        public ArmInstallTypeSubView()
        {
            // This must run first, because the visibility setters called below use the controls it
            // creates.
            InitializeComponent();
            // Docking to Fill overrides the designer size, so the view takes the whole client area
            // of its parent.
            Dock = DockStyle.Fill;

            // The controller version is read once, at construction. If the firmware changes later,
            // this view is not updated.
            string version = FileHelper.GetControllerVersion("");
            version = FileHelper.GetVRCVersion(version ,true);
            // When this check fails, only the upright and inverted buttons stay visible.
            _isNewerThan24C3 = FileHelper.CheckVRCVersion(version, 4024, 3);   // 确保版本组合正确
            V4R24C3Visible = _isNewerThan24C3;
            // When this check fails, the orientation monitoring tab is hidden.
            _isNewerThan24C4 = FileHelper.CheckVRCVersion(version, 4024, 4);   // 确保版本组合正确
            V4R24C4Visible = _isNewerThan24C4;
        }
        /// <summary>
        /// No handler is wired to InstallMonitorSwitch, so setting IsOn here raises nothing inside
        /// this class.
        /// </summary>
        public void SetInstallMonitorToggle(ushort toggleSwitchStatus)
        {
            // Any value other than 0 or 1 is shown as off.
            if (toggleSwitchStatus == 0)
                InstallMonitorSwitch.IsOn = false;
            else if (toggleSwitchStatus == 1)
                InstallMonitorSwitch.IsOn = true;
            else
                InstallMonitorSwitch.IsOn = false;
        }
        /// <summary>
        /// An InstallType with no case checks no button. SetImage then gets an empty file name, the
        /// load fails, and the failure is only logged.
        /// </summary>
        private void SetType(InstallType nType)
        {
            // Setting Checked on a button that is already checked changes nothing and fires no
            // CheckedChanged. The explicit SetImage after the switch keeps the preview in step
            // with nType in that case too.
            switch (nType)
            {
                case InstallType.Normal: NormalTypeRb.Checked = true; break;
                case InstallType.Revert:
                    RevertTypeRb.Checked = true;
                    break;
                case InstallType.SideUp:
                    SideUpTypeRb.Checked = true;
                    break;
                case InstallType.SideDown:
                    SideDownTypeRb.Checked = true;
                    break;
                case InstallType.SideIn:
                    SideInTypeRb.Checked = true;
                    break;
                case InstallType.SideOut:
                    SideOutTypeRb.Checked = true;
                    break;
                case InstallType.Other:
                    OtherTypeRb.Checked = true;
                    break;
            }

            SetImage(nType);
        }
        /// <summary>
        /// Inside this class, a call to GetType() with no arguments resolves to this method and
        /// hides object.GetType.
        /// </summary>
        private InstallType GetType()
        {
            // OtherTypeRb.Checked is never tested. Other comes from this initial value when the
            // custom button is checked and also when no button is.
            InstallType nType = InstallType.Other;
            if (NormalTypeRb.Checked)
            {
                nType = InstallType.Normal;
            }
            else if (RevertTypeRb.Checked)
            {
                nType = InstallType.Revert;
            }
            else if (SideUpTypeRb.Checked)
            {
                nType = InstallType.SideUp;
            }
            else if (SideDownTypeRb.Checked)
            {
                nType = InstallType.SideDown;
            }
            else if (SideInTypeRb.Checked)
            {
                nType = InstallType.SideIn;
            }
            else if (SideOutTypeRb.Checked)
            {
                nType = InstallType.SideOut;
            }

            return nType;
        }

        /// <summary>
        /// This setter shows or hides the six alpha and beta controls as one group. Only the custom
        /// type shows them.
        /// </summary>
        private bool OtherTypeVisible
        {
            set
            {
                GravAlphaEdit.Visible = value;
                GravBetaEdit.Visible = value;
                inoLabelAlpha.Visible = value;
                inoLabelBeta.Visible = value;
                inoLabelAlphaUnit.Visible = value;
                inoLabelBetaUnit.Visible = value;
            }
        }

        /// <summary>
        /// Hiding a button does not uncheck it. SetInstallPara can still check a hidden side type,
        /// and GetType will then report it.
        /// </summary>
        private bool V4R24C3Visible
        {
             set
            {
                SideUpTypeRb.Visible = value;
                SideDownTypeRb.Visible = value;
                SideInTypeRb.Visible = value;
                SideOutTypeRb.Visible = value;
                OtherTypeRb.Visible = value;
            }
        }

        /// <summary>
        /// Setting PageVisible to false hides the tab header, but the page stays in TabPages, so
        /// index 1 still refers to it.
        /// </summary>
        private bool V4R24C4Visible
        {
            set
            {
                // This relies on the order in InitializeComponent, where ArmInstallDetection is
                // added to the tab control second. Reordering the tabs would hide the wrong page.
                var monitorTabPage = ArmInstallTabControl.TabPages.ElementAt(1);
                monitorTabPage.PageVisible = value;
            }
        }

        /// <summary>
        /// Setting EditValue does not run the Validating handler, so values outside [-180, 180] are
        /// shown as they are given. The designer's default "0" is text, while this stores doubles;
        /// GetPara accepts either.
        /// </summary>
        private void SetPara(double gravAlpha, double gravBeta)
        {
            GravAlphaEdit.EditValue = gravAlpha;
            GravBetaEdit.EditValue = gravBeta;
        }

        private void GetPara(ref double gravAlpha, ref double gravBeta)
        {
            gravAlpha = Convert.ToDouble(GravAlphaEdit.EditValue);
            gravBeta = Convert.ToDouble(GravBetaEdit.EditValue);
        }

        /// <summary>
        /// gravGamma is not used. Setting a radio button fires its CheckedChanged handler, which
        /// already updates the image and the angle fields. The last line sets the field visibility
        /// again from showType.
        /// </summary>
        public void SetInstallPara(double gravAlpha, double gravBeta, double gravGamma, InstallType showType)
        {
            // SetType runs before SetPara, but the order does not matter, because the
            // CheckedChanged handlers change only the image and the visibility, never the angle
            // values.
            SetType(showType);
            SetPara(gravAlpha, gravBeta);

            // This line decides visibility when no handler fired. For example, if showType has no
            // case in SetType, no button changes and the fields are hidden here.
            OtherTypeVisible = (showType == InstallType.Other);
        }

        public void GetInstallPara(ref double gravAlpha, ref double gravBeta, ref double gravGamma, ref InstallType showType)
        {
            // If no button is checked, GetType falls through to Other.
            showType = GetType();  // 显示类型
            // Alpha, beta and gamma are written only for the custom type. For every other type the
            // caller's values are returned exactly as they were passed in.
            if (showType == InstallType.Other)
            {
                GetPara(ref gravAlpha, ref gravBeta);
                // Custom mounting only takes alpha and beta here, so gamma is always reported as
                // 0.
                gravGamma = 0;
            }
        }

        /// <summary>
        /// This is the reverse of SetInstallMonitorToggle: on maps to 1 and off maps to 0.
        /// </summary>
        public void GetInstallMonitorToggleState(ref ushort state)
        {
            if (InstallMonitorSwitch.IsOn)
            {
                state = 1;
            }
            else
            {
                state = 0;
            }
        }

        /// <summary>
        /// A missing or unreadable file is logged, not thrown, so the previous image stays on
        /// screen.
        /// </summary>
        public void SetImage(string imageName)
        {
            try
            {
                // The old image is captured first and disposed only after the new one is assigned,
                // so the editor never shows a disposed image. If FromFile throws, the old image is
                // neither replaced nor disposed.
                var oldImage = _pictureEdit.Image;
                // Image.FromFile keeps the file open until the image is disposed. Disposing the
                // previous image here releases its file.
                _pictureEdit.Image = System.Drawing.Image.FromFile(imageName);
                oldImage?.Dispose();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// CheckedChanged fires both when a button becomes checked and when it becomes unchecked.
        /// Each handler sets its own type's image either way.
        /// </summary>
        private void NormalTypeRb_CheckedChanged(object sender, EventArgs e)
        {
            InstallType nType = InstallType.Normal;
            SetImage(nType);

            // In each handler the comparison is a constant. It is false in every handler except
            // OtherTypeRb_CheckedChanged, so these handlers hide the angle fields.
            OtherTypeVisible = (nType == InstallType.Other);
        }

        private void RevertTypeRb_CheckedChanged(object sender, EventArgs e)
        {
            InstallType nType = InstallType.Revert;
            SetImage(nType);

            OtherTypeVisible = (nType == InstallType.Other);
        }

        private void OtherTypeRb_CheckedChanged(object sender, EventArgs e)
        {
            InstallType nType = InstallType.Other;
            SetImage(nType);

            // The result here is always true, so the angle fields are shown whenever this handler
            // runs.
            OtherTypeVisible = (nType == InstallType.Other);
        }

        /// <summary>
        /// This maps a type to its preview path from ImageHelper. Any value without a case leaves
        /// fileName empty.
        /// </summary>
        private void SetImage(InstallType nType)
        {
            string fileName = "";
            switch (nType)
            {
                case InstallType.Normal:
                    fileName = ImageHelper.ArmInstallTypeNormal;
                    break;
                case InstallType.Revert:
                    fileName = ImageHelper.ArmInstallTypeRevert;
                    break;
                case InstallType.SideUp: 
                    fileName = ImageHelper.ArmInstallTypeSideUp;
                    break;
                case InstallType.SideDown:
                    fileName = ImageHelper.ArmInstallTypeSideDown;
                    break;
                case InstallType.SideIn:
                    fileName = ImageHelper.ArmInstallTypeSideIn;
                    break;
                case InstallType.SideOut:
                    fileName = ImageHelper.ArmInstallTypeSideOut;
                    break;
                case InstallType.Other:
                    fileName = ImageHelper.ArmInstallTypeOther;
                    break;
            }

            SetImage(fileName);
        }

        private void SideUpTypeRb_CheckedChanged(object sender, EventArgs e)
        {
            InstallType nType = InstallType.SideUp;
            SetImage(nType);

            OtherTypeVisible = (nType == InstallType.Other);
        }

        private void SideDownTypeRb_CheckedChanged(object sender, EventArgs e)
        {
            InstallType nType = InstallType.SideDown;
            SetImage(nType);

            OtherTypeVisible = (nType == InstallType.Other);
        }

        private void SideInTypeRb_CheckedChanged(object sender, EventArgs e)
        {
            InstallType nType = InstallType.SideIn;
            SetImage(nType);

            OtherTypeVisible = (nType == InstallType.Other);
        }

        private void SideOutTypeRb_CheckedChanged(object sender, EventArgs e)
        {
            InstallType nType = InstallType.SideOut;
            SetImage(nType);

            OtherTypeVisible = (nType == InstallType.Other);
        }

        private void GravAlphaAndBetaEdit_Validating(object sender, CancelEventArgs e)
        {
            if (sender == null)
                return;

            // GravAlphaEdit and GravBetaEdit share this handler, so the edit being checked is
            // taken from sender.
            var edit = sender as DevExpress.XtraEditors.TextEdit;
            // The limits are inclusive and in degrees, which match the ° unit labels beside the
            // edits. The same range applies to alpha and beta.
            const double min = -180;
            const double max = 180;
            double dValue;
            // A tolerance of 1e-6 allows for rounding at the limits. For example, 180.0000005 is
            // accepted but 180.00001 is rejected. Text that does not parse as a double is rejected
            // as well.
            if (!double.TryParse(edit.Text, out dValue) || (dValue - min) < -0.000001 || (dValue - max) > 0.000001)
            {
                // The placeholders are replaced by hand after translation, so the translated text
                // has to keep {0} and {1}.
                Logger.PrintMessage(DTOTools.GTR("alpha与beta的范围为[{0},{1}]，请重新输入").Replace("{0}", min.ToString()).Replace("{1}", max.ToString()));
                // Cancelling keeps focus in the edit until the value is in range.
                e.Cancel = true;
            }
        }

        public event EventHandler RefreshTipsMessageEvent = null;

        private void ArmInstallTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // An index of -1 means no page is selected, and no event is raised for it.
            if (ArmInstallTabControl.SelectedTabPageIndex < 0)
                return;
            // The selected page index is passed as the sender argument, so subscribers read the
            // index from sender. Index 0 is the mounting settings page and index 1 is the
            // monitoring page.
            RefreshTipsMessageEvent(ArmInstallTabControl.SelectedTabPageIndex, null);
        }

        /// <summary>
        /// components is disposed only when disposing is true. base.Dispose then disposes the child
        /// controls that InitializeComponent added.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the layout. The AddRange order of TabPages sets the page indexes that
        /// V4R24C4Visible and RefreshTipsMessageEvent depend on. The CheckedChanged, Validating and
        /// SelectedPageChanged handlers are all attached here. Each BeginInit and SuspendLayout at
        /// the top is paired with an EndInit or ResumeLayout at the end. The picture spans all
        /// seven rows of the first table, with the radio buttons and angle fields to its left.
        /// </summary>
        private void InitializeComponent()
        {
            ArmInstallTabControl = new XtraTabControl();
            ArmInstallSet = new XtraTabPage();
            inoTableLayoutPanel1 = new InoTableLayoutPanel();
            NormalTypeRb = new InoRadioButton();
            RevertTypeRb = new InoRadioButton();
            SideDownTypeRb = new InoRadioButton();
            SideOutTypeRb = new InoRadioButton();
            SideUpTypeRb = new InoRadioButton();
            GravAlphaEdit = new InoTextEdit();
            SideInTypeRb = new InoRadioButton();
            OtherTypeRb = new InoRadioButton();
            GravBetaEdit = new InoTextEdit();
            inoLabelAlpha = new InoLabelControl();
            inoLabelAlphaUnit = new InoLabelControl();
            inoLabelBetaUnit = new InoLabelControl();
            inoLabelBeta = new InoLabelControl();
            _pictureEdit = new InoPictureEdit();
            ArmInstallDetection = new XtraTabPage();
            inoTableLayoutPanel2 = new InoTableLayoutPanel();
            InstallMonitorlabel = new LabelControl();
            InstallMonitorSwitch = new ToggleSwitch();
            ((ISupportInitialize)ArmInstallTabControl).BeginInit();
            ArmInstallTabControl.SuspendLayout();
            ArmInstallSet.SuspendLayout();
            inoTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)GravAlphaEdit.Properties).BeginInit();
            ((ISupportInitialize)GravBetaEdit.Properties).BeginInit();
            ((ISupportInitialize)_pictureEdit.Properties).BeginInit();
            ArmInstallDetection.SuspendLayout();
            inoTableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)InstallMonitorSwitch.Properties).BeginInit();
            SuspendLayout();
            // 
            // ArmInstallTabControl
            // 
            ArmInstallTabControl.Dock = DockStyle.Fill;
            ArmInstallTabControl.Location = new System.Drawing.Point(5, 5);
            ArmInstallTabControl.Name = "ArmInstallTabControl";
            ArmInstallTabControl.SelectedTabPage = ArmInstallSet;
            ArmInstallTabControl.Size = new System.Drawing.Size(470, 260);
            ArmInstallTabControl.TabIndex = 0;
            ArmInstallTabControl.TabPages.AddRange(new XtraTabPage[] { ArmInstallSet, ArmInstallDetection });
            ArmInstallTabControl.SelectedPageChanged += new TabPageChangedEventHandler(ArmInstallTabControl_SelectedPageChanged);
            // 
            // ArmInstallSet
            // 
            ArmInstallSet.Controls.Add(inoTableLayoutPanel1);
            ArmInstallSet.Name = "ArmInstallSet";
            ArmInstallSet.Size = new System.Drawing.Size(468, 234);
            ArmInstallSet.Text = UITools.GTR("安装形态设置");
            // 
            // inoTableLayoutPanel1
            // 
            inoTableLayoutPanel1.AutoSize = true;
            inoTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel1.ColumnCount = 5;
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel1.Controls.Add(NormalTypeRb, 0, 0);
            inoTableLayoutPanel1.Controls.Add(RevertTypeRb, 2, 0);
            inoTableLayoutPanel1.Controls.Add(SideDownTypeRb, 2, 1);
            inoTableLayoutPanel1.Controls.Add(SideOutTypeRb, 2, 2);
            inoTableLayoutPanel1.Controls.Add(SideUpTypeRb, 0, 1);
            inoTableLayoutPanel1.Controls.Add(GravAlphaEdit, 2, 3);
            inoTableLayoutPanel1.Controls.Add(SideInTypeRb, 0, 2);
            inoTableLayoutPanel1.Controls.Add(OtherTypeRb, 0, 3);
            inoTableLayoutPanel1.Controls.Add(GravBetaEdit, 2, 4);
            inoTableLayoutPanel1.Controls.Add(inoLabelAlpha, 1, 3);
            inoTableLayoutPanel1.Controls.Add(inoLabelAlphaUnit, 3, 3);
            inoTableLayoutPanel1.Controls.Add(inoLabelBetaUnit, 3, 4);
            inoTableLayoutPanel1.Controls.Add(inoLabelBeta, 1, 4);
            inoTableLayoutPanel1.Controls.Add(_pictureEdit, 4, 0);
            inoTableLayoutPanel1.Dock = DockStyle.Fill;
            inoTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            inoTableLayoutPanel1.Margin = new Padding(5);
            inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
            inoTableLayoutPanel1.RowCount = 7;
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            inoTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            inoTableLayoutPanel1.Size = new System.Drawing.Size(468, 234);
            inoTableLayoutPanel1.TabIndex = 6;
            // 
            // NormalTypeRb
            // 
            NormalTypeRb.Anchor = AnchorStyles.Left;
            NormalTypeRb.AutoSize = true;
            NormalTypeRb.Location = new System.Drawing.Point(5, 5);
            NormalTypeRb.Margin = new Padding(5);
            NormalTypeRb.Name = "NormalTypeRb";
            NormalTypeRb.Size = new System.Drawing.Size(49, 18);
            NormalTypeRb.TabIndex = 0;
            NormalTypeRb.TabStop = true;
            NormalTypeRb.Text = UITools.GTR("正装");
            NormalTypeRb.UseVisualStyleBackColor = true;
            NormalTypeRb.CheckedChanged += new EventHandler(NormalTypeRb_CheckedChanged);
            // 
            // RevertTypeRb
            // 
            RevertTypeRb.Anchor = AnchorStyles.Left;
            RevertTypeRb.AutoSize = true;
            inoTableLayoutPanel1.SetColumnSpan(RevertTypeRb, 2);
            RevertTypeRb.Location = new System.Drawing.Point(126, 5);
            RevertTypeRb.Margin = new Padding(5);
            RevertTypeRb.Name = "RevertTypeRb";
            RevertTypeRb.Size = new System.Drawing.Size(49, 18);
            RevertTypeRb.TabIndex = 1;
            RevertTypeRb.TabStop = true;
            RevertTypeRb.Text = UITools.GTR("倒装");
            RevertTypeRb.UseVisualStyleBackColor = true;
            RevertTypeRb.CheckedChanged += new EventHandler(RevertTypeRb_CheckedChanged);
            // 
            // SideDownTypeRb
            // 
            SideDownTypeRb.Anchor = AnchorStyles.Left;
            SideDownTypeRb.AutoSize = true;
            inoTableLayoutPanel1.SetColumnSpan(SideDownTypeRb, 2);
            SideDownTypeRb.Location = new System.Drawing.Point(126, 33);
            SideDownTypeRb.Margin = new Padding(5);
            SideDownTypeRb.Name = "SideDownTypeRb";
            SideDownTypeRb.Size = new System.Drawing.Size(73, 18);
            SideDownTypeRb.TabIndex = 5;
            SideDownTypeRb.TabStop = true;
            SideDownTypeRb.Text = UITools.GTR("侧装朝下");
            SideDownTypeRb.UseVisualStyleBackColor = true;
            SideDownTypeRb.CheckedChanged += new EventHandler(SideDownTypeRb_CheckedChanged);
            // 
            // SideOutTypeRb
            // 
            SideOutTypeRb.Anchor = AnchorStyles.Left;
            SideOutTypeRb.AutoSize = true;
            inoTableLayoutPanel1.SetColumnSpan(SideOutTypeRb, 2);
            SideOutTypeRb.Location = new System.Drawing.Point(126, 61);
            SideOutTypeRb.Margin = new Padding(5);
            SideOutTypeRb.Name = "SideOutTypeRb";
            SideOutTypeRb.Size = new System.Drawing.Size(73, 18);
            SideOutTypeRb.TabIndex = 6;
            SideOutTypeRb.TabStop = true;
            SideOutTypeRb.Text = UITools.GTR("侧装朝外");
            SideOutTypeRb.UseVisualStyleBackColor = true;
            SideOutTypeRb.CheckedChanged += new EventHandler(SideOutTypeRb_CheckedChanged);
            // 
            // SideUpTypeRb
            // 
            SideUpTypeRb.Anchor = AnchorStyles.Left;
            SideUpTypeRb.AutoSize = true;
            SideUpTypeRb.Location = new System.Drawing.Point(5, 33);
            SideUpTypeRb.Margin = new Padding(5);
            SideUpTypeRb.Name = "SideUpTypeRb";
            SideUpTypeRb.Size = new System.Drawing.Size(73, 18);
            SideUpTypeRb.TabIndex = 4;
            SideUpTypeRb.TabStop = true;
            SideUpTypeRb.Text = UITools.GTR("侧装朝上");
            SideUpTypeRb.UseVisualStyleBackColor = true;
            SideUpTypeRb.CheckedChanged += new EventHandler(SideUpTypeRb_CheckedChanged);
            // 
            // GravAlphaEdit
            // 
            GravAlphaEdit.Anchor = AnchorStyles.Left;
            GravAlphaEdit.EditValue = "0";
            GravAlphaEdit.Location = new System.Drawing.Point(126, 89);
            GravAlphaEdit.Margin = new Padding(5);
            GravAlphaEdit.MinimumSize = new System.Drawing.Size(70, 20);
            GravAlphaEdit.Name = "GravAlphaEdit";
            GravAlphaEdit.Size = new System.Drawing.Size(70, 20);
            GravAlphaEdit.TabIndex = 3;
            GravAlphaEdit.Validating += new CancelEventHandler(GravAlphaAndBetaEdit_Validating);
            // 
            // SideInTypeRb
            // 
            SideInTypeRb.Anchor = AnchorStyles.Left;
            SideInTypeRb.AutoSize = true;
            SideInTypeRb.Location = new System.Drawing.Point(5, 61);
            SideInTypeRb.Margin = new Padding(5);
            SideInTypeRb.Name = "SideInTypeRb";
            SideInTypeRb.Size = new System.Drawing.Size(73, 18);
            SideInTypeRb.TabIndex = 7;
            SideInTypeRb.TabStop = true;
            SideInTypeRb.Text = UITools.GTR("侧装朝内");
            SideInTypeRb.UseVisualStyleBackColor = true;
            SideInTypeRb.CheckedChanged += new EventHandler(SideInTypeRb_CheckedChanged);
            // 
            // OtherTypeRb
            // 
            OtherTypeRb.Anchor = AnchorStyles.Left;
            OtherTypeRb.AutoSize = true;
            OtherTypeRb.Location = new System.Drawing.Point(5, 90);
            OtherTypeRb.Margin = new Padding(5);
            OtherTypeRb.Name = "OtherTypeRb";
            OtherTypeRb.Size = new System.Drawing.Size(61, 18);
            OtherTypeRb.TabIndex = 2;
            OtherTypeRb.TabStop = true;
            OtherTypeRb.Text = UITools.GTR("自定义");
            OtherTypeRb.UseVisualStyleBackColor = true;
            OtherTypeRb.CheckedChanged += new EventHandler(OtherTypeRb_CheckedChanged);
            // 
            // GravBetaEdit
            // 
            GravBetaEdit.Anchor = AnchorStyles.Left;
            GravBetaEdit.EditValue = "0";
            GravBetaEdit.Location = new System.Drawing.Point(126, 119);
            GravBetaEdit.Margin = new Padding(5);
            GravBetaEdit.MinimumSize = new System.Drawing.Size(70, 20);
            GravBetaEdit.Name = "GravBetaEdit";
            GravBetaEdit.Size = new System.Drawing.Size(70, 20);
            GravBetaEdit.TabIndex = 3;
            GravBetaEdit.Validating += new CancelEventHandler(GravAlphaAndBetaEdit_Validating);
            // 
            // inoLabelAlpha
            // 
            inoLabelAlpha.Anchor = AnchorStyles.Right;
            inoLabelAlpha.Location = new System.Drawing.Point(88, 92);
            inoLabelAlpha.Margin = new Padding(5);
            inoLabelAlpha.Name = "inoLabelAlpha";
            inoLabelAlpha.Size = new System.Drawing.Size(28, 14);
            inoLabelAlpha.TabIndex = 8;
            inoLabelAlpha.Text = UITools.GTR("alpha");
            inoLabelAlpha.UseMnemonic = false;
            // 
            // inoLabelAlphaUnit
            // 
            inoLabelAlphaUnit.Anchor = AnchorStyles.Left;
            inoLabelAlphaUnit.Location = new System.Drawing.Point(206, 92);
            inoLabelAlphaUnit.Margin = new Padding(5);
            inoLabelAlphaUnit.Name = "inoLabelAlphaUnit";
            inoLabelAlphaUnit.Size = new System.Drawing.Size(6, 14);
            inoLabelAlphaUnit.TabIndex = 10;
            inoLabelAlphaUnit.Text = UITools.GTR("°");
            inoLabelAlphaUnit.UseMnemonic = false;
            // 
            // inoLabelBetaUnit
            // 
            inoLabelBetaUnit.Anchor = AnchorStyles.Left;
            inoLabelBetaUnit.Location = new System.Drawing.Point(206, 122);
            inoLabelBetaUnit.Margin = new Padding(5);
            inoLabelBetaUnit.Name = "inoLabelBetaUnit";
            inoLabelBetaUnit.Size = new System.Drawing.Size(6, 14);
            inoLabelBetaUnit.TabIndex = 11;
            inoLabelBetaUnit.Text = UITools.GTR("°");
            inoLabelBetaUnit.UseMnemonic = false;
            // 
            // inoLabelBeta
            // 
            inoLabelBeta.Anchor = AnchorStyles.Right;
            inoLabelBeta.Location = new System.Drawing.Point(91, 122);
            inoLabelBeta.Margin = new Padding(5);
            inoLabelBeta.Name = "inoLabelBeta";
            inoLabelBeta.Size = new System.Drawing.Size(25, 14);
            inoLabelBeta.TabIndex = 9;
            inoLabelBeta.Text = UITools.GTR("beta");
            inoLabelBeta.UseMnemonic = false;
            // 
            // _pictureEdit
            // 
            _pictureEdit.Cursor = Cursors.Default;
            _pictureEdit.Location = new System.Drawing.Point(222, 5);
            _pictureEdit.Margin = new Padding(5);
            _pictureEdit.Name = "_pictureEdit";
            _pictureEdit.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            _pictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
            inoTableLayoutPanel1.SetRowSpan(_pictureEdit, 7);
            _pictureEdit.Size = new System.Drawing.Size(238, 220);
            _pictureEdit.TabIndex = 0;
            // 
            // ArmInstallDetection
            // 
            ArmInstallDetection.Controls.Add(inoTableLayoutPanel2);
            ArmInstallDetection.Name = "ArmInstallDetection";
            ArmInstallDetection.Size = new System.Drawing.Size(468, 234);
            ArmInstallDetection.Text = UITools.GTR("安装形态检测");
            // 
            // inoTableLayoutPanel2
            // 
            inoTableLayoutPanel2.AutoSize = true;
            inoTableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            inoTableLayoutPanel2.ColumnCount = 2;
            inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            inoTableLayoutPanel2.Controls.Add(InstallMonitorlabel, 0, 0);
            inoTableLayoutPanel2.Controls.Add(InstallMonitorSwitch, 1, 0);
            inoTableLayoutPanel2.Dock = DockStyle.Top;
            inoTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            inoTableLayoutPanel2.Margin = new Padding(0);
            inoTableLayoutPanel2.Name = "inoTableLayoutPanel2";
            inoTableLayoutPanel2.RowCount = 1;
            inoTableLayoutPanel2.RowStyles.Add(new RowStyle());
            inoTableLayoutPanel2.Size = new System.Drawing.Size(468, 61);
            inoTableLayoutPanel2.TabIndex = 3;
            // 
            // InstallMonitorlabel
            // 
            InstallMonitorlabel.Location = new System.Drawing.Point(33, 38);
            InstallMonitorlabel.Margin = new Padding(33, 38, 3, 3);
            InstallMonitorlabel.Name = "InstallMonitorlabel";
            InstallMonitorlabel.Size = new System.Drawing.Size(96, 14);
            InstallMonitorlabel.TabIndex = 5;
            InstallMonitorlabel.Text = UITools.GTR("安装形态检测开关");
            // 
            // InstallMonitorSwitch
            // 
            InstallMonitorSwitch.Location = new System.Drawing.Point(177, 33);
            InstallMonitorSwitch.Margin = new Padding(45, 33, 3, 3);
            InstallMonitorSwitch.Name = "InstallMonitorSwitch";
            InstallMonitorSwitch.Properties.OffText = UITools.GTR("Off");
            InstallMonitorSwitch.Properties.OnText = UITools.GTR("On");
            InstallMonitorSwitch.Size = new System.Drawing.Size(95, 25);
            InstallMonitorSwitch.TabIndex = 6;
            // 
            // ArmInstallTypeSubView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(ArmInstallTabControl);
            DoubleBuffered = true;
            MinimumSize = new System.Drawing.Size(480, 270);
            Name = "ArmInstallTypeSubView";
            Padding = new Padding(5);
            Size = new System.Drawing.Size(480, 270);
            ((ISupportInitialize)ArmInstallTabControl).EndInit();
            ArmInstallTabControl.ResumeLayout(false);
            ArmInstallSet.ResumeLayout(false);
            ArmInstallSet.PerformLayout();
            inoTableLayoutPanel1.ResumeLayout(false);
            inoTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)GravAlphaEdit.Properties).EndInit();
            ((ISupportInitialize)GravBetaEdit.Properties).EndInit();
            ((ISupportInitialize)_pictureEdit.Properties).EndInit();
            ArmInstallDetection.ResumeLayout(false);
            ArmInstallDetection.PerformLayout();
            inoTableLayoutPanel2.ResumeLayout(false);
            inoTableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)InstallMonitorSwitch.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
