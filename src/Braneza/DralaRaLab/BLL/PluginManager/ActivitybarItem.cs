/*
 * Plain data shapes for an activity bar entry: one view-container string and a list of views, each
 * view adding an icon string to the Id and Name it inherits.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    public class ActivitybarItem 
    {
        public string ViewContainers { set; get; }
        public List<ViewsItem> Views { set; get; }
    }

    public class ViewsItem : ItemBase
    {
        public string ViewIco { set; get; }
    }
}
