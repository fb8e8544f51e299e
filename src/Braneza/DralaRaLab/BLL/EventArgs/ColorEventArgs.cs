/*
 * Event data carrying one System.Drawing.Color, set once by the constructor.
 */
using System;
using System.Drawing;

namespace Braneza.DralaRaLab.BLL.EventArgs
{
    public class ColorEventArgs : System.EventArgs
    {
        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color { get; private set; }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="color">颜色</param>
        public ColorEventArgs(Color color)
        {
            // Color is a struct, so this property holds its own copy of the value.
            Color = color;
        }
    }
}
