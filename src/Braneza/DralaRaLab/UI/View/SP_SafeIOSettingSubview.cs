using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The data panel of the safety I/O page: the function of each of the eight safety inputs and
    /// five safety outputs (a function taken by one input is not offered to the others), the
    /// states reported by the two MCUs, the input trigger value and the relay response time. A
    /// changed choice goes to the presenter at once, which checks it and sets it on the controller.
    /// </summary>
    public class SP_SafeIOSettingSubview : UserControl
    {
        private const int DiCount = 8;
        private const int DoCount = 5;

        private readonly SP_SafeIOSettingView BaseView;
        private readonly ComboBoxEdit[] _diCombos = new ComboBoxEdit[DiCount];
        private readonly ComboBoxEdit[] _doCombos = new ComboBoxEdit[DoCount];
        private readonly LabelControl[] _diStates = new LabelControl[DiCount];
        private readonly LabelControl[] _doStates = new LabelControl[DoCount];
        private readonly TextEdit _triggerEdit = new TextEdit();
        private readonly TextEdit _relayTimeEdit = new TextEdit();
        private bool _refreshing;

        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        /// <summary>
        /// The editors follow the controller's state.
        /// </summary>
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        public SP_SafeIOSettingSubview(SP_SafeIOSettingView baseView)
        {
            BaseView = baseView;
            Dock = DockStyle.Fill;
            AutoScroll = true;
            int y = 10;
            for (int i = 0; i < DiCount; i++, y += 30)
                AddRow("DI" + (i + 1), _diCombos[i] = NewCombo(), _diStates[i] = new LabelControl(), y, DiChanged);
            y += 10;
            for (int i = 0; i < DoCount; i++, y += 30)
                AddRow("DO" + (i + 1), _doCombos[i] = NewCombo(), _doStates[i] = new LabelControl(), y, DoChanged);
            y += 10;
            AddRow(DTOTools.GTR("输入触发"), _triggerEdit, null, y, null);
            AddRow(DTOTools.GTR("继电器响应时间") + "(ms)", _relayTimeEdit, null, y + 30, null);
            foreach (var edit in new[] { _triggerEdit, _relayTimeEdit })
            {
                edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                edit.Properties.Mask.EditMask = "d";
            }
            _triggerEdit.Validated += (sender, e) =>
            {
                if (!_refreshing && uint.TryParse(_triggerEdit.Text, out uint trigger))
                    BaseView.PresenterSpe.SetDITrigger(trigger);
            };
            _relayTimeEdit.Validated += (sender, e) =>
            {
                if (!_refreshing && ushort.TryParse(_relayTimeEdit.Text, out ushort time))
                    BaseView.PresenterSpe.SetRelayResponseTime(time);
            };
            foreach (Control control in _diCombos.Concat<Control>(_doCombos).Concat(new[] { _triggerEdit, _relayTimeEdit }))
                ListControlItem.Add(new ControlItemShowStrategy(control, BaseView.PresenterSpe.Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true });
        }

        private static ComboBoxEdit NewCombo()
        {
            var combo = new ComboBoxEdit();
            combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            return combo;
        }

        private void AddRow(string caption, Control editor, LabelControl state, int y, EventHandler changed)
        {
            Controls.Add(new LabelControl { Text = caption, Location = new Point(20, y + 3) });
            editor.Location = new Point(180, y);
            editor.Size = new Size(220, 20);
            Controls.Add(editor);
            if (state != null)
            {
                state.Location = new Point(420, y + 3);
                Controls.Add(state);
            }
            if (changed != null)
                ((ComboBoxEdit)editor).SelectedIndexChanged += changed;
        }

        private void DiChanged(object sender, EventArgs e)
        {
            if (_refreshing) return;
            var presenter = BaseView.PresenterSpe;
            var items = _diCombos.Select(c => presenter.Comb_DI_Dict_Re.TryGetValue(c.Text, out var item) ? item : MSafeIOCfgItem.SIOC_NONE).ToList();
            presenter.SetCombboxItems_DI(ref items);
            items = presenter.DI_para.DI.Select(d => (MSafeIOCfgItem)d.u8Attr).ToList();
            presenter.Reload_Available_CombboxItems_DI(ref items);
            RefreshTail();
        }

        private void DoChanged(object sender, EventArgs e)
        {
            if (_refreshing) return;
            var presenter = BaseView.PresenterSpe;
            var items = _doCombos.Select(c => presenter.Comb_DO_Dict_Re.TryGetValue(c.Text, out var item) ? item : MSafeIOCfgItem.SIOC_NONE).ToList();
            presenter.SetCombboxItems_DO(ref items);
            items = presenter.DO_para.DO.Select(d => (MSafeIOCfgItem)d.u8Attr).ToList();
            presenter.Reload_Available_CombboxItems_DO(ref items);
            RefreshTail();
        }

        /// <summary>
        /// Shows what the presenter holds: each selector offers its available functions with the
        /// current one chosen, and the trigger and relay time values.
        /// </summary>
        public void RefreshTail()
        {
            var presenter = BaseView.PresenterSpe;
            _refreshing = true;
            try
            {
                for (int i = 0; i < DiCount; i++)
                    Fill(_diCombos[i], presenter.Combs_DI_availa[i], presenter.Comb_DI_Dict, (MSafeIOCfgItem)presenter.DI_para.DI[i].u8Attr);
                for (int i = 0; i < DoCount; i++)
                    Fill(_doCombos[i], presenter.Combs_DO_availa[i], presenter.Comb_DO_Dict, (MSafeIOCfgItem)presenter.DO_para.DO[i].u8Attr);
                _triggerEdit.Text = presenter.DITrigger.ToString();
                _relayTimeEdit.Text = presenter.RelayResponseTime.ToString();
            }
            finally
            {
                _refreshing = false;
            }
        }

        private static void Fill(ComboBoxEdit combo, List<MSafeIOCfgItem> available, Dictionary<MSafeIOCfgItem, string> names, MSafeIOCfgItem current)
        {
            combo.Properties.Items.Clear();
            foreach (var item in available)
                if (names.TryGetValue(item, out var name))
                    combo.Properties.Items.Add(name);
            combo.Text = names.TryGetValue(current, out var text) ? text : "NULL";
        }

        /// <summary>
        /// Shows the live input and output states of the two MCUs (A/B).
        /// </summary>
        public void UpdateIOSignal(MelraLia.M_S_SAFEIO safeIO)
        {
            if (safeIO == null) return;
            for (int i = 0; i < DiCount && i < safeIO.DI.Length; i++)
                _diStates[i].Text = string.Format("A:{0} B:{1}", safeIO.DI[i].u8AMcuValue, safeIO.DI[i].u8BMcuValue);
            for (int i = 0; i < DoCount && i < safeIO.DO.Length; i++)
                _doStates[i].Text = string.Format("A:{0} B:{1}", safeIO.DO[i].u8AMcuValue, safeIO.DO[i].u8BMcuValue);
        }
    }
}
