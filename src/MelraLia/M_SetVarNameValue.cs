/*
 * Defines the value kinds used to set a variable, and a holder with one field for each non-list
 * kind.
 */
namespace MelraLia
{
    //变量操作包
    public enum M_VALUE_KIND
    {
        /// <summary>
        /// Implicit numbering runs from VALUE_BOOL 0 to LIST 6.
        /// </summary>
        VALUE_BOOL,  //bool
        VALUE_CHAR,  //char
        VALUE_INT,   //整型
        VALUE_FLOAT, //单精度
        VALUE_DOUBLE,//双精度
        VALUE_STRING, //字符串
        LIST         //取值为列表中的一项(如ON/OFF)
    };

    //设置变量操作包
    public class M_SETVAR_VALUE
    {
        //最大表达字符类型的字符串，最长上限为MAXVARSETCHARSTRING_LEN字节宽度
        public M_VALUE_KIND mValKind;
        public bool bVal;
        public byte ucVal;
        public int iVal;
        public float fVal;
        public double dVal;
        public string spValue;

        /// <summary>
        /// The defaults describe a false bool: kind VALUE_BOOL, every number 0 and an empty,
        /// non-null string.
        /// </summary>
        public M_SETVAR_VALUE()
        {
            mValKind = M_VALUE_KIND.VALUE_BOOL;
            bVal = false;
            ucVal = 0;
            iVal = 0;
            fVal = 0;
            dVal = 0;
            spValue = "";
        }
    }
}
