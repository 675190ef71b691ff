using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst世代管理Detail
    /// </summary>
    [DataContract]
    public partial class UdtMstSedaiKanriDetail : KUserDataTypeBase
    {
        /// <summary>
        /// COMPANYコード
        /// </summary>
        [DataMember]
        public string COMPANY_CD { get; set; }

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
        /// HAIFUBUFLAG
        /// </summary>
        [DataMember]
        public string HAIFU_BU_FLAG { get; set; }

        /// <summary>
        /// Insertコード
        /// </summary>
        [DataMember]
        public string InsertCD { get; set; }

        /// <summary>
        /// Insert日付Time
        /// </summary>
        [DataMember]
        public string InsertDateTime { get; set; }

        /// <summary>
        /// InsertProgram
        /// </summary>
        [DataMember]
        public string InsertProgram { get; set; }

        /// <summary>
        /// 管理種別
        /// </summary>
        [DataMember]
        public string KANRI_SHUBETSU { get; set; }

        /// <summary>
        /// MASTER区分
        /// </summary>
        [DataMember]
        public int? MASTER_KBN { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// 世代SHURUIコード
        /// </summary>
        [DataMember]
        public string SEDAI_SHURUI_CD { get; set; }

        /// <summary>
        /// SHIYO区分MUKO
        /// </summary>
        [DataMember]
        public string SHIYO_KBN_MUKO { get; set; }

        /// <summary>
        /// 世代管理名称
        /// </summary>
        [DataMember]
        public string SedaiKanriNm { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public string SedaiKanriNo { get; set; }

        /// <summary>
        /// 世代名称
        /// </summary>
        [DataMember]
        public string SedaiNm { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public string SedaiNo { get; set; }

        /// <summary>
        /// 世代YukoKikanFrom
        /// </summary>
        [DataMember]
        public string SedaiYukoKikanFrom { get; set; }

        /// <summary>
        /// 世代YukoKikanTo
        /// </summary>
        [DataMember]
        public string SedaiYukoKikanTo { get; set; }

        /// <summary>
        /// 支店
        /// </summary>
        [DataMember]
        public string Shiten { get; set; }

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
        /// Updateコード
        /// </summary>
        [DataMember]
        public string UpdateCD { get; set; }

        /// <summary>
        /// Update日付Time
        /// </summary>
        [DataMember]
        public string UpdateDateTime { get; set; }

        /// <summary>
        /// UpdateProgram
        /// </summary>
        [DataMember]
        public string UpdateProgram { get; set; }
    }
}
