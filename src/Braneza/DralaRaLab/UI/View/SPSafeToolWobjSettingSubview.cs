using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.UI.View
{
    /// <summary>
    /// The data panel of the safety tool page: how the safety tool is chosen (by the five tool
    /// selection outputs, or one fixed tool), the fixed tool's number and the output number of
    /// each selection bit (-1: not configured). Each change goes into the presenter's parameters
    /// and through BaseView.PresenterSpe.WriteData at once, like the other safety pages.
    /// </summary>
    public class SPSafeToolWobjSettingSubview : UserControl
    {
        private const int DoCount = 5;
        private const int ToolCount = 16;

        private readonly SPSafeToolWobjSettingView BaseView;
        private readonly ComboBoxEdit _modeCombo = new ComboBoxEdit();
        private readonly ComboBoxEdit _fixedToolCombo = new ComboBoxEdit();
        private readonly SpinEdit[] _doEdits = new SpinEdit[DoCount];
        private bool _updating;

        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }

        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        public SPSafeToolWobjSettingSubview(SPSafeToolWobjSettingView baseView)
        {
            BaseView = baseView;
            Dock = DockStyle.Fill;
            _modeCombo.Properties.Items.AddRange(new object[] { DTOTools.GTR("I/O选择"), DTOTools.GTR("固定工具") });
            _modeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            for (int i = 0; i < ToolCount; i++)
                _fixedToolCombo.Properties.Items.Add(string.Format("Tool[{0}]", i));
            _fixedToolCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            AddRow(DTOTools.GTR("安全工具模式"), _modeCombo, 10);
            AddRow(DTOTools.GTR("固定工具号"), _fixedToolCombo, 40);
            for (int i = 0; i < DoCount; i++)
            {
                _doEdits[i] = new SpinEdit();
                _doEdits[i].Properties.MinValue = -1;
                _doEdits[i].Properties.MaxValue = short.MaxValue;
                _doEdits[i].Properties.IsFloatValue = false;
                AddRow(string.Format("Bit{0} DO", i), _doEdits[i], 80 + i * 30);
                _doEdits[i].EditValueChanged += OnChanged;
            }
            _modeCombo.SelectedIndexChanged += OnChanged;
            _fixedToolCombo.SelectedIndexChanged += OnChanged;
        }

        private void AddRow(string caption, Control editor, int y)
        {
            Controls.Add(new LabelControl { Text = caption, Location = new Point(20, y + 3) });
            editor.Location = new Point(180, y);
            editor.Size = new Size(200, 20);
            Controls.Add(editor);
        }

        /// <summary>
        /// The editors are enabled by the controller's state (control authority).
        /// </summary>
        public void InitControlItems()
        {
            ListControlItem.Clear();
            var editors = new List<Control> { _modeCombo, _fixedToolCombo };
            editors.AddRange(_doEdits);
            foreach (var editor in editors)
                ListControlItem.Add(new ControlItemShowStrategy(editor, Controller, ControlItemShowStrategy.Type.Enble) { CtrlAuthority = true });
        }

        /// <summary>
        /// Shows the presenter's safety tool parameters.
        /// </summary>
        public void UpdateDataToView()
        {
            var para = BaseView.PresenterSpe.SafeToolModePara;
            _updating = true;
            try
            {
                _modeCombo.SelectedIndex = para.SafeToolMode;
                _fixedToolCombo.SelectedIndex = para.FixedSafeToolNo;
                for (int i = 0; i < DoCount; i++)
                    _doEdits[i].Value = para.DoNo[i];
            }
            finally
            {
                _updating = false;
            }
        }

        private void OnChanged(object sender, EventArgs e)
        {
            if (_updating) return;
            var para = BaseView.PresenterSpe.SafeToolModePara;
            if (_modeCombo.SelectedIndex >= 0)
                para.SafeToolMode = (ushort)_modeCombo.SelectedIndex;
            if (_fixedToolCombo.SelectedIndex >= 0)
                para.FixedSafeToolNo = (ushort)_fixedToolCombo.SelectedIndex;
            for (int i = 0; i < DoCount; i++)
                para.DoNo[i] = (short)_doEdits[i].Value;
            BaseView.PresenterSpe.WriteData();
        }
    }
}
