using System.Collections.Generic;

namespace Braneza.DralaRaLab.DTO.Core
{
    /// <summary>
    /// An entry of a context menu (the code editor's): its caption, what it runs and its sub-entries.
    /// </summary>
    public class MenuItem
    {
        public string Name { get; set; }

        public IExecutor Executor { get; set; }

        public bool Visible { get; set; } = true;

        public bool Enable { get; set; } = true;

        public MenuItem Parent { get; set; }

        public IList<MenuItem> SubItems { get; } = new List<MenuItem>();
    }
}
