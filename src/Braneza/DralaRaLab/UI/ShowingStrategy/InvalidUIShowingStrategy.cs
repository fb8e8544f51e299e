/*
 * Supplies an empty table of ribbon control states: the override adds no entries, so this strategy
 * carries no control state at all.
 */
using Braneza.DralaRaLab.UI.Presenter;
using DTO = Braneza.DralaRaLab.DTO;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    /// <summary>
    /// 失效状态显示策略
    /// </summary>
    public class InvalidUIShowingStrategy : UIShowingStrategy
    {
        /// <summary>
        /// ctor
        /// </summary>
        public InvalidUIShowingStrategy()
        {
            this.InitShowingStrategy();
        }

        /// <summary>
        /// 初始化显示策略
        /// </summary>
        protected sealed override void InitShowingStrategy()
        {
        }
    }
}
