using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstTei掛率New
    /// </summary>
    [DataContract]
    public partial class UdtMstTeiKakeritsuNew : KUserDataTypeBase
    {
        /// <summary>
        /// BUGAKARIBACKCOLOR区分
        /// </summary>
        [DataMember]
        public object BUGAKARI_BACKCOLOR_KBN { get; set; }

        /// <summary>
        /// BUNSEKIHYONo
        /// </summary>
        [DataMember]
        public object BUNSEKIHYO_NO { get; set; }

        /// <summary>
        /// BUNSEKISHUKEINo
        /// </summary>
        [DataMember]
        public object BUNSEKISHUKEI_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public object DISP_NO { get; set; }

        /// <summary>
        /// GENKASHUKEINo
        /// </summary>
        [DataMember]
        public object GENKASHUKEI_NO { get; set; }

        /// <summary>
        /// グループNo
        /// </summary>
        [DataMember]
        public object GROUP_NO { get; set; }

        /// <summary>
        /// HYOJUNRT
        /// </summary>
        [DataMember]
        public object HYOJUN_RT { get; set; }

        /// <summary>
        /// LBUKKENRT
        /// </summary>
        [DataMember]
        public object LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER10HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_10_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER10LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_10_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER10MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_10_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER10名称
        /// </summary>
        [DataMember]
        public object MAKER_10_NM { get; set; }

        /// <summary>
        /// MAKER10SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_10_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER1HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_1_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER1LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_1_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER1MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_1_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER1名称
        /// </summary>
        [DataMember]
        public object MAKER_1_NM { get; set; }

        /// <summary>
        /// MAKER1SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_1_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER2HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_2_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER2LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_2_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER2MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_2_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER2名称
        /// </summary>
        [DataMember]
        public object MAKER_2_NM { get; set; }

        /// <summary>
        /// MAKER2SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_2_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER3HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_3_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER3LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_3_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER3MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_3_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER3名称
        /// </summary>
        [DataMember]
        public object MAKER_3_NM { get; set; }

        /// <summary>
        /// MAKER3SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_3_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER4HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_4_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER4LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_4_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER4MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_4_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER4名称
        /// </summary>
        [DataMember]
        public object MAKER_4_NM { get; set; }

        /// <summary>
        /// MAKER4SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_4_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER5HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_5_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER5LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_5_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER5MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_5_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER5名称
        /// </summary>
        [DataMember]
        public object MAKER_5_NM { get; set; }

        /// <summary>
        /// MAKER5SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_5_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER6HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_6_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER6LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_6_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER6MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_6_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER6名称
        /// </summary>
        [DataMember]
        public object MAKER_6_NM { get; set; }

        /// <summary>
        /// MAKER6SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_6_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER7HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_7_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER7LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_7_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER7MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_7_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER7名称
        /// </summary>
        [DataMember]
        public object MAKER_7_NM { get; set; }

        /// <summary>
        /// MAKER7SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_7_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER8HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_8_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER8LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_8_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER8MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_8_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER8名称
        /// </summary>
        [DataMember]
        public object MAKER_8_NM { get; set; }

        /// <summary>
        /// MAKER8SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_8_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER9HYOJUNRT
        /// </summary>
        [DataMember]
        public object MAKER_9_HYOJUN_RT { get; set; }

        /// <summary>
        /// MAKER9LBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_9_LBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER9MBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_9_MBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER9名称
        /// </summary>
        [DataMember]
        public object MAKER_9_NM { get; set; }

        /// <summary>
        /// MAKER9SBUKKENRT
        /// </summary>
        [DataMember]
        public object MAKER_9_SBUKKEN_RT { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public object MAKER_NM { get; set; }

        /// <summary>
        /// MBUKKENRT
        /// </summary>
        [DataMember]
        public object MBUKKEN_RT { get; set; }

        /// <summary>
        /// SBUKKENRT
        /// </summary>
        [DataMember]
        public object SBUKKEN_RT { get; set; }

        /// <summary>
        /// SHOKEIHI種別区分
        /// </summary>
        [DataMember]
        public object SHOKEIHI_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// SONOTAフラグ
        /// </summary>
        [DataMember]
        public bool SONOTA_FLG { get; set; }

        /// <summary>
        /// TANKAMARUME区分
        /// </summary>
        [DataMember]
        public object TANKAMARUME_KBN { get; set; }

        /// <summary>
        /// TEIKABACKCOLOR区分
        /// </summary>
        [DataMember]
        public object TEIKA_BACKCOLOR_KBN { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public object TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public object TEI_KAKERITSU_NM { get; set; }
    }
}
