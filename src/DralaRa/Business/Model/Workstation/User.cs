namespace DralaRa.Business.Model.Workstation
{
    /// <summary>
    /// 用户
    /// </summary>
    public class User
    {

    }
}
