/*
 * Presents four encoder settings of an IR module as drop-down lists and converts between list
 * positions and byte parameters. The constructor builds the designer controls. InitialControles
 * then fills each list from a fixed text list and preselects the entry given by the first module's
 * ENCParam. The four public getters read the current selections back through CtrlIndexToPara, so a
 * caller gets the edited values only by reading those getters. A parameter value is simply the
 * position in its text list, so the order of those lists is the encoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Braneza.DralaRaLab.BLL.Helper;

namespace Braneza.DralaRaLab.UI.View
{
        public partial class IRLink2ENCConfigView : UserControl
    {
        /// <summary>
        /// 通道0取反：参数转换后值
        /// </summary>
        public byte Ch0_Reverse
        {
            get
            {
                // The stored parameter equals the combo index, so 0 is "Not Reverse" and 1 is
                // "Reverse". With nothing selected the index is -1, which gives 0.
                return this.CtrlIndexToPara(comboBox_Chn0Reverse.SelectedIndex);
            }
        }
        /// <summary>
        /// 通道1取反：参数转换后值
        /// </summary>
        public byte Ch1_Reverse
        {
            get
            {
                // Uses the same two-entry list as channel 0, so 1 again means "Reverse".
                return this.CtrlIndexToPara(comboBox_Chn1Reverse.SelectedIndex);
            }
        }
        /// <summary>
        /// 采样深度：参数转换后值
        /// </summary>
        public byte SampDepth
        {
            get
            {
                return this.CtrlIndexToPara(comboBox_SampDepth.SelectedIndex);
            }
        }
        /// <summary>
        /// 采样时间：参数转换后值
        /// </summary>
        public byte SampleTime
        {
            get
            {
                // For example, selecting "30 ns" (position 2) returns 2. The stored value is
                // always one less than the tens of nanoseconds shown.
                return this.CtrlIndexToPara(comboBox_SampTime.SelectedIndex);
            }
        }

        /// <summary>
        /// Shared by both channel lists; reordering it would swap what 0 and 1 mean in stored
        /// parameters.
        /// </summary>
        private List<string> chnRevTxtList = new List<string>() { "Not Reverse", "Reverse" };
        private List<string> sampDepthTxtList = new List<string>() { "5X", "3X" };
        /// <summary>
        /// Sixteen entries, positions 0 to 15, in 10 ns steps.
        /// </summary>
        private List<string> sampTimeTxtList = new List<string>() { "10 ns", "20 ns", "30 ns", "40 ns", "50 ns",
            "60 ns", "70 ns", "80 ns", "90 ns", "100 ns", "110 ns", "120 ns", "130 ns", "140 ns", "150 ns", "160 ns" };

        /// <summary>
        /// 构造函数
        /// </summary>
        public IRLink2ENCConfigView(List<MelraLia.M_IR_MOD_PARAM> moduleList)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the combo boxes this method fills.
            this.InitialControles(moduleList);
        }

        /// <summary>
        /// 根据获取到的配置数据初始化控件
        /// </summary>
        /// <param name="moduleList">根据IRPU的UUID从数据表中查询获取到的配置数据</param>
        private void InitialControles(List<MelraLia.M_IR_MOD_PARAM> moduleList)
        {
            // Clearing first keeps the lists from gaining duplicate entries if this runs again.
            comboBox_Chn0Reverse.Items.Clear();
            comboBox_Chn1Reverse.Items.Clear();
            comboBox_SampDepth.Items.Clear();
            comboBox_SampTime.Items.Clear();

            foreach (string item in this.chnRevTxtList)
            {
                this.comboBox_Chn0Reverse.Items.Add(item);
                this.comboBox_Chn1Reverse.Items.Add(item);
            }

            foreach (string item in this.sampDepthTxtList)
            {
                this.comboBox_SampDepth.Items.Add(item);
            }

            foreach (string item in this.sampTimeTxtList)
            {
                this.comboBox_SampTime.Items.Add(item);
            }

            // With no module data every list stays unselected, so each getter returns 0.
            if ((moduleList == null) || (moduleList.Count < 1))
            {
            }
            else
            {
                // Only the first module is read. A byte never gives a negative index, so only the
                // upper bound is checked. A samptime of 16 or more, or a sampdepth of 2 or more,
                // leaves that list unselected instead of setting an out-of-range index.
                if (comboBox_Chn0Reverse.Items.Count > this.ParaToCtrlIndex(moduleList[0].ENCParam.ch0reverse))
                {
                    comboBox_Chn0Reverse.SelectedIndex = this.ParaToCtrlIndex(moduleList[0].ENCParam.ch0reverse);
                }
                if (comboBox_Chn1Reverse.Items.Count > this.ParaToCtrlIndex(moduleList[0].ENCParam.ch1reverse))
                {
                    comboBox_Chn1Reverse.SelectedIndex = this.ParaToCtrlIndex(moduleList[0].ENCParam.ch1reverse);
                }
                if (comboBox_SampDepth.Items.Count > this.ParaToCtrlIndex(moduleList[0].ENCParam.sampdepth))
                {
                    comboBox_SampDepth.SelectedIndex = this.ParaToCtrlIndex(moduleList[0].ENCParam.sampdepth);
                }
                if (comboBox_SampTime.Items.Count > this.ParaToCtrlIndex(moduleList[0].ENCParam.samptime))
                {
                    comboBox_SampTime.SelectedIndex = this.ParaToCtrlIndex(moduleList[0].ENCParam.samptime);
                }
            }
        }

        /// <summary>
        /// 控件索引 转为 参数
        /// </summary>
        /// <param name="ctrlIndex"></param>
        /// <returns></returns>
        private byte CtrlIndexToPara(int ctrlIndex)
        {
            // No selection (-1) gives 0, the first choice, as the other module dialogs do.
            byte result = Convert.ToByte(Math.Max(ctrlIndex, 0));
            return result;
        }

        /// <summary>
        /// 参数 转为 控件索引
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        private int ParaToCtrlIndex(byte para)
        {
            // Widening a byte cannot fail and gives a value from 0 to 255.
            int result = Convert.ToInt32(para);
            return result;
        }
    }
}
