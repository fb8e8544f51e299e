/*
 * Holds eight independent boolean flags, one named for success and seven for separate problems.
 * Nothing here ties them together, so several can be true at once. The constructor sets every flag
 * false, so a new instance reports nothing.
 */
namespace MelraLia
{
    public class M_LanguageInitState
    {
        public bool Init_Success;

        public bool Package_Lack_Folder;

        public bool Package_Lack_Json;

        public bool Json_Analy_Faild;

        public bool Package_Lack_Entry;

        public bool Package_Lack_Sign;

        public bool Sign_Vaild_Failed;

        public bool Entry_Analyse_Failed;

        public M_LanguageInitState()
        {
            this.Init_Success = false;
            this.Package_Lack_Folder = false;
            this.Package_Lack_Json = false;
            this.Json_Analy_Faild = false;
            this.Package_Lack_Entry = false;
            this.Package_Lack_Sign = false;
            this.Sign_Vaild_Failed = false;
            this.Entry_Analyse_Failed = false;
        }
    }
}
