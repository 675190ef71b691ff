using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadKamokubetsu明細SimDetail一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadKamokubetsuMeisaiSimDetailListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// INFKUBUN
        /// </summary>
        [DataMember]
        public string INF_KUBUN { get; set; }

        /// <summary>
        /// KAISYAコード
        /// </summary>
        [DataMember]
        public string KAISYA_CD { get; set; }

        /// <summary>
        /// KEIYAKUNo
        /// </summary>
        [DataMember]
        public int? KEIYAKU_NO { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// MEITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TN_KOTEI_FLG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public string MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 設定KG
        /// </summary>
        [DataMember]
        public decimal? SETEI_KG { get; set; }

        /// <summary>
        /// SOUGAKU
        /// </summary>
        [DataMember]
        public decimal? SOUGAKU { get; set; }

        /// <summary>
        /// SOUGAKUSYUTUSYOKUFROM
        /// </summary>
        [DataMember]
        public decimal? SOUGAKU_SYUTUSYOKU_FROM { get; set; }

        /// <summary>
        /// SOUGAKUSYUTUSYOKU区分
        /// </summary>
        [DataMember]
        public decimal? SOUGAKU_SYUTUSYOKU_KBN { get; set; }

        /// <summary>
        /// SOUGAKUSYUTUSYOKUTO
        /// </summary>
        [DataMember]
        public decimal? SOUGAKU_SYUTUSYOKU_TO { get; set; }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public decimal? TANKA { get; set; }

        /// <summary>
        /// 単価SYUTUSYOKUFROM
        /// </summary>
        [DataMember]
        public decimal? TANKA_SYUTUSYOKU_FROM { get; set; }

        /// <summary>
        /// 単価SYUTUSYOKU区分
        /// </summary>
        [DataMember]
        public decimal? TANKA_SYUTUSYOKU_KBN { get; set; }

        /// <summary>
        /// 単価SYUTUSYOKUTO
        /// </summary>
        [DataMember]
        public decimal? TANKA_SYUTUSYOKU_TO { get; set; }

        /// <summary>
        /// TN変更RT
        /// </summary>
        [DataMember]
        public decimal? TN_HENKO_RT { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
