/*
 * Pairs a zero-point repair position record with a robot position; the parameterless constructor
 * creates fresh instances of both, the other stores those given.
 */
namespace Braneza.DralaRaLab.UI.Presenter
{
	public class ZeroPointCalibMidPoints
	{
		public MelraLia.M_ZeroPointRepairPosData m_ZeroPointRepairPosData;

		public MelraLia.M_RobPos m_RobPos;

		public ZeroPointCalibMidPoints(MelraLia.M_ZeroPointRepairPosData posData,
			MelraLia.M_RobPos robPos)
		{
			m_ZeroPointRepairPosData = posData;
			m_RobPos = robPos;
		}

		public ZeroPointCalibMidPoints()
		{
			m_ZeroPointRepairPosData = new MelraLia.M_ZeroPointRepairPosData();
			m_RobPos = new MelraLia.M_RobPos();
		}
	}
}
