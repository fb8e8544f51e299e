/*
 * Edits the stop configuration held by the owning view's presenter. Two text boxes set the longest
 * delay in ms for category 0 and category 1 stops, and two combo boxes choose the stop category
 * for two DI stop inputs. Each accepted edit writes one field of
 * BaseView.PresenterSpe.StopConfPara and calls WriteData at once. UpdateDataToView works the other
 * way: it copies StopConfPara into the controls with the combo handlers detached. InitView, called
 * by the constructor, sets up the masks, validation and combo lists before any combo handler is
 * attached.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SPStopCatSettingSubview : UserControl
    {
        private SynchronizationContext _synContext;

        /// <summary>
        /// 所属視圖
        /// </summary>
        public SPStopCatSettingView BaseView;

        /// <summary>
        /// 控制器
        /// </summary>
        public Controller Controller { get; set; }

        #region<停机方式及其延时>

        /// <summary>
        /// The values double as combo box indices. InitView inserts each label at its enum value,
        /// so the selected index is the category byte stored in StopConfPara.
        /// </summary>
        private enum StopMode
        {
            ZeroType = 0,
            OneType = 1
        }

        #endregion

        /// <summary>
        /// 方法陣列
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        /// <summary>
        /// 建構器
        /// </summary>
        public SPStopCatSettingSubview(SPStopCatSettingView baseView)
        {
            // BaseView is set before InitView because every handler that InitView attaches writes
            // through BaseView.PresenterSpe.
            InitializeComponent();
            BaseView = baseView;
            InitView();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void InitView()
        {
            Dock = DockStyle.Fill;
            // The regex mask accepts only 1–9, 10–99, 100–999, 1000–2999 and exactly 3000, so a
            // leading zero or a value such as 3001 cannot be typed.
            zerostoptextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(RegExpMaskManager));
            zerostoptextEdit.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            zerostoptextEdit.Properties.MaskSettings.Set("mask", "[1-9]|[1-9][0-9]|[1-9][0-9][0-9]|[1-2][0-9][0-9][0-9]|[3][0][0][0]");
            zerostoptextEdit.Properties.MaskSettings.Set("showPlaceholders", false);
            zerostoptextEdit.Properties.MaskSettings.Set("placeholder", '0');
            // The range is checked again on commit. An empty box is left as it is and nothing is
            // written. A value outside 1..3000, such as 0, cancels validation, shows the error
            // text and selects the text. A value such as 250 is stored in u32TimeOut0 and written
            // at once.
            zerostoptextEdit.Properties.Validating += (sender, arg) =>
                {
                    var textEdit = sender as TextEdit;
                    if (string.IsNullOrEmpty(textEdit.Text)) return;
                    uint value;
                    if (!uint.TryParse(textEdit.Text, out value))
                    {
                        textEdit.ErrorText = DTOTools.GTR("(0, 3000]");
                        textEdit.SelectAll();
                        arg.Cancel = true;
                    }
                    else if (value < 1 || value > 3000)
                    {
                        textEdit.ErrorText = DTOTools.GTR("(0, 3000]");
                        textEdit.SelectAll();
                        arg.Cancel = true;
                    }
                    else
                    {
                        BaseView.PresenterSpe.StopConfPara.u32TimeOut0 = value;
                        BaseView.PresenterSpe.WriteData();
                    }
                };
            
            onestoptextEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(RegExpMaskManager));
            onestoptextEdit.Properties.MaskSettings.Set("MaskManagerSignature", "isOptimistic=False");
            onestoptextEdit.Properties.MaskSettings.Set("mask", "[1-9]|[1-9][0-9]|[1-9][0-9][0-9]|[1-2][0-9][0-9][0-9]|[3][0][0][0]");
            onestoptextEdit.Properties.MaskSettings.Set("showPlaceholders", false);
            onestoptextEdit.Properties.MaskSettings.Set("placeholder", '0');
            // Follows the same rules as the category 0 box, but an accepted value goes to
            // u32TimeOut1.
            onestoptextEdit.Properties.Validating += (sender, arg) =>
            {
                var textEdit = sender as TextEdit;
                if (string.IsNullOrEmpty(textEdit.Text)) return;
                uint value;
                if (!uint.TryParse(textEdit.Text, out value))
                {
                    textEdit.ErrorText = DTOTools.GTR("(0, 3000]");
                    textEdit.SelectAll();
                    arg.Cancel = true;
                }
                else if (value < 1 || value > 3000)
                {
                    textEdit.ErrorText = DTOTools.GTR("(0, 3000]");
                    textEdit.SelectAll();
                    arg.Cancel = true;
                }
                else
                {
                    BaseView.PresenterSpe.StopConfPara.u32TimeOut1 = value;
                    BaseView.PresenterSpe.WriteData();
                }
            };

            // Inserting at the enum values makes index 0 category 0 and index 1 category 1. Both
            // combo boxes use this one list.
            var stoplist = new List<string>();
            stoplist.Insert((int)StopMode.ZeroType, DTOTools.GTR("0类停机"));
            stoplist.Insert((int)StopMode.OneType, DTOTools.GTR("1类停机"));

            comboBoxEdit_EmerStop.Properties.Items.Clear();
            foreach (string stopItem in stoplist)
            {
                comboBoxEdit_EmerStop.Properties.Items.Add(stopItem);
            }
            // The first selection is set before the SelectedIndexChanged handlers are attached
            // below, so it does not cause a write.
            comboBoxEdit_EmerStop.SelectedIndex = 0;
            // With the text editor disabled, the combo can only take its two list entries.
            comboBoxEdit_EmerStop.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;


            comboBoxEdit_SafeDoor.Properties.Items.Clear();
            foreach (string stopItem in stoplist)
            {
                comboBoxEdit_SafeDoor.Properties.Items.Add(stopItem);
            }
            comboBoxEdit_SafeDoor.SelectedIndex = 0;
            comboBoxEdit_SafeDoor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;


            comboBoxEdit_EmerStop.SelectedIndexChanged += ComboBoxEdit_EmerStop_SelectedIndexChanged;
            comboBoxEdit_SafeDoor.SelectedIndexChanged += ComboBoxEdit_SafeDoor_SelectedIndexChanged;

            _synContext = SynchronizationContext.Current;
        }

        private void ComboBoxEdit_EmerStop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 (no selection), or any index outside the two categories, is ignored. Only 0
            // or 1 is ever cast to byte and written to u8EStop.
            if(comboBoxEdit_EmerStop.SelectedIndex < 0 || comboBoxEdit_EmerStop.SelectedIndex > 1)
            {
                return;
            }
            BaseView.PresenterSpe.StopConfPara.u8EStop = (byte)comboBoxEdit_EmerStop.SelectedIndex;
            BaseView.PresenterSpe.WriteData();
        }

        private void ComboBoxEdit_SafeDoor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_SafeDoor.SelectedIndex < 0 || comboBoxEdit_SafeDoor.SelectedIndex > 1)
            {
                return;
            }
            // Uses the same guard as the emergency stop box, and the index becomes u8SafeStop.
            BaseView.PresenterSpe.StopConfPara.u8SafeStop = (byte)comboBoxEdit_SafeDoor.SelectedIndex;
            BaseView.PresenterSpe.WriteData();
        }

        /// <summary>
        /// 更新數據至控件
        /// </summary>
        public void UpdateDataToView()
        {
            // The stored timeouts are shown as decimal text; for example, 250 becomes "250".
            zerostoptextEdit.Text = BaseView.PresenterSpe.StopConfPara.u32TimeOut0.ToString();
            onestoptextEdit.Text = BaseView.PresenterSpe.StopConfPara.u32TimeOut1.ToString();

            // The handlers are detached while the stored categories are applied. Otherwise each
            // assignment would raise SelectedIndexChanged and send the values just read back
            // through WriteData.
            comboBoxEdit_EmerStop.SelectedIndexChanged -= ComboBoxEdit_EmerStop_SelectedIndexChanged;
            comboBoxEdit_SafeDoor.SelectedIndexChanged -= ComboBoxEdit_SafeDoor_SelectedIndexChanged;

            comboBoxEdit_EmerStop.SelectedIndex = BaseView.PresenterSpe.StopConfPara.u8EStop;
            comboBoxEdit_SafeDoor.SelectedIndex = BaseView.PresenterSpe.StopConfPara.u8SafeStop;

            // Reattached afterwards so that later user choices are written again.
            comboBoxEdit_EmerStop.SelectedIndexChanged += ComboBoxEdit_EmerStop_SelectedIndexChanged;
            comboBoxEdit_SafeDoor.SelectedIndexChanged += ComboBoxEdit_SafeDoor_SelectedIndexChanged;
        }

        /// <summary>
        /// 生成子控件列表
        /// </summary>
        public void InitControlItems()
        {
            
        }

    }
}
