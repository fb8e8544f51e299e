/*
 * Contract for the base parameter page. The presenter fills four option lists through the
 * Set...Items methods and shows a picture by file name. It then reads and writes the selected belt
 * type, detect type, encoder and CsNum values, and the user coordinate number, all as shorts.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IBaseParamPage:IView
    {
        void SetBeltTypeItems(string[] items);
        void SetDetectTypeItems(string[] items);
        void SetImage(string fileName);
        /// <summary>编码器脉冲</summary>
        void SetEncoderChanelsItems(short[] items);
        void SetCsNumItems(short[] items);
        /// <summary>传送带类型序号</summary>
         short BeltType { get; set; }
        /// <summary>检测方式序号</summary>
        short DetectType { get; set; }
        /// <summary>编码器通道序号</summary>
        short EncoderNum { get; set; }
        short CsNum { get; set; }
        /// <summary>用户坐标系号</summary>
        short OldWobjNo { get; set; }

    }
}
