/*
 * Lists the DI/DO setting modes, grouped by name prefix into position, speed and torque modes.
 */
namespace DIDOSettingPage.Define
{
    public enum DIDOSettingMode
    {
        /// <summary>
        /// At -1, so the modes after it count from 0: Position_Pulse is 0 and
        /// Torque_SourceCommunacation is 16.
        /// </summary>
        Unkown = -1,
        Position_Pulse,
        Position_StepByStep,
        Position_MultiFragment_MODE0,
        Position_MultiFragment_MODE1,
        Position_MultiFragment_MODE2,
        Position_MultiFragment_MODE3,
        Speed_SourceA,
        Speed_SourceB_MODE0,
        Speed_SourceB_MODE1,
        Speed_SourceAAndB,
        Speed_SourceAOrB,
        Speed_SourceCommunacation,
        Torque_SourceA,
        Torque_SourceB,
        Torque_SourceAAndB,
        Torque_SourceAOrB,
        Torque_SourceCommunacation,
    }
}
