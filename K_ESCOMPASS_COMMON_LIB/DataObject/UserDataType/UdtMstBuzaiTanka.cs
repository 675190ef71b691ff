using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材単価
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiTanka : KUserDataTypeBase
    {
        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get; set; }

        /// <summary>
        /// 部材DETAIL区分COMBO
        /// </summary>
        [DataMember]
        public string BUZAI_DETAIL_KBN_COMBO { get; set; }

        /// <summary>
        /// 部材KINDコード
        /// </summary>
        [DataMember]
        public string BUZAI_KIND_CD { get; set; }

        /// <summary>
        /// 部材NoCOMBO
        /// </summary>
        [DataMember]
        public string BUZAI_NO_COMBO { get; set; }

        /// <summary>
        /// 部材SUBNOCOMBO
        /// </summary>
        [DataMember]
        public string BUZAI_SUBNO_COMBO { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get; set; }

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool? DELETE_FLG { get; set; }

        /// <summary>
        /// DELフラグ
        /// </summary>
        [DataMember]
        public string DEL_FLG { get; set; }

        /// <summary>
        /// GYAKUSUNPORT
        /// </summary>
        [DataMember]
        public decimal? GYAKUSUNPO_RT { get; set; }

        /// <summary>
        /// HATUBAITNTCOMBO
        /// </summary>
        [DataMember]
        public string HATUBAI_TNT_COMBO { get; set; }

        /// <summary>
        /// HATUBAI年月日
        /// </summary>
        [DataMember]
        public DateTime HATUBAI_YMD { get; set; }

        /// <summary>
        /// HATUBAI年月日COMBO
        /// </summary>
        [DataMember]
        public string HATUBAI_YMD_COMBO { get; set; }

        /// <summary>
        /// HONKANSANSUCHI
        /// </summary>
        [DataMember]
        public decimal? HONKANSAN_SUCHI { get; set; }

        /// <summary>
        /// 規格区分COMBO
        /// </summary>
        [DataMember]
        public string KIKAKU_KBN_COMBO { get; set; }

        /// <summary>
        /// KOBETU区分
        /// </summary>
        [DataMember]
        public string KOBETU_KBN { get; set; }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// KOUJI区分COMBO
        /// </summary>
        [DataMember]
        public string KOUJI_KBN_COMBO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public string MEISHO_NM { get; set; }

        /// <summary>
        /// MOTOBUGAKARI
        /// </summary>
        [DataMember]
        public decimal? MOTO_BUGAKARI { get; set; }

        /// <summary>
        /// MOTOTEIKART
        /// </summary>
        [DataMember]
        public decimal? MOTO_TEIKA_RT { get; set; }

        /// <summary>
        /// MOTOTN
        /// </summary>
        [DataMember]
        public decimal? MOTO_TN { get; set; }

        /// <summary>
        /// MOTOTNKAKAKERT
        /// </summary>
        [DataMember]
        public decimal? MOTO_TNKA_KAKE_RT { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public int? NAIGAI_KBN { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// SHINSHUKU区分COMBO
        /// </summary>
        [DataMember]
        public string SHINSHUKU_KBN_COMBO { get; set; }

        /// <summary>
        /// 単価INDEX
        /// </summary>
        [DataMember]
        public int TANKA_INDEX { get; set; }

        /// <summary>
        /// 単価KEISAN区分
        /// </summary>
        [DataMember]
        public int? TANKA_KEISAN_KBN { get; set; }

        /// <summary>
        /// 単価単位区分
        /// </summary>
        [DataMember]
        public string TANKA_TANI_KBN { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get; set; }

        /// <summary>
        /// TEIBUGAKARI
        /// </summary>
        [DataMember]
        public decimal? TEI_BUGAKARI { get; set; }

        /// <summary>
        /// TEITEIKART
        /// </summary>
        [DataMember]
        public decimal? TEI_TEIKA_RT { get; set; }

        /// <summary>
        /// TEI摘要名称
        /// </summary>
        [DataMember]
        public string TEI_TEKIYO_NM { get; set; }

        /// <summary>
        /// TEITN
        /// </summary>
        [DataMember]
        public decimal? TEI_TN { get; set; }

        /// <summary>
        /// TEITNKAKAKERT
        /// </summary>
        [DataMember]
        public decimal? TEI_TNKA_KAKE_RT { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// TN1
        /// </summary>
        [DataMember]
        public decimal? TN_1 { get; set; }

        /// <summary>
        /// TN10
        /// </summary>
        [DataMember]
        public decimal? TN_10 { get; set; }

        /// <summary>
        /// TN2
        /// </summary>
        [DataMember]
        public decimal? TN_2 { get; set; }

        /// <summary>
        /// TN3
        /// </summary>
        [DataMember]
        public decimal? TN_3 { get; set; }

        /// <summary>
        /// TN4
        /// </summary>
        [DataMember]
        public decimal? TN_4 { get; set; }

        /// <summary>
        /// TN5
        /// </summary>
        [DataMember]
        public decimal? TN_5 { get; set; }

        /// <summary>
        /// TN6
        /// </summary>
        [DataMember]
        public decimal? TN_6 { get; set; }

        /// <summary>
        /// TN7
        /// </summary>
        [DataMember]
        public decimal? TN_7 { get; set; }

        /// <summary>
        /// TN8
        /// </summary>
        [DataMember]
        public decimal? TN_8 { get; set; }

        /// <summary>
        /// TN9
        /// </summary>
        [DataMember]
        public decimal? TN_9 { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get; set; }

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }

        /// <summary>
        /// UPDCNT
        /// </summary>
        [DataMember]
        public int UPD_CNT { get; set; }
    }
}
