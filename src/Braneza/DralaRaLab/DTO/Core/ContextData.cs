/*
 * Holds one right-click menu entry: its inherited control state, a command name, child entries
 * keyed by string for direct lookup, and an executor.
 */
using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// 右键菜单
    /// </summary>
    public class ContextData : ControlState
    {
        public ContextData()
        {
            base.Enable = true;
            base.Visible = true;
        }

        /// <summary>
        /// Copies the state and command name, but the new entry shares the same SubContextData
        /// dictionary as the source and leaves Executor null.
        /// </summary>
        public ContextData(ContextData context)
        {
            base.Visible = context.Visible;
            base.Enable = context.Enable;
            base.ImageIndex = context.ImageIndex;
            base.Name = context.Name;
            this.CmdName = context.CmdName;
            this.SubContextData = context.SubContextData;
        }
        /// <summary>
        /// 每个命令有命令名称
        /// </summary>
        public string CmdName { get; set; }

        /// <summary>
        /// O(1)查找子菜单
        /// </summary>
        public Dictionary<string, ContextData> SubContextData { get; set; }

        public IContextExecutor Executor { get; set; }
        
    }
}
