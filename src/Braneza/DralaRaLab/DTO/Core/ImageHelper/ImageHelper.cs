/*
 * Builds the file paths of the help images shown on setup and teaching screens.
 * JudgeCurrentLanguage picks a CN or EN folder from the current language, Dir places that folder
 * under skin2, and nearly every other static field appends a file name to Dir. All fields are
 * fixed when the type is first touched, so the language in force at that moment decides every path
 * for the rest of the run. Most image names come in pairs that differ only by a _4 or _6 suffix.
 */
using Braneza.DralaRaLab.DTO.Core;

namespace Braneza.DralaRaLab.DTO.Core.ImageHelper
{
    public class ImageHelper
    {
        /// <summary>
        /// Reads the current language and returns CN when its code matches ZH-CN under
        /// Text.EqualsIgnoreCase; every other code, en-US for example, returns EN. Dir calls this
        /// during static initialization.
        /// </summary>
        public static string JudgeCurrentLanguage()
        {
            MelraLia.MLanguageInfo langInfo = MelraLia.MController.GetInstance().GetLanguage().GetLanguage();
            if (DralaRa.Util.Text.EqualsIgnoreCase(langInfo.Current.Code, "ZH-CN"))
            {
                return "CN";
            }

            return "EN";
        }

        /// <summary>
        /// Static initializers run in textual order, so Dir must stay above every field that uses
        /// it. A field moved above it would concatenate null and lose the folder. With ZH-CN, Dir
        /// is skin2\CN\ and SettingToolCsCalibScara becomes skin2\CN\teach_set_tool_coord_4.jpg.
        /// </summary>
        public static string Dir = "skin2\\" + ImageHelper.JudgeCurrentLanguage() + "\\";

        /// <summary>
        /// Coordinate-calibration images for tool and user frames, each in a Scara and a SixJoint
        /// form.
        /// </summary>
        public static string SettingToolCsCalibScara = Dir + "teach_set_tool_coord_4.jpg";
        public static string SettingToolCsCalibSixJoint = Dir + "teach_set_tool_coord_6.jpg";
        public static string SettingUserCsCalibScara = Dir + "teach_set_user_coord_4.jpg";
        public static string SettingUserCsCalibSixJoint = Dir + "teach_set_user_coord_6.jpg";

        public static string SettingToolLoadScara = Dir + "teach_set_tool_load_4.jpg";
        public static string SettingToolLoadSixJoint = Dir + "teach_set_tool_load_6.jpg";
        public static string SettingObjectLoadScara = Dir + "teach_set_obj_load_4.jpg";
        public static string SettingObJectLoadSixJoint = Dir + "teach_set_obj_load_6.jpg";

        /// <summary>
        /// Scara has two arm-load images and SixJoint has four, numbered by arm.
        /// </summary>
        public static string SettingArm1LoadScara = Dir + "teach_set_arm_load_4_1.jpg";
        public static string SettingArm2LoadScara = Dir + "teach_set_arm_load_4_2.jpg";
        public static string SettingArm1LoadSixJoint = Dir + "teach_set_arm_load_6_1.jpg";
        public static string SettingArm2LoadSixJoint = Dir + "teach_set_arm_load_6_2.jpg";
        public static string SettingArm3LoadSixJoint = Dir + "teach_set_arm_load_6_3.jpg";
        public static string SettingArm4LoadSixJoint = Dir + "teach_set_arm_load_6_4.jpg";

        public static string SettingIntererenceRegion = Dir + "teach_set_intervarea.jpg";

        /// <summary>
        /// Interference-area images in diagonal and base-offset variants, alongside the general
        /// region image above.
        /// </summary>
        public static string SettingInterferenceArea_Diagnal = Dir + "teach_set_intervarea_diagnal.jpg";
        public static string SettingInterferenceArea_BaseOffset = Dir + "teach_set_intervarea_baseoffset.jpg";

        //PC二代相机安装方式
        public static string[] VisionInstallWay = new string[]
        {
            Dir + "camerastyle_0.jpg",
            Dir + "camerastyle_1.jpg",
            Dir + "camerastyle_2.jpg",
            Dir + "camerastyle_3.jpg",
            Dir + "camerastyle_4.jpg",
            Dir + "camerastyle_5.jpg",
            //六脚三轴
            Dir + "camerastyle_0_6.jpg",
            Dir + "camerastyle_1_6.jpg"
        };
        public static string VisionNinePointBlack = Dir + "vision_9point_0.jpg";
        public static string VisionNinePointBlue = Dir + "vision_9point_1.jpg";
        public static string VisionNinePointGreen = Dir + "vision_9point_2.jpg";

