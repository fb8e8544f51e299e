/*
 * A dialog for entering one fieldbus output value, either a byte or a 16-bit word, as decimal,
 * binary or hex, and writing it to a controller when OK is pressed. The decimal, binary and hex
 * value fields always describe the same number. Each editor's handler (a bit-button click,
 * hex-digit validation or decimal validation) recomputes the other two forms from its own, then
 * calls RefreshPageDataShow to push all three forms back into the controls. At Load,
 * RefreshCtrlShow hides or shows the upper-byte controls and picks the visible page before the
 * controls are filled. On OK the binary string is split into a low byte and a high byte, and these
 * go to the data service found through the controller's PathCode.
 */
using SyvaTia.Business;
namespace Braneza.DralaRaLab.UI.View
{
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Braneza.DralaRaLab.BLL.Core;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;

/// <summary>
/// The dialog has no control box, so it closes only through the OK or Cancel buttons. Both handlers
/// call Close.
/// </summary>
public class MonitorOutByteWordWrite : XtraDialogForm
{
    /// <summary>
    /// 控制器信息
    /// </summary>
    public Controller Controller { get; set; }

    /// <summary>
    /// Read by RefreshCtrlShow, decimalTextEdit_Validating and simpleButtonOK_Click. Any value
    /// other than the two MonitorOutWriteType members gets word visibility and the word range, but
    /// nothing is written for it.
    /// </summary>
    public int _outType = (int)MonitorOutWriteType.OutByte; // 0：Out字节，1：Out字
    /// <summary>
    /// Passed to MWriteFieldBusOutputStatus as the first argument. It is passed unchanged for a
    /// byte and doubled for a word.
    /// </summary>
    public int _outNo = 0;

    private static int lastIndex = (int)ValueFormat.Decimal; // 存储上次选中的选项索引

    /// <summary>
    /// The three _pageShowValue fields hold the same value in three forms. Binary is 16 characters
    /// with the most significant bit first, and hex is 4 uppercase digits. Both must be filled
    /// before Load, because RefreshPageDataShow reads binary indexes 0 to 15 and hex indexes 0 to
    /// 3.
    /// </summary>
    public int _pageShowValueDecimal = 0; // 存储当前页面显示的值，十进制
    public string _pageShowValueBinary = string.Empty; // 存储当前页面显示的值，二进制
    public string _pageShowValueHexa = string.Empty; // 存储当前页面显示的值，十六进制

    /// <summary>
    /// Holds a ValueFormat as an int. Only 0 to 2 select a page, and the value is also used
    /// directly as the combo's SelectedIndex.
    /// </summary>
    public int _pageShowValueFormat = (int)ValueFormat.Decimal; // 存储当前页面显示的值显示格式

    /// <summary>
    /// _low8Decimal and _high8Decimal are only assigned in simpleButtonOK_Click, just before the
    /// write buffers are filled.
    /// </summary>
    public int _low8Decimal = 0;
    public int _high8Decimal = 0;

    public string _originWordBinary = string.Empty;


    /// <summary>
    /// The items are added in Decimal, Binary, Hexadecimal order, so each combo index equals the
    /// matching ValueFormat value. SetCurrentPageShow and RefreshCtrlShow rely on that.
    /// </summary>
    public MonitorOutByteWordWrite(Controller controller)
    {
        InitializeComponent();
        comboBoxValueType.EditValue = DTOTools.GTR("十进制");
        comboBoxValueType.Properties.Items.AddRange(new object[] {
            DTOTools.GTR("十进制"),
            DTOTools.GTR("二进制"),
            DTOTools.GTR("十六进制")});

        // The Controller can be null here. simpleButtonOK_Click checks it before use.
        this.Controller = controller;
    }

    /// <summary>
    /// 刷新最终显示值类型
    /// </summary>
    private void RefreshCtrlShow()
    {
        // Byte mode hides the two upper hex digits and bits 9 to 16, so only the low byte can be
        // edited there.
        if (_outType == (int)MonitorOutWriteType.OutByte)
        {
            panelHexa_34.Visible = false;
            panelBinary_9_16.Visible = false;
        }
        else
        {
            panelHexa_34.Visible = true;
            panelBinary_9_16.Visible = true;
        }

        // Calling this directly shows the right page without relying on the combo raising its
        // change event.
        SetCurrentPageShow(_pageShowValueFormat);

        // Setting SelectedIndex raises SelectedIndexChanged, which shows the same page again.
        comboBoxValueType.SelectedIndex = _pageShowValueFormat;
    }

    /// <summary>
    /// 设置当前page显示
    /// </summary>
    private void SetCurrentPageShow(int index)
    {
        // All pages are hidden first so that at most one is visible. An index outside the three
        // handled formats, such as Float32Bit, leaves none visible.
        page1_Decimal.Visible = false;
        page3_Hexa.Visible = false;
        page2_Binary.Visible = false;

        // The int is cast without a range check. Undefined values match no case and stay hidden.
        switch ((ValueFormat)index)
        {
            case ValueFormat.Decimal:
                page1_Decimal.Visible = true;
                break;
            case ValueFormat.Binary:
                page2_Binary.Visible = true;
                break;
            case ValueFormat.Hexadecimal:
                page3_Hexa.Visible = true;
                break;
        }
    }

