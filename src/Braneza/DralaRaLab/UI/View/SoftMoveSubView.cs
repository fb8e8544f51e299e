/*
 * Shows one soft-move parameter set and converts between its controls and an M_SoftMovePara value.
 * GetSoftMoveParaFromView reads the controls into a new struct, and SetSoftMoveParaFromView writes
 * a struct back. Both depend on the order of the combo items, a +1/-1 shift on the reference
 * frame, and two index-to-percentage maps for the ratios. Changing the mode re-reads the set from
 * the presenter, refreshes the ratio combos and swaps the visible ratio panel. Changing the set
 * number, or loading the view, calls the presenter's RefreshData, and range edits are checked on
 * Validating.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SoftMoveSubView : UserControl
    {
        /// <summary>
        /// xml与界面的下拉比率的对照取值
        /// </summary>
        readonly Dictionary<int, short> indexToRatioMap = new Dictionary<int, short>() {
                { 0,0 },
                { 1,1 },
                { 2,25 },
                { 3, 50 },
                { 4,75 },
                { 5,100},
            };

        /// <summary>
        /// xml与界面的下拉比率的对照取值
        /// </summary>
        readonly Dictionary<int, short> indexToRatioDecareMap = new Dictionary<int, short>() {
                { 0,0 },
                { 1,100 },
            };

        /// <summary>
        /// Set once in the constructor; every data read, refresh and range check in this view goes
        /// through it.
        /// </summary>
        readonly Presenter.SoftMovePresenter _presenter = null;

        public SoftMoveSubView(Presenter.SoftMovePresenter presenter)
        {
            // Assigned before InitializeComponent, which wires the mode handler that dereferences
            // it, so the field is already set if that handler runs.
            _presenter = presenter;
            InitializeComponent();

            // Item order matters, because the get and set methods treat SelectedIndex as the
            // stored value; for example the third frame entry is index 2 and is stored as
            // i16RefCoor 3.
            comboxSoftMoveMode.EditValue = UITools.GTR("笛卡尔");
            comboxSoftMoveParaIndex.EditValue = UITools.GTR("参数0");
            comboxRefCoor.EditValue = UITools.GTR("世界坐标系");
            this.comboxRefCoor.Properties.Items.AddRange(new object[] {
            UITools.GTR("世界坐标系"),
            UITools.GTR("工具坐标系"),
            UITools.GTR("工件坐标系"),});

            this.comboxSoftMoveMode.Properties.Items.AddRange(new object[] {
            UITools.GTR("关节"),
            UITools.GTR("笛卡尔"),});

            // Sixteen entries, so a selected set number is 0 to 15, which GetParaIndexFromView
            // returns as is.
            this.comboxSoftMoveParaIndex.Properties.Items.AddRange(new object[] {
            UITools.GTR("参数0"),
            UITools.GTR("参数1"),
            UITools.GTR("参数2"),
            UITools.GTR("参数3"),
            UITools.GTR("参数4"),
            UITools.GTR("参数5"),
            UITools.GTR("参数6"),
            UITools.GTR("参数7"),
            UITools.GTR("参数8"),
            UITools.GTR("参数9"),
            UITools.GTR("参数10"),
            UITools.GTR("参数11"),
            UITools.GTR("参数12"),
            UITools.GTR("参数13"),
            UITools.GTR("参数14"),
            UITools.GTR("参数15"),});
        }

        public void ViewShowRefresh()
        {
        }

        /// <summary>
        /// Reverse lookup that returns the first key whose value equals value, or -1 when none
        /// does. For example, 25 in indexToRatioMap gives 2, while 30 gives -1, which callers
        /// assign straight to SelectedIndex.
        /// </summary>
        int ValueFindKey(Dictionary<int, short> srcMap, short value)
        {
            foreach (KeyValuePair<int, short> item in srcMap)
            {
                if (item.Value.Equals(value))
                {
                    return item.Key;
                }
            }

            return -1;
        }

        /// <summary>
        /// Builds a new struct from the current controls. The switch becomes 1 or 0, the mode is
        /// the combo index, and each ratio combo index becomes a percentage through its map; for
        /// example, joint index 3 becomes 50 and Cartesian index 1 becomes 100. Each ratio combo
        /// needs a selected index that is a key in its map, or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        public MelraLia.M_SoftMovePara GetSoftMoveParaFromView()
        {
            MelraLia.M_SoftMovePara param = new MelraLia.M_SoftMovePara();
            param.i16Switch = (short)(toggleSwitch1.IsOn ? 1 : 0);
            param.i16Mode = (short)(comboxSoftMoveMode.SelectedIndex);
            int offset = 1;
            // Stored frame numbers are one above the combo index: index 0 is stored as 1, and
            // index 2 as 3.
            param.i16RefCoor = (short)(comboxRefCoor.SelectedIndex + offset);
            param.f32OperatRangeX = (float)Convert.ToDouble(EditActionXDir.EditValue.ToString());
            param.f32OperatRangeY = (float)Convert.ToDouble(EditActionYDir.EditValue.ToString());
            param.f32OperatRangeZ = (float)Convert.ToDouble(EditActionZDir.EditValue.ToString());
            param.i16CartSoftMoveRatio[0] = indexToRatioDecareMap[ComboxRatioXDir.SelectedIndex];
            param.i16CartSoftMoveRatio[1] = indexToRatioDecareMap[ComboxRatioYDir.SelectedIndex];
            param.i16CartSoftMoveRatio[2] = indexToRatioDecareMap[ComboxRatioZDir.SelectedIndex];
            param.i16CartSoftMoveRatio[3] = indexToRatioDecareMap[ComboxRatioXRDir.SelectedIndex];
            param.i16CartSoftMoveRatio[4] = indexToRatioDecareMap[ComboxRatioYRDir.SelectedIndex];
            param.i16CartSoftMoveRatio[5] = indexToRatioDecareMap[ComboxRatioZRDir.SelectedIndex];
            param.i16JointSoftMoveRatio[0] = indexToRatioMap[ComboxRatioJoint1.SelectedIndex];
            param.i16JointSoftMoveRatio[1] = indexToRatioMap[ComboxRatioJoint2.SelectedIndex];
            param.i16JointSoftMoveRatio[2] = indexToRatioMap[ComboxRatioJoint3.SelectedIndex];
            param.i16JointSoftMoveRatio[3] = indexToRatioMap[ComboxRatioJoint4.SelectedIndex];
            param.i16JointSoftMoveRatio[4] = indexToRatioMap[ComboxRatioJoint5.SelectedIndex];
            param.i16JointSoftMoveRatio[5] = indexToRatioMap[ComboxRatioJoint6.SelectedIndex];

           return param;
        }

        /// <summary>
        /// Inverse of GetSoftMoveParaFromView, with the frame shifted back down by one and the
        /// ratios mapped back to combo indices.
        /// </summary>
        public void SetSoftMoveParaFromView(MelraLia.M_SoftMovePara param)
        {
            toggleSwitch1.IsOn = (param.i16Switch == 0) ? false : true;
            // Assigning a different mode index fires comboxSoftMoveMode_SelectedIndexChanged,
            // which reloads the set from the presenter and rewrites the ratio combos. The ratio
            // lines below run afterwards, so the values from param are the ones that remain.
            comboxSoftMoveMode.SelectedIndex = param.i16Mode;
            int offset = -1;
            // A stored frame of 1 selects index 0, and a stored 0 gives index -1.
            comboxRefCoor.SelectedIndex = param.i16RefCoor + offset;
            EditActionXDir.EditValue = param.f32OperatRangeX.ToString();
            EditActionYDir.EditValue = param.f32OperatRangeY.ToString();
            EditActionZDir.EditValue = param.f32OperatRangeZ.ToString();
            ComboxRatioXDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[0]);
            ComboxRatioYDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[1]);
            ComboxRatioZDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[2]);
            ComboxRatioXRDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[3]);
            ComboxRatioYRDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[4]);
            ComboxRatioZRDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[5]);
            ComboxRatioJoint1.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[0]);
            ComboxRatioJoint2.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[1]);
            ComboxRatioJoint3.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[2]);
            ComboxRatioJoint4.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[3]);
            ComboxRatioJoint5.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[4]);
            ComboxRatioJoint6.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[5]);
        }

        /// <summary>
        /// Returns -1 when nothing is selected, since SelectedIndex is cast unchanged.
        /// </summary>
        public Int16 GetParaIndexFromView()
        {
            Int16 index = 0;
            index = (Int16)comboxSoftMoveParaIndex.SelectedIndex;
            return index;
        }

        public void SetParaIndexFromView(Int16 index)
        {
            comboxSoftMoveParaIndex.SelectedIndex = index;
        }

        /// <summary>
        /// Updates only the twelve ratio combos and leaves the switch, mode, frame and range edits
        /// as they are; the mode handler uses it so both ratio panels match the stored set.
        /// </summary>
        public void RefreshSoftFloatRatio(MelraLia.M_SoftMovePara param)
        {
            ComboxRatioXDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[0]);
            ComboxRatioYDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[1]);
            ComboxRatioZDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[2]);
            ComboxRatioXRDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[3]);
            ComboxRatioYRDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[4]);
            ComboxRatioZRDir.SelectedIndex = ValueFindKey(indexToRatioDecareMap, param.i16CartSoftMoveRatio[5]);
            ComboxRatioJoint1.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[0]);
            ComboxRatioJoint2.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[1]);
            ComboxRatioJoint3.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[2]);
            ComboxRatioJoint4.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[3]);
            ComboxRatioJoint5.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[4]);
            ComboxRatioJoint6.SelectedIndex = ValueFindKey(indexToRatioMap, param.i16JointSoftMoveRatio[5]);
        }

        private void comboxSoftMoveMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            MelraLia.M_SoftMovePara param = new MelraLia.M_SoftMovePara();
            float[] currPos;
            // Reads the set chosen in comboxSoftMoveParaIndex. The ratios are refreshed only when
            // the call returns 0; otherwise the combos keep their previous values. currPos is not
            // used here.
            int ret= _presenter.ReadSoftMoveParam(GetParaIndexFromView(), out param, out currPos, false);
            if (0 == ret)
            {
                RefreshSoftFloatRatio(param);
            }

            // Index 0, the first mode item, shows the joint ratio group; any other index,
            // including -1, shows the Cartesian panel.
            if (comboxSoftMoveMode.SelectedIndex == 0)
            {
                panelJoint.Visible = true;
                panelDecare.Visible = false;
            }
            else
            {
                panelDecare.Visible = true;
                panelJoint.Visible = false;
            }
        }

        private void comboxSoftMoveParaIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes null for both sender and arguments; what gets reloaded is decided by the
            // presenter.
            _presenter.RefreshData(null, null);
        }

        /// <summary>
        /// Only the RBTYPE_SIXR_A type can edit soft-move settings. Other types get a disabled
        /// panel and no data refresh.
        /// </summary>
        public void SoftMoveSubView_Load(object sender, EventArgs e)
        {
            MelraLia.M_RBTTYPE_E robotType = MelraLia.MController.GetInstance().GetRobotType();
            if (robotType != MelraLia.M_RBTTYPE_E.RBTYPE_SIXR_A)
            {
                panelBkground.Enabled = false;
            }
            else
            {
                panelBkground.Enabled = true;

                // Only this branch refreshes, so a disabled panel keeps its initial values, such
                // as 200 in each range edit and 0% in each ratio combo.
                _presenter.RefreshData(null, null);
            }
        }

        private void EditActionDir_Validating(object sender, CancelEventArgs e)
        {
            // Maps each range editor's control Name to the axis index 0, 1 or 2 passed to the
            // presenter; a renamed editor would make the lookup below throw KeyNotFoundException.
            Dictionary<string, int> paraIndexList = new Dictionary<string, int>() {
            {"EditActionXDir",0},{ "EditActionYDir",1 }, {"EditActionZDir",2 }
            };
            if (sender == null)
                return;
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            double value;
            // Text that is not a number cancels validation, which in WinForms keeps focus in the
            // editor until the entry is corrected.
            if (!double.TryParse(textEdit.Text, out value))
            {
                e.Cancel = true;
                return;
            }
            // The presenter decides the allowed range for that axis, and a false result cancels in
            // the same way.
            if (!_presenter.CheckActionValueValid(paraIndexList[textEdit.Name], value))
                e.Cancel = true;
        }
    }
}
