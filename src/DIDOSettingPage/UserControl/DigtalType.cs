/*
 * Says how far a digital input is needed.
 */
namespace DIDOSettingPage.UserControl
{
    public enum DigtalType
    {
        /// <summary>
        /// Zero, so a default value is Unknown.
        /// </summary>
        Unknown = 0,
        Possible,//可能输入
        Necessary,//必须输入
        NotNeed,//不需要
    };
}
