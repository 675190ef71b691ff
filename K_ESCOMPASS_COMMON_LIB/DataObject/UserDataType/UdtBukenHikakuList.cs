using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件Hikaku一覧
    /// </summary>
    [DataContract]
    public partial class UdtBukenHikakuList : KUserDataTypeBase
    {
        /// <summary>
        /// HIKAKUMOTO物件ALL
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadMeisaiHikaku> HIKAKUMOTO_BUKEN_ALL { get; set; }

        /// <summary>
        /// HIKAKUMOTO物件名称
        /// </summary>
        [DataMember]
        public string HIKAKUMOTO_BUKEN_NM { get; set; }

        /// <summary>
        /// HIKAKUMOTO物件No
        /// </summary>
        [DataMember]
        public int? HIKAKUMOTO_BUKEN_NO { get; set; }

        /// <summary>
        /// HIKAKUMOTOMOTOTEIKBN
        /// </summary>
        [DataMember]
        public int? HIKAKUMOTO_MOTO_TEIKBN { get; set; }

        /// <summary>
        /// HIKAKUSAKI物件ALL
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadMeisaiHikaku> HIKAKUSAKI_BUKEN_ALL { get; set; }

        /// <summary>
        /// HIKAKUSAKI物件名称
        /// </summary>
        [DataMember]
        public string HIKAKUSAKI_BUKEN_NM { get; set; }

        /// <summary>
        /// HIKAKUSAKI物件No
        /// </summary>
        [DataMember]
        public int? HIKAKUSAKI_BUKEN_NO { get; set; }

        /// <summary>
        /// HIKAKUSAKIMOTOTEIKBN
        /// </summary>
        [DataMember]
        public int? HIKAKUSAKI_MOTO_TEIKBN { get; set; }

        /// <summary>
        /// MOTOSAKIフラグ
        /// </summary>
        [DataMember]
        public bool MOTO_SAKI_FLG { get; set; }

        /// <summary>
        /// SELECTED明細No
        /// </summary>
        [DataMember]
        public long? SELECTED_MEISAI_NO { get; set; }

        /// <summary>
        /// SELECTED内訳No
        /// </summary>
        [DataMember]
        public long? SELECTED_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// SELECTED内訳親No
        /// </summary>
        [DataMember]
        public long? SELECTED_UCHIWAKE_OYA_NO { get; set; }
    }
}
