/*
 * Keeps 128 digital-input and 128 digital-output comment strings, each null until assigned.
 */
namespace MelraLia
{
    public class M_DIOCOMMENTS
    {
        public string[] strDIComments;
        public string[] strDOComments;

        public M_DIOCOMMENTS()
        {
            strDIComments = new string[128];
            strDOComments = new string[128];
        }
    };
}
