using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst汎用Suchi
    /// </summary>
    [DataContract]
    public partial class UdtMstHanyoSuchi : KUserDataTypeBase
    {
        /// <summary>
        /// CATEGORYNo
        /// </summary>
        [DataMember]
        public int? CATEGORY_NO { get; set; }

        /// <summary>
        /// DEFAULTフラグ
        /// </summary>
        [DataMember]
        public bool DEFAULT_FLG { get; set; }

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool? DELETE_FLG { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 汎用MONGON1名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_1_NM { get; set; }

        /// <summary>
        /// 汎用MONGON2名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_2_NM { get; set; }

        /// <summary>
        /// 汎用MONGON3名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_3_NM { get; set; }

        /// <summary>
        /// 汎用MONGON4名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_4_NM { get; set; }

        /// <summary>
        /// 汎用MONGON5名称
        /// </summary>
        [DataMember]
        public string HANYO_MONGON_5_NM { get; set; }

        /// <summary>
        /// 汎用SHUCHI1VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_1_VAL { get; set; }

        /// <summary>
        /// 汎用SHUCHI2VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_2_VAL { get; set; }

        /// <summary>
        /// 汎用SHUCHI3VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_3_VAL { get; set; }

        /// <summary>
        /// 汎用SHUCHI4VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_4_VAL { get; set; }

        /// <summary>
        /// 汎用SHUCHI5VAL
        /// </summary>
        [DataMember]
        public decimal? HANYO_SHUCHI_5_VAL { get; set; }

        /// <summary>
        /// 汎用SUCHI区分
        /// </summary>
        [DataMember]
        public int? HANYO_SUCHI_KBN { get; set; }

        /// <summary>
        /// 汎用SUCHI名称
        /// </summary>
        [DataMember]
        public string HANYO_SUCHI_NM { get; set; }

        /// <summary>
        /// HEADERフラグ
        /// </summary>
        [DataMember]
        public bool HEADER_FLG { get; set; }

        /// <summary>
        /// SYSTEMフラグ
        /// </summary>
        [DataMember]
        public bool SYSTEM_FLG { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
