using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Mstグループ名称 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstGroupNm
    {
        /// <summary>
        /// CategoryNo一覧
        /// </summary>
        [DataMember]
        public IList<UdtHanyoNamePrm> CategoryNoList { get; set; }

        /// <summary>
        /// TeiKakeristu世代No
        /// </summary>
        [DataMember]
        public int? TeiKakeristuSedaiNo { get; set; }
    }
}
