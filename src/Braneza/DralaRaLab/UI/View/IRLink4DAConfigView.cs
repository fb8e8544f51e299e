/*
 * Shows four combo boxes, one per output channel, each filled with the same five range texts from
 * chnTxtList, and preselects each one from the matching channel code in the first module's DAC
 * parameters. On construction, RangeToCtrlIndex turns the stored codes into list positions. The
 * properties from Cha_Range to Chd_Range turn the current positions back into codes through
 * CtrlIndexToRange, so the case order in both methods must follow the order of chnTxtList.
 */
using Braneza.DralaRaLab.BLL.Helper;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class IRLink4DAConfigView : UserControl
    {
        /// <summary>
        /// Each of the four properties reads one channel's box. With nothing selected,
        /// SelectedIndex is -1 and the code is 0, the same as for the first entry.
        /// </summary>
        public byte Cha_Range
        {
            get
            {
                return CtrlIndexToRange(comboBox_cha.SelectedIndex);
            }
        }
        public byte Chb_Range
        {
            get
            {
                return CtrlIndexToRange(comboBox_chb.SelectedIndex);
            }
        }
        public byte Chc_Range
        {
            get
            {
                return CtrlIndexToRange(comboBox_chc.SelectedIndex);
            }
        }
        public byte Chd_Range
        {
            get
            {
                return CtrlIndexToRange(comboBox_chd.SelectedIndex);
            }
        }

        /// <summary>
        /// 输出范围选项
        /// </summary>
        private List<string> chnTxtList = new List<string>
        { "0V~5V",
          "0V~10V",
          "-5V~5V",
          "-10V~10V",
          "0mA~20mA",
        };

        public IRLink4DAConfigView(List<M_IR_MOD_PARAM> moduleList)
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates the four boxes.
            InitialControles(moduleList);
        }

        private void InitialControles(List<M_IR_MOD_PARAM> moduleList)
        {
            comboBox_cha.Items.Clear();
            comboBox_chb.Items.Clear();
            comboBox_chc.Items.Clear();
            comboBox_chd.Items.Clear();

            // A single pass adds each text to all four boxes, so every box holds the same list in
            // the same order.
            foreach (var item in chnTxtList)
            {
                comboBox_cha.Items.Add(item);
                comboBox_chb.Items.Add(item);
                comboBox_chc.Items.Add(item);
                comboBox_chd.Items.Add(item);
            }
            // With a null or empty list all four boxes stay unselected, and every channel property
            // reads 0.
            if (moduleList == null || moduleList.Count < 1)
            {
                return;
            }
            // Only the first module is read. An unrecognised channel code maps to position 0, so
            // that box shows the first entry.
            if (comboBox_cha.Items.Count > RangeToCtrlIndex(moduleList[0].DACParam.cha_range))
            {
                comboBox_cha.SelectedIndex = RangeToCtrlIndex(moduleList[0].DACParam.cha_range);
            }

            if (comboBox_chb.Items.Count > RangeToCtrlIndex(moduleList[0].DACParam.chb_range))
            {
                comboBox_chb.SelectedIndex = RangeToCtrlIndex(moduleList[0].DACParam.chb_range);
            }

            if (comboBox_chc.Items.Count > RangeToCtrlIndex(moduleList[0].DACParam.chc_range))
            {
                comboBox_chc.SelectedIndex = RangeToCtrlIndex(moduleList[0].DACParam.chc_range);
            }

            if (comboBox_chd.Items.Count > RangeToCtrlIndex(moduleList[0].DACParam.chd_range))
            {
                comboBox_chd.SelectedIndex = RangeToCtrlIndex(moduleList[0].DACParam.chd_range);
            }
        }
        /// <summary>
        /// Positions 0 to 3 map to the same number as the code, and position 4 maps to 5, so code 4
        /// is never produced. Any other position, including -1, gives 0.
        /// </summary>
        private byte CtrlIndexToRange(int ctrlIndex)
        {
            byte index = 0;

            switch (ctrlIndex)
            {
                case 0:
                    index = 0;
                    break;
                case 1:
                    index = 1;
                    break;
                case 2:
                    index = 2;
                    break;
                case 3:
                    index = 3;
                    break;
                case 4:
                    index = 5;
                    break;
                default:
                    break;
            }
            return index;
        }

        /// <summary>
        /// Inverse of CtrlIndexToRange: code 5 gives position 4, while 4 and any other unlisted
        /// code give position 0 and so read back as 0.
        /// </summary>
        private int RangeToCtrlIndex(byte range)
        {
            int ctrlIndex = 0;

            switch (range)
            {
                case 0:
                    ctrlIndex = 0;
                    break;
                case 1:
                    ctrlIndex = 1;
                    break;
                case 2:
                    ctrlIndex = 2;
                    break;
                case 3:
                    ctrlIndex = 3;
                    break;
                case 5:
                    ctrlIndex = 4;
                    break;
                default:
                    break;
            }
            return ctrlIndex;
        }
    }
}
