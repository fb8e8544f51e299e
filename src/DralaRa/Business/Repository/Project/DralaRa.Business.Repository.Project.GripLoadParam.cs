/*
 * Data contract pairing an ItemsCount value with a GripLoadParamItem array; the count is set
 * separately from the array.
 */
using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
	[DataContract]
	public class GripLoadParam
	{
		[DataMember]
		public int ItemsCount {
			get;
			set;
		}

		[DataMember]
		public GripLoadParamItem[] LoadParams {
			get;
			set;
		}
	}
}
