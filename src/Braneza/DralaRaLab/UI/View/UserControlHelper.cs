/*
 * Keeps a process-wide static list of container controls and looks entries up by Name or by exact
 * type. AddForm ignores a control whose Name is already registered, and DeleteForm removes the
 * first match by name. The finders return the first entry of the requested type, or null.
 * GetParameterSettingsView walks up a control's parent chain.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.View
{
    public class UserControlHelper
    {
        public static List<ContainerControl> formLists = new List<ContainerControl>();
        public static void AddForm(ContainerControl control)
        {
            // Names decide uniqueness, so a second control with an already registered Name is
            // dropped even if it is a different instance.
            if(formLists.Where(f => f.Name == control.Name).FirstOrDefault() == null)
            {
                formLists.Add(control);
            }
        }
        public static void DeleteForm(string name)
        {
            ContainerControl containerControl = formLists.Where(f => f.Name == name).FirstOrDefault();
            if(containerControl != null)
            {
                formLists.Remove(containerControl);
            }
        }
        public static void DeleteAllForm()
        {
            formLists.Clear();

        }
        public static NetworkConfigForm FindNetworkConfigForm()
        {
            NetworkConfigForm networkConfigForm = null;
            foreach (ContainerControl item in formLists)
            {
                // This is an exact type comparison, so a subclass of NetworkConfigForm is not
                // matched.
                if (typeof(NetworkConfigForm) == item.GetType())
                {
                    networkConfigForm = item as NetworkConfigForm;
                    break;
                }
            }
            return networkConfigForm;
        }
        public static NwCfgView FindNwCfgView()
        {
            NwCfgView nwCfgView = null;
            foreach (ContainerControl item in formLists)
            {
                if (typeof(NwCfgView) == item.GetType())
                {
                    nwCfgView = item as NwCfgView;
                    break;
                }
            }
            return nwCfgView;
        }
        /// <summary>
        /// 查控件的父级窗口为  ParameterSettingsView
        /// </summary>
        /// <param name="control">指定的控件</param>
        /// <returns>ParameterSettingsView</returns>
        public static ParameterSettingsView GetParameterSettingsView(Control control)
        {
            if (control == null) return null;
            ParameterSettingsView parameter = control as ParameterSettingsView;
            if (parameter == null)
            {
                // Recurses through Parent until a ParameterSettingsView is found or the top is
                // reached. At the top, Parent is null, so null is returned.
                return GetParameterSettingsView(control.Parent);
            }
            return parameter;
        }
    }
}
