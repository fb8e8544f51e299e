/*
 * Shows a robot arm's offset mode as a pair of radio buttons and a "current" label, and records
 * which radio buttons are gated by user mode. Callers read the chosen mode from the radios through
 * ArmOffsetMode. Writes to ArmOffsetMode and ArmOffsetRadioVisible are posted to the
 * synchronization context captured at construction. The control must therefore be built on the UI
 * thread.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class ArmOffsetModeSubView : System.Windows.Forms.UserControl
    {
        public SynchronizationContext SyncContext { get; private set; }

        public Braneza.DralaRaLab.BLL.ControllerManager.Controller Controller { get; set; }



        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();

        public ArmOffsetModeSubView()
        {
            InitializeComponent();
            // This is captured here, so a view created on a thread without a context leaves it
            // null, and the setters below then fail when they post.
            SyncContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// These are the only two mode values the radios represent; any other byte is treated as
        /// unknown.
        /// </summary>
        const byte ARMOFFSETMODE0 = 0;
        const byte ARMOFFSETMODE1 = 1;

        /// <summary>
        ///     获取或设置选中项
        /// </summary>
        public byte ArmOffsetMode
        {
            get
            {
                byte value = 0;
                // If neither radio is checked, this also returns 0, so an unknown mode reads back
                // the same as mode 0.
                if (this.ArmOffsetMode0Radio.Checked)
                    value = ARMOFFSETMODE0;
                else if (this.ArmOffsetMode1Radio.Checked)
                    value = ARMOFFSETMODE1;
                return value;
            }
            set
            {
                // Post is asynchronous, so a read right after a write may still see the previous
                // radio state.
                this.SyncContext.Post((state) =>
                {
                    switch (value)
                    {
                        case ARMOFFSETMODE0:
                            this.ArmOffsetMode0Radio.Checked = true;
                            this.CurrentArmOffsetModeLabel.Text = ArmOffsetMode0Radio.Text;
                            break;
                        case ARMOFFSETMODE1:
                            this.ArmOffsetMode1Radio.Checked = true;
                            this.CurrentArmOffsetModeLabel.Text = ArmOffsetMode1Radio.Text;
                            break;
                        default:
                            // For values other than 0 or 1, both radios are cleared and the label
                            // shows the same placeholder the designer starts with.
                            this.ArmOffsetMode0Radio.Checked = false;
                            this.ArmOffsetMode1Radio.Checked = false;
                            this.CurrentArmOffsetModeLabel.Text = DTO.Core.DTOTools.GTR("未知");
                            break;
                    }
                }, null);
            }

        }

        public bool ArmOffsetRadioVisible { set => this.SyncContext.Post(v => ArmOffsetModeRadioGroup.Visible = value, null); }

        public void InitControlItems()
        {
            // Controller is read at call time, so set it before calling this; calling it again
            // adds duplicate entries.
            ListControlItem.Add(new ControlItemShowStrategy(ArmOffsetMode0Radio, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_FACTORY });
            ListControlItem.Add(new ControlItemShowStrategy(ArmOffsetMode1Radio, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_FACTORY });
        }

    }
}
