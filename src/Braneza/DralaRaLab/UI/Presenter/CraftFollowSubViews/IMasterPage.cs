/*
 * Contract for the master station page. A DataTable is bound to its grid, and grid attributes are
 * set separately. Title, address and member count are pushed in as write-only strings.
 */
using System.Data;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IMasterPage : IView
    {
        void BindDataSource(DataTable dt);
        void SetGridViewAttribute();
        void PageEnter();
        /// <summary>顶部标题信息</summary>
        string TitleInfo { set; }
        /// <summary>主站IP地址及其端口号</summary>
        string MasterIPAndPort { set; }
        /// <summary>已连接的从站数量</summary>
        string MemberNum { set; }
    }
}
