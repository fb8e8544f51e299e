/*
 * Keeps the conveyor sensor settings of the follow craft in sync between a view and the
 * controller's CraftFollow object. OnViewLoad must run first, because it caches CraftFollow and
 * every other handler dereferences it. OnRefreshData copies the stored values into the view while
 * _isInitialized is cleared, so OnSettingsChanged marks the page dirty only for edits made
 * afterwards. OnReadTeachPos and OnDetectPosCalc fill the teach and detect positions from live
 * robot and belt data. OnSaveData or OnSendSettings then write all view fields back, persist the
 * config file and send the sensor page to the controller.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;
using Braneza.DralaRaLab.UI.Presenter;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    public class DetectSettingSensorPresenter : Presenter<IDetectSettingSensorPage>
    {
        public DetectSettingSensorPresenter(IDetectSettingSensorPage view) : base(view)
        {
            // _teachPos is a scratch buffer shared by OnReadTeachPos and OnDetectPosCalc, so it
            // must exist before either of them runs.
            _teachPos = new MelraLia.M_RobPos();
        }

        public Controller Controller { get; set; }
        private CraftFollow CraftFollow { get; set; }

        public void OnViewLoad(object sender, EventArgs e)
        {
            CraftFollow = Controller.CraftManager.CraftFollow;
        }

        //标记界面是否完全初始化了，初始化过程中不监听当前页面数据修改事件
        private bool _isInitialized = false;
        public void OnRefreshData(object sender, EventArgs e)
        {
            _isInitialized = false;
            // BeltType 0 selects the straight-belt picture; any other value selects the circular
            // one.
            View.SetImage(CraftFollow.BeltType == 0 ? ImageHelper.CraftFollowSensorTeachForLine : ImageHelper.CraftFollowSensorTeachForCircle);
            View.SetText(CraftFollow.BeltType);
            View.DiNum = CraftFollow.SensorTriggerDiId;
            View.SignalType = CraftFollow.SensorTriggerEdge;
            View.ObjTypeNum = CraftFollow.SensorObjId;
            View.ObjRepeatRemoveLength = CraftFollow.SensorRepRejectDist;
            // TeachPos and DetectPos are three-element arrays that hold RPosData entries 0, 1 and
            // 3 of a robot position, in that order.
            View.TeachPos = CraftFollow.SensorTeachPos;
            View.DetectPos = CraftFollow.SensorCaliPos;
            _isInitialized = true;
        }
        private bool _isSaved = true;
        //保存检测设置数据
        public void OnSaveData(object sender, EventArgs e)
        {
            //参数1 强制是否需要保存  2 是否考虑保存状态
            var para = (bool[])sender;
            // sender carries a bool array and only element 1 is read here. When it is true and the
            // page has unsaved edits, the user is asked first, and answering No clears the dirty
            // flag without writing anything.
            if (para[1] && !_isSaved)
            {
                var ret = XtraMessageBox.Show(DTOTools.GTR("当前页面数据存在修改，是否保存？"), DTOTools.GTR("提示"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (ret == DialogResult.No)
                {
                    _isSaved = true;
                    return;
                }
            }
            // Reached on a Yes answer or when element 1 is false. The write is forced even if
            // nothing changed.
            SaveData(true);
        }
        private void SaveData(bool isForce)
        {
            if (_isSaved && !isForce)
                return;
            CraftFollow.SensorTriggerDiId = (short)View.DiNum;
            CraftFollow.SensorTriggerEdge = (short)View.SignalType;
            CraftFollow.SensorObjId = (short)View.ObjTypeNum;
            CraftFollow.SensorRepRejectDist = View.ObjRepeatRemoveLength;
            CraftFollow.SensorTeachPos = View.TeachPos;
            CraftFollow.SensorCaliPos = View.DetectPos;
            // The config file is written before the sensor page is sent, and _isSaved is set only
            // after both calls return.
            CraftFollow.WriteFollowCraftCfgToFile(true);
            CraftFollow.WriteParaPageSensorSetting();
            _isSaved = true;
        }
        public void OnSendSettings(object sender, EventArgs e)
        {
            SaveData(true);
        }

        private MelraLia.M_RobPos _teachPos;
        //读取示教点坐标
        public void OnReadTeachPos(object sender, EventArgs e)
        {
            // If reading the current user-frame position fails, the view keeps its old teach
            // point.
            if (!CraftFollow.GetCurUsrPos(ref  _teachPos))
                return;
            View.TeachPos = new[] { _teachPos.RPosData[0], _teachPos.RPosData[1], _teachPos.RPosData[3] };
        }

        //计算检测位置
        //计算检测位置的依据是：
        //传感器触发瞬间，记录传感器示教点与传感器检测点的
        //传送带编码器值，做一个差，通过编码器与毫米当量的计算
        //（示教点为静态的，传感器检测点是随着传送带运动的），
        //反算出检测点距离示教点的偏移量，然后偏移量作用到整体上
        //即是最终的传感器检测点位置。
        private long _beltCurrentPos;
        private long _beltSensorPos;
        public void OnDetectPosCalc(object sender, EventArgs e)
        {
            //为避免把读取的当前点过去
            _teachPos.RPosData[0] = View.TeachPos[0];
            _teachPos.RPosData[1] = View.TeachPos[1];
            _teachPos.RPosData[3] = View.TeachPos[2];
            // Index 0 reads the belt encoder now and index 1 the encoder value latched when the
            // sensor fired. Either failure is logged and leaves DetectPos unchanged.
            var result = CraftFollow.GetBeltPos(0, ref  _beltCurrentPos);
            if (!result)
            {
                Logger.PrintMessage(DTOTools.GTR("获取当前编码器位置失败"));
                return;
            }
            result = CraftFollow.GetBeltPos(1, ref  _beltSensorPos);
            if (!result)
            {
                Logger.PrintMessage(DTOTools.GTR("获取传感器触发时编码器位置失败"));
                return;
            }
            //传送带当前的位置
            var rate = CraftFollow.EncoderRatio;
            // Example: encoder now 15000, at trigger 10000, EncoderRatio 50 gives distDiff = 5000
            // / 50 = 100.
            var distDiff = (_beltCurrentPos - _beltSensorPos) / rate;
            //传送带的位置偏移了 distDiff --这个好理解

            var resultpos = _teachPos;
            //示教点偏移的计算前提是，传送带上信号触发后，机器人到检测点位置的这个过程中，
            //机器人没有执行拾取任务等行为，它的运动只有随着传送带走这个动作，机器人在传送
            //带上是静止的
            //反向思维，传送带走了distDiff，那么对应的，机器人对应的位置点就应该偏移distDiff
            //才能保证它处于与传送带一致的校准状态下,
            //而传送带走的方向与机器人的点的增大方向对应
            OffsetRbtPoint(distDiff, CraftFollow.BeltType, _teachPos, ref  resultpos);
            View.DetectPos = new[] { resultpos.RPosData[0], resultpos.RPosData[1], resultpos.RPosData[3] };
        }
        //计算相对于源点的偏移点
        private void OffsetRbtPoint(double dist, short beltType, MelraLia.M_RobPos srcPos, ref MelraLia.M_RobPos destPos)
        {
            // Belt type 0 shifts only X by -dist, so with dist 100 a teach X of 300 becomes 200
            // and Y stays. Types other than 0 and 1 leave destPos untouched.
            if (beltType == 0)
            {
                //直线目标点X增大方向与传送带运行方向反向
                destPos.RPosData[0] = srcPos.RPosData[0] - dist;
            }
            else if (beltType == 1)
            {
                //圆周点位是向顺时针方向增大，传送带是逆时针运行
                double[,] srcPoints = new double[9, 2];
                // Only row 0 of the nine-row buffers is filled, and the count argument of 1 asks
                // for that single point. If the call fails, destPos is left as it was passed in.
                double[,] destPoints = new double[9, 2];
                srcPoints[0, 0] = srcPos.RPosData[0];
                srcPoints[0, 1] = srcPos.RPosData[1];
                //机器人的TCP坐标值是传送带逆时针方向增加的，cnv指令充分考虑了该功能，在计算偏移时，会自动判断是顺时针还是逆时针
                if (!CraftFollow.CalculateCircleCnvBeltOffsetPoint(1, -dist, srcPoints, ref  destPoints))
                    return;
                destPos.RPosData[0] = destPoints[0, 0];
                destPos.RPosData[1] = destPoints[0, 1];
            }
        }

        //当前页面数据有修改
        public void OnSettingsChanged(object sender, EventArgs e)
        {
            //初始化加载时修改isSaved状态，当加载完成后，后续修改会进入该事件
            if (_isInitialized)
                _isSaved = false;
        }

        //是否有校准跟随工艺的权限
        public bool Authority => Controller.CraftManager.CraftFollow.CheckAuthority();
    }
}
