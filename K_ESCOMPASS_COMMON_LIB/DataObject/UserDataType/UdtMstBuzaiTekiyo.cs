using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材摘要
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiTekiyo : KUserDataTypeBase
    {
        /// <summary>
        /// 部材KINDコード
        /// </summary>
        [DataMember]
        public string BUZAI_KIND_CD { get; set; }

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
        public int DELETE_FLG { get; set; }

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
        /// INSERTコード
        /// </summary>
        [DataMember]
        public string INSERT_CD { get; set; }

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
        /// 名称コードSTR
        /// </summary>
        [DataMember]
        public string MEISHO_CD_STR { get; set; }

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public string MEISHO_NM { get; set; }

        /// <summary>
        /// MOTO摘要LANG2名称
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_LANG2_NM { get; set; }

        /// <summary>
        /// MOTO摘要名称
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_NM { get; set; }

        /// <summary>
        /// SHINSHUKU区分COMBO
        /// </summary>
        [DataMember]
        public string SHINSHUKU_KBN_COMBO { get; set; }

        /// <summary>
        /// TEI摘要LANG2名称
        /// </summary>
        [DataMember]
        public string TEI_TEKIYO_LANG2_NM { get; set; }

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
        /// 摘要コードSTR
        /// </summary>
        [DataMember]
        public string TEKIYO_CD_STR { get; set; }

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
        /// UPDATEフラグ
        /// </summary>
        [DataMember]
        public int UPDATE_FLG { get; set; }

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
