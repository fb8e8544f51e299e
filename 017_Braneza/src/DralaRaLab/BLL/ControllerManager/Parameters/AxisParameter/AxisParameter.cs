using System;
using System.Collections.Generic;
using MelraLia;
using Braneza.DralaRaLab.DTO.Core;
using Braneza.DralaRaLab.BLL.Core;

namespace Braneza.DralaRaLab.BLL.ControllerManager.Parameters.AxisParameter
{
    /// <summary>
    /// 关节坐标参数类
    /// </summary>
    public class AxisParameter : RobotParamCollection
    {
        private bool isTotalParmInitialized = false;
        public static IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates;
        private bool _isContainOverHeat = false;//limLoadRate/limTorqRate
        private IDictionary<M_RBTTYPE_E, ParameterListCreator> _templates;
        /// <summary>
        /// Queries item 137 once in the constructor to learn whether the controller has the load
        /// and torque rate limits. A failed read counts as absent.
        /// </summary>
        public AxisParameter(Controller controller, M_RBTTYPE_E robotType) : base(controller, robotType)
        {
            object data = new object();
            int result;
            string sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//get module path code
            string robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG); 
            string motionPathCode =  Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MOTION);

            result = Command.GetData(motionPathCode, 137u,ref data,null);

            if(result != 0)
            {
                _isContainOverHeat = false;
            }
            else
            {
                // Only a value of exactly 1 turns the extra limits on.
                _isContainOverHeat =(Convert.ToInt16(data) == 1) ? true : false;
            }
        }
        protected override void InitParameter()
        {
            // The templates are built once per instance, using the overheat flag read in the
            // constructor. Templates is static, so the most recently initialized instance replaces
            // the shared table.
            if (isTotalParmInitialized) return;
            Templates = _templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>
            {
                {M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraAxisParamCreator(_isContainOverHeat)},
                {M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraAxisParamCreator(_isContainOverHeat)},
                {M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointAxisParamCreator(_isContainOverHeat)},
            };
            ParamCreators = Templates;
            base.InitParameter();
            isTotalParmInitialized = true;
            
        }

        protected override bool ReadParameter()
        {
            // Without a connection nothing is read and the call still counts as successful.
            if (!Controller.IsConnected())
                return true;

            string sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//get module path code
            string robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG); 
            string motionPathCode =  Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MOTION);
            object _samplingAcc = new object();       
            object _maxJointVel= new object(); 
            object _maxJointAccel = new object(); 
            object _maxFilterForce= new object(); 
            object _angleLimit = new object();
            object _limLoadRate = new object();
            object _limTorqRate = new object();

            // Any nonzero return code makes the read fail before the list is filled.
            int result = Command.GetData(motionPathCode, 130u,ref _samplingAcc,null);

            result |= Command.GetData(motionPathCode, 131u,ref _maxJointVel,null);

            result |= Command.GetData(motionPathCode, 134u,ref _maxJointAccel,null);

            result |= Command.GetData(motionPathCode, 132u,ref _maxFilterForce,null);

            result |= Command.GetData(motionPathCode, 133u,ref _angleLimit,null);

            if (_isContainOverHeat)
            {         
                result |= Command.GetData(motionPathCode, 135u, ref _limLoadRate, null);           
                result |= Command.GetData(motionPathCode, 136u, ref _limTorqRate, null);            
            }

            if (result != 0)
                return false;

            if (_isContainOverHeat)
            {
                // The list order (items 130, 131, 134, 132, 133, then 135 and 136) must match the
                // order the creator's FillParameterCollect expects.
                _templates[RobotType].FillParameterCollect(ParameterList, new List<object>
                {
                     _samplingAcc, _maxJointVel, _maxJointAccel, _maxFilterForce, _angleLimit, _limLoadRate, _limTorqRate
                });
            }
            else
            {
                _templates[RobotType].FillParameterCollect(ParameterList, new List<object>
                {
                     _samplingAcc, _maxJointVel, _maxJointAccel, _maxFilterForce, _angleLimit
                });
            }          
            return true;
        }
        protected override bool WriteParameter()
        {

            string sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//get module path code
            string robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG); 
            string motionPathCode =  Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MOTION);
            // Throws KeyNotFoundException for robot types other than the three registered in
            // InitParameter.
            _templates[RobotType].SaveParameters(motionPathCode, ParameterList);
            return true;
        }

        public override void UpdateAuthority()
        {
            //处理权限预留接口
        }
    }
}
