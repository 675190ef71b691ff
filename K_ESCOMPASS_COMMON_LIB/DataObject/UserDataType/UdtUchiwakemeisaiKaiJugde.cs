using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// UchiwakemeisaiKaiJugde
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakemeisaiKaiJugde : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// KAIHANTEIフラグ
        /// </summary>
        [DataMember]
        public bool? KAIHANTEI_FLG { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// KoujiKaiKbn
        /// </summary>
        [DataMember]
        public string _KoujiKaiKbn { get; set; }

        /// <summary>
        /// KoujiNo
        /// </summary>
        [DataMember]
        public int? _KoujiNo { get; set; }

        /// <summary>
        /// NyuryokuDate
        /// </summary>
        [DataMember]
        public string _NyuryokuDate { get; set; }

        /// <summary>
        /// UchiwakeKaiKbn
        /// </summary>
        [DataMember]
        public int _UchiwakeKaiKbn { get; set; }
    }
}
