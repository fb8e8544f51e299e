/*
 * Contract for the conveyor tracking main page. The presenter reads the focused grid row and
 * column, pushes status fields that are mostly write-only, and calls the master and slave
 * connection actions.
 */
using MelraLia;

using System;

namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IMainPage:IView
    {
        void BindGridControl();
        int FocusedRow { get; }
        string FocusedColName { get; }
        /// <summary>当前工位序号</summary>
        short BeltIndex { set; }
        /// <summary>视觉通道号</summary>
        short CsNum { set; }
        /// <summary>编码器通道序号</summary>
        short EncoderChanel { set; }
        /// <summary>传送带位置匹配点1坐标</summary>
        double[] PosOffSet { get; set; }
        /// <summary>标定误差</summary>
        double[] CaliError { set; }
        /// <summary>有效性（状态）</summary>
        bool IsVaild { get; set; }
        /// <summary>传送带类型字符串</summary>
        string BeltTypeStr { set; }
        /// <summary>检测方式字符串</summary>
        string DetectTypeStr { set; }
        int DeviceType { get; set; }
        int MemberNum { get; set; }

        void SetCaliErrorVisiable(bool isVisiable);

        /// <summary>
        /// These two take the standard event handler signature (object, EventArgs), so the view can
        /// attach them directly to control events.
        /// </summary>
        void MasterAndSlaveValidSwitch(object sender, EventArgs e);

        void MasterAndSlaveTypeChanged(object sender, EventArgs e);

        void DisconnSlaveToMaster();

        void DisconnAllSlave();

        void ShowMessageDialog(M_PromptMsg msg);
    }
}
