/*
 * Operation view that redeclares the key-press suppressor, hiding the inherited one with identical
 * behaviour.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace Braneza.DralaRaLab.BLL.PluginManager.Framework
{
    public class ParamChildView : OperationView
    {
        protected void OnCmb_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
