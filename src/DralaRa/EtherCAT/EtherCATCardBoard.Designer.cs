namespace DralaRa.EtherCAT
{
    partial class EtherCATCardBoard
    {
        private void InitializeComponent()
        {
            tabCardBoard = new DevExpress.XtraTab.XtraTabControl();
            tabInfo = new DevExpress.XtraTab.XtraTabPage();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            labelNameECAT = new DevExpress.XtraEditors.LabelControl();
            labelInstruction = new DevExpress.XtraEditors.LabelControl();
            labelPlate = new DevExpress.XtraEditors.LabelControl();
            labelVersion = new DevExpress.XtraEditors.LabelControl();
            labelID = new DevExpress.XtraEditors.LabelControl();
            labelType = new DevExpress.XtraEditors.LabelControl();
            labelControl35 = new DevExpress.XtraEditors.LabelControl();
            labelControl30 = new DevExpress.XtraEditors.LabelControl();
            labelControl32 = new DevExpress.XtraEditors.LabelControl();
            labelControl33 = new DevExpress.XtraEditors.LabelControl();
            labelControl36 = new DevExpress.XtraEditors.LabelControl();
            labelControl37 = new DevExpress.XtraEditors.LabelControl();
            labelModelID = new DevExpress.XtraEditors.LabelControl();
            labelControl39 = new DevExpress.XtraEditors.LabelControl();
            labelSupplier = new DevExpress.XtraEditors.LabelControl();
            labelGroup = new DevExpress.XtraEditors.LabelControl();
            labelControl47 = new DevExpress.XtraEditors.LabelControl();
            labelControl48 = new DevExpress.XtraEditors.LabelControl();
            labelControl49 = new DevExpress.XtraEditors.LabelControl();
            labelControl50 = new DevExpress.XtraEditors.LabelControl();
            labelControl51 = new DevExpress.XtraEditors.LabelControl();
            labelControl52 = new DevExpress.XtraEditors.LabelControl();
            labelControl53 = new DevExpress.XtraEditors.LabelControl();
            labelControl54 = new DevExpress.XtraEditors.LabelControl();
            tabGeneralAnalog = new DevExpress.XtraTab.XtraTabPage();
            tableGeneralAnalog = new System.Windows.Forms.TableLayoutPanel();
            groupChannel3 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            checkEnableChannel3 = new DevExpress.XtraEditors.CheckEdit();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            comboBoxTransMode3 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelAnalogQuantity3 = new DevExpress.XtraEditors.LabelControl();
            textAnalogQuantity3 = new DevExpress.XtraEditors.TextEdit();
            labelUnit3 = new DevExpress.XtraEditors.LabelControl();
            labelEqual3 = new DevExpress.XtraEditors.LabelControl();
            labelDigitalquantity3 = new DevExpress.XtraEditors.LabelControl();
            numericDigitalquantity3 = new System.Windows.Forms.NumericUpDown();
            DARadio3_3 = new System.Windows.Forms.RadioButton();
            labelStop3 = new DevExpress.XtraEditors.LabelControl();
            DARadio3_2 = new System.Windows.Forms.RadioButton();
            DARadio3_1 = new System.Windows.Forms.RadioButton();
            ADCheck3_1 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck3_2 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck3_3 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck3_4 = new DevExpress.XtraEditors.CheckEdit();
            labelFilterParam3 = new DevExpress.XtraEditors.LabelControl();
            comboBoxFilterParam3 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl25 = new DevExpress.XtraEditors.LabelControl();
            comboBoxValueRange3 = new DevExpress.XtraEditors.ComboBoxEdit();
            groupChannel0 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            checkEnableChannel0 = new DevExpress.XtraEditors.CheckEdit();
            labelTransMode0 = new DevExpress.XtraEditors.LabelControl();
            comboBoxTransMode0 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelAnalogQuantity0 = new DevExpress.XtraEditors.LabelControl();
            textAnalogQuantity0 = new DevExpress.XtraEditors.TextEdit();
            labelUnit0 = new DevExpress.XtraEditors.LabelControl();
            labelEqual0 = new DevExpress.XtraEditors.LabelControl();
            labelDigitalquantity0 = new DevExpress.XtraEditors.LabelControl();
            numericDigitalquantity0 = new System.Windows.Forms.NumericUpDown();
            DARadio0_3 = new System.Windows.Forms.RadioButton();
            labelStop0 = new DevExpress.XtraEditors.LabelControl();
            DARadio0_2 = new System.Windows.Forms.RadioButton();
            DARadio0_1 = new System.Windows.Forms.RadioButton();
            ADCheck0_1 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck0_2 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck0_3 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck0_4 = new DevExpress.XtraEditors.CheckEdit();
            labelFilterParam0 = new DevExpress.XtraEditors.LabelControl();
            comboBoxFilterParam0 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            comboBoxValueRange0 = new DevExpress.XtraEditors.ComboBoxEdit();
            groupChannel1 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            checkEnableChannel1 = new DevExpress.XtraEditors.CheckEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            comboBoxTransMode1 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelAnalogQuantity1 = new DevExpress.XtraEditors.LabelControl();
            textAnalogQuantity1 = new DevExpress.XtraEditors.TextEdit();
            labelUnit1 = new DevExpress.XtraEditors.LabelControl();
            labelEqual1 = new DevExpress.XtraEditors.LabelControl();
            labelDigitalquantity1 = new DevExpress.XtraEditors.LabelControl();
            numericDigitalquantity1 = new System.Windows.Forms.NumericUpDown();
            DARadio1_3 = new System.Windows.Forms.RadioButton();
            labelStop1 = new DevExpress.XtraEditors.LabelControl();
            DARadio1_2 = new System.Windows.Forms.RadioButton();
            DARadio1_1 = new System.Windows.Forms.RadioButton();
            ADCheck1_1 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck1_2 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck1_3 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck1_4 = new DevExpress.XtraEditors.CheckEdit();
            labelFilterParam1 = new DevExpress.XtraEditors.LabelControl();
            comboBoxFilterParam1 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            comboBoxValueRange1 = new DevExpress.XtraEditors.ComboBoxEdit();
            groupChannel2 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            checkEnableChannel2 = new DevExpress.XtraEditors.CheckEdit();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            comboBoxTransMode2 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelAnalogQuantity2 = new DevExpress.XtraEditors.LabelControl();
            textAnalogQuantity2 = new DevExpress.XtraEditors.TextEdit();
            labelUnit2 = new DevExpress.XtraEditors.LabelControl();
            labelEqual2 = new DevExpress.XtraEditors.LabelControl();
            labelDigitalquantity2 = new DevExpress.XtraEditors.LabelControl();
            numericDigitalquantity2 = new System.Windows.Forms.NumericUpDown();
            DARadio2_3 = new System.Windows.Forms.RadioButton();
            labelStop2 = new DevExpress.XtraEditors.LabelControl();
            DARadio2_2 = new System.Windows.Forms.RadioButton();
            DARadio2_1 = new System.Windows.Forms.RadioButton();
            ADCheck2_1 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck2_2 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck2_3 = new DevExpress.XtraEditors.CheckEdit();
            ADCheck2_4 = new DevExpress.XtraEditors.CheckEdit();
            labelFilterParam2 = new DevExpress.XtraEditors.LabelControl();
            comboBoxFilterParam2 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            comboBoxValueRange2 = new DevExpress.XtraEditors.ComboBoxEdit();
            tabGeneralDigital = new DevExpress.XtraTab.XtraTabPage();
            tableGeneralDigital = new SyvaTia.Business.InoTableLayoutPanel();
            tableIN = new SyvaTia.Business.InoTableLayoutPanel();
            inoGroupControl1 = new SyvaTia.Business.InoGroupControl();
            inoTableLayoutPanel3 = new SyvaTia.Business.InoTableLayoutPanel();
            inoLabelControl1 = new SyvaTia.Business.InoLabelControl();
            comFilterTime1 = new DevExpress.XtraEditors.ComboBoxEdit();
            inoGroupControl2 = new SyvaTia.Business.InoGroupControl();
            inoTableLayoutPanel4 = new SyvaTia.Business.InoTableLayoutPanel();
            inoLabelControl2 = new SyvaTia.Business.InoLabelControl();
            comFilterTime0 = new DevExpress.XtraEditors.ComboBoxEdit();
            tableOUT = new SyvaTia.Business.InoTableLayoutPanel();
            groupOutput1 = new SyvaTia.Business.InoGroupControl();
            tableOutput1 = new SyvaTia.Business.InoTableLayoutPanel();
            tableOutputPre1 = new SyvaTia.Business.InoTableLayoutPanel();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            preBtn1_7 = new SyvaTia.Business.InoSimpleButton();
            preBtn1_6 = new SyvaTia.Business.InoSimpleButton();
            preBtn1_5 = new SyvaTia.Business.InoSimpleButton();
            preBtn1_4 = new SyvaTia.Business.InoSimpleButton();
            preBtn1_3 = new SyvaTia.Business.InoSimpleButton();
            preBtn1_2 = new SyvaTia.Business.InoSimpleButton();
            preBtn1_1 = new SyvaTia.Business.InoSimpleButton();
            preBtn1_0 = new SyvaTia.Business.InoSimpleButton();
            inoLabelControl41 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl42 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl43 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl44 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl45 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl46 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl47 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl48 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl49 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl50 = new SyvaTia.Business.InoLabelControl();
            tableOutputBit1 = new SyvaTia.Business.InoTableLayoutPanel();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            bitBtn1_7 = new SyvaTia.Business.InoSimpleButton();
            bitBtn1_6 = new SyvaTia.Business.InoSimpleButton();
            bitBtn1_5 = new SyvaTia.Business.InoSimpleButton();
            bitBtn1_4 = new SyvaTia.Business.InoSimpleButton();
            bitBtn1_3 = new SyvaTia.Business.InoSimpleButton();
            bitBtn1_2 = new SyvaTia.Business.InoSimpleButton();
            bitBtn1_1 = new SyvaTia.Business.InoSimpleButton();
            bitBtn1_0 = new SyvaTia.Business.InoSimpleButton();
            inoLabelControl51 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl52 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl53 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl54 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl55 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl56 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl57 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl58 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl59 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl60 = new SyvaTia.Business.InoLabelControl();
            inoTableLayoutPanel14 = new SyvaTia.Business.InoTableLayoutPanel();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            radioButton1_0 = new SyvaTia.Business.InoRadioButton();
            radioButton1_1 = new SyvaTia.Business.InoRadioButton();
            radioButton1_2 = new System.Windows.Forms.RadioButton();
            groupOutput0 = new SyvaTia.Business.InoGroupControl();
            tableOutput0 = new SyvaTia.Business.InoTableLayoutPanel();
            tableOutputPre0 = new SyvaTia.Business.InoTableLayoutPanel();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            preBtn0_7 = new SyvaTia.Business.InoSimpleButton();
            preBtn0_6 = new SyvaTia.Business.InoSimpleButton();
            preBtn0_5 = new SyvaTia.Business.InoSimpleButton();
            preBtn0_4 = new SyvaTia.Business.InoSimpleButton();
            preBtn0_3 = new SyvaTia.Business.InoSimpleButton();
            preBtn0_2 = new SyvaTia.Business.InoSimpleButton();
            preBtn0_1 = new SyvaTia.Business.InoSimpleButton();
            preBtn0_0 = new SyvaTia.Business.InoSimpleButton();
            inoLabelControl31 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl32 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl33 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl34 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl35 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl36 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl37 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl38 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl39 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl40 = new SyvaTia.Business.InoLabelControl();
            tableOutputBit0 = new SyvaTia.Business.InoTableLayoutPanel();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            bitBtn0_7 = new SyvaTia.Business.InoSimpleButton();
            bitBtn0_6 = new SyvaTia.Business.InoSimpleButton();
            bitBtn0_5 = new SyvaTia.Business.InoSimpleButton();
            bitBtn0_4 = new SyvaTia.Business.InoSimpleButton();
            bitBtn0_3 = new SyvaTia.Business.InoSimpleButton();
            bitBtn0_2 = new SyvaTia.Business.InoSimpleButton();
            bitBtn0_1 = new SyvaTia.Business.InoSimpleButton();
            bitBtn0_0 = new SyvaTia.Business.InoSimpleButton();
            inoLabelControl21 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl22 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl23 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl24 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl25 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl26 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl27 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl28 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl29 = new SyvaTia.Business.InoLabelControl();
            inoLabelControl30 = new SyvaTia.Business.InoLabelControl();
            inoTableLayoutPanel9 = new SyvaTia.Business.InoTableLayoutPanel();
            radioButton0_0 = new SyvaTia.Business.InoRadioButton();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            radioButton0_1 = new SyvaTia.Business.InoRadioButton();
            radioButton0_2 = new SyvaTia.Business.InoRadioButton();
            tabSDO = new DevExpress.XtraTab.XtraTabPage();
            gridControlSDO = new DevExpress.XtraGrid.GridControl();
            gridViewSDO = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)tabCardBoard).BeginInit();
            tabCardBoard.SuspendLayout();
            tabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tabGeneralAnalog.SuspendLayout();
            tableGeneralAnalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupChannel3).BeginInit();
            groupChannel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEnableChannel3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxTransMode3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textAnalogQuantity3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericDigitalquantity3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck3_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck3_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck3_3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck3_4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxFilterParam3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxValueRange3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupChannel0).BeginInit();
            groupChannel0.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEnableChannel0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxTransMode0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textAnalogQuantity0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericDigitalquantity0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck0_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck0_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck0_3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck0_4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxFilterParam0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxValueRange0.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupChannel1).BeginInit();
            groupChannel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEnableChannel1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxTransMode1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textAnalogQuantity1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericDigitalquantity1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck1_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck1_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck1_3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck1_4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxFilterParam1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxValueRange1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupChannel2).BeginInit();
            groupChannel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEnableChannel2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxTransMode2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textAnalogQuantity2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericDigitalquantity2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck2_1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck2_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck2_3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ADCheck2_4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxFilterParam2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxValueRange2.Properties).BeginInit();
            tabGeneralDigital.SuspendLayout();
            tableGeneralDigital.SuspendLayout();
            tableIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)inoGroupControl1).BeginInit();
            inoGroupControl1.SuspendLayout();
            inoTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comFilterTime1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)inoGroupControl2).BeginInit();
            inoGroupControl2.SuspendLayout();
            inoTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comFilterTime0.Properties).BeginInit();
            tableOUT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupOutput1).BeginInit();
            groupOutput1.SuspendLayout();
            tableOutput1.SuspendLayout();
            tableOutputPre1.SuspendLayout();
            tableOutputBit1.SuspendLayout();
            inoTableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupOutput0).BeginInit();
            groupOutput0.SuspendLayout();
            tableOutput0.SuspendLayout();
            tableOutputPre0.SuspendLayout();
            tableOutputBit0.SuspendLayout();
            inoTableLayoutPanel9.SuspendLayout();
            tabSDO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlSDO).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewSDO).BeginInit();
            SuspendLayout();
            // 
            // tabCardBoard
            // 
            tabCardBoard.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tabCardBoard.AppearancePage.Header.Options.UseFont = true;
            tabCardBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            tabCardBoard.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            tabCardBoard.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            tabCardBoard.Location = new System.Drawing.Point(0, 0);
            tabCardBoard.Name = "tabCardBoard";
            tabCardBoard.SelectedTabPage = tabInfo;
            tabCardBoard.Size = new System.Drawing.Size(980, 705);
            tabCardBoard.TabIndex = 0;
            tabCardBoard.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabInfo, tabGeneralAnalog, tabGeneralDigital, tabSDO });
            // 
            // tabInfo
            // 
            tabInfo.Controls.Add(groupControl1);
            tabInfo.Name = "tabInfo";
            tabInfo.Size = new System.Drawing.Size(867, 703);
            tabInfo.Text = SyvaTia.Business.UITools.GTR("信息");
            // 
            // groupControl1
            // 
            groupControl1.AutoSize = true;
            groupControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupControl1.Controls.Add(tableLayoutPanel7);
            groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            groupControl1.Location = new System.Drawing.Point(2, 2);
            groupControl1.Margin = new System.Windows.Forms.Padding(2);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(444, 250);
            groupControl1.TabIndex = 5;
            groupControl1.Text = SyvaTia.Business.UITools.GTR("概括：");
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.AutoSize = true;
            tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel7.ColumnCount = 3;
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel7.Controls.Add(labelNameECAT, 2, 0);
            tableLayoutPanel7.Controls.Add(labelInstruction, 2, 7);
            tableLayoutPanel7.Controls.Add(labelPlate, 2, 6);
            tableLayoutPanel7.Controls.Add(labelVersion, 2, 5);
            tableLayoutPanel7.Controls.Add(labelID, 2, 4);
            tableLayoutPanel7.Controls.Add(labelType, 2, 3);
            tableLayoutPanel7.Controls.Add(labelControl35, 0, 0);
            tableLayoutPanel7.Controls.Add(labelControl30, 0, 1);
            tableLayoutPanel7.Controls.Add(labelControl32, 0, 2);
            tableLayoutPanel7.Controls.Add(labelControl33, 0, 3);
            tableLayoutPanel7.Controls.Add(labelControl36, 0, 4);
            tableLayoutPanel7.Controls.Add(labelControl37, 0, 5);
            tableLayoutPanel7.Controls.Add(labelModelID, 0, 6);
            tableLayoutPanel7.Controls.Add(labelControl39, 0, 7);
            tableLayoutPanel7.Controls.Add(labelSupplier, 2, 1);
            tableLayoutPanel7.Controls.Add(labelGroup, 2, 2);
            tableLayoutPanel7.Controls.Add(labelControl47, 1, 0);
            tableLayoutPanel7.Controls.Add(labelControl48, 1, 1);
            tableLayoutPanel7.Controls.Add(labelControl49, 1, 2);
            tableLayoutPanel7.Controls.Add(labelControl50, 1, 3);
            tableLayoutPanel7.Controls.Add(labelControl51, 1, 4);
            tableLayoutPanel7.Controls.Add(labelControl52, 1, 5);
            tableLayoutPanel7.Controls.Add(labelControl53, 1, 6);
            tableLayoutPanel7.Controls.Add(labelControl54, 1, 7);
            tableLayoutPanel7.Location = new System.Drawing.Point(15, 24);
            tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 9;
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.Size = new System.Drawing.Size(427, 224);
            tableLayoutPanel7.TabIndex = 2;
            // 
            // labelNameECAT
            // 
            labelNameECAT.Location = new System.Drawing.Point(50, 2);
            labelNameECAT.Margin = new System.Windows.Forms.Padding(2);
            labelNameECAT.MinimumSize = new System.Drawing.Size(375, 24);
            labelNameECAT.Name = "labelNameECAT";
            labelNameECAT.Size = new System.Drawing.Size(375, 24);
            labelNameECAT.TabIndex = 16;
            labelNameECAT.Text = SyvaTia.Business.UITools.GTR("EtherCAT-SlaveStation");
            // 
            // labelInstruction
            // 
            labelInstruction.Location = new System.Drawing.Point(50, 198);
            labelInstruction.Margin = new System.Windows.Forms.Padding(2);
            labelInstruction.MinimumSize = new System.Drawing.Size(375, 24);
            labelInstruction.Name = "labelInstruction";
            labelInstruction.Size = new System.Drawing.Size(375, 24);
            labelInstruction.TabIndex = 15;
            labelInstruction.Text = SyvaTia.Business.UITools.GTR("EtherCAT-SlaveStation");
            // 
            // labelPlate
            // 
            labelPlate.Location = new System.Drawing.Point(50, 170);
            labelPlate.Margin = new System.Windows.Forms.Padding(2);
            labelPlate.MinimumSize = new System.Drawing.Size(375, 24);
            labelPlate.Name = "labelPlate";
            labelPlate.Size = new System.Drawing.Size(375, 24);
            labelPlate.TabIndex = 15;
            labelPlate.Text = SyvaTia.Business.UITools.GTR("Slave");
            // 
            // labelVersion
            // 
            labelVersion.Location = new System.Drawing.Point(50, 142);
            labelVersion.Margin = new System.Windows.Forms.Padding(2);
            labelVersion.MinimumSize = new System.Drawing.Size(375, 24);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new System.Drawing.Size(375, 24);
            labelVersion.TabIndex = 15;
            labelVersion.Text = SyvaTia.Business.UITools.GTR("Revision = 00000000");
            // 
            // labelID
            // 
            labelID.Location = new System.Drawing.Point(50, 114);
            labelID.Margin = new System.Windows.Forms.Padding(2);
            labelID.MinimumSize = new System.Drawing.Size(375, 24);
            labelID.Name = "labelID";
            labelID.Size = new System.Drawing.Size(375, 24);
            labelID.TabIndex = 15;
            labelID.Text = SyvaTia.Business.UITools.GTR("100000");
            // 
            // labelType
            // 
            labelType.Location = new System.Drawing.Point(50, 86);
            labelType.Margin = new System.Windows.Forms.Padding(2);
            labelType.MinimumSize = new System.Drawing.Size(375, 24);
            labelType.Name = "labelType";
            labelType.Size = new System.Drawing.Size(375, 24);
            labelType.TabIndex = 15;
            labelType.Text = SyvaTia.Business.UITools.GTR("0");
            // 
            // labelControl35
            // 
            labelControl35.Location = new System.Drawing.Point(2, 2);
            labelControl35.Margin = new System.Windows.Forms.Padding(2);
            labelControl35.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl35.Name = "labelControl35";
            labelControl35.Size = new System.Drawing.Size(24, 24);
            labelControl35.TabIndex = 6;
            labelControl35.Text = SyvaTia.Business.UITools.GTR("名称");
            // 
            // labelControl30
            // 
            labelControl30.Location = new System.Drawing.Point(2, 30);
            labelControl30.Margin = new System.Windows.Forms.Padding(2);
            labelControl30.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl30.Name = "labelControl30";
            labelControl30.Size = new System.Drawing.Size(36, 24);
            labelControl30.TabIndex = 7;
            labelControl30.Text = SyvaTia.Business.UITools.GTR("供应商");
            // 
            // labelControl32
            // 
            labelControl32.Location = new System.Drawing.Point(2, 58);
            labelControl32.Margin = new System.Windows.Forms.Padding(2);
            labelControl32.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl32.Name = "labelControl32";
            labelControl32.Size = new System.Drawing.Size(12, 24);
            labelControl32.TabIndex = 8;
            labelControl32.Text = SyvaTia.Business.UITools.GTR("组");
            // 
            // labelControl33
            // 
            labelControl33.Location = new System.Drawing.Point(2, 86);
            labelControl33.Margin = new System.Windows.Forms.Padding(2);
            labelControl33.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl33.Name = "labelControl33";
            labelControl33.Size = new System.Drawing.Size(24, 24);
            labelControl33.TabIndex = 9;
            labelControl33.Text = SyvaTia.Business.UITools.GTR("类型");
            // 
            // labelControl36
            // 
            labelControl36.Location = new System.Drawing.Point(2, 114);
            labelControl36.Margin = new System.Windows.Forms.Padding(2);
            labelControl36.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl36.Name = "labelControl36";
            labelControl36.Size = new System.Drawing.Size(12, 24);
            labelControl36.TabIndex = 10;
            labelControl36.Text = SyvaTia.Business.UITools.GTR("ID");
            // 
            // labelControl37
            // 
            labelControl37.Location = new System.Drawing.Point(2, 142);
            labelControl37.Margin = new System.Windows.Forms.Padding(2);
            labelControl37.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl37.Name = "labelControl37";
            labelControl37.Size = new System.Drawing.Size(24, 24);
            labelControl37.TabIndex = 11;
            labelControl37.Text = SyvaTia.Business.UITools.GTR("版本");
            // 
            // labelModelID
            // 
            labelModelID.Location = new System.Drawing.Point(2, 170);
            labelModelID.Margin = new System.Windows.Forms.Padding(2);
            labelModelID.MinimumSize = new System.Drawing.Size(0, 24);
            labelModelID.Name = "labelModelID";
            labelModelID.Size = new System.Drawing.Size(36, 24);
            labelModelID.TabIndex = 12;
            labelModelID.Text = SyvaTia.Business.UITools.GTR("板块号");
            // 
            // labelControl39
            // 
            labelControl39.Location = new System.Drawing.Point(2, 198);
            labelControl39.Margin = new System.Windows.Forms.Padding(2);
            labelControl39.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl39.Name = "labelControl39";
            labelControl39.Size = new System.Drawing.Size(24, 24);
            labelControl39.TabIndex = 13;
            labelControl39.Text = SyvaTia.Business.UITools.GTR("说明");
            // 
            // labelSupplier
            // 
            labelSupplier.Location = new System.Drawing.Point(50, 30);
            labelSupplier.Margin = new System.Windows.Forms.Padding(2);
            labelSupplier.MinimumSize = new System.Drawing.Size(375, 24);
            labelSupplier.Name = "labelSupplier";
            labelSupplier.Size = new System.Drawing.Size(375, 24);
            labelSupplier.TabIndex = 4;
            labelSupplier.Text = SyvaTia.Business.UITools.GTR("Braneza");
            // 
            // labelGroup
            // 
            labelGroup.Location = new System.Drawing.Point(50, 58);
            labelGroup.Margin = new System.Windows.Forms.Padding(2);
            labelGroup.MinimumSize = new System.Drawing.Size(375, 24);
            labelGroup.Name = "labelGroup";
            labelGroup.Size = new System.Drawing.Size(375, 24);
            labelGroup.TabIndex = 14;
            labelGroup.Text = SyvaTia.Business.UITools.GTR("Slave");
            // 
            // labelControl47
            // 
            labelControl47.Location = new System.Drawing.Point(42, 2);
            labelControl47.Margin = new System.Windows.Forms.Padding(2);
            labelControl47.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl47.Name = "labelControl47";
            labelControl47.Size = new System.Drawing.Size(4, 24);
            labelControl47.TabIndex = 17;
            labelControl47.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl48
            // 
            labelControl48.Location = new System.Drawing.Point(42, 30);
            labelControl48.Margin = new System.Windows.Forms.Padding(2);
            labelControl48.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl48.Name = "labelControl48";
            labelControl48.Size = new System.Drawing.Size(4, 24);
            labelControl48.TabIndex = 18;
            labelControl48.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl49
            // 
            labelControl49.Location = new System.Drawing.Point(42, 58);
            labelControl49.Margin = new System.Windows.Forms.Padding(2);
            labelControl49.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl49.Name = "labelControl49";
            labelControl49.Size = new System.Drawing.Size(4, 24);
            labelControl49.TabIndex = 19;
            labelControl49.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl50
            // 
            labelControl50.Location = new System.Drawing.Point(42, 86);
            labelControl50.Margin = new System.Windows.Forms.Padding(2);
            labelControl50.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl50.Name = "labelControl50";
            labelControl50.Size = new System.Drawing.Size(4, 24);
            labelControl50.TabIndex = 20;
            labelControl50.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl51
            // 
            labelControl51.Location = new System.Drawing.Point(42, 114);
            labelControl51.Margin = new System.Windows.Forms.Padding(2);
            labelControl51.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl51.Name = "labelControl51";
            labelControl51.Size = new System.Drawing.Size(4, 24);
            labelControl51.TabIndex = 21;
            labelControl51.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl52
            // 
            labelControl52.Location = new System.Drawing.Point(42, 142);
            labelControl52.Margin = new System.Windows.Forms.Padding(2);
            labelControl52.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl52.Name = "labelControl52";
            labelControl52.Size = new System.Drawing.Size(4, 24);
            labelControl52.TabIndex = 22;
            labelControl52.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl53
            // 
            labelControl53.Location = new System.Drawing.Point(42, 170);
            labelControl53.Margin = new System.Windows.Forms.Padding(2);
            labelControl53.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl53.Name = "labelControl53";
            labelControl53.Size = new System.Drawing.Size(4, 24);
            labelControl53.TabIndex = 23;
            labelControl53.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // labelControl54
            // 
            labelControl54.Location = new System.Drawing.Point(42, 198);
            labelControl54.Margin = new System.Windows.Forms.Padding(2);
            labelControl54.MinimumSize = new System.Drawing.Size(0, 24);
            labelControl54.Name = "labelControl54";
            labelControl54.Size = new System.Drawing.Size(4, 24);
            labelControl54.TabIndex = 24;
            labelControl54.Text = SyvaTia.Business.UITools.GTR(":");
            // 
            // tabGeneralAnalog
            // 
            tabGeneralAnalog.Controls.Add(tableGeneralAnalog);
            tabGeneralAnalog.Name = "tabGeneralAnalog";
            tabGeneralAnalog.Size = new System.Drawing.Size(867, 703);
            tabGeneralAnalog.Text = SyvaTia.Business.UITools.GTR("一般配置");
            // 
            // tableGeneralAnalog
            // 
            tableGeneralAnalog.AutoSize = true;
            tableGeneralAnalog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableGeneralAnalog.ColumnCount = 1;
            tableGeneralAnalog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableGeneralAnalog.Controls.Add(groupChannel3, 0, 3);
            tableGeneralAnalog.Controls.Add(groupChannel0, 0, 0);
            tableGeneralAnalog.Controls.Add(groupChannel1, 0, 1);
            tableGeneralAnalog.Controls.Add(groupChannel2, 0, 2);
            tableGeneralAnalog.Dock = System.Windows.Forms.DockStyle.Fill;
            tableGeneralAnalog.Location = new System.Drawing.Point(0, 0);
            tableGeneralAnalog.Margin = new System.Windows.Forms.Padding(2);
            tableGeneralAnalog.Name = "tableGeneralAnalog";
            tableGeneralAnalog.RowCount = 4;
            tableGeneralAnalog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableGeneralAnalog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableGeneralAnalog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableGeneralAnalog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableGeneralAnalog.Size = new System.Drawing.Size(867, 703);
            tableGeneralAnalog.TabIndex = 9;
            // 
            // groupChannel3
            // 
            groupChannel3.AutoSize = true;
            groupChannel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            groupChannel3.Controls.Add(tableLayoutPanel4);
            groupChannel3.Dock = System.Windows.Forms.DockStyle.Fill;
            groupChannel3.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            groupChannel3.Location = new System.Drawing.Point(4, 529);
            groupChannel3.Margin = new System.Windows.Forms.Padding(4);
            groupChannel3.MinimumSize = new System.Drawing.Size(750, 128);
            groupChannel3.Name = "groupChannel3";
            groupChannel3.Padding = new System.Windows.Forms.Padding(8);
            groupChannel3.Size = new System.Drawing.Size(859, 170);
            groupChannel3.TabIndex = 3;
            groupChannel3.Text = SyvaTia.Business.UITools.GTR("通道-3");
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel4.ColumnCount = 11;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.Controls.Add(checkEnableChannel3, 0, 0);
            tableLayoutPanel4.Controls.Add(labelControl18, 0, 1);
            tableLayoutPanel4.Controls.Add(comboBoxTransMode3, 1, 1);
            tableLayoutPanel4.Controls.Add(labelAnalogQuantity3, 4, 4);
            tableLayoutPanel4.Controls.Add(textAnalogQuantity3, 5, 4);
            tableLayoutPanel4.Controls.Add(labelUnit3, 6, 4);
            tableLayoutPanel4.Controls.Add(labelEqual3, 7, 4);
            tableLayoutPanel4.Controls.Add(labelDigitalquantity3, 8, 4);
            tableLayoutPanel4.Controls.Add(numericDigitalquantity3, 9, 4);
            tableLayoutPanel4.Controls.Add(DARadio3_3, 5, 3);
            tableLayoutPanel4.Controls.Add(labelStop3, 4, 1);
            tableLayoutPanel4.Controls.Add(DARadio3_2, 5, 2);
            tableLayoutPanel4.Controls.Add(DARadio3_1, 5, 1);
            tableLayoutPanel4.Controls.Add(ADCheck3_1, 0, 4);
            tableLayoutPanel4.Controls.Add(ADCheck3_2, 1, 4);
            tableLayoutPanel4.Controls.Add(ADCheck3_3, 2, 4);
            tableLayoutPanel4.Controls.Add(ADCheck3_4, 3, 4);
            tableLayoutPanel4.Controls.Add(labelFilterParam3, 0, 3);
            tableLayoutPanel4.Controls.Add(comboBoxFilterParam3, 1, 3);
            tableLayoutPanel4.Controls.Add(labelControl25, 0, 2);
            tableLayoutPanel4.Controls.Add(comboBoxValueRange3, 1, 2);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(10, 29);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(2);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 6;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.Size = new System.Drawing.Size(839, 131);
            tableLayoutPanel4.TabIndex = 7;
            // 
            // checkEnableChannel3
            // 
            checkEnableChannel3.Dock = System.Windows.Forms.DockStyle.Fill;
            checkEnableChannel3.Location = new System.Drawing.Point(2, 2);
            checkEnableChannel3.Margin = new System.Windows.Forms.Padding(2);
            checkEnableChannel3.Name = "checkEnableChannel3";
            checkEnableChannel3.Properties.Caption = SyvaTia.Business.UITools.GTR("使能通道");
            checkEnableChannel3.Size = new System.Drawing.Size(86, 19);
            checkEnableChannel3.TabIndex = 0;
            // 
            // labelControl18
            // 
            labelControl18.Location = new System.Drawing.Point(2, 25);
            labelControl18.Margin = new System.Windows.Forms.Padding(2);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(60, 14);
            labelControl18.TabIndex = 1;
            labelControl18.Text = SyvaTia.Business.UITools.GTR("转换模式：");
            // 
            // comboBoxTransMode3
            // 
            comboBoxTransMode3.AllowDrop = true;
            comboBoxTransMode3.Location = new System.Drawing.Point(92, 25);
            comboBoxTransMode3.Margin = new System.Windows.Forms.Padding(2);
            comboBoxTransMode3.MinimumSize = new System.Drawing.Size(157, 19);
            comboBoxTransMode3.Name = "comboBoxTransMode3";
            comboBoxTransMode3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxTransMode3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxTransMode3.Size = new System.Drawing.Size(158, 20);
            comboBoxTransMode3.TabIndex = 2;
            // 
            // labelAnalogQuantity3
            // 
            labelAnalogQuantity3.Appearance.Options.UseTextOptions = true;
            labelAnalogQuantity3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            labelAnalogQuantity3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelAnalogQuantity3.Location = new System.Drawing.Point(429, 99);
            labelAnalogQuantity3.Margin = new System.Windows.Forms.Padding(2);
            labelAnalogQuantity3.Name = "labelAnalogQuantity3";
            labelAnalogQuantity3.Size = new System.Drawing.Size(120, 26);
            labelAnalogQuantity3.TabIndex = 12;
            labelAnalogQuantity3.Text = SyvaTia.Business.UITools.GTR("模拟量：");
            // 
            // textAnalogQuantity3
            // 
            textAnalogQuantity3.Anchor = System.Windows.Forms.AnchorStyles.None;
            textAnalogQuantity3.Location = new System.Drawing.Point(553, 102);
            textAnalogQuantity3.Margin = new System.Windows.Forms.Padding(2);
            textAnalogQuantity3.Name = "textAnalogQuantity3";
            textAnalogQuantity3.Size = new System.Drawing.Size(89, 20);
            textAnalogQuantity3.TabIndex = 13;
            // 
            // labelUnit3
            // 
            labelUnit3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelUnit3.Location = new System.Drawing.Point(646, 99);
            labelUnit3.Margin = new System.Windows.Forms.Padding(2);
            labelUnit3.Name = "labelUnit3";
            labelUnit3.Size = new System.Drawing.Size(8, 14);
            labelUnit3.TabIndex = 14;
            labelUnit3.Text = SyvaTia.Business.UITools.GTR("V");
            // 
            // labelEqual3
            // 
            labelEqual3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelEqual3.Location = new System.Drawing.Point(658, 99);
            labelEqual3.Margin = new System.Windows.Forms.Padding(2);
            labelEqual3.Name = "labelEqual3";
            labelEqual3.Size = new System.Drawing.Size(8, 19);
            labelEqual3.TabIndex = 15;
            labelEqual3.Text = SyvaTia.Business.UITools.GTR("=");
            // 
            // labelDigitalquantity3
            // 
            labelDigitalquantity3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelDigitalquantity3.Dock = System.Windows.Forms.DockStyle.Fill;
            labelDigitalquantity3.Location = new System.Drawing.Point(670, 99);
            labelDigitalquantity3.Margin = new System.Windows.Forms.Padding(2);
            labelDigitalquantity3.Name = "labelDigitalquantity3";
            labelDigitalquantity3.Size = new System.Drawing.Size(48, 26);
            labelDigitalquantity3.TabIndex = 16;
            labelDigitalquantity3.Text = SyvaTia.Business.UITools.GTR("数字量：");
            // 
            // numericDigitalquantity3
            // 
            numericDigitalquantity3.Location = new System.Drawing.Point(722, 99);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
