using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Munebetsu集計工事KomokuRet
    /// </summary>
    [DataContract]
    public partial class UdtMunebetsuShukeiKojiKomokuRet : KUserDataTypeBase
    {
        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// SELECTCHK
        /// </summary>
        [DataMember]
        public bool SELECT_CHK { get; set; }

        /// <summary>
        /// TOUNo
        /// </summary>
        [DataMember]
        public int? TOU_NO { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 表示順パス
        /// </summary>
        [DataMember]
        public string DISP_NO_PATH { get; set; }

        /// <summary>
        /// 内訳名（工事項目）
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳数量
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_SU { get; set; }

        /// <summary>
        /// 単位名
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 内訳単価
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN { get; set; }

        /// <summary>
        /// 内訳金額
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG { get; set; }
    }
}
