using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細InfYuko
    /// </summary>
    [DataContract]
    public partial class UdtIOMeisaiInfYuko : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// グループNo
        /// </summary>
        [DataMember]
        public int? GROUP_NO { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// HJRT
        /// </summary>
        [DataMember]
        public decimal? HJ_RT { get; set; }

        /// <summary>
        /// JIDO作成フラグ
        /// </summary>
        [DataMember]
        public bool JIDO_SAKUSEI_FLG { get; set; }

        /// <summary>
        /// KIN端数調整コード
        /// </summary>
        [DataMember]
        public string KIN_HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// LRT
        /// </summary>
        [DataMember]
        public decimal? L_RT { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int MEISAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MRT
        /// </summary>
        [DataMember]
        public decimal? M_RT { get; set; }

        /// <summary>
        /// SEKEISU
        /// </summary>
        [DataMember]
        public decimal? SEKEI_SU { get; set; }

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get; set; }

        /// <summary>
        /// SEKO名称
        /// </summary>
        [DataMember]
        public string SEKO_NM { get; set; }

        /// <summary>
        /// SRT
        /// </summary>
        [DataMember]
        public decimal? S_RT { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_NM { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long UCHIWAKE_NO { get; set; }

        /// <summary>
        /// YAKANコード
        /// </summary>
        [DataMember]
        public string YAKAN_CD { get; set; }

        /// <summary>
        /// YAKANWARIMASHIRT
        /// </summary>
        [DataMember]
        public decimal? YAKAN_WARIMASHI_RT { get; set; }

        /// <summary>
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public string YOTO_NM { get; set; }
    }
}
