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

        /// <summary>
        /// With neither radio checked, the getter returns M_UNKNOWN_STATE. An unknown value from
        /// the setter therefore reads back as unknown.
        /// </summary>
        public MelraLia.MStopEnableState State
        {
            get
            {
                if (radioEnable.Checked)
                {
                    return MStopEnableState.M_ENABLED_AFTER_STOP;
                }
                else if (radioDisable.Checked)
                {
                    return MStopEnableState.M_DISABLED_AFTER_STOP;
                }
                else
                {
                    return MStopEnableState.M_UNKNOWN_STATE;
                }
            }
            // Any value other than the two known states, including M_UNKNOWN_STATE, clears both
            // radios.
            set
            {
                switch(value)
                {
                    case MStopEnableState.M_ENABLED_AFTER_STOP:
                        radioEnable.Checked = true;
                        labelCurMode.Text = radioEnable.Text;
                        break;
                    case MStopEnableState.M_DISABLED_AFTER_STOP:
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
        
    
        /// <summary>
        /// Each strategy takes Controller when it is created, so Controller must be set first. Both
        /// radios need advanced mode and control authority, and they need debugging and repeat mode
        /// to be off.
        /// </summary>
        public void InitControlItems()
        {
            ListControlItem.Add(new ControlItemShowStrategy(radioEnable, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.M_USER_MODE_ADVANCED, CtrlAuthority =true,Debugging = false, RepeatMode = false });
            ListControlItem.Add(new ControlItemShowStrategy(radioDisable, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.M_USER_MODE_ADVANCED, CtrlAuthority = true, Debugging = false, RepeatMode = false });
        }       
    }
}
