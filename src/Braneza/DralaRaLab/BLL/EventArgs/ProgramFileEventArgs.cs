/*
 * Event data holding one program file, assigned by the constructor and read-only to handlers
 * through the private setter.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class ProgramFileEventArgs : System.EventArgs
    {
        /// <summary>
        /// 程序文件
        /// </summary>
        public ProgramFile ProgramFile { get; private set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="programFile">程序文件</param>
        public ProgramFileEventArgs(ProgramFile programFile)
        {
            ProgramFile = programFile;
        }
    }
}
