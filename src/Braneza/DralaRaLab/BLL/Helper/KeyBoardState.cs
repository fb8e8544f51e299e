/*
 * Each property calls user32's GetKeyboardState on a new 256-byte array, one byte per virtual-key
 * code, and reports the low bit of one key's byte, which is that key's toggle flag. The state is
 * read again on every access, and nothing is cached.
 */
using System.Runtime.InteropServices;

namespace Braneza.DralaRaLab.BLL.Helper
{
    public static class KeyboardState
    {
        [DllImport("user32.dll")]
        public static extern int GetKeyboardState(byte[] pbKeyState);

        public static bool CapsLockState
        {
            get
            {
                var keyboardState = new byte[256];
                GetKeyboardState(keyboardState);

                return (keyboardState[0x14] & 1) == 1;
            }
        }

        public static bool InsertState
        {
            get
            {
                var keyboardState = new byte[256];
                GetKeyboardState(keyboardState);

                return (keyboardState[0x2D] & 1) == 1;
            }
        }

        public static bool NumLockState
        {
            get
            {
                var keyboardState = new byte[256];
                GetKeyboardState(keyboardState);

                return (keyboardState[0x90] & 1) == 1;
            }
        }
    }
}
