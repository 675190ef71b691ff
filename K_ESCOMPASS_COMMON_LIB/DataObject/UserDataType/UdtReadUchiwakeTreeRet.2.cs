using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read内訳TreeRet: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtReadUchiwakeTreeRet
    {
        /// <summary>
        /// BIKIN
        /// </summary>
        [DataMember]
        public string BI_KIN { get; set; }

        /// <summary>
        /// BITNAK
        /// </summary>
        [DataMember]
        public string BI_TNAK { get; set; }

        /// <summary>
        /// CHILDITEMCOUNT
        /// </summary>
        [DataMember]
        public int CHILD_ITEM_COUNT { get; set; }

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
        /// ExceptionKind
        /// </summary>
        [DataMember]
        public string ExceptionKind { get; set; }

        /// <summary>
        /// GAISANSBTSEQ
        /// </summary>
        [DataMember]
        public int GAISAN_SBT_SEQ { get; set; }

        /// <summary>
        /// ISNOTONTREE
        /// </summary>
        [DataMember]
        public int ISNOT_ON_TREE { get; set; }

        /// <summary>
        /// ISSELECT
        /// </summary>
        [DataMember]
        public bool IS_SELECT { get; set; }

        /// <summary>
        /// IS内訳
        /// </summary>
        [DataMember]
        public bool IS_UCHIWAKE { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public string KEI_KBN { get; set; }

        /// <summary>
        /// KINGAKNASIフラグ
        /// </summary>
        [DataMember]
        public bool KINGAK_NASI_FLG { get; set; }

        /// <summary>
        /// KMKIDNSEQ
        /// </summary>
        [DataMember]
        public int? KMK_IDN_SEQ { get; set; }

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// SETSUBIIKATSUDT
        /// </summary>
        [DataMember]
        public string SETSUBI_IKATSU_DT { get; set; }

        /// <summary>
        /// SRCARRAY
        /// </summary>
        [DataMember]
        public string SRC_ARRAY { get; set; }

        /// <summary>
        /// SUURYOUフラグ
        /// </summary>
        [DataMember]
        public bool SUURYOU_FLG { get; set; }

        /// <summary>
        /// 単価NASIフラグ
        /// </summary>
        [DataMember]
        public bool TANKA_NASI_FLG { get; set; }

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public string UCHIWAKE_ZOKUSEI_KBN { get; set; }

        /// <summary>
        /// UCHIWKKINGAK
        /// </summary>
        [DataMember]
        public int? UCHIWK_KINGAK { get; set; }

        /// <summary>
        /// UCHIWK名称
        /// </summary>
        [DataMember]
        public string UCHIWK_MEISHO { get; set; }

        /// <summary>
        /// UCHIWKSUURYO
        /// </summary>
        [DataMember]
        public string UCHIWK_SUURYO { get; set; }

        /// <summary>
        /// UCHIWKSUURYOUSIKI
        /// </summary>
        [DataMember]
        public string UCHIWK_SUURYOU_SIKI { get; set; }

        /// <summary>
        /// UCHIWK単価
        /// </summary>
        [DataMember]
        public int? UCHIWK_TANKA { get; set; }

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
        /// ユーザー名称
        /// </summary>
        [DataMember]
        public string USER_NM { get; set; }
    }
}
