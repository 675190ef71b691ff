using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read明細汎用Kensaku一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadMeisaiHanyoKensakuListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public string BUKEN_NM_1 { get; set; }

        /// <summary>
        /// 物件TANTO名称
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_NM { get; set; }

        /// <summary>
        /// HACHUSAKI名称
        /// </summary>
        [DataMember]
        public string HACHUSAKI_NM { get; set; }

        /// <summary>
        /// KIKANKAISHIDT
        /// </summary>
        [DataMember]
        public DateTime? KIKAN_KAISHI_DT { get; set; }

        /// <summary>
        /// KIKANSHURYODT
        /// </summary>
        [DataMember]
        public DateTime? KIKAN_SHURYO_DT { get; set; }

        /// <summary>
        /// 工種名称
        /// </summary>
        [DataMember]
        public string KOSHU_NM { get; set; }

        /// <summary>
        /// KYODOKIGYOTAI名称
        /// </summary>
        [DataMember]
        public string KYODO_KIGYOTAI_NM { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// MITSUMORICODETXT
        /// </summary>
        [DataMember]
        public string MITSUMORICODE_TXT { get; set; }

        /// <summary>
        /// NETHAIJOフラグ
        /// </summary>
        [DataMember]
        public bool NET_HAIJO_FLG { get; set; }

        /// <summary>
        /// NETKAKERT
        /// </summary>
        [DataMember]
        public int? NET_KAKE_RT { get; set; }

        /// <summary>
        /// NET明細KG
        /// </summary>
        [DataMember]
        public decimal? NET_MEISAI_KG { get; set; }

        /// <summary>
        /// NET明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int NET_MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// NET明細SU
        /// </summary>
        [DataMember]
        public decimal? NET_MEISAI_SU { get; set; }

        /// <summary>
        /// NET明細TN
        /// </summary>
        [DataMember]
        public decimal? NET_MEISAI_TN { get; set; }

        /// <summary>
        /// NET単位名称
        /// </summary>
        [DataMember]
        public string NET_TANI_NM { get; set; }

        /// <summary>
        /// 支店名称
        /// </summary>
        [DataMember]
        public string SHITEN_NM { get; set; }

        /// <summary>
        /// SOKATSUNOTXT
        /// </summary>
        [DataMember]
        public string SOKATSU_NOTXT { get; set; }

        /// <summary>
        /// TATEMONO名称
        /// </summary>
        [DataMember]
        public string TATEMONO_NM { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get; set; }

        /// <summary>
        /// TEIHAIJOフラグ
        /// </summary>
        [DataMember]
        public bool TEI_HAIJO_FLG { get; set; }

        /// <summary>
        /// TEIKAKERT
        /// </summary>
        [DataMember]
        public int? TEI_KAKE_RT { get; set; }

        /// <summary>
        /// TEI明細KG
        /// </summary>
        [DataMember]
        public decimal? TEI_MEISAI_KG { get; set; }

        /// <summary>
        /// TEI明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int TEI_MEISAI_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// TEI明細SU
        /// </summary>
        [DataMember]
        public decimal? TEI_MEISAI_SU { get; set; }

        /// <summary>
        /// TEI明細TN
        /// </summary>
        [DataMember]
        public decimal? TEI_MEISAI_TN { get; set; }

        /// <summary>
        /// TEI単位名称
        /// </summary>
        [DataMember]
        public string TEI_TANI_NM { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// TOKUISAKI名称
        /// </summary>
        [DataMember]
        public string TOKUISAKI_NM { get; set; }

        /// <summary>
        /// WARIMODOSHIKAKERT
        /// </summary>
        [DataMember]
        public int? WARIMODOSHI_KAKE_RT { get; set; }

        /// <summary>
        /// YOIN10フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_10_FLG { get; set; }

        /// <summary>
        /// YOIN11フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_11_FLG { get; set; }

        /// <summary>
        /// YOIN12フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_12_FLG { get; set; }

        /// <summary>
        /// YOIN13フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_13_FLG { get; set; }

        /// <summary>
        /// YOIN14フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_14_FLG { get; set; }

        /// <summary>
        /// YOIN15フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_15_FLG { get; set; }

        /// <summary>
        /// YOIN1フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_1_FLG { get; set; }

        /// <summary>
        /// YOIN2フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_2_FLG { get; set; }

        /// <summary>
        /// YOIN3フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_3_FLG { get; set; }

        /// <summary>
        /// YOIN4フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_4_FLG { get; set; }

        /// <summary>
        /// YOIN5フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_5_FLG { get; set; }

        /// <summary>
        /// YOIN6フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_6_FLG { get; set; }

        /// <summary>
        /// YOIN7フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_7_FLG { get; set; }

        /// <summary>
        /// YOIN8フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_8_FLG { get; set; }

        /// <summary>
        /// YOIN9フラグ
        /// </summary>
        [DataMember]
        public bool? YOIN_9_FLG { get; set; }

        /// <summary>
        /// ZEIGAKUKG
        /// </summary>
        [DataMember]
        public decimal? ZEIGAKU_KG { get; set; }

        /// <summary>
        /// ZEIRITSU名称
        /// </summary>
        [DataMember]
        public string ZEIRITSU_NM { get; set; }
    }
}
