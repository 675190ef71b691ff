using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 一式Detail
    /// </summary>
    [DataContract]
    public partial class UdtIshikiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// HASEISAKI明細No
        /// </summary>
        [DataMember]
        public long? HASEI_SAKI_MEISAI_NO { get; set; }

        /// <summary>
        /// 一式KAKERT
        /// </summary>
        [DataMember]
        public decimal? ISHIKI_KAKE_RT { get; set; }

        /// <summary>
        /// 一式KG
        /// </summary>
        [DataMember]
        public decimal? ISHIKI_KG { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// MOTODATAKG
        /// </summary>
        [DataMember]
        public decimal? MOTODATA_KG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }
    }
}
