/*
 * Holds a message type and text. The constructor calls Init, so a new instance and a reset one
 * both have type 0 and an empty string.
 */
namespace MelraLia
{
    public class M_StMsgPrint
    {
        public int Type;
        public string Msg;

        public M_StMsgPrint()
        {
            Init();
        }

        public void Init()
        {
            Type = 0;
            Msg = "";
        }
    };
}
