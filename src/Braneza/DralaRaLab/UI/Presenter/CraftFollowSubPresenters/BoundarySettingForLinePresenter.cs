/*
 * Edits the working, pick and stop boundaries for a linear conveyor. OnViewLoad sets the picture
 * and caches CraftFollow, and OnRefreshData re-reads the config file and copies the four edge
 * values into the view. The three teach handlers ask CraftFollow to store the current position as
 * an edge, passing true, and then show the stored value. OnSaveData enforces UpEdge <= AcptEdge <=
 * DownEdge, then writes the view values to CraftFollow, the config file and the line edge
 * parameter page. _isInitlized and _isSave decide whether edits count and whether saving asks,
 * writes or does nothing.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    public class BoundarySettingForLinePresenter : Presenter<IBoundarySettingForLinePage>
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">传送带边界设置界面</param>
        public BoundarySettingForLinePresenter(IBoundarySettingForLinePage view) : base(view)
        {

        }
        #endregion
        #region 属性
        /// <summary>
        /// 工作示教器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 单例指针
        /// </summary>
        private CraftFollow CraftFollow { get; set; }
        #endregion

        #region 成员变量
        /// <summary>
        /// 界面初始化参数
        /// </summary>
        private bool _isInitlized;

        /// <summary>
        /// 界面保存状态
        /// </summary>
        private bool _isSave = true;
        #endregion

        #region 公开事件
        /// <summary>
        /// 加载界面事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            View.SetImage(ImageHelper.CraftFollowBoundarySettingForLine);
            // CraftFollow is assigned only here, so this must run before any other handler.
            CraftFollow = Controller.CraftManager.CraftFollow;
        }

        /// <summary>
        /// 刷新页面数据，用于页面打开和用户切换功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefreshData(object sender, EventArgs e)
        {
            // 为避免左右翻页保存时引起页面对象初始化问题，添加初始化标志
            _isInitlized = false;

            // The file is read before the edges are copied from CraftFollow into the view; the
            // cleared flag keeps the resulting change events from marking the page unsaved.
            CraftFollow.ReadFollowCraftCfgFromFile();
            View.UpEdge = CraftFollow.OrdinaryBoundaryUpEdge;
            View.DownEdge = CraftFollow.OrdinaryBoundaryDownEdge;
            View.AcptEdge = CraftFollow.OrdinaryBoundaryAcptEdge;
            View.StopLength = CraftFollow.OrdinaryBoundaryStopLength;
            _isInitlized = true;
        }

        /// <summary>
        /// 保存按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSaveData(object sender, EventArgs e)
        {
            // sender must be a bool array with at least two entries; any other sender throws.
            bool alterDlg = ((bool[])sender)[0];        // 是否询问，如保存后关闭后的保存
            bool isModify = ((bool[])sender)[1];        // 参数是否有修改  
            // Answering No marks the page saved and leaves without writing. When there is nothing
            // to ask, an already saved page is rewritten only when alterDlg is true.
            if (isModify && !_isSave)
            {
                DialogResult ret = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("当前页面数据存在修改，是否保存？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.No)
                {
                    _isSave = true;
                    return;
                }
            }
            if (_isSave && !alterDlg) return;
            // 参数检查。参数约定：上界<=取料下界<=下界
            if (!(View.UpEdge <= View.AcptEdge) || !(View.AcptEdge <= View.DownEdge))
            {
                // Each broken half of the rule logs its own error, and nothing is written, so
                // _isSave stays false. Example: Up 30, Acpt 20, Down 10 logs two errors, while Up
                // 10, Acpt 5, Down 20 logs only the first. StopLength is not checked.
                if (!(View.UpEdge <= View.AcptEdge))
                {
                    Logger.PrintError(DTOTools.GTR("参数不符合，需要[工作上界<=拾取下界]"));
                }
                if (!(View.AcptEdge <= View.DownEdge))
                {
                    Logger.PrintError(DTOTools.GTR("参数不符合，需要[拾取下界<=工作下界]"));
                }
                return;
            }
            //序列化需要数据存储到单例对象里
            CraftFollow.OrdinaryBoundaryUpEdge = View.UpEdge;
            CraftFollow.OrdinaryBoundaryDownEdge = View.DownEdge;
            CraftFollow.OrdinaryBoundaryAcptEdge = View.AcptEdge;
            CraftFollow.OrdinaryBoundaryStopLength = View.StopLength;

            //参数写入配置文件
            CraftFollow.WriteFollowCraftCfgToFile(true);
            // The line edge parameter page is written after the config file; _isSave is set only
            // after both calls.
            CraftFollow.WriteParaPageEdgeSettingForLine();
            _isSave = true;
        }

        /// <summary>
        /// 设置上边界
        /// </summary>
        /// <param name="sender">界面激活使能的上边界按钮</param>
        /// <param name="e"></param>
        public void OnGetUpBoundary(object sender, EventArgs e)
        {
            // Passes true, where the circular page passes false, then reads the stored edge back
            // into the view.
            CraftFollow.SetCurPosToUpEdge(true);
            View.UpEdge = CraftFollow.OrdinaryBoundaryUpEdge;
        }

        /// <summary>
        /// 设置下边界
        /// </summary>
        /// <param name="sender">界面激活使能的下边界按钮</param>
        /// <param name="e"></param>
        public void OnGetDownBoundary(object sender, EventArgs e)
        {
            // Uses the same pattern for the lower edge: true is passed, then the stored value is
            // shown.
            CraftFollow.SetCurPosToDownEdge(true);
            View.DownEdge = CraftFollow.OrdinaryBoundaryDownEdge;
        }

        /// <summary>
        /// 设置拾取下边界
        /// </summary>
        /// <param name="sender">界面激活使能的拾取下边界按钮</param>
        /// <param name="e"></param>
        public void OnGetPickDownBoundary(object sender, EventArgs e)
        {
            // Uses the same pattern for the pick edge, which the save check keeps between the
            // upper and lower edges.
            CraftFollow.SetCurPosToAcptEdge(true);
            View.AcptEdge = CraftFollow.OrdinaryBoundaryAcptEdge;
        }

        /// <summary>
        /// 界面修改响应事件
        /// </summary>
        /// <param name="sender">传送带基本设置</param>
        /// <param name="e"></param>
        public void OnSettinsChanged(object sender, EventArgs e)
        {
            // Only edits made after OnRefreshData has finished mark the page unsaved.
            if (_isInitlized) _isSave = false;
        }
        #endregion

        #region 查询接口
        /// <summary>
        /// 查询当前项目是否工程师权限
        /// </summary>
        public bool Authority
        {
            // Reads the permission through Controller on each access.
            get { return Controller.CraftManager.CraftFollow.CheckAuthority(); }
        }
        #endregion
    }
}
