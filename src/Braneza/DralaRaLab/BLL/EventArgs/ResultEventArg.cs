using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    /// <summary>
    /// Has no constructor and all setters are public, so a handler can fill in the result for the
    /// raiser to read back afterwards.
    /// </summary>
    public class ResultEventArg : System.EventArgs
    {
        /// <summary>
        /// 结果
        /// </summary>
        public bool ResultBool { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        public int ResultInt { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        public string Info { get; set; }
    }
}
