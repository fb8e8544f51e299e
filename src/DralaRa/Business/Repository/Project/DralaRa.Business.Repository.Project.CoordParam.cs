/*
 * Serializable data contract grouping a Coord value, tool and user numbers, an ArmParm integer
 * array and decimal position data.
 */
using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
	[DataContract]
	public class CoordParam
	{
		[DataMember]
		public int Coord {
			get;
			set;
		}

		[DataMember]
		public int ToolNo {
			get;
			set;
		}

		[DataMember]
		public int UserNo {
			get;
			set;
		}

		[DataMember]
		public int[] ArmParm {
			get;
			set;
		}

		[DataMember]
		public decimal[] PosData {
			get;
			set;
		}
	}
}
