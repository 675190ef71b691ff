using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 世代Ret
    /// </summary>
    [DataContract]
    public partial class UdtSedaiRet : KUserDataTypeBase
    {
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
        /// MASTER区分
        /// </summary>
        [DataMember]
        public int MASTER_KBN { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get; set; }

        /// <summary>
        /// 世代名称
        /// </summary>
        [DataMember]
        public string SEDAI_NM { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// 支店コード（新規世代の支店）
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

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
