/*
 * Keeps one lazily created ComInstance and one process-wide Graphics. If SetGraphics has not
 * supplied a Graphics, GetGraphics creates one from a new Form that is never shown. Passing null
 * to SetGraphics makes the next GetGraphics create a fresh one.
 */
using System.Windows.Forms;

using System.Drawing;

namespace SyvaTia.Business
{
    public class ComInstance
    {
        static ComInstance _instance = null;
        static Graphics _graphics = null;

        private ComInstance()
        { 
        }

        public static ComInstance GetInstance()
        { 
            if(_instance == null)
            {
                _instance = new ComInstance();
            }

            return _instance;
        }

        public static void SetGraphics(Graphics graphics)
        {
            _graphics = graphics;
        }

        public static Graphics GetGraphics()
        {
            if(_graphics == null)
            {
                Form frm = new System.Windows.Forms.Form();

                _graphics = frm.CreateGraphics();

            }

            return _graphics;
        }
    }
}
