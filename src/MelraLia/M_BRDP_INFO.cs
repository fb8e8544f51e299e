/*
 * Pairs a variable name, which starts empty, with a freshly built M_SETVAR_VALUE, so neither field
 * is null after construction.
 */
namespace MelraLia
{
    //生成变量操作包
    public class M_BRDP_INFO
    {
        public string varName;
        public M_SETVAR_VALUE varValue;

        public M_BRDP_INFO()
        {
            varName = "";
            varValue = new M_SETVAR_VALUE();
        }
    };
}
