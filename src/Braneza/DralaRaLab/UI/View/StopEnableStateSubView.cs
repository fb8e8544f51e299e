/*
 * Presents the remote stop-button strategy as two radio buttons and converts between them and
 * MStopEnableState values through State. It copies the chosen radio's text into the current-mode
 * label. InitControlItems registers both radios with the Controller, requiring USER_MANAGE mode
 * and control authority, with Debugging and RepeatMode set to false, so Controller should be
 * assigned first.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using MelraLia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class StopEnableStateSubView : UserControl
    {
        public Controller Controller { get; set; }
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();
        public StopEnableStateSubView()
        {
            InitializeComponent();
        }

        public MelraLia.MStopEnableState State
        {
            get
            {
                // A checked radio maps back to ENABLE or DISENABLE. If neither is checked, for
                // example after an unknown value was set, the getter reports
                // STOP_ENABLE_STATE_UNKNOWN rather than a default.
                if (radioEnable.Checked)
                {
                    return MStopEnableState.ENABLE;
                }
                else if (radioDisable.Checked)
                {
                    return MStopEnableState.DISENABLE;
                }
                else
                {
                    return MStopEnableState.STOP_ENABLE_STATE_UNKNOWN;
                }
            }
            // Any value other than the two known states, including STOP_ENABLE_STATE_UNKNOWN, clears both
            // radios.
            set
            {
                switch(value)
                {
                    case MStopEnableState.ENABLE:
                        radioEnable.Checked = true;
                        // The label shows the radio's own text, so it follows whatever text the
                        // designer gave that radio.
                        labelCurMode.Text = radioEnable.Text;
                        break;
                    case MStopEnableState.DISENABLE:
                        radioDisable.Checked = true;
                        labelCurMode.Text = radioDisable.Text;
                        break;
                    default:
                        radioEnable.Checked = false;
                        radioDisable.Checked = false;
                        labelCurMode.Text = "未知";
                        break;
                }
            }
        }
        
    
        public void InitControlItems()
        {
            // Each call appends two more entries to the list.
            ListControlItem.Add(new ControlItemShowStrategy(radioEnable, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE, CtrlAuthority =true,Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(radioDisable, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE, CtrlAuthority = true, Debugging = false, RepeatMode = false });
        }       
    }
}
