/*
 * A dialog that edits one PDO's communication settings: COB-ID, transmission type, inhibit time
 * and event timer. The constructor stores the model and current settings, then initUI loads the
 * type and sync-count lists before selecting entries from the stored values. Changing the
 * transmission type enables or disables the other inputs. Confirm checks the three text inputs,
 * builds a new PDOProperties and writes it to GlobalCANopen with two update calls, passing the
 * stored COB-ID as the old value beside the new one, then closes.
 */
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.Helper;
using SyvaTia.Business;
using SyvaTia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    public partial class PDOProperty : XtraForm
    {
        /// <summary>
        /// 传输类型列表
        /// 1-240表示同步  254、255表示异步
        /// </summary>
        private List<PDOTransTypeModel> _pdoTransTypeModels = PDOTransTypeModel.Init();

        /// <summary>
        /// Current settings, used to fill the form and read again by Confirm for the old COB_ID.
        /// </summary>
        private PDOProperties _pdoProperties;
        private string _title;
        /// <summary>
        /// Supplies the title plus the NodeId, PdoType and Index that both GlobalCANopen updates
        /// use.
        /// </summary>
        private PDOPropertyModel _pdoPropertyModel;
        public PDOProperty(PDOPropertyModel pdoPropertyModel, PDOProperties pdoProperties)
        {
            // Must run first, because initUI fills the combo controls this creates.
            InitializeComponent();
            _title = pdoPropertyModel.Name;
            _pdoPropertyModel = pdoPropertyModel;
            _pdoProperties = pdoProperties;
            // initUI reads _title and _pdoProperties, so these fields must be assigned before this
            // call.
            initUI();
        }
        /// <summary>
        /// 初始化PDO属性界面
        /// </summary>
        private void initUI()
        {
            // Any setup error is logged instead of thrown, so the dialog can still open partly
            // filled.
            try
            {
                //最大最小按钮去掉
                ShowIcon = false;
                this.MinimizeBox = false;
                this.MaximizeBox = false;
                this.Text = this.Text + "(" + _title + ")";
                //初始化PDO传输类型
                initTransType();
                //初始化同步数
                initNumofSync();

                // With no settings, the text fields stay empty, no type is selected and the sync
                // count stays at its first item.
                if (_pdoProperties != null)
                {
                    this.textEditCobId.Text = _pdoProperties.COB_ID;
                    this.textEditInhibitTime.Text = _pdoProperties.InhibitTime.ToString();
                    this.textEditEventTimer.Text = _pdoProperties.EventTimer.ToString();

                    //当传输类型属于同步传输
                    if (_pdoProperties.TransmissionType >= 1 && _pdoProperties.TransmissionType <= 240)
                    {
                        //1-240采用同步传输 传输类型
                        this.comboBoxTransType.SelectedIndex = 1;
                        //传输类型-1固定为同步数（0-239）选项
                        this.comboBoxNumofSync.SelectedIndex = _pdoProperties.TransmissionType - 1;
                    }
                    else
                    {
                        //异步   254 255
                        string transValue = _pdoProperties.TransmissionType.ToString();
                        // The last decimal digit becomes the type index, e.g. 254 gives "4" and
                        // index 4, 255 gives index 5, 0 gives index 0.
                        string subString = transValue.Substring(transValue.Length - 1, 1);
                        // Setting SelectedIndex raises comboBoxTransType_SelectedIndexChanged,
                        // which sets which inputs are enabled.
                        this.comboBoxTransType.SelectedIndex = Convert.ToInt32(subString);
                    }
                }

                //光标放在确定按钮
                ActiveControl = simpleBtnConfirm;
                //界面打开位置
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            }
            catch (Exception ex)
            {
                LogHelper.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// 初始化传输类型
        /// </summary>
        private void initTransType()
        {
            //加载数据
            var ie = comboBoxTransType.Properties.Items;
            ie.BeginUpdate();
            try
            {
                ie.AddRange(_pdoTransTypeModels);
            }
            finally
            {
                // In finally, so the list leaves update mode even if AddRange throws.
                ie.EndUpdate();
            }
            // No type is chosen until initUI selects one from the stored settings.
            comboBoxTransType.SelectedIndex = -1;
        }
        /// <summary>
        /// 初始化同步数量 1-240
        /// </summary>
        private void initNumofSync()
        {
            var ie = comboBoxNumofSync.Properties.Items;
            ie.BeginUpdate();
            try
            {
                // Index i holds value i + 1, which initUI relies on when it selects
                // TransmissionType - 1.
                List<int> numofSync = Enumerable.Range(1, 240).ToList();
                ie.AddRange(numofSync);
            }
            finally
            {
                ie.EndUpdate();
            }
            comboBoxNumofSync.SelectedIndex = 0;
        }

        private void comboBoxTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxEdit cmd = sender as ComboBoxEdit;
            //是否允许同步数可用状态

            //1-240为同步传输方式，传输参数可用
            if (cmd.SelectedIndex == 1)
            {
                // Index 1 is the synchronous entry, whose real type value comes from the sync
                // count, so only then is that combo usable.
                comboBoxNumofSync.Enabled = true;
            }
            else
            {
                comboBoxNumofSync.Enabled = false;
            }

            //选中项为0或1时抑制时间和事件时间都不可用
            if (cmd.SelectedIndex == 0 || cmd.SelectedIndex == 1)
            {
                // Indices 0 and 1 turn off both timer inputs, and every other index turns them on.
                textEditInhibitTime.Enabled = false;
                textEditEventTimer.Enabled = false;
            }
            else
            {
                //254 255 都可用
                textEditInhibitTime.Enabled = true;
                textEditEventTimer.Enabled = true;
            }
        }

        private void simpleBtnConfirm_Click(object sender, EventArgs e)
        {
            var cobid = this.textEditCobId.EditValue.ToString();
            int cob = 0, min = 0, max = 0;
            // The COB-ID is read as hex without a 0x prefix. 385 to 1407 equal 0x181 to 0x57F, so
            // "1A0" (416) passes and "57F" is the top value.
            if (!(int.TryParse(cobid, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out cob)) || cob < 385 || cob > 1407)
            {
                MessageBoxHelper.ShowDialogOK(UITools.GTR("请输入一个在0x181-0x57F之间的整数！"), MessageBoxIcon.Warning);
                return;
            }
            bool tryInt = int.TryParse(textEditInhibitTime.Text, out min);
            // The inhibit time must parse as a whole number from 0 to 65535. Focus moves to the
            // field before the warning shows.
            if (!tryInt || (tryInt && (min < 0 || min > 65535)))
            {
                this.textEditInhibitTime.Focus();
                MessageBoxHelper.ShowDialogOK(UITools.GTR("请输入一个在0到65535之间的整数！"), MessageBoxIcon.Warning);
                return;
            }

            // The event timer gets the same check; min and max hold the inhibit and event values,
            // not a range.
            tryInt = int.TryParse(textEditEventTimer.Text, out max);
            if (!tryInt || (tryInt && (max < 0 || max > 65535)))
            {
                this.textEditEventTimer.Focus();
                MessageBoxHelper.ShowDialogOK(UITools.GTR("请输入一个在0到65535之间的整数！"), MessageBoxIcon.Warning);
                return;
            }
            //当传输类型选中项为1-240的传输方式时,需要额外增加一个数量值。
            int transType = ((PDOTransTypeModel)comboBoxTransType.SelectedItem).type;
            // A synchronous type is replaced by the chosen sync count, e.g. a sync count of 10
            // gives transType 10.
            if (transType >= 1 && transType <= 240)
            {
                //1-240 添加传输type
                transType = Convert.ToInt32(comboBoxNumofSync.Text);
            }
            //界面输入转实体
            PDOProperties pdoProperties = new PDOProperties()
            {
                COB_ID = cobid.AddHexPrefix(),
                TransmissionType = transType,
                InhibitTime = Convert.ToInt32(this.textEditInhibitTime.Text),
                EventTimer = Convert.ToInt32(this.textEditEventTimer.Text),
            };

            //更新全局XDD数据中PDO映射对象 0x1600  0x1A00
            GlobalCANopen.UpdatePDOPDOProperty(_pdoPropertyModel.NodeId, _pdoPropertyModel.PdoType, _pdoPropertyModel.Index.AddHexPrefix(), pdoProperties);

            //更新全局XDD数据中PDO配置参数 0x1400  0x1800
            GlobalCANopen.UpdateSDOByCobIdAndTrans(_pdoPropertyModel.NodeId, _pdoPropertyModel.Index.AddHexPrefix(), _pdoProperties.COB_ID, cobid, transType.ToString(ComConst.HexTwoCharacters).AddHexPrefix());
            // The dialog closes only after both updates. Each failed check above returns early and
            // leaves it open.
            Close();
        }

        private void simpleBtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything to GlobalCANopen.
            this.Close();
        }
    }
}
