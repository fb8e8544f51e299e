/*
 * Holds sixteen empty string parameters for user-defined alarms, each named with a two-digit
 * index. InitParameter creates Items and registers it with ParamCollection. Reading and writing do
 * no controller I/O and always report success, while clearing and marking saved state only walk
 * Items.
 */
using System.Collections.Generic;
using static Braneza.DralaRaLab.DTO.Core.DTOTools;
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// 机器人自定义报警参数类
    /// </summary>
    public class UserDefineAlarmsParam : ParamCollectionBase
    {
        public List<Parameter> Items;

        public ParameterCollection ParamCollection = new ParameterCollection();
        public UserDefineAlarmsParam(Controller controller)
        {
            Controller = controller;
        }

        /// <summary>
        /// 参数初始化
        /// 添加所有参数,并对参数赋初始值
        /// </summary>
        protected override void InitParameter()
        {
            Items = CreateParam();

            ParamCollection.InitParameter(Items);
        }
        private List<Parameter> CreateParam()
        {
            List<Parameter> param = new List<Parameter>();

            for (int i = 0; i < 16; i++)
            {
                // D2 pads the index to two digits: 0 gives "报警 00" and 15 gives "报警 15".
                string paramName = "报警 " + string.Format("{0:D2}", i);
                param.Add(new StringParam { Name = paramName, Value = "" });
            }
            return param;
        }

        protected override bool ReadParameter()
        {
            return true;
        }

        protected override bool WriteParameter()
        {
            return true;
        }

        /// <summary>
        /// 清除参数修改状态
        /// </summary>
        public override void ClearModifyState()
        {
            // Items stays null until InitParameter has run, so calling this first throws a
            // NullReferenceException.
            foreach (Parameter parameter in Items)
            {
                parameter.ClearModifyState();
            }
        }

        /// <summary>
        /// 保存标识同步至参数值
        /// </summary>
        protected override void SetSaved()
        {
            // Marks every alarm entry as saved in one pass. The same precondition on Items
            // applies.
            foreach (var parameter in Items)
            {
                parameter.Saved = true;
            }
        }

        public override void UpdateAuthority()
        {

        }
    }
}
