using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using MelraLia;
using System;
using System.Data;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// Presenter for the vision point page: the nine vision calibration points in a table, the
    /// belt position at which the camera took them, camera trigger and one-click reading of the
    /// points from the camera.
    /// </summary>
    public class DetectSettingVisionPointPresenter : Presenter<IDetectSettingVisionPointPage>
    {
        public static readonly string PointIndexName = DTOTools.GTR("点号");
        public const string XName = "X";
        public const string YName = "Y";
        private const int PointCount = 9;

        public DataTable Dt { get; private set; }

        public Controller Controller { get; set; }

        private CraftFollow CraftFollow => Controller.CraftManager.CraftFollow;

        private bool _isInitialized = false;
        private bool _isSaved = true;

        public DetectSettingVisionPointPresenter(IDetectSettingVisionPointPage view) : base(view)
        {
            Dt = new DataTable();
            Dt.Columns.Add(PointIndexName, typeof(int));
            Dt.Columns.Add(XName, typeof(double));
            Dt.Columns.Add(YName, typeof(double));
            for (int i = 0; i < PointCount; i++)
                Dt.Rows.Add(i + 1, 0.0, 0.0);
        }

        public void OnViewLoad(object sender, EventArgs e)
        {
        }

        public void OnRefreshData(object sender, EventArgs e)
        {
            _isInitialized = false;
            M_CaliPoint[] points = CraftFollow.VisionPoints;
            for (int i = 0; i < PointCount && points != null && i < points.Length; i++)
            {
                Dt.Rows[i][XName] = points[i].X;
                Dt.Rows[i][YName] = points[i].Y;
            }
            View.CurBeltPicturePos = CraftFollow.BeltPosForVision;
            _isInitialized = true;
        }

        /// <summary>
        /// 相机触发
        /// </summary>
        public void OnCameraTrig(object sender, EventArgs e)
        {
            CraftFollow.TrigCamera(CraftFollow.CameraTriggerDoNum, CraftFollow.CameraTriggerEdge);
        }

        /// <summary>
        /// 取当前传送带位置作为拍照位置
        /// </summary>
        public void OnGetCurBeltPosEvent(object sender, EventArgs e)
        {
            long pos = 0;
            if (!CraftFollow.GetBeltPos((int)CraftFollow.GetBeltPositionMethod.CurBeltPos, ref pos))
            {
                Logger.PrintError(DTOTools.GTR("取编码器位置失败"));
                return;
            }
            View.CurBeltPicturePos = pos;
            if (_isInitialized) _isSaved = false;
        }

        /// <summary>
        /// 一键获取九个视觉点
        /// </summary>
        public void OnImmediatelyGetPoint(object sender, EventArgs e)
        {
            double[] points = new double[PointCount * 2];
            if (!CraftFollow.ImmediatelyGetVisionPoints(ref points))
                return;
            for (int i = 0; i < PointCount; i++)
            {
                Dt.Rows[i][XName] = points[i * 2];
                Dt.Rows[i][YName] = points[i * 2 + 1];
            }
            if (_isInitialized) _isSaved = false;
        }

        public void OnSettingChanged(object sender, EventArgs e)
        {
            if (_isInitialized) _isSaved = false;
        }

        /// <summary>
        /// Closes the camera link the current belt holds, if the controller reports it open.
        /// </summary>
        public void CloseVisionConnect()
        {
            if (Controller == null) return;
            M_VisionConnectCfg cfg = new M_VisionConnectCfg();
            cfg.From(CraftFollow.VisionConnectPara);
            cfg.SendRcvFlag = (int)CraftFollow.CameraCommunicateFlag.GetConnectStatus;
            if (!CraftFollow.ReadCnvorVisionParam(ref cfg)) return;
            if (cfg.TcpState != (int)CraftFollow.CameraConnectState.Connect) return;
            cfg.SendRcvFlag = (int)CraftFollow.CameraCommunicateFlag.Close;
            CraftFollow.WriteCnvorVisionParam(cfg);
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
            M_CaliPoint[] points = CraftFollow.VisionPoints;
            for (int i = 0; i < PointCount && points != null && i < points.Length; i++)
            {
                points[i].X = Convert.ToDouble(Dt.Rows[i][XName]);
                points[i].Y = Convert.ToDouble(Dt.Rows[i][YName]);
            }
            CraftFollow.VisionPoints = points;
            CraftFollow.BeltPosForVision = View.CurBeltPicturePos;
            CraftFollow.WriteFollowCraftCfgToFile(true);
            CraftFollow.WriteParaPageDetectSettingCameraBaseSetting();
            _isSaved = true;
        }

        /// <summary>
        /// Same rule as AllowCalibration on the teach points page: camera data type 0 takes no
        /// calibration points.
        /// </summary>
        public bool AllowEnable()
        {
            if (Controller == null)
                return false;
            switch (CraftFollow.CameraDataType)
            {
                case 0: return false;
                default: return Authority;
            }
        }

        public bool Authority => Controller.CraftManager.CraftFollow.CheckAuthority();
    }
}
