using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst種目
    /// </summary>
    [DataContract]
    public partial class UdtMstShumoku : KUserDataTypeBase
    {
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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// IWMST科目
        /// </summary>
        [DataMember]
        public string IW_MST_KAMOKU { get; set; }

        /// <summary>
        /// KENCHIKUSETSUBI区分
        /// </summary>
        [DataMember]
        public int? KENCHIKU_SETSUBI_KBN { get; set; }

        /// <summary>
        /// KUBUNフラグ
        /// </summary>
        [DataMember]
        public bool? KUBUN_FLG { get; set; }

        /// <summary>
        /// PRTPAGEKIGO
        /// </summary>
        [DataMember]
        public string PRT_PAGE_KIGO { get; set; }

        /// <summary>
        /// PRTPAGEKIGO2
        /// </summary>
        [DataMember]
        public string PRT_PAGE_KIGO_2 { get; set; }

        /// <summary>
        /// 世代
        /// </summary>
        [DataMember]
        public int SEDAI { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// TableDefineInfo
        /// </summary>
        [DataMember]
        public string TableDefineInfo { get; set; }

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SHUBETSU_KBN { get; set; }

        /// <summary>
        /// 内訳SUUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_UCHI_KBN { get; set; }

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
    }
}