    /// <summary>
    /// 刷新当前页面每个控件的数据显示
    /// </summary>
    private void RefreshPageDataShow()
    {
        // 十进制
        textEditDecimalValue.EditValue = _pageShowValueDecimal;

        // 二进制
        simpleButton_1Bit.Text = _pageShowValueBinary[15].ToString();
        // Button n reads index 16 − n. Button 1, the least significant bit, reads index 15, and
        // button 16 reads index 0. A binary string shorter than 16 characters throws
        // IndexOutOfRangeException here.
        simpleButton_2Bit.Text = _pageShowValueBinary[14].ToString();
        simpleButton_3Bit.Text = _pageShowValueBinary[13].ToString();
        simpleButton_4Bit.Text = _pageShowValueBinary[12].ToString();
        simpleButton_5Bit.Text = _pageShowValueBinary[11].ToString();
        simpleButton_6Bit.Text = _pageShowValueBinary[10].ToString();
        simpleButton_7Bit.Text = _pageShowValueBinary[9].ToString();
        simpleButton_8Bit.Text = _pageShowValueBinary[8].ToString();
        simpleButton_9Bit.Text = _pageShowValueBinary[7].ToString();
        simpleButton_10Bit.Text = _pageShowValueBinary[6].ToString();
        simpleButton_11Bit.Text = _pageShowValueBinary[5].ToString();
        simpleButton_12Bit.Text = _pageShowValueBinary[4].ToString();
        simpleButton_13Bit.Text = _pageShowValueBinary[3].ToString();
        simpleButton_14Bit.Text = _pageShowValueBinary[2].ToString();
        simpleButton_15Bit.Text = _pageShowValueBinary[1].ToString();
        simpleButton_16Bit.Text = _pageShowValueBinary[0].ToString();

        // 十六进制
        textEdit_Hexa1.Text = _pageShowValueHexa[3].ToString();
        // Editor N reads index 4 − N, so textEdit_Hexa1 holds the lowest digit. For "1A2F", Hexa1
        // shows F and Hexa4 shows 1.
        textEdit_Hexa2.Text = _pageShowValueHexa[2].ToString();
        textEdit_Hexa3.Text = _pageShowValueHexa[1].ToString();
        textEdit_Hexa4.Text = _pageShowValueHexa[0].ToString();
    }

    /// <summary>
    /// This runs once when the form is first shown. It reads the value fields as they were set
    /// before showing.
    /// </summary>
    private void MonitorOutByteWordWrite_Load(object sender, EventArgs e)
    {
        // The controls must be shown or hidden before their data is filled in.
        RefreshCtrlShow();

        // 窗口显示数据刷新，使用原始显示值
        RefreshPageDataShow();
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        if (Controller != null)
        {
            // A separate data service is looked up for each controller by its PathCode. A null
            // result skips the write.
            MelraLia.DataSerManage dataSvrManage = RobotController.GetDataSvrManage(this.Controller.PathCode);

            // With no data service for this controller, nothing is written, but the dialog still
            // closes.
            if (dataSvrManage != null)
            {
                byte[] value_byte = new byte[1];
                byte[] value_word = new byte[2];
                UInt16 registerInfo = 0;

                // The binary string is read most significant bit first, so the last 8 characters
                // are the low byte. Example: 0x1234 is "0001001000110100", which gives low
                // "00110100" = 52 and high "00010010" = 18.
                _low8Decimal = Convert.ToInt32(_pageShowValueBinary.Substring(8, 8), 2);
                _high8Decimal = Convert.ToInt32(_pageShowValueBinary.Substring(0, 8), 2);

                // In byte mode only these low 8 bits are sent. For 0x1234 the byte written is 52,
                // and the high byte is dropped.
                value_byte[0] = (byte)_low8Decimal;

                // The low byte goes first in the word buffer and the high byte second.
                value_word[0] = (byte)_low8Decimal;
                value_word[1] = (byte)_high8Decimal;

                int ret = 0;
                if (_outType == (int)MonitorOutWriteType.OutByte)
                {
                    // This count equals the length of the byte array passed with it.
                    registerInfo = 1;

                    // The count of 1 and the one-element buffer describe a single byte at output
                    // _outNo. A nonzero return is logged as a failure.
                    ret = dataSvrManage.MWriteFieldBusOutputStatus((ushort)_outNo, registerInfo, value_byte);

                    if (ret != 0)
                    {
                        Logger.PrintTranslatedMessage("I/O值写入失败！");
                    }
                }
                else if (_outType == (int)MonitorOutWriteType.OutWord)
                {
                    // For a word, two bytes are sent, low byte first, as built in value_word
                    // above.
                    registerInfo = 2;

                    // Word numbers are doubled before the call, so word 3 is written with 6.
                    ret = dataSvrManage.MWriteFieldBusOutputStatus((ushort)(2 * _outNo), registerInfo, value_word);

                    if (ret != 0)
                    {
                        Logger.PrintTranslatedMessage("I/O值写入失败！");
                    }
                }
                else
                {
                    // An _outType that is neither byte nor word only logs the failure; nothing is
                    // written.
                    Logger.PrintTranslatedMessage("I/O值写入失败！");
                }
            }
        }
        
        // 关闭窗口
        // close
        this.Close();
    }

    /// <summary>
    /// Closes without writing. The value fields keep whatever was last validated.
    /// </summary>
    private void simpleButtonCancel_Click(object sender, EventArgs e)
    {
        // 关闭窗口
        // close
        this.Close();
    }

