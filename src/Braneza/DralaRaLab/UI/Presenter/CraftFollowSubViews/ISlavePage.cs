/*
 * Contract for a slave station page. Master IP and slave ID are read-write, while address,
 * connection status and title are write-only. SetBtnConnAndDisconnText takes a connection state as
 * an int.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface ISlavePage:IView
    {
        void PageEnter();
        /// <summary>
        /// Both flags are optional and default to false, so a bare PageDataSave() call passes false
        /// for each.
        /// </summary>
        void PageDataSave(bool isForce = false, bool isInquireSave = false);

        void ChangeControlAuthority(bool authority);
        /// <summary>顶部标题信息</summary>
        string TitleInfo { set; }
        /// <summary>主站IP地址</summary>
        string MasterIP { get; set; }
        /// <summary>当前从站IP地址及端口号</summary>
        string CurSlaveIPAndPort { set; }
        /// <summary>当前连接的从站id</summary>
        int CurSlaveID { get; set; }
        /// <summary>当前从站的连接状态</summary>
        int CurSlaveConnStatus { set; }
        
        void SetImage(string fileName);
        void SetBtnConnAndDisconnText(int curConnState);
    }
}
