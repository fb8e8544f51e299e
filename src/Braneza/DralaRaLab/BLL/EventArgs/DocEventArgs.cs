/*
 * Event data carrying a document typed only as object, so handlers must cast it to the type they
 * expect.
 */
using System;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class DocEventArgs : System.EventArgs
    {
        /// <summary>
        /// Document
        /// </summary>
        public object Document { get; private set; }


        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="document">文档</param>
        public DocEventArgs(object document)
        {
            Document = document;
        }
    }
}
