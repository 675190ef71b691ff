using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO原価集計
    /// </summary>
    [DataContract]
    public partial class UdtIOGenkaShukei : KUserDataTypeBase
    {
        /// <summary>
        /// GAIBUHIRITSU
        /// </summary>
        [DataMember]
        public object GAIBU_HIRITSU { get; set; }

        /// <summary>
        /// GAIBUKG
        /// </summary>
        [DataMember]
        public object GAIBU_KG { get; set; }

        /// <summary>
        /// GAIBURT
        /// </summary>
        [DataMember]
        public object GAIBU_RT { get; set; }

        /// <summary>
        /// GENKASHUKEI名称
        /// </summary>
        [DataMember]
        public object GENKASHUKEI_NM { get; set; }

        /// <summary>
        /// GENKASHUKEINo
        /// </summary>
        [DataMember]
        public object GENKASHUKEI_NO { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public object MEISAI_SU { get; set; }

        /// <summary>
        /// NETHIRITSU
        /// </summary>
        [DataMember]
        public object NET_HIRITSU { get; set; }

        /// <summary>
        /// NETKG
        /// </summary>
        [DataMember]
        public object NET_KG { get; set; }

        /// <summary>
        /// NETRT
        /// </summary>
        [DataMember]
        public object NET_RT { get; set; }

        /// <summary>
        /// 労務フラグ
        /// </summary>
        [DataMember]
        public int? ROMU_FLG { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public object TEIKA_KG { get; set; }

        /// <summary>
        /// TEIHIRITSU
        /// </summary>
        [DataMember]
        public object TEI_HIRITSU { get; set; }

        /// <summary>
        /// TEIKG
        /// </summary>
        [DataMember]
        public object TEI_KG { get; set; }

        /// <summary>
        /// TEIRT
        /// </summary>
        [DataMember]
        public object TEI_RT { get; set; }
    }
}
