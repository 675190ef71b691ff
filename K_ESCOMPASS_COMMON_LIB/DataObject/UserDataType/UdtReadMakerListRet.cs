using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadMaker一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadMakerListRet : KUserDataTypeBase
    {
        /// <summary>
        /// MAKERコード
        /// </summary>
        [DataMember]
        public string MAKER_CD { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get; set; }

        /// <summary>
        /// MOTOTEIKART
        /// </summary>
        [DataMember]
        public decimal? MOTO_TEIKA_RT { get; set; }

        /// <summary>
        /// TEITEIKART
        /// </summary>
        [DataMember]
        public decimal? TEI_TEIKA_RT { get; set; }
    }
}
