/*
 * Groups an axis id with MelraLia direction and press-state values.
 */
using System;
using MelraLia;

namespace Braneza.DralaRaLab.BLL.Core
{
    public struct TeachAxisParameters
    {
        public Int32 AxisId;
        public M_ROTATE_DIR TurnDir;
        public M_PRESS_STATE PressState;
    }
}
