using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材名称
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiMeisho : KUserDataTypeBase
    {
        /// <summary>
        /// BUNYAコード
        /// </summary>
        [DataMember]
        public string BUNYA_CD { get; set; }

        /// <summary>
        /// CHUBUNRUIコード
        /// </summary>
        [DataMember]
        public string CHUBUNRUI_CD { get; set; }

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
        /// DAIBUNRUIコード
        /// </summary>
        [DataMember]
        public string DAIBUNRUI_CD { get; set; }

        /// <summary>
        /// DELフラグ
        /// </summary>
        [DataMember]
        public string DEL_FLG { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// DOKUJIAPRICOTコード
        /// </summary>
        [DataMember]
        public string DOKUJI_APRICOT_CD { get; set; }

        /// <summary>
        /// 区分
        /// </summary>
        [DataMember]
        public string KBN { get; set; }

        /// <summary>
        /// KOBETU区分
        /// </summary>
        [DataMember]
        public string KOBETU_KBN { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public object KOMOKU_NM { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOLANG2名称
        /// </summary>
        [DataMember]
        public string MOTO_LANG2_NM { get; set; }

        /// <summary>
        /// MOTO名称
        /// </summary>
        [DataMember]
        public string MOTO_NM { get; set; }

        /// <summary>
        /// SAIBUNRUIコード
        /// </summary>
        [DataMember]
        public string SAIBUNRUI_CD { get; set; }

        /// <summary>
        /// SHOBUNRUIコード
        /// </summary>
        [DataMember]
        public string SHOBUNRUI_CD { get; set; }

        /// <summary>
        /// SORTTYPE区分
        /// </summary>
        [DataMember]
        public int? SORTTYPE_KBN { get; set; }

        /// <summary>
        /// TEILANG2名称
        /// </summary>
        [DataMember]
        public string TEI_LANG2_NM { get; set; }

        /// <summary>
        /// TEI名称
        /// </summary>
        [DataMember]
        public string TEI_NM { get; set; }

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
