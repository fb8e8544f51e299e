/*
 * Parameter set for one robot type that takes its parameter list from a creator keyed by that
 * type.
 */
using MelraLia;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 机型参数集合
    /// </summary>
    public class RobotParamCollection : ParameterCollection
    {
        /// <summary>
        /// 参数列表创建器
        /// </summary>
        protected IDictionary<M_RBTTYPE_E, ParameterListCreator> ParamCreators
        {
            get;
            set;
        }

        /// <summary>
        /// 机型
        /// </summary>
        public M_RBTTYPE_E RobotType
        {
            get;
            private set;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="robotType"></param>
        protected RobotParamCollection(Controller controller, M_RBTTYPE_E robotType)
        {
            // Only subclasses can construct it; every construction refreshes the parameter ranges
            // from file for this controller.
            Controller = controller;
            RobotType = robotType;
            //从文件中获取参数范围
            ParameterRangeHelper.GetInstance().RefreshFromFile(controller, false);
        }

        /// <summary>
        /// 初始化基参数列表
        /// </summary>
        protected override void InitParameter()
        {
            // ParamCreators must be assigned before GetParameter runs; a robot type with no
            // creator leaves ParameterList as it was.
            if (!ParamCreators.ContainsKey(RobotType))
            {
                return;
            }
            // Each initialization asks the creator for a list and replaces the current one.
            ParameterList = ParamCreators[RobotType].GetParameterCollect();
        }
    }
}
