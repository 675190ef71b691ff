using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstMojiNinshiki
    /// </summary>
    [DataContract]
    public partial class UdtMstMojiNinshiki : KUserDataTypeBase
    {
        /// <summary>
        /// 部材グループコード
        /// </summary>
        [DataMember]
        public string BUZAI_GROUP_CD { get; set; }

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
        /// HINMOKUグループコード
        /// </summary>
        [DataMember]
        public string HINMOKU_GROUP_CD { get; set; }

        /// <summary>
        /// 区分KAISHANo
        /// </summary>
        [DataMember]
        public int? KBN_KAISHA_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOJI登録KAISHANo
        /// </summary>
        [DataMember]
        public int? MOJI_TOROKU_KAISHA_NO { get; set; }

        /// <summary>
        /// NG1明細名称
        /// </summary>
        [DataMember]
        public string NG_1_MEISAI_NM { get; set; }

        /// <summary>
        /// NG1摘要名称
        /// </summary>
        [DataMember]
        public string NG_1_TEKIYO_NM { get; set; }

        /// <summary>
        /// NG2明細名称
        /// </summary>
        [DataMember]
        public string NG_2_MEISAI_NM { get; set; }

        /// <summary>
        /// NG2摘要名称
        /// </summary>
        [DataMember]
        public string NG_2_TEKIYO_NM { get; set; }

        /// <summary>
        /// NG3明細名称
        /// </summary>
        [DataMember]
        public string NG_3_MEISAI_NM { get; set; }

        /// <summary>
        /// NG3摘要名称
        /// </summary>
        [DataMember]
        public string NG_3_TEKIYO_NM { get; set; }

        /// <summary>
        /// NG4明細名称
        /// </summary>
        [DataMember]
        public string NG_4_MEISAI_NM { get; set; }

        /// <summary>
        /// NG4摘要名称
        /// </summary>
        [DataMember]
        public string NG_4_TEKIYO_NM { get; set; }

        /// <summary>
        /// NG5明細名称
        /// </summary>
        [DataMember]
        public string NG_5_MEISAI_NM { get; set; }

        /// <summary>
        /// NG5摘要名称
        /// </summary>
        [DataMember]
        public string NG_5_TEKIYO_NM { get; set; }

        /// <summary>
        /// NINSHIKINo
        /// </summary>
        [DataMember]
        public int? NINSHIKI_NO { get; set; }

        /// <summary>
        /// OK1明細名称
        /// </summary>
        [DataMember]
        public string OK_1_MEISAI_NM { get; set; }

        /// <summary>
        /// OK1単位名称
        /// </summary>
        [DataMember]
        public string OK_1_TANI_NM { get; set; }

        /// <summary>
        /// OK1摘要名称
        /// </summary>
        [DataMember]
        public string OK_1_TEKIYO_NM { get; set; }

        /// <summary>
        /// OK2摘要名称
        /// </summary>
        [DataMember]
        public string OK_2_TEKIYO_NM { get; set; }

        /// <summary>
        /// OK3摘要名称
        /// </summary>
        [DataMember]
        public string OK_3_TEKIYO_NM { get; set; }

        /// <summary>
        /// OK4摘要名称
        /// </summary>
        [DataMember]
        public string OK_4_TEKIYO_NM { get; set; }

        /// <summary>
        /// OK5摘要名称
        /// </summary>
        [DataMember]
        public string OK_5_TEKIYO_NM { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// TEIKEI名称
        /// </summary>
        [DataMember]
        public string TEIKEI_NM { get; set; }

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
        /// TEI名称
        /// </summary>
        [DataMember]
        public string TEI_NM { get; set; }

        /// <summary>
        /// TEI摘要名称
        /// </summary>
        [DataMember]
        public string TEI_TEKIYO_NM { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEコードENUM
        /// </summary>
        [DataMember]
        public int? UPDATE_CD_ENUM { get; set; }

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
        /// UWAGAKI区分
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN { get; set; }

        /// <summary>
        /// YUSENNo
        /// </summary>
        [DataMember]
        public int? YUSEN_NO { get; set; }
    }
}
