using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// Presenter for the object height page: one catch height per object number, kept in the
    /// current belt's CatchHeightList.
    /// </summary>
    public class ObjHeightCalibPresenter : Presenter<IObjHeightCalibPage>
    {
        public Controller Controller { get; set; }

        private CraftFollow CraftFollow => Controller.CraftManager.CraftFollow;

        private bool _isInitilized = false;
        private bool _isSaved = true;

        public ObjHeightCalibPresenter(IObjHeightCalibPage view) : base(view)
        {
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
            View.SetImage(ImageHelper.CraftFollowWorkpieceHeight);
        }

        /// <summary>
        /// 刷新页面数据
        /// </summary>
        public void OnRefreshData(object sender, EventArgs e)
        {
            _isInitilized = false;
            showCurObjHeight();
            _isInitilized = true;
        }

        private void showCurObjHeight()
        {
            double[] heights = CraftFollow.CatchHeightList;
            int index = View.CurSeletObjNum;
            if (index >= 0 && index < heights.Length)
                View.ObjHeight = heights[index];
        }

        /// <summary>
        /// 切换物体编号：显示该编号保存的高度
        /// </summary>
        public void OnSelectObjNumChanged(object sender, EventArgs e)
        {
            bool initialized = _isInitilized;
            _isInitilized = false;
            showCurObjHeight();
            _isInitilized = initialized;
        }

        /// <summary>
        /// 取当前高度
        /// </summary>
        public void OnGetCurHeight(object sender, EventArgs e)
        {
            View.ObjHeight = CraftFollow.GetCurPosToCatchHeight();
            storeCurObjHeight();
            if (_isInitilized) _isSaved = false;
        }

        private void storeCurObjHeight()
        {
            double[] heights = CraftFollow.CatchHeightList;
            int index = View.CurSeletObjNum;
            if (index >= 0 && index < heights.Length)
                heights[index] = View.ObjHeight;
        }

        public void OnSettingsChanged(object sender, EventArgs e)
        {
            if (!_isInitilized) return;
            storeCurObjHeight();
            _isSaved = false;
        }

        /// <summary>
        /// sender is bool[2]: [0] forces the write, [1] asks before saving an edited page.
        /// </summary>
        public void OnSaveData(object sender, EventArgs e)
        {
            bool alterDlg = ((bool[])sender)[0];
            bool isModify = ((bool[])sender)[1];
            if (isModify && !_isSaved)
            {
                DialogResult ret = DevExpress.XtraEditors.XtraMessageBox.Show(DTOTools.GTR("当前页面数据存在修改，是否保存？"),
                    DTOTools.GTR("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (ret == DialogResult.No)
                {
                    _isSaved = true;
                    return;
                }
            }
            if (_isSaved && !alterDlg) return;
            storeCurObjHeight();
            CraftFollow.WriteFollowCraftCfgToFile(true);
            CraftFollow.WriteParaPageObjHeightSetting();
            _isSaved = true;
        }

        public bool Authority
        {
            get { return Controller.CraftManager.CraftFollow.CheckAuthority(); }
        }
    }
}
