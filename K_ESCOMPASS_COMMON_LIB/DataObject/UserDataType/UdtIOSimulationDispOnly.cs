using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOSimulation表示Only
    /// </summary>
    [DataContract]
    public partial class UdtIOSimulationDispOnly : KUserDataTypeBase
    {
        /// <summary>
        /// COMMENT
        /// </summary>
        [DataMember]
        public string COMMENT { get; set; }

        /// <summary>
        /// DIFFRT一式KONKYOINI
        /// </summary>
        [DataMember]
        public object DIFF_RT_ISHIKI_KONKYO_INI { get; set; }

        /// <summary>
        /// 原価集計No
        /// </summary>
        [DataMember]
        public int? GENKA_SHUKEI_NO { get; set; }

        /// <summary>
        /// グループ名称
        /// </summary>
        [DataMember]
        public object GROUP_NM { get; set; }

        /// <summary>
        /// グループNo
        /// </summary>
        [DataMember]
        public int? GROUP_NO { get; set; }

        /// <summary>
        /// HJRT
        /// </summary>
        [DataMember]
        public decimal? HJ_RT { get; set; }

        /// <summary>
        /// ISHIKIMONOJOHO
        /// </summary>
        [DataMember]
        public string ISHIKIMONO_JOHO { get; set; }

        /// <summary>
        /// 一式EDIT区分
        /// </summary>
        [DataMember]
        public int ISHIKI_EDIT_KBN { get; set; }

        /// <summary>
        /// JIDO作成フラグ
        /// </summary>
        [DataMember]
        public bool? JIDO_SAKUSEI_FLG { get; set; }

        /// <summary>
        /// LRT
        /// </summary>
        [DataMember]
        public decimal? L_RT { get; set; }

        /// <summary>
        /// MAKER10HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_10_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER10LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_10_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER10MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_10_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER10名称
        /// </summary>
        [DataMember]
        public string MAKER_10_NM { get; set; }

        /// <summary>
        /// MAKER10SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_10_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER1HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_1_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER1LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_1_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER1MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_1_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER1名称
        /// </summary>
        [DataMember]
        public string MAKER_1_NM { get; set; }

        /// <summary>
        /// MAKER1SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_1_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER2HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_2_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER2LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_2_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER2MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_2_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER2名称
        /// </summary>
        [DataMember]
        public string MAKER_2_NM { get; set; }

        /// <summary>
        /// MAKER2SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_2_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER3HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_3_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER3LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_3_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER3MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_3_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER3名称
        /// </summary>
        [DataMember]
        public string MAKER_3_NM { get; set; }

        /// <summary>
        /// MAKER3SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_3_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER4HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_4_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER4LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_4_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER4MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_4_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER4名称
        /// </summary>
        [DataMember]
        public string MAKER_4_NM { get; set; }

        /// <summary>
        /// MAKER4SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_4_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER5HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_5_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER5LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_5_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER5MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_5_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER5名称
        /// </summary>
        [DataMember]
        public string MAKER_5_NM { get; set; }

        /// <summary>
        /// MAKER5SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_5_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER6HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_6_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER6LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_6_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER6MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_6_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER6名称
        /// </summary>
        [DataMember]
        public string MAKER_6_NM { get; set; }

        /// <summary>
        /// MAKER6SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_6_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER7HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_7_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER7LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_7_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER7MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_7_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER7名称
        /// </summary>
        [DataMember]
        public string MAKER_7_NM { get; set; }

        /// <summary>
        /// MAKER7SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_7_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER8HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_8_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER8LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_8_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER8MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_8_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER8名称
        /// </summary>
        [DataMember]
        public string MAKER_8_NM { get; set; }

        /// <summary>
        /// MAKER8SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_8_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER9HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_9_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER9LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_9_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER9MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_9_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER9名称
        /// </summary>
        [DataMember]
        public string MAKER_9_NM { get; set; }

        /// <summary>
        /// MAKER9SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_9_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get; set; }

        /// <summary>
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public int? MEISAI_SU { get; set; }

        /// <summary>
        /// 明細SURT
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_RT { get; set; }

        /// <summary>
        /// MOTOKEISU
        /// </summary>
        [DataMember]
        public int? MOTO_KEISU { get; set; }

        /// <summary>
        /// MOTOKG
        /// </summary>
        [DataMember]
        public decimal? MOTO_KG { get; set; }

        /// <summary>
        /// MRT
        /// </summary>
        [DataMember]
        public decimal? M_RT { get; set; }

        /// <summary>
        /// SAKIINPUTKG
        /// </summary>
        [DataMember]
        public object SAKI_INPUT_KG { get; set; }

        /// <summary>
        /// SAKI一式KONKYO
        /// </summary>
        [DataMember]
        public decimal? SAKI_ISHIKI_KONKYO { get; set; }

        /// <summary>
        /// SAKIKG
        /// </summary>
        [DataMember]
        public decimal? SAKI_KG { get; set; }

        /// <summary>
        /// SAKITEIKART
        /// </summary>
        [DataMember]
        public decimal? SAKI_TEIKA_RT { get; set; }

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public decimal? SATEI_TN { get; set; }

        /// <summary>
        /// SHIJIZAIIKATSUSHORI区分
        /// </summary>
        [DataMember]
        public int? SHIJIZAI_IKATSU_SHORI_KBN { get; set; }

        /// <summary>
        /// SHOKEIHI種別区分
        /// </summary>
        [DataMember]
        public int? SHOKEIHI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// SIMKAKERTCOLOR
        /// </summary>
        [DataMember]
        public int? SIM_KAKE_RT_COLOR { get; set; }

        /// <summary>
        /// SIMTEISHUTSU名称COLOR
        /// </summary>
        [DataMember]
        public int? SIM_TEISHUTSU_NM_COLOR { get; set; }

        /// <summary>
        /// SRT
        /// </summary>
        [DataMember]
        public decimal? S_RT { get; set; }

        /// <summary>
        /// TEIKAINPUTKG
        /// </summary>
        [DataMember]
        public object TEIKA_INPUT_KG { get; set; }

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
    }
}
