using Braneza.DralaRaLab.BLL.Log;
using Braneza.DralaRaLab.UI.Presenter;
using System;

namespace Braneza.DralaRaLab.UI.ShowingStrategy
{
    #region 示教菜单策略工厂类

    /// <summary>
    /// 示教菜单策略工厂
    /// </summary>
    public class UIShowingStrategyFactory
    {
        #region 创建展示层UI界面显示策略

        /// <summary>
        /// 创建展示层UI界面显示策略
        /// </summary>
        /// <param name="strategyName">展示层UI界面显示策略名称</param>
        /// <returns>展示层UI界面显示策略</returns>
        public static IUIShowingStrategy CreateUIShowingStrategy(string strategyName)
        {
            // An unknown name never produces a null type here; it resolves to
            // InvalidUIShowingStrategy.
            Type strategyType = GetStrategyTypeFrom(strategyName);

            // CreateInstance needs a public parameterless constructor. The strategy constructors
            // query the controller, so an exception they throw is logged here and ends in the
            // fallback instead of reaching the caller.
            try
            {
                return Activator.CreateInstance(strategyType) as IUIShowingStrategy;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            // This fallback is also reached when the created object is not an IUIShowingStrategy.
            // In that case the "as" cast returns null, and the null is returned from the try block
            // as it stands.
            return new InvalidUIShowingStrategy();
        }

        #endregion

        #region 获取策略类型

        /// <summary>
        /// 获取策略类型
        /// </summary>
        /// <param name="strategyName">展示层UI界面显示策略名称</param>
        private static Type GetStrategyTypeFrom(string strategyName)
        {
            // The name is a bare class name inside the fixed namespace, in the assembly that
            // holds this factory. For example, "TeachModeMenuStrategy" becomes
            // "Braneza.DralaRaLab.UI.ShowingStrategy.TeachModeMenuStrategy, RobotLab, ...".
            // Type.GetType returns null when that type cannot be found.
            Type strategyType = Type.GetType(
                string.Format("Braneza.DralaRaLab.UI.ShowingStrategy.{0}, {1}",
                              strategyName, typeof(UIShowingStrategyFactory).Assembly.FullName));

            return strategyType ?? typeof(InvalidUIShowingStrategy);
        }

        #endregion
    }

    #endregion
}