        //跟踪抓取项
        public static string CraftFollowLinearBelt = Dir + "linear_belt.jpg";
        public static string CraftFollowCircleBelt = Dir + "circle_belt.jpg";
        public static string CraftFollowWorkpieceHeight = Dir + "workpiece_height.jpg";
        //边界
        public static string CraftFollowBoundarySettingForLine = Dir + "edge_limit_line.jpg";
        public static string CraftFollowBoundarySettingForCircle = Dir + "edge_limit_round.jpg";
        //示教圆环
        public static string CraftFollowSensorTeachForLine = Dir + "sensor_teach.jpg";
        public static string CraftFollowSensorTeachForCircle = Dir + "sensor_teach_rot.jpg";
        public static string CraftFollowSensorAndCameraDetectForLine = Dir + "sensor_vision_detect.jpg";
        public static string CraftFollowSensorAndCAmeraDetectForCircle = Dir + "sensor_vision_detect_rot.jpg";
        public static string CraftFollowTiltBoundarySettingForLine = Dir + "tilt_edge_limit_line.jpg";
        public static string CraftFollowSequenceOfIndexSettings = Dir + "sequence_of_Index_settings.jpg";

        //安装类型
        public static string ArmInstallTypeNormal = Dir + "teach_set_robotInstall_0.jpg";
        public static string ArmInstallTypeRevert = Dir + "teach_set_robotInstall_1.jpg";
        public static string ArmInstallTypeSideUp = Dir + "teach_set_robotInstall_2.jpg";
        public static string ArmInstallTypeSideDown = Dir + "teach_set_robotInstall_3.jpg";
        public static string ArmInstallTypeSideIn = Dir + "teach_set_robotInstall_4.jpg";
        public static string ArmInstallTypeSideOut = Dir + "teach_set_robotInstall_5.jpg";
        public static string ArmInstallTypeOther = Dir + "teach_set_robotInstall_6.jpg";

        public static string HomingSetForJ1J2 = Dir + "teach_set_homing_0.jpg";
        public static string HomingSetForJ3J4 = Dir + "teach_set_homing_1.jpg";

        /// <summary>
        /// These three paths skip Dir, so the same file under skin2 is used in every language; only
        /// the collision-mode image comes from the language folder.
        /// </summary>
        public static string ZeroPointCalibrateHomePosition = "skin2\\teach_set_homingsix_homePosition.jpg";
        public static string ZeroPointCalibrateCollisionMode = Dir + "teach_set_homingsix_collisionMode.jpg";
        public static string ZeroPointCalibrateRobot = "skin2\\teach_set_homingsix_robot.jpg";
        public static string ZeroPointCalibrateloadRobot = "skin2\\teach_set_homingsix_loadRobot.jpg";

        /// <summary>
        /// Hold and unhold images, plus load images for tool load, each in _4 and _6 forms.
        /// </summary>
        public static string ToolCoordHold4 = Dir + "tool_coord_hold_4.jpg";
        public static string ToolCoordHold6 = Dir + "tool_coord_hold_6.jpg";
        public static string ToolCoordUnhold4 = Dir + "tool_coord_unhold_4.jpg";
        public static string ToolCoordUnhold6 = Dir + "tool_coord_unhold_6.jpg";

        public static string ToolLoadHold4 = Dir + "tool_load_hold_4.jpg";
        public static string ToolLoadHold6 = Dir + "tool_load_hold_6.jpg";
        public static string ToolLoadUnhold4 = Dir + "tool_load_unhold_4.jpg";
        public static string ToolLoadUnhold6 = Dir + "tool_load_unhold_6.jpg";
        public static string ToolLoadLoad4 = Dir + "tool_load_load_4.jpg";
        public static string ToolLoadLoad6 = Dir + "tool_load_load_6.jpg";

        /// <summary>
        /// Work-object images for the uframe and oframe variants, each with hold and unhold in _4
        /// and _6 forms, eight paths in all.
        /// </summary>
        public static string WobjUframeCoordHold4 = Dir + "wobj_uframe_coord_hold_4.jpg";
        public static string WobjUframeCoordHold6 = Dir + "wobj_uframe_coord_hold_6.jpg";
        public static string WobjUframeCoordUnhold4 = Dir + "wobj_uframe_coord_unhold_4.jpg";
        public static string WobjUframeCoordUnhold6 = Dir + "wobj_uframe_coord_unhold_6.jpg";
        public static string WobjOframeCoordHold4 = Dir + "wobj_oframe_coord_hold_4.jpg";
        public static string WobjOframeCoordHold6 = Dir + "wobj_oframe_coord_hold_6.jpg";
        public static string WobjOframeCoordUnhold4 = Dir + "wobj_oframe_coord_unhold_4.jpg";
        public static string WobjOframeCoordUnhold6 = Dir + "wobj_oframe_coord_unhold_6.jpg";

        /// <summary>
        /// Unlike the other paths here, this one ends in .png, so the file on disk must carry that
        /// extension.
        /// </summary>
        public static string ZeroPointRepairHome = Dir + "zeropoint_repair_home.png";

    }
}
