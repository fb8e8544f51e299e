using System.Runtime.Serialization;

namespace DralaRa.Business.Repository.Project
{
    /// <summary>
    /// 自定义变量标签标签
    /// </summary>
    [DataContract]
    public class Labels
    {
        /// <summary>
        /// 外部BIT输入标签
        /// </summary>
        [DataMember]
        public LabelsItem InputBitLabels { get; set; }

        /// <summary>
        /// 外部BYTE输入标签
        /// </summary>
        [DataMember]
        public LabelsItem InputByteLabels { get; set; }

        /// <summary>
        /// 外部WORD输入标签
        /// </summary>
        [DataMember]
        public LabelsItem InputWordLabels { get; set; }

        /// <summary>
        /// 外部BIT输出标签
        /// </summary>
        [DataMember]
        public LabelsItem OutputBitLabels { get; set; }

        /// <summary>
        /// 外部BYTE输出标签
        /// </summary>
        [DataMember]
        public LabelsItem OutputByteLabels { get; set; }

        /// <summary>
        /// 外部WORD输出标签
        /// </summary>
        [DataMember]
        public LabelsItem OutputWordLabels { get; set; }

        /// <summary>
        /// Serialized like the other label groups. If the data has no element for it, the contract
        /// serializer leaves it null.
        /// </summary>
        [DataMember]
        public LabelsItem AdLabels { get; set; }

        /// <summary>
        /// Serialized like the other label groups. If the data has no element for it, the contract
        /// serializer leaves it null.
        /// </summary>
        [DataMember]
        public LabelsItem DaLabels { get; set; }

        /// <summary>
        /// 内部Byte型变量B标签
        /// </summary>
        [DataMember]
        public LabelsItem BVarLabels { get; set; }

        /// <summary>
        /// 内部实数型变量R标签
        /// </summary>
        [DataMember]
        public LabelsItem RVarLabels { get; set; }

        /// <summary>
        /// 内部双精度变量D标签
        /// </summary>
        [DataMember]
        public LabelsItem DVarLabels { get; set; }
    }
}
