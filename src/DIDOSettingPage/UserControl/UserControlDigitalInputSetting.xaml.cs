/*
 * Code-behind for a digital-input row that binds to its own properties. Init labels the row,
 * stores a function address and a logic address, and loads the option list for each address from a
 * PageView. It copies each address's items into a binding list, selects the first logic item, and
 * picks the function item that matches SelVal.
 */
using InoFunctionDiagramControl.Interface;
using InoFunctionDiagramControl.View;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DIDOSettingPage.UserControl
{
    /// <summary>
    /// UserControlDigitalInputSetting.xaml 的交互逻辑
    /// </summary>
    public partial class UserControlDigitalInputSetting : DIDOBase
    {
        public UserControlDigitalInputSetting()
        {
            InitializeComponent();
            // Makes the control its own binding source, so bindings resolve against its own
            // properties.
            this.DataContext = this;
        }

        public void Init(string strName, int iFunAddr, int iLogicAddr, PageView pageView)
        {
            DIName.Content = strName;
            this.FuncAddr = iFunAddr;
            this.LogicAddr = iLogicAddr;

            // With no PageView, only the label and the two addresses are set, and the lists and
            // selections keep the values they already had.
            if (pageView != null)
            {
                var functions = new System.ComponentModel.BindingList<VariableItem_Iner>();
                VarInfoFunciton = pageView.GetVarInfo(FuncAddr);
                if (VarInfoFunciton != null)
                {
                    for (int i = 0; i < VarInfoFunciton.Items.Count; i++)
                    {
                        functions.Add(VarInfoFunciton.Items[i]);
                    }
                    DIDOFunctions = functions;
                }

                var logics = new System.ComponentModel.BindingList<VariableItem_Iner>();
                VarInfoLogic = pageView.GetVarInfo(LogicAddr);
                if (VarInfoLogic != null)
                {
                    for (int j = 0; j < VarInfoLogic.Items.Count; j++)
                    {
                        logics.Add(VarInfoLogic.Items[j]);
                    }
                    DIDOLogic = logics;
                    if (DIDOLogic.Count != 0)
                    {
                        SelectLogic = DIDOLogic[0];
                    }
                }

                if (DIDOFunctions != null)
                {
                    // Find returns the first item whose ItemVal equals SelVal, or null if none
                    // does, so SelectFunction can end up null.
                    var picked_value = DIDOFunctions.ToList<VariableItem_Iner>()
                        .Find(obj => obj.ItemVal == SelVal);
                    SelectFunction = picked_value;
                }
            }
        }
    }
}