    /// <summary>
    /// The user picks a page here. Index 0 shows decimal, 1 shows binary and 2 shows hex.
    /// </summary>
    private void comboBoxValueType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the visible page changes here; the stored value is not touched, so all views still
        // show the same number.
        SetCurrentPageShow(comboBoxValueType.SelectedIndex);
    }

    /// <summary>
    /// 二进制Button CheckChanged
    /// 值状态不同，两个Button之间发送变化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void binaryButton_Click(object sender, EventArgs e)
    {
        // All 16 bit buttons share this handler through their Click wiring in InitializeComponent.
        SimpleButton btn = sender as SimpleButton;

        if (btn == null) return;

        // Any text other than "0" toggles to "0".
        if (btn.Text == "0")
        {
            btn.Text = "1";
        }
        else
        {
            btn.Text = "0";
        }

        // Example: with only buttons 1 and 3 set to "1", the string ends in "0101". That gives
        // decimal 5 and hex "0005".
        _pageShowValueBinary = simpleButton_16Bit.Text +
                                simpleButton_15Bit.Text +
                                simpleButton_14Bit.Text +
                                simpleButton_13Bit.Text +
                                simpleButton_12Bit.Text +
                                simpleButton_11Bit.Text +
                                simpleButton_10Bit.Text +
                                simpleButton_9Bit.Text +
                                simpleButton_8Bit.Text +
                                simpleButton_7Bit.Text +
                                simpleButton_6Bit.Text +
                                simpleButton_5Bit.Text +
                                simpleButton_4Bit.Text +
                                simpleButton_3Bit.Text +
                                simpleButton_2Bit.Text +
                                simpleButton_1Bit.Text;

        // The string is rebuilt with button 16 first to keep index 0 as the most significant bit.
        // In byte mode the hidden upper buttons are still part of it.
        _pageShowValueDecimal = Convert.ToInt32(_pageShowValueBinary, 2);

        // The padding must give at least four digits, since RefreshPageDataShow reads hex indexes
        // 0 to 3.
        _pageShowValueHexa = Convert.ToString(_pageShowValueDecimal, 16).PadLeft((int)MemoryLength.Word / (int)MemoryLength.Char, '0').ToUpper();

        RefreshPageDataShow();
    }

    /// <summary>
    /// All four hex-digit editors share this handler. It runs when focus leaves one of them.
    /// </summary>
    private void hexaTextEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // sender is checked for null, but the cast result below is used without a null check.
        if (sender == null) return;

        TextEdit textEdit = sender as TextEdit;
        string input = textEdit.Text;

