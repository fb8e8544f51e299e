/*
 * Serializable data contract for one load entry: a decimal mass plus the decimal arrays com,
 * orient and inertia, with no length checks.
 */
using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
	[DataContract]
	public class GripLoadParamItem
	{
		[DataMember]
		public decimal mass {
			get;
			set;
		}

		[DataMember]
		public decimal[] com {
			get;
			set;
		}

		[DataMember]
		public decimal[] orient {
			get;
			set;
		}

		[DataMember]
		public decimal[] inertia {
			get;
			set;
		}
	}
}
