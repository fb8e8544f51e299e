/*
 * Carries the identity of a plugin window as DocumentInfo: a name, a display title, keywords and
 * an id, copied from a PluginParamsItem or set directly.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.PluginManager
{
    /// <summary>
    /// 用于插件窗体的标识信息
    /// </summary>
    public class Plugin : DocumentInfo
    {
        /// <summary>
        /// 插件唯一标识符
        /// </summary>
        public string PluginName { set; get; }
        /// <summary>
        /// 插件在软件中左侧树结构中显示的名称也是插件窗体显示在选项卡控件中的标题名称
        /// </summary>
        public string PluginText { set; get; }
        public string KeyWords { set; get; }
        public string PluginId { set; get; }
        /// <summary>
        /// Maps ViewName to PluginName and Name to PluginText, so the window title comes from the
        /// plugin's Name field.
        /// </summary>
        public Plugin(PluginParamsItem plugin)
        {
            PluginName = plugin.ViewName;
            PluginText = plugin.Name;
            KeyWords = plugin.KeyWords;
            PluginId = plugin.Id;
        }

        /// <summary>
        /// Lets callers set only some fields, as PluginDocumentView does with an object
        /// initializer.
        /// </summary>
        public Plugin()
        {
        }
    }
}
