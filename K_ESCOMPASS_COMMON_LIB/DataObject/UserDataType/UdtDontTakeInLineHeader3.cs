using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DontTakeInLineHeader3
    /// </summary>
    [DataContract]
    public partial class UdtDontTakeInLineHeader3 : KUserDataTypeBase
    {
        /// <summary>
        /// 単価1CP
        /// </summary>
        [DataMember]
        public UdtProvideHeaderSelect Tanka1CP { get; set; }

        /// <summary>
        /// 単価2CP
        /// </summary>
        [DataMember]
        public UdtProvideHeaderSelect Tanka2CP { get; set; }

        /// <summary>
        /// 単価3CP
        /// </summary>
        [DataMember]
        public UdtProvideHeaderSelect Tanka3CP { get; set; }

        /// <summary>
        /// 単価4CP
        /// </summary>
        [DataMember]
        public UdtProvideHeaderSelect Tanka4CP { get; set; }
    }
}
