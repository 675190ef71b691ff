using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// BukkenSelectInfNT (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBukkenSelectInf_NT
    {
        /// <summary>
        /// BACKUPSHOW区分
        /// </summary>
        [DataMember]
        public string BACKUP_SHOW_KBN { get; set; }

        /// <summary>
        /// EDANo
        /// </summary>
        [DataMember]
        public int? EDA_NO { get; set; }

        /// <summary>
        /// KEIJYO年月日FROM
        /// </summary>
        [DataMember]
        public string KEIJYO_YMD_FROM { get; set; }

        /// <summary>
        /// KEIJYO年月日TO
        /// </summary>
        [DataMember]
        public string KEIJYO_YMD_TO { get; set; }

        /// <summary>
        /// KEYWORD1
        /// </summary>
        [DataMember]
        public string KEYWORD1 { get; set; }

        /// <summary>
        /// KEYWORD2
        /// </summary>
        [DataMember]
        public string KEYWORD2 { get; set; }

        /// <summary>
        /// KEYWORDANDOR
        /// </summary>
        [DataMember]
        public string KEYWORD_AND_OR { get; set; }

        /// <summary>
        /// KOMOKUID
        /// </summary>
        [DataMember]
        public string KOMOKU_ID { get; set; }

        /// <summary>
        /// LOCKOUT
        /// </summary>
        [DataMember]
        public bool LOCK_OUT { get; set; }

        /// <summary>
        /// ORDERBY
        /// </summary>
        [DataMember]
        public string ORDER_BY { get; set; }

        /// <summary>
        /// 親ALLフラグ
        /// </summary>
        [DataMember]
        public bool OYA_ALL_FLG { get; set; }

        /// <summary>
        /// プロジェクトLEV
        /// </summary>
        [DataMember]
        public string PROJECT_LEV { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get; set; }

        /// <summary>
        /// SHOW区分
        /// </summary>
        [DataMember]
        public string SHOW_KBN { get; set; }

        /// <summary>
        /// WsKanryoInf
        /// </summary>
        [DataMember]
        public WsKanryoInf WsKanryoInf { get; set; } = new WsKanryoInf();
    }
}
