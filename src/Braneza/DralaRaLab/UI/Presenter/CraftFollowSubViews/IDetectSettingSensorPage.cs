/*
 * Contract for the sensor detection page. The DI number, signal type, target type count and repeat
 * removal length are read-write. Teach and detect positions are held as double arrays.
 */
namespace Braneza.DralaRaLab.UI.Presenter.CraftFollowSubViews
{
    public interface IDetectSettingSensorPage:IView
    {
        /// <summary>DI编号</summary>
        int DiNum { get; set; }
        /// <summary>DI检测信号类型（触发方式）</summary>
        int SignalType { get; set; }
        /// <summary>目标类型数量</summary>
        int ObjTypeNum { get; set; }
        /// <summary>物体重复剔除长度(mm)/角度（兼容检测开到原1.00）</summary>
        double ObjRepeatRemoveLength { get; set; }
        double[] TeachPos { get; set; }
        double[] DetectPos { get; set; }

        void SetImage(string fileName);
        /// <summary>
        /// SetImage and SetText are separate calls, so the page's picture and its belt-dependent
        /// text are updated independently.
        /// </summary>
        void SetText(int beltType);
    }
}
