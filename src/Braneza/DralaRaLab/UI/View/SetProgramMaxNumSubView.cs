/*
 * Holds the program-count choice as two radio buttons and maps them to and from the counts 24 and
 * 256 through ProgramNum, copying the chosen option's text into the current-value label. A hosting
 * view reads and writes ProgramNum. InitControlItems registers both radios with the Controller for
 * USER_MANAGE mode, so Controller should be assigned before it runs.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public partial class SetProgramMaxNumSubView : UserControl
    {
        const ushort PROGRAMNUM_DEFALUT = 24;
        const ushort PROGRAMNUM_EXTEND = 256;

        public Controller Controller { get; set; }
        public List<ControlItemShowStrategy> ListControlItem = new List<ControlItemShowStrategy>();
        public SetProgramMaxNumSubView()
        {
            InitializeComponent();
        }
        

        public ushort ProgramNum
        {
            get
            {
                // If neither radio is checked the getter still returns 24, so reading back after
                // an unknown value was set yields the default count.
                if (radioNumDefault.Checked)
                {
                    return PROGRAMNUM_DEFALUT;
                }
                else if (radioNumExtend.Checked)
                {
                    return PROGRAMNUM_EXTEND;
                }
                return PROGRAMNUM_DEFALUT;
                
            }
            set
            {
                // Only 24 and 256 select a radio. Any other value, such as 100, clears both radios
                // and shows the unknown text.
                switch(value)
                {
                    case PROGRAMNUM_DEFALUT:                       
                        radioNumDefault.Checked = true;   
                        labelCurNum.Text = radioNumDefault.Text;
                        break;
                    case PROGRAMNUM_EXTEND:
                        radioNumExtend.Checked = true;
                        labelCurNum.Text = radioNumExtend.Text;
                        break;
                    default:
                        radioNumDefault.Checked = false;
                        radioNumExtend.Checked = false;
                        labelCurNum.Text = DTOTools.GTR("未知");
                        break;
                }
            }
        }
        
    
        public void InitControlItems()
        {
            // Each call appends two more entries, and each entry gets the Controller assigned at
            // the time of the call.
            ListControlItem.Add(new ControlItemShowStrategy(radioNumDefault, Controller, ControlItemShowStrategy.Type.Enble) { UserMode= MelraLia.M_EUSER_MODE.USER_MANAGE });
            ListControlItem.Add(new ControlItemShowStrategy(radioNumExtend, Controller, ControlItemShowStrategy.Type.Enble) { UserMode = MelraLia.M_EUSER_MODE.USER_MANAGE });
        }       
    }
}
