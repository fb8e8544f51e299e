/*
 * Shows one combo box for the input range and one for the oversampling rate, fills them from the
 * two text lists, and preselects both from the first module's ADC parameters. On construction,
 * RangeToCtrlIndex and RateToCtrlIndex turn the stored byte codes into list positions. After that,
 * the Range and Rate properties turn the current positions back into codes through
 * CtrlIndexToRange and CtrlIndexToRate. Only a text's position links it to its code, so the case
 * order in these methods must match the order of rangeTxtList and rateTxtList.
 */
using Braneza.DralaRaLab.BLL.Helper;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class IRLink4ADConfigView : UserControl
    {
        /// <summary>
        /// Byte code for the selected input range: position 0 gives 0 and position 1 gives 8. With
        /// nothing selected, SelectedIndex is -1 and the code reads 0.
        /// </summary>
        public byte Range
        {
            get
            {
                return CtrlIndexToRange(comboBox_InputRange.SelectedIndex);
            }
        }
        /// <summary>
        /// Byte code for the selected oversampling rate. With nothing selected it reads 0, the same
        /// as the first entry.
        /// </summary>
        public byte Rate
        {
            get
            {
                return CtrlIndexToRate(comboBox_OverSampleRate.SelectedIndex);
            }
        }

        /// <summary>
        /// 输入范围选项
        /// </summary>
        private List<string> rangeTxtList = new List<string>
        { "-5V~5V,0mA~20mA",
          "-10V~10V,0mA~40mA"
            ,
        };

        /// <summary>
        /// 过采样率选项
        /// </summary>
        private List<string> rateTxtList = new List<string>
        { "200K",
          "100K",
          "50K",
          "25K",
          "12.5K",
          "6.25K",
          "3.125K"
        };
        public IRLink4ADConfigView(List<M_IR_MOD_PARAM> moduleList)
        {
            InitializeComponent();
            // Must come after InitializeComponent, which creates the combo boxes that
            // InitialControles fills.
            InitialControles(moduleList);
        }

        private void InitialControles(List<M_IR_MOD_PARAM> moduleList)
        {
            comboBox_InputRange.Items.Clear();

            foreach (var item in rangeTxtList)
            {
                comboBox_InputRange.Items.Add(item);
            }

            comboBox_OverSampleRate.Items.Clear();
            foreach (var item in rateTxtList)
            {
                comboBox_OverSampleRate.Items.Add(item);
            }

            // With a null or empty list both boxes are filled but left unselected, so Range and
            // Rate both read 0.
            if (moduleList == null || moduleList.Count < 1)
            {
                return;
            }
            // Only the first module is read. An unknown code maps to position 0, so the first
            // entry gets selected. The count check keeps the index inside the filled list.
            if (comboBox_InputRange.Items.Count > RangeToCtrlIndex(moduleList[0].ADCParam.range))
            {
                comboBox_InputRange.SelectedIndex = RangeToCtrlIndex(moduleList[0].ADCParam.range);
            }

            if (comboBox_OverSampleRate.Items.Count > RateToCtrlIndex(moduleList[0].ADCParam.oversamp))
            {
                comboBox_OverSampleRate.SelectedIndex = RateToCtrlIndex(moduleList[0].ADCParam.oversamp);
            }
        }

        private byte CtrlIndexToRange(int ctrlIndex)
        {
            byte index = 0;

            switch (ctrlIndex)
            {
                case 0:
                    index = 0;
                    break;
                case 1:
                    index = 8;
                    break;
                default:
                    break;
            }
            return index;
        }

        /// <summary>
        /// Position k gives 2 to the power k for k from 1 to 6; for example, position 3 ("25K")
        /// gives 8. Position 0 and any other value, including -1, give 0.
        /// </summary>
        private byte CtrlIndexToRate(int ctrlIndex)
        {
            byte rate = 0;
            switch (ctrlIndex)
            {
                case 0:
                    rate = 0;
                    break;
                case 1:
                    rate = 2;
                    break;
                case 2:
                    rate = 4;
                    break;
                case 3:
                    rate = 8;
                    break;
                case 4:
                    rate = 16;
                    break;
                case 5:
                    rate = 32;
                    break;
                case 6:

                    rate = 64;
                    break;
                default:
                    break;
            }

            return rate;
        }

        /// <summary>
        /// Inverse of CtrlIndexToRange for codes 0 and 8. Any other code lands on position 0, so
        /// Range would then read back 0 rather than the stored code.
        /// </summary>
        private int RangeToCtrlIndex(byte range)
        {
            int index = 0;

            switch (range)
            {
                case 0:
                    index = 0;
                    break;
                case 8:
                    index = 1;
                    break;

                default:
                    break;
            }
            return index;
        }

        /// <summary>
        /// Inverse of CtrlIndexToRate for 0 and the powers of two from 2 to 64; for example, 16
        /// gives position 4. Other codes, such as 3, fall to position 0 and read back as 0.
        /// </summary>
        private int RateToCtrlIndex(byte rate)
        {
            int index = 0;
            switch (rate)
            {
                case 0:
                    index = 0;
                    break;
                case 2:
                    index = 1;
                    break;
                case 4:
                    index = 2;
                    break;
                case 8:
                    index = 3;
                    break;
                case 16:
                    index = 4;
                    break;
                case 32:
                    index = 5;
                    break;
                case 64:
                    index = 6;
                    break;
                default:
                    break;
            }

            return index;
        }
    }
}
