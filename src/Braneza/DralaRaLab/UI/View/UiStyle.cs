/*
 * Defines a fixed palette of shared, read-only colours, each built from explicit red, green and
 * blue values at full opacity.
 */
using System.Drawing;

namespace Braneza.DralaRaLab.UI.View
{
    public class UiStyle
    {
        /// <summary>
        /// These are static readonly fields because C# cannot declare a Color struct as const.
        /// </summary>
        public static readonly Color LightGray = Color.FromArgb(230, 230, 230);
        public static readonly Color LightGreen = Color.FromArgb(179, 240, 197);
        public static readonly Color LightYellow = Color.FromArgb(255, 252, 181);
        /// <summary>
        /// Write is pure white, with every channel at 255.
        /// </summary>
        public static readonly Color Write = Color.FromArgb(255, 255, 255);
        public static readonly Color FocusedBlue = Color.FromArgb(0, 140, 207);
        public static readonly Color Black = Color.FromArgb(0, 0, 0);
        public static readonly Color ModifiedYellow = Color.FromArgb(210, 150, 0);
        public static readonly Color SavedGreen = Color.FromArgb(45, 160, 75);
    }
}
