using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    /// <summary>
    /// Carries one inserted character, set once by the constructor and read-only to handlers.
    /// </summary>
    public class CharInsertedEventArgs : System.EventArgs
    {
        /// <summary>
        /// 输入的字符
        /// </summary>
        public int Char { get; private set; }
        /// <summary>
        /// 带输入的字符
        /// </summary>
        /// <param name="ch">字符</param>
        public CharInsertedEventArgs(int ch)
        {
            // Stored as an int code, not a char, so any value the editor reports passes through
            // unconverted.
            Char = ch;
        }
    }
}
