/*
 * Reads and writes per-axis motion limits on a robot controller. The constructor asks the
 * controller, through the SYS_CONFIG, ROBOT_CONFIG and MOTION path, whether overheat support is
 * on. That flag decides how the creators are built and whether two extra limit arrays are read.
 * InitParameter builds a creator table keyed by robot type, and ReadParameter and WriteParameter
 * look up RobotType in it, so they depend on InitParameter having run and on RobotType being a
 * mapped type. ReadParameter passes raw controller values in a fixed order to the creator, which
 * fills ParameterList; WriteParameter hands ParameterList back to the creator to save.
 */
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
        /// <summary>
        /// Guards InitParameter so the creator table is built only once per instance.
        /// </summary>
        private bool isTotalParmInitialized = false;
        /// <summary>
        /// Each instance's InitParameter overwrites this static table, so it holds whichever
        /// instance initialized last. The instance methods read _templates instead.
        /// </summary>
        public static IDictionary<M_RBTTYPE_E, ParameterListCreator> Templates;
        private bool _isContainOverHeat = false;//limLoadRate/limTorqRate
        private IDictionary<M_RBTTYPE_E, ParameterListCreator> _templates;
        public AxisParameter(Controller controller, M_RBTTYPE_E robotType) : base(controller, robotType)
        {
            object data = new object();
            int result;
            // The motion path code comes from chaining module, system config, robot config and
            // motion, and ReadParameter and WriteParameter repeat the same three steps.
            string sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//get module path code
            string robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG); 
            string motionPathCode =  Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MOTION);

            result = Command.GetData(motionPathCode, (uint)MotionParametersParaType.OVERHEAT_SUPPORT_FLAG,ref data,null);

            // A failed flag read turns overheat support off, which selects the five-array layout.
            if(result != 0)
            {
                _isContainOverHeat = false;
            }
            else
            {
                // Only the value 1 turns support on; 0 or any other number turns it off.
                _isContainOverHeat =(Convert.ToInt16(data) == 1) ? true : false;
            }
        }
        protected override void InitParameter()
        {
            if (isTotalParmInitialized) return;
            // Only SCARA_A, SCARA_R and SIXR_A are mapped. Any other RobotType makes the lookups
            // in ReadParameter and WriteParameter throw KeyNotFoundException.
            Templates = _templates = new Dictionary<M_RBTTYPE_E, ParameterListCreator>
            {
                {M_RBTTYPE_E.RBTYPE_SCARA_A, new ScaraAxisParamCreator(_isContainOverHeat)},
                {M_RBTTYPE_E.RBTYPE_SCARA_R, new ScaraAxisParamCreator(_isContainOverHeat)},
                {M_RBTTYPE_E.RBTYPE_SIXR_A, new SixJointAxisParamCreator(_isContainOverHeat)},
            };
            // ParamCreators is set before base.InitParameter runs, so the base call runs with this
            // table already in place.
            ParamCreators = Templates;
            base.InitParameter();
            isTotalParmInitialized = true;
            
        }

        protected override bool ReadParameter()
        {
            // When the controller is offline, the method reports success without touching
            // ParameterList, so the previous values remain.
            if (!Controller.IsConnected())
                return true;

            string sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//get module path code
            string robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG); 
            string motionPathCode =  Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MOTION);
            object followErrors = new object();       
            object bandErrors= new object(); 
            object bandErrorsTime = new object(); 
            object torqueLimits= new object(); 
            object avgLoadLimits = new object();
            object overheatLimit = new object();
            object overloadLimit = new object();

            // Any nonzero return code makes the read fail before the list is filled.
            int result = Command.GetData(motionPathCode, (uint)MotionParametersParaType.AXIS_PARA_FOLLOW_ERRORS,ref followErrors,null);

            // Every later GetData still runs after an earlier failure, and only the OR of the
            // return codes is kept.
            result |= Command.GetData(motionPathCode, (uint)MotionParametersParaType.AXIS_PARA_BAND_ERRORS,ref bandErrors,null);

            result |= Command.GetData(motionPathCode, (uint)MotionParametersParaType.AXIS_PARA_BAND_ERRORS_TIME,ref bandErrorsTime,null);

            result |= Command.GetData(motionPathCode, (uint)MotionParametersParaType.AXIS_PARA_TORAUE_LIMITS,ref torqueLimits,null);

            result |= Command.GetData(motionPathCode, (uint)MotionParametersParaType.AXIS_PARA_AVG_LOAD_LIMITS,ref avgLoadLimits,null);

            // The overheat and overload limits are read only when the controller reported overheat
            // support.
            if (_isContainOverHeat)
            {         
                result |= Command.GetData(motionPathCode, (uint)MotionParametersParaType.OVERHEAT_LIMIT, ref overheatLimit, null);           
                result |= Command.GetData(motionPathCode, (uint)MotionParametersParaType.OVERLOAD_LIMIT, ref overloadLimit, null);            
            }

            // A partial failure returns false and leaves ParameterList untouched.
            if (result != 0)
                return false;

            // The creator gets the values in a fixed order: follow errors, band errors, band error
            // time, torque limits and average load limits, then overheat and overload limits when
            // supported.
            if (_isContainOverHeat)
            {
                _templates[RobotType].FillParameterCollect(ParameterList, new List<object>
                {
                     followErrors, bandErrors, bandErrorsTime, torqueLimits, avgLoadLimits, overheatLimit, overloadLimit
                });
            }
            else
            {
                _templates[RobotType].FillParameterCollect(ParameterList, new List<object>
                {
                     followErrors, bandErrors, bandErrorsTime, torqueLimits, avgLoadLimits
                });
            }          
            return true;
        }
        /// <summary>
        /// Unlike ReadParameter, this method has no connection check and returns true whatever
        /// SaveParameters does.
        /// </summary>
        protected override bool WriteParameter()
        {

            string sysConfigPathCode = Command.GetItemPathCode(Controller.PathCode, (uint)NodeItemType.SYS_CONFIG);//get module path code
            string robotConfigPathCode = Command.GetItemPathCode(sysConfigPathCode, (uint)NodeItemType.ROBOT_CONFIG); 
            string motionPathCode =  Command.GetItemPathCode(robotConfigPathCode, (uint)NodeItemType.MOTION);
            _templates[RobotType].SaveParameters(motionPathCode, ParameterList);
            return true;
        }

        public override void UpdateAuthority()
        {
            //处理权限预留接口
        }
    }
}