        // The pattern tests only the first character. MaxLength 1 in InitializeComponent limits
        // each editor to one character, and an empty editor fails the test, so focus stays there.
        if (!System.Text.RegularExpressions.Regex.IsMatch(input, "^[0-9A-Fa-f]")) // 检查是否为一位十六进制数
        {
            e.Cancel = true; // 取消验证
        }
        else
        {
            // Hexa4 is the most significant digit. This order mirrors the one in
            // RefreshPageDataShow.
            _pageShowValueHexa = (textEdit_Hexa4.Text + 
                                 textEdit_Hexa3.Text + 
                                 textEdit_Hexa2.Text + 
                                 textEdit_Hexa1.Text).ToUpper();

            // Convert.ToInt32 with base 16 accepts the "0x" prefix.
            _pageShowValueDecimal = Convert.ToInt32("0x" + _pageShowValueHexa, 16);

            // Example: the digits 0, 0, 1 and F give "001F". That is 31, which pads to
            // "0000000000011111".
            _pageShowValueBinary = Convert.ToString(_pageShowValueDecimal, 2).PadLeft((int)MemoryLength.Word, '0');

            RefreshPageDataShow();
        }
    }

    /// <summary>
    /// This runs when the decimal editor loses focus. The editor's mask is numeric with format "d".
    /// </summary>
    private void decimalTextEdit_Validating(Object sender, CancelEventArgs e)
    {
        if (sender == null) return;

        TextEdit textEdit = sender as TextEdit;

        int value;
        // Text that does not parse as an int cancels, and that includes empty text.
        if (!int.TryParse(textEdit.Text, out value))
        {
            e.Cancel = true; // 取消验证
            return;
        }

        // The allowed range is 0 to 255 for a byte and 0 to 65535 for a word. Setting e.Cancel
        // keeps focus in the editor, and the stored values are left unchanged.
        int min = 0;
        int max = 0;
        if (_outType == (int)MonitorOutWriteType.OutByte)
        {
            max = 255;
        }
        else
        {
            max = 65535;
        }

        if (value > max || value < min)
        {
            e.Cancel = true; // 取消验证
        }
        else
        {
            // Once the range check passes, the stored value changes here. The binary and hex forms
            // are then rebuilt from it.
            _pageShowValueDecimal = value;

            // Padding to 16 characters keeps the bit indexes fixed even for small values, for
            // example 5 becomes "0000000000000101".
            _pageShowValueBinary = Convert.ToString(_pageShowValueDecimal, 2).PadLeft((int)MemoryLength.Word, '0');

            // Example: 255 becomes "ff", is padded to "00FF", and the hex editors then show F, F,
            // 0, 0 from Hexa1 to Hexa4.
            _pageShowValueHexa = Convert.ToString(_pageShowValueDecimal, 16).PadLeft((int)MemoryLength.Word / (int)MemoryLength.Char, '0').ToUpper();

            RefreshPageDataShow();
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only a disposing call releases the components container. Finalizer-path calls pass
        // disposing as false.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires every event handler. Each bit button's Click goes to
    /// binaryButton_Click, each hex editor's Validating goes to hexaTextEdit_Validating, the
    /// decimal editor's Validating goes to decimalTextEdit_Validating, and the combo's
    /// SelectedIndexChanged and the form's Load are wired as well. The three pages sit in rows 0 to
    /// 2 of column 2 of the main table, and all of them start visible until SetCurrentPageShow
    /// runs.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorOutByteWordWrite));
        this.comboBoxValueType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.staValue = new DevExpress.XtraEditors.LabelControl();
        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.textEditDecimalValue = new DevExpress.XtraEditors.TextEdit();
        this.simpleButton_5Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_8Bit = new DevExpress.XtraEditors.SimpleButton();
        this.staBinary_low = new DevExpress.XtraEditors.LabelControl();
        this.simpleButton_4Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_3Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_1Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_7Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_2Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_6Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_15Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_16Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_9Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_11Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_10Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_13Bit = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton_12Bit = new DevExpress.XtraEditors.SimpleButton();
        this.staBinary_high = new DevExpress.XtraEditors.LabelControl();
        this.simpleButton_14Bit = new DevExpress.XtraEditors.SimpleButton();
        this.textEdit_Hexa2 = new DevExpress.XtraEditors.TextEdit();
        this.textEdit_Hexa1 = new DevExpress.XtraEditors.TextEdit();
        this.textEdit_Hexa4 = new DevExpress.XtraEditors.TextEdit();
        this.textEdit_Hexa3 = new DevExpress.XtraEditors.TextEdit();
        this.labelControl0x = new DevExpress.XtraEditors.LabelControl();
        this.panelHexa_34 = new InoTableLayoutPanel();
        this.panelHexa_12 = new InoTableLayoutPanel();
        this.page3_Hexa = new InoTableLayoutPanel();
        this.page1_Decimal = new InoTableLayoutPanel();
        this.panelBinary_9_16 = new InoTableLayoutPanel();
        this.panelBinary_1_8 = new InoTableLayoutPanel();
        this.page2_Binary = new InoTableLayoutPanel();
        this.inoTableLayoutPanel1 = new InoTableLayoutPanel();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxValueType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditDecimalValue.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hexa2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hexa1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hexa4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hexa3.Properties)).BeginInit();
        this.panelHexa_34.SuspendLayout();
        this.panelHexa_12.SuspendLayout();
        this.page3_Hexa.SuspendLayout();
        this.page1_Decimal.SuspendLayout();
        this.panelBinary_9_16.SuspendLayout();
        this.panelBinary_1_8.SuspendLayout();
        this.page2_Binary.SuspendLayout();
        this.inoTableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // comboBoxValueType
        // 
        this.comboBoxValueType.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.comboBoxValueType.Location = new System.Drawing.Point(3, 60);
        this.comboBoxValueType.Name = "comboBoxValueType";
        this.comboBoxValueType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxValueType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.inoTableLayoutPanel1.SetRowSpan(this.comboBoxValueType, 3);
        this.comboBoxValueType.Size = new System.Drawing.Size(100, 20);
        this.comboBoxValueType.TabIndex = 0;
        this.comboBoxValueType.SelectedIndexChanged += new System.EventHandler(this.comboBoxValueType_SelectedIndexChanged);
        // 
        // staValue
        // 
        this.staValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.staValue.Location = new System.Drawing.Point(109, 63);
        this.staValue.Name = "staValue";
        this.inoTableLayoutPanel1.SetRowSpan(this.staValue, 3);
        this.staValue.Size = new System.Drawing.Size(24, 14);
        this.staValue.TabIndex = 1;
        this.staValue.Text = UITools.GTR("值：");
        // 
        // simpleButtonOK
        // 
        this.simpleButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.simpleButtonOK.Location = new System.Drawing.Point(139, 143);
        this.simpleButtonOK.Name = "simpleButtonOK";
        this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonOK.TabIndex = 3;
        this.simpleButtonOK.Text = UITools.GTR("确定");
        this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
        // 
        // simpleButtonCancel
        // 
        this.simpleButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.simpleButtonCancel.Location = new System.Drawing.Point(220, 143);
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCancel.TabIndex = 4;
        this.simpleButtonCancel.Text = UITools.GTR("取消");
        this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
        // 
        // textEditDecimalValue
        // 
        this.textEditDecimalValue.EditValue = 0;
        this.textEditDecimalValue.Location = new System.Drawing.Point(3, 3);
        this.textEditDecimalValue.Name = "textEditDecimalValue";
        this.textEditDecimalValue.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
        this.textEditDecimalValue.Properties.MaskSettings.Set("mask", "d");
        this.textEditDecimalValue.Size = new System.Drawing.Size(146, 20);
        this.textEditDecimalValue.TabIndex = 3;
        this.textEditDecimalValue.Validating += new System.ComponentModel.CancelEventHandler(this.decimalTextEdit_Validating);
        // 
        // simpleButton_5Bit
        // 
        this.simpleButton_5Bit.Location = new System.Drawing.Point(102, 3);
        this.simpleButton_5Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_5Bit.Name = "simpleButton_5Bit";
        this.simpleButton_5Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_5Bit.TabIndex = 26;
        this.simpleButton_5Bit.Text = UITools.GTR("0");
        this.simpleButton_5Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_8Bit
        // 
        this.simpleButton_8Bit.Location = new System.Drawing.Point(3, 3);
        this.simpleButton_8Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_8Bit.Name = "simpleButton_8Bit";
        this.simpleButton_8Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_8Bit.TabIndex = 23;
        this.simpleButton_8Bit.Text = UITools.GTR("0");
        this.simpleButton_8Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // staBinary_low
        // 
        this.staBinary_low.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.staBinary_low.Appearance.ForeColor = System.Drawing.Color.Black;
        this.staBinary_low.Appearance.Options.UseForeColor = true;
        this.staBinary_low.Location = new System.Drawing.Point(267, 7);
        this.staBinary_low.Name = "staBinary_low";
        this.staBinary_low.Size = new System.Drawing.Size(41, 14);
        this.staBinary_low.TabIndex = 40;
        this.staBinary_low.Text = UITools.GTR("(低8位)");
        // 
        // simpleButton_4Bit
        // 
        this.simpleButton_4Bit.Location = new System.Drawing.Point(135, 3);
        this.simpleButton_4Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_4Bit.Name = "simpleButton_4Bit";
        this.simpleButton_4Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_4Bit.TabIndex = 27;
        this.simpleButton_4Bit.Text = UITools.GTR("0");
        this.simpleButton_4Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_3Bit
        // 
        this.simpleButton_3Bit.Location = new System.Drawing.Point(168, 3);
        this.simpleButton_3Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_3Bit.Name = "simpleButton_3Bit";
        this.simpleButton_3Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_3Bit.TabIndex = 28;
        this.simpleButton_3Bit.Text = UITools.GTR("0");
        this.simpleButton_3Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_1Bit
        // 
        this.simpleButton_1Bit.Location = new System.Drawing.Point(234, 3);
        this.simpleButton_1Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_1Bit.Name = "simpleButton_1Bit";
        this.simpleButton_1Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_1Bit.TabIndex = 30;
        this.simpleButton_1Bit.Text = UITools.GTR("0");
        this.simpleButton_1Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_7Bit
        // 
        this.simpleButton_7Bit.Location = new System.Drawing.Point(36, 3);
        this.simpleButton_7Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_7Bit.Name = "simpleButton_7Bit";
        this.simpleButton_7Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_7Bit.TabIndex = 24;
        this.simpleButton_7Bit.Text = UITools.GTR("0");
        this.simpleButton_7Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_2Bit
        // 
        this.simpleButton_2Bit.Location = new System.Drawing.Point(201, 3);
        this.simpleButton_2Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_2Bit.Name = "simpleButton_2Bit";
        this.simpleButton_2Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_2Bit.TabIndex = 29;
        this.simpleButton_2Bit.Text = UITools.GTR("0");
        this.simpleButton_2Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_6Bit
        // 
        this.simpleButton_6Bit.Location = new System.Drawing.Point(69, 3);
        this.simpleButton_6Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_6Bit.Name = "simpleButton_6Bit";
        this.simpleButton_6Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_6Bit.TabIndex = 25;
        this.simpleButton_6Bit.Text = UITools.GTR("0");
        this.simpleButton_6Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_15Bit
        // 
        this.simpleButton_15Bit.Location = new System.Drawing.Point(36, 3);
        this.simpleButton_15Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_15Bit.Name = "simpleButton_15Bit";
        this.simpleButton_15Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_15Bit.TabIndex = 32;
        this.simpleButton_15Bit.Text = UITools.GTR("0");
        this.simpleButton_15Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_16Bit
        // 
        this.simpleButton_16Bit.Location = new System.Drawing.Point(3, 3);
        this.simpleButton_16Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_16Bit.Name = "simpleButton_16Bit";
        this.simpleButton_16Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_16Bit.TabIndex = 31;
        this.simpleButton_16Bit.Text = UITools.GTR("0");
        this.simpleButton_16Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_9Bit
        // 
        this.simpleButton_9Bit.Location = new System.Drawing.Point(234, 3);
        this.simpleButton_9Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_9Bit.Name = "simpleButton_9Bit";
        this.simpleButton_9Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_9Bit.TabIndex = 38;
        this.simpleButton_9Bit.Text = UITools.GTR("0");
        this.simpleButton_9Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_11Bit
        // 
        this.simpleButton_11Bit.Location = new System.Drawing.Point(168, 3);
        this.simpleButton_11Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_11Bit.Name = "simpleButton_11Bit";
        this.simpleButton_11Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_11Bit.TabIndex = 36;
        this.simpleButton_11Bit.Text = UITools.GTR("0");
        this.simpleButton_11Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_10Bit
        // 
        this.simpleButton_10Bit.Location = new System.Drawing.Point(201, 3);
        this.simpleButton_10Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_10Bit.Name = "simpleButton_10Bit";
        this.simpleButton_10Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_10Bit.TabIndex = 37;
        this.simpleButton_10Bit.Text = UITools.GTR("0");
        this.simpleButton_10Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_13Bit
        // 
        this.simpleButton_13Bit.Location = new System.Drawing.Point(102, 3);
        this.simpleButton_13Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_13Bit.Name = "simpleButton_13Bit";
        this.simpleButton_13Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_13Bit.TabIndex = 34;
        this.simpleButton_13Bit.Text = UITools.GTR("0");
        this.simpleButton_13Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // simpleButton_12Bit
        // 
        this.simpleButton_12Bit.Location = new System.Drawing.Point(135, 3);
        this.simpleButton_12Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_12Bit.Name = "simpleButton_12Bit";
        this.simpleButton_12Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_12Bit.TabIndex = 35;
        this.simpleButton_12Bit.Text = UITools.GTR("0");
        this.simpleButton_12Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // staBinary_high
        // 
        this.staBinary_high.Appearance.ForeColor = System.Drawing.Color.Black;
        this.staBinary_high.Appearance.Options.UseForeColor = true;
        this.staBinary_high.Location = new System.Drawing.Point(267, 3);
        this.staBinary_high.Name = "staBinary_high";
        this.staBinary_high.Size = new System.Drawing.Size(41, 14);
        this.staBinary_high.TabIndex = 39;
        this.staBinary_high.Text = UITools.GTR("(高8位)");
        // 
        // simpleButton_14Bit
        // 
        this.simpleButton_14Bit.Location = new System.Drawing.Point(69, 3);
        this.simpleButton_14Bit.MinimumSize = new System.Drawing.Size(27, 23);
        this.simpleButton_14Bit.Name = "simpleButton_14Bit";
        this.simpleButton_14Bit.Size = new System.Drawing.Size(27, 23);
        this.simpleButton_14Bit.TabIndex = 33;
        this.simpleButton_14Bit.Text = UITools.GTR("0");
        this.simpleButton_14Bit.Click += new System.EventHandler(this.binaryButton_Click);
        // 
        // textEdit_Hexa2
        // 
        this.textEdit_Hexa2.Location = new System.Drawing.Point(3, 3);
        this.textEdit_Hexa2.Name = "textEdit_Hexa2";
        this.textEdit_Hexa2.Properties.MaxLength = 1;
        this.textEdit_Hexa2.Size = new System.Drawing.Size(50, 20);
        this.textEdit_Hexa2.TabIndex = 32;
        this.textEdit_Hexa2.Validating += new System.ComponentModel.CancelEventHandler(this.hexaTextEdit_Validating);
        // 
        // textEdit_Hexa1
        // 
        this.textEdit_Hexa1.Location = new System.Drawing.Point(59, 3);
        this.textEdit_Hexa1.Name = "textEdit_Hexa1";
        this.textEdit_Hexa1.Properties.MaxLength = 1;
        this.textEdit_Hexa1.Size = new System.Drawing.Size(50, 20);
        this.textEdit_Hexa1.TabIndex = 33;
        this.textEdit_Hexa1.Validating += new System.ComponentModel.CancelEventHandler(this.hexaTextEdit_Validating);
        // 
        // textEdit_Hexa4
        // 
        this.textEdit_Hexa4.Location = new System.Drawing.Point(3, 3);
        this.textEdit_Hexa4.Name = "textEdit_Hexa4";
        this.textEdit_Hexa4.Properties.MaxLength = 1;
        this.textEdit_Hexa4.Size = new System.Drawing.Size(50, 20);
        this.textEdit_Hexa4.TabIndex = 29;
        this.textEdit_Hexa4.Validating += new System.ComponentModel.CancelEventHandler(this.hexaTextEdit_Validating);
        // 
        // textEdit_Hexa3
        // 
        this.textEdit_Hexa3.Location = new System.Drawing.Point(59, 3);
        this.textEdit_Hexa3.Name = "textEdit_Hexa3";
        this.textEdit_Hexa3.Properties.MaxLength = 1;
        this.textEdit_Hexa3.Size = new System.Drawing.Size(50, 20);
        this.textEdit_Hexa3.TabIndex = 31;
        this.textEdit_Hexa3.Validating += new System.ComponentModel.CancelEventHandler(this.hexaTextEdit_Validating);
        // 
        // labelControl0x
        // 
        this.labelControl0x.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.labelControl0x.Appearance.ForeColor = System.Drawing.Color.Black;
        this.labelControl0x.Appearance.Options.UseForeColor = true;
        this.labelControl0x.Location = new System.Drawing.Point(3, 6);
        this.labelControl0x.Name = "labelControl0x";
        this.labelControl0x.Size = new System.Drawing.Size(13, 14);
        this.labelControl0x.TabIndex = 30;
        this.labelControl0x.Text = UITools.GTR("0x");
        // 
        // panelHexa_34
        // 
        this.panelHexa_34.AutoSize = true;
        this.panelHexa_34.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panelHexa_34.ColumnCount = 2;
        this.panelHexa_34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelHexa_34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelHexa_34.Controls.Add(this.textEdit_Hexa3, 1, 0);
        this.panelHexa_34.Controls.Add(this.textEdit_Hexa4, 0, 0);
        this.panelHexa_34.Location = new System.Drawing.Point(19, 0);
        this.panelHexa_34.Margin = new System.Windows.Forms.Padding(0);
        this.panelHexa_34.Name = "panelHexa_34";
        this.panelHexa_34.RowCount = 1;
        this.panelHexa_34.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelHexa_34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        this.panelHexa_34.Size = new System.Drawing.Size(112, 26);
        this.panelHexa_34.TabIndex = 30;
        // 
        // panelHexa_12
        // 
        this.panelHexa_12.AutoSize = true;
        this.panelHexa_12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panelHexa_12.ColumnCount = 2;
        this.panelHexa_12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelHexa_12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelHexa_12.Controls.Add(this.textEdit_Hexa1, 1, 0);
        this.panelHexa_12.Controls.Add(this.textEdit_Hexa2, 0, 0);
        this.panelHexa_12.Location = new System.Drawing.Point(131, 0);
        this.panelHexa_12.Margin = new System.Windows.Forms.Padding(0);
        this.panelHexa_12.Name = "panelHexa_12";
        this.panelHexa_12.RowCount = 1;
        this.panelHexa_12.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelHexa_12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
        this.panelHexa_12.Size = new System.Drawing.Size(112, 26);
        this.panelHexa_12.TabIndex = 31;
        // 
        // page3_Hexa
        // 
        this.page3_Hexa.AutoSize = true;
        this.page3_Hexa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.page3_Hexa.ColumnCount = 4;
        this.inoTableLayoutPanel1.SetColumnSpan(this.page3_Hexa, 3);
        this.page3_Hexa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.page3_Hexa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.page3_Hexa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.page3_Hexa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.page3_Hexa.Controls.Add(this.labelControl0x, 0, 0);
        this.page3_Hexa.Controls.Add(this.panelHexa_12, 2, 0);
        this.page3_Hexa.Controls.Add(this.panelHexa_34, 1, 0);
        this.page3_Hexa.Location = new System.Drawing.Point(141, 5);
        this.page3_Hexa.Margin = new System.Windows.Forms.Padding(5);
        this.page3_Hexa.Name = "page3_Hexa";
        this.page3_Hexa.RowCount = 2;
        this.page3_Hexa.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.page3_Hexa.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.page3_Hexa.Size = new System.Drawing.Size(243, 26);
        this.page3_Hexa.TabIndex = 32;
        // 
        // page1_Decimal
        // 
        this.page1_Decimal.AutoSize = true;
        this.page1_Decimal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.page1_Decimal.ColumnCount = 2;
        this.inoTableLayoutPanel1.SetColumnSpan(this.page1_Decimal, 3);
        this.page1_Decimal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.page1_Decimal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.page1_Decimal.Controls.Add(this.textEditDecimalValue, 0, 0);
        this.page1_Decimal.Location = new System.Drawing.Point(141, 109);
        this.page1_Decimal.Margin = new System.Windows.Forms.Padding(5);
        this.page1_Decimal.Name = "page1_Decimal";
        this.page1_Decimal.RowCount = 2;
        this.page1_Decimal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.page1_Decimal.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.page1_Decimal.Size = new System.Drawing.Size(152, 26);
        this.page1_Decimal.TabIndex = 33;
        // 
        // panelBinary_9_16
        // 
        this.panelBinary_9_16.AutoSize = true;
        this.panelBinary_9_16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panelBinary_9_16.ColumnCount = 9;
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_9_16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.panelBinary_9_16.Controls.Add(this.staBinary_high, 8, 0);
        this.panelBinary_9_16.Controls.Add(this.simpleButton_9Bit, 7, 0);
        this.panelBinary_9_16.Controls.Add(this.simpleButton_15Bit, 1, 0);
        this.panelBinary_9_16.Controls.Add(this.simpleButton_10Bit, 6, 0);
        this.panelBinary_9_16.Controls.Add(this.simpleButton_11Bit, 5, 0);
        this.panelBinary_9_16.Controls.Add(this.simpleButton_16Bit, 0, 0);
        this.panelBinary_9_16.Controls.Add(this.simpleButton_14Bit, 2, 0);
        this.panelBinary_9_16.Controls.Add(this.simpleButton_12Bit, 4, 0);
        this.panelBinary_9_16.Controls.Add(this.simpleButton_13Bit, 3, 0);
        this.panelBinary_9_16.Location = new System.Drawing.Point(0, 0);
        this.panelBinary_9_16.Margin = new System.Windows.Forms.Padding(0);
        this.panelBinary_9_16.Name = "panelBinary_9_16";
        this.panelBinary_9_16.RowCount = 1;
        this.panelBinary_9_16.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelBinary_9_16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
        this.panelBinary_9_16.Size = new System.Drawing.Size(311, 29);
        this.panelBinary_9_16.TabIndex = 42;
        // 
        // panelBinary_1_8
        // 
        this.panelBinary_1_8.AutoSize = true;
        this.panelBinary_1_8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panelBinary_1_8.ColumnCount = 9;
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelBinary_1_8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.panelBinary_1_8.Controls.Add(this.staBinary_low, 8, 0);
        this.panelBinary_1_8.Controls.Add(this.simpleButton_5Bit, 3, 0);
        this.panelBinary_1_8.Controls.Add(this.simpleButton_1Bit, 7, 0);
        this.panelBinary_1_8.Controls.Add(this.simpleButton_3Bit, 5, 0);
        this.panelBinary_1_8.Controls.Add(this.simpleButton_2Bit, 6, 0);
        this.panelBinary_1_8.Controls.Add(this.simpleButton_4Bit, 4, 0);
        this.panelBinary_1_8.Controls.Add(this.simpleButton_8Bit, 0, 0);
        this.panelBinary_1_8.Controls.Add(this.simpleButton_7Bit, 1, 0);
        this.panelBinary_1_8.Controls.Add(this.simpleButton_6Bit, 2, 0);
        this.panelBinary_1_8.Location = new System.Drawing.Point(0, 29);
        this.panelBinary_1_8.Margin = new System.Windows.Forms.Padding(0);
        this.panelBinary_1_8.Name = "panelBinary_1_8";
        this.panelBinary_1_8.RowCount = 1;
        this.panelBinary_1_8.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelBinary_1_8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
        this.panelBinary_1_8.Size = new System.Drawing.Size(311, 29);
        this.panelBinary_1_8.TabIndex = 43;
        // 
        // page2_Binary
        // 
        this.page2_Binary.AutoSize = true;
        this.page2_Binary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.page2_Binary.ColumnCount = 1;
        this.inoTableLayoutPanel1.SetColumnSpan(this.page2_Binary, 3);
        this.page2_Binary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.page2_Binary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.page2_Binary.Controls.Add(this.panelBinary_9_16, 0, 0);
        this.page2_Binary.Controls.Add(this.panelBinary_1_8, 0, 1);
        this.page2_Binary.Location = new System.Drawing.Point(141, 41);
        this.page2_Binary.Margin = new System.Windows.Forms.Padding(5);
        this.page2_Binary.Name = "page2_Binary";
        this.page2_Binary.RowCount = 2;
        this.page2_Binary.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.page2_Binary.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.page2_Binary.Size = new System.Drawing.Size(311, 58);
        this.page2_Binary.TabIndex = 44;
        // 
        // inoTableLayoutPanel1
        // 
        this.inoTableLayoutPanel1.AutoSize = true;
        this.inoTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.inoTableLayoutPanel1.ColumnCount = 6;
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.inoTableLayoutPanel1.Controls.Add(this.comboBoxValueType, 0, 0);
        this.inoTableLayoutPanel1.Controls.Add(this.simpleButtonCancel, 3, 3);
        this.inoTableLayoutPanel1.Controls.Add(this.page1_Decimal, 2, 2);
        this.inoTableLayoutPanel1.Controls.Add(this.simpleButtonOK, 2, 3);
        this.inoTableLayoutPanel1.Controls.Add(this.page2_Binary, 2, 1);
        this.inoTableLayoutPanel1.Controls.Add(this.staValue, 1, 0);
        this.inoTableLayoutPanel1.Controls.Add(this.page3_Hexa, 2, 0);
        this.inoTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.inoTableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
        this.inoTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.inoTableLayoutPanel1.Name = "inoTableLayoutPanel1";
        this.inoTableLayoutPanel1.RowCount = 6;
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.inoTableLayoutPanel1.Size = new System.Drawing.Size(469, 179);
        this.inoTableLayoutPanel1.TabIndex = 45;
        // 
        // MonitorOutByteWordWrite
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.ClientSize = new System.Drawing.Size(489, 199);
        this.ControlBox = false;
        this.Controls.Add(this.inoTableLayoutPanel1);
        this.DoubleBuffered = true;
        this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MonitorOutByteWordWrite.IconOptions.Icon")));
        this.Name = "MonitorOutByteWordWrite";
        this.Padding = new System.Windows.Forms.Padding(5);
        this.Text = UITools.GTR("MonitorOutByteWordWrite");
        this.Load += new System.EventHandler(this.MonitorOutByteWordWrite_Load);
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxValueType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEditDecimalValue.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hexa2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hexa1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hexa4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_Hexa3.Properties)).EndInit();
        this.panelHexa_34.ResumeLayout(false);
        this.panelHexa_12.ResumeLayout(false);
        this.page3_Hexa.ResumeLayout(false);
        this.page3_Hexa.PerformLayout();
        this.page1_Decimal.ResumeLayout(false);
        this.panelBinary_9_16.ResumeLayout(false);
        this.panelBinary_9_16.PerformLayout();
        this.panelBinary_1_8.ResumeLayout(false);
        this.panelBinary_1_8.PerformLayout();
        this.page2_Binary.ResumeLayout(false);
        this.page2_Binary.PerformLayout();
        this.inoTableLayoutPanel1.ResumeLayout(false);
        this.inoTableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// This is not assigned anywhere in this class, so it stays null and the check in Dispose skips
    /// it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxValueType;
    private DevExpress.XtraEditors.LabelControl staValue;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.TextEdit textEditDecimalValue;
    private DevExpress.XtraEditors.SimpleButton simpleButton_15Bit;
    private DevExpress.XtraEditors.LabelControl staBinary_low;
    private DevExpress.XtraEditors.SimpleButton simpleButton_11Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_3Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_7Bit;
    private DevExpress.XtraEditors.LabelControl staBinary_high;
    private DevExpress.XtraEditors.SimpleButton simpleButton_6Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_14Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_12Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_13Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_10Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_2Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_1Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_9Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_5Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_4Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_8Bit;
    private DevExpress.XtraEditors.SimpleButton simpleButton_16Bit;
    private DevExpress.XtraEditors.TextEdit textEdit_Hexa1;
    private DevExpress.XtraEditors.TextEdit textEdit_Hexa2;
    private DevExpress.XtraEditors.TextEdit textEdit_Hexa3;
    private DevExpress.XtraEditors.TextEdit textEdit_Hexa4;
    private DevExpress.XtraEditors.LabelControl labelControl0x;
    private InoTableLayoutPanel panelHexa_34;
    private InoTableLayoutPanel panelHexa_12;
    private InoTableLayoutPanel page3_Hexa;
    private InoTableLayoutPanel page1_Decimal;
    private InoTableLayoutPanel panelBinary_9_16;
    private InoTableLayoutPanel panelBinary_1_8;
    private InoTableLayoutPanel page2_Binary;
    private InoTableLayoutPanel inoTableLayoutPanel1;

    /// <summary>
    /// The member order gives OutByte the value 0 and OutWord the value 1. _outType stores these as
    /// ints.
    /// </summary>
    public enum MonitorOutWriteType
    {
        OutByte,
        OutWord,
    }


    /// <summary>
    /// The first three members match the combo item order set in the constructor. Float32Bit has
    /// neither a combo item nor a page.
    /// </summary>
    public enum ValueFormat
    {
        Decimal,
        Binary,
        Hexadecimal,
        Float32Bit,
    }
}
}
