using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst端数区分DetailPrm
    /// </summary>
    [DataContract]
    public partial class UdtMstHasuKbnDetailPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 端数区分
        /// </summary>
        [DataMember]
        public int HASU_KBN { get; set; }
    }
}
