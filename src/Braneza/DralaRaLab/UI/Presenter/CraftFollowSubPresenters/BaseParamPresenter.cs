/*
 * Edits the basic conveyor settings: belt type, detection method, encoder channel and coordinate
 * system number. OnViewLoad caches the CraftFollow object and fills the choice lists from the
 * static code-to-text dictionaries. OnRefreshData copies the stored values into the view, and
 * OnSettingsChanged reverts choices that are not allowed while IsVaild is set, then marks the page
 * unsaved. OnSaveData copies the view back and writes both the config file and the base parameter
 * page. The _isInitilized and _isSaved flags together decide whether a change counts as an edit
 * and whether saving asks, writes or does nothing.
 */
using Braneza.DralaRaLab.BLL.ControllerManager;
using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Braneza.DralaRaLab.DTO.Core.ImageHelper;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubPresenters
{
    /// <summary>
    /// OnViewLoad must run before the other handlers, because they read CraftFollow, which it
    /// assigns from Controller.
    /// </summary>
    public class BaseParamPresenter : Presenter<IBaseParamPage>
    {
        #region 属性
        /// <summary>
        /// 工作示教器
        /// </summary>
        public Controller Controller { get; set; }

        /// <summary>
        /// 相机采用通道的最大通道
        /// </summary>
        public const int MaxCsNum = 15;

        /// <summary>
        /// 编码器最大数量7
        /// </summary>
        public const int MaxEncoderNum = 7;

        /// <summary>
        /// 单例指针
        /// </summary>
        public CraftFollow CraftFollow { get; set; }
        #endregion

        #region 成员变量
        /// <summary>
        /// 设置是否初始化？初始化完成赋值true，测试后改为false
        /// </summary>
        private bool _isInitilized = false;

        /// <summary>
        /// 设置是否已保存？
        /// </summary>
        private bool _isSaved = true;

        /// <summary>
        /// 工具监控之从站开启
        /// </summary>
        private bool _isSlaveOn = false;
        #endregion

        #region 构造成员
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="view">基本设置界面</param>
        public BaseParamPresenter(IBaseParamPage view) : base(view)
        {

        }
        #endregion

        #region 公开事件
        /// <summary>
        /// 界面控件设置初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnViewLoad(object sender, EventArgs e)
        {
            CraftFollow = Controller.CraftManager.CraftFollow;
            // The lists receive the translated texts, not the codes; GetBeltTypeBy and
            // GetDetectTypeBy map a chosen text back to its code.
            View.SetBeltTypeItems(BeltTypeDict.Values.ToArray());
            View.SetDetectTypeItems(DetectTypeDict.Values.ToArray());
            //设置页面的图片显示
            View.SetImage(ImageHelper.CraftFollowLinearBelt);
            List<short> list = new List<short>();
            // The loops include their upper bound, so the coordinate list holds 0 to 15 (16
            // entries) and the encoder list holds 0 to 7 (8 entries).
            for (short i = 0; i <= MaxCsNum; i++)
            {
                list.Add(i);
            }
            View.SetCsNumItems(list.ToArray());

            List<short> encoderChanelsList = new List<short>();
            for (short i = 0; i <= MaxEncoderNum; i++)
            {
                encoderChanelsList.Add(i);
            }
            View.SetEncoderChanelsItems(encoderChanelsList.ToArray());
        }

        /// <summary>
        /// 根据显示文本获取传送带类型
        /// </summary>
        /// <param name="typeStr">传送带类型文本</param>
        /// <returns>传送带类型，未找到返回-1</returns>
        public static short GetBeltTypeBy(string typeStr)
        {
            // Compares the text exactly with each dictionary value and returns the first key that
            // matches, or -1. The texts are translated once, when the static fields initialise, so
            // text in any other wording is not found.
            foreach (KeyValuePair<short, string> item in BeltTypeDict)
            {
                if (item.Value == typeStr) return item.Key;
            }
            return -1;
        }

        /// <summary>
        /// 根据显示文本获取检测方法
        /// </summary>
        /// <param name="typeStr">检测方法文本</param>
        /// <returns>检测方法，未找到返回-1</returns>
        public static short GetDetectTypeBy(string typeStr)
        {
            // Performs the same lookup over the detection methods, and also returns -1 when
            // nothing matches.
            foreach (KeyValuePair<short, string> item in DetectTypeDict)
            {
                if (item.Value == typeStr) return item.Key;
            }
            return -1;
        }

        /// <summary>
        /// 刷新页面数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRefreshData(object sender, EventArgs e)
        {
            // The flag is cleared first so that change events raised while the view fields are set
            // do not mark the page unsaved; it is set again only after the last field. _isSaved
            // itself is not reset here.
            _isInitilized = false;
            // _isSlaveOn is true only when IsVaild is set and the device type is Master; it is
            // recomputed only here and read through GetIsSlaveOn.
            if (CraftFollow.IsVaild && CraftFollow.DeviceType == (short)BLL.ControllerManager.CraftFollow.DeviceTypes.Master)
            {
                _isSlaveOn = true;
            }
            else
            {
                _isSlaveOn = false;
            }
            View.BeltType = CraftFollow.BeltType;
            View.DetectType = CraftFollow.DetectType;
            View.EncoderNum = CraftFollow.EncoderNum;
            View.CsNum = CraftFollow.CoordNum;
            //线性工件坐标系过滤机制使用
            View.OldWobjNo = CraftFollow.CoordNum;
            _isInitilized = true;
        }

        /// <summary>
        /// 保存按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSaveData(object sender, EventArgs e)
        {
            // sender must be a bool array with at least two entries; any other sender throws at
            // this cast or at the indexing.
            bool alterDlg = ((bool[])sender)[0];        // 是否询问，如保存后关闭后的保存
            bool isModify = ((bool[])sender)[1];        // 参数是否有修改 
            // The question is asked only when the caller reports a change and the page holds an
            // unsaved edit. Answering No marks the page saved and returns without writing, while
            // the view keeps the edited values.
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
            // Example: isModify false, _isSaved false and alterDlg false skip the question and
            // still write. _isSaved true with alterDlg false does nothing, while alterDlg true
            // rewrites an already saved page.
            if (_isSaved && !alterDlg) return;
            //序列化需要数据存储到单例对象里
            CraftFollow.BeltType = View.BeltType;
            // All four values are copied into CraftFollow before either write call below.
            CraftFollow.DetectType = View.DetectType;
            CraftFollow.EncoderNum = View.EncoderNum;
            CraftFollow.CoordNum = View.CsNum;

            //参数写入配置文件
            CraftFollow.WriteFollowCraftCfgToFile(true);
            // The base parameter page is written after the config file; _isSaved becomes true only
            // once both calls have returned.
            CraftFollow.WriteParaPageBaseSetting();
            _isSaved = true;
        }
        #endregion

        #region 查询接口
        /// <summary>
        /// 检查工件坐标系是否匹配现在类型
        /// </summary>
        /// <param name="wobjNo">工件坐标系编号</param>
        /// <param name="isMatching">true表示匹配，false表示不匹配</param>
        /// <returns>true表示获取工件坐标系参数成功</returns>
        public bool CheckWobjIsMatch(ushort wobjNo, ref bool isMatching)
        {
            // 获取工件坐标系参数
            M_WobjData data = new M_WobjData();
            // Returns false when the parameters cannot be read, leaving isMatching unchanged.
            // Otherwise it returns true, with isMatching true only when RobHold is false and UFFix
            // is true.
            bool ret = MController.GetInstance().GetWobj().GetWobjParam(wobjNo, ref data);
            if (!ret)
            {
                return false;
            }
            if (data.RobHold || !data.UFFix)
            {
                isMatching = false;
                return true;
            }

            isMatching = true;
            return true;
        }
        #endregion

        #region 公共参数和共用函数
        /// <summary>
        /// 传送带类型映射字典
        /// </summary>
        public static Dictionary<short, string> BeltTypeDict = new Dictionary<short, string>()
        {
            {(short)BLL.ControllerManager.CraftFollow.BeltTypes.Linear, DTOTools.GTR("直线型")},
            {(short)BLL.ControllerManager.CraftFollow.BeltTypes.Circle, DTOTools.GTR("圆盘型")}
        };
        /// <summary>
        /// 检测方法映射
        /// </summary>
        public static Dictionary<short, string> DetectTypeDict = new Dictionary<short, string>()
        {
            {(short)BLL.ControllerManager.CraftFollow.DetectTypes.Vision, DTOTools.GTR("视觉")},
            {(short)BLL.ControllerManager.CraftFollow.DetectTypes.Sensor, DTOTools.GTR("传感器")},
            {(short)BLL.ControllerManager.CraftFollow.DetectTypes.VisionAndSensor, DTOTools.GTR("视觉+传感器")},
            {(short)BLL.ControllerManager.CraftFollow.DetectTypes.VisionAndCmd, DTOTools.GTR("视觉+指令")}
        };
        /// <summary>
        /// 界面信息描述映射
        /// </summary>
        public static Dictionary<short, string> BeltInfoDict = new Dictionary<short, string>()
        {
            {(short)BLL.ControllerManager.CraftFollow.BeltTypes.Linear, DTOTools.GTR("注意：（1）直线型传送带采用三点法标定工件坐标系；") +"\n   "+
            DTOTools.GTR("（2）请确保要关联的工件坐标系已设置完成；") },
            {(short)BLL.ControllerManager.CraftFollow.BeltTypes.Circle, DTOTools.GTR("注意：（1）圆盘型传送带采用旋转法标定工件坐标系；") +"\n   "+
            DTOTools.GTR("（2）请确保要关联的工件坐标系已设置完成；") }
        };
        /// <summary>
        /// 输入图片路径地址字典
        /// </summary>
        public static Dictionary<short, string> BeltPicPathDict = new Dictionary<short, string>()
        {
            {(short)BLL.ControllerManager.CraftFollow.BeltTypes.Linear, ImageHelper.CraftFollowLinearBelt},
            {(short)BLL.ControllerManager.CraftFollow.BeltTypes.Circle, ImageHelper.CraftFollowCircleBelt}
        };

        /// <summary>
        /// 查询当前项目是否工程师权限
        /// </summary>
        public bool Authority
        {
            // Reads the permission through Controller on each access, not through the cached
            // CraftFollow.
            get { return Controller.CraftManager.CraftFollow.CheckAuthority(); }
        }

        /// <summary>
        /// 基本设置下发监控新增功能，检查选项合法性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSettingsChanged(object sender, EventArgs e)
        {
            // The old values come from CraftFollow, not from the previous selection on the view.
            var oldType = CraftFollow.BeltType;
            var oldDetect = CraftFollow.DetectType;
            // While IsVaild is set, a Circle belt type or a Sensor detection method is put back to
            // the stored value and a message is logged; every other choice is kept.
            if (CraftFollow.IsVaild && View.BeltType == (short)BLL.ControllerManager.CraftFollow.BeltTypes.Circle)
            {
                View.BeltType = oldType;
                Logger.PrintMessage(DTOTools.GTR("启用视觉一拖多功能状态下，传送带类型不可选择为圆盘型。"));
            }

            if (CraftFollow.IsVaild && View.DetectType == (short)BLL.ControllerManager.CraftFollow.DetectTypes.Sensor)
            {
                View.DetectType = oldDetect;
                Logger.PrintMessage(DTOTools.GTR("启用视觉一拖多功能状态下，检测方式不可选择为传感器。"));

            }

            // Any change after initialisation marks the page unsaved, including a change that was
            // just reverted above.
            if (_isInitilized) _isSaved = false;
        }
        /// <summary>
        /// 判断是否从站绑定
        /// </summary>
        /// <returns></returns>
        public bool GetIsSlaveOn()
        {
            // Returns the state computed at the last OnRefreshData.
            return _isSlaveOn;
        }
        #endregion
    }
}
