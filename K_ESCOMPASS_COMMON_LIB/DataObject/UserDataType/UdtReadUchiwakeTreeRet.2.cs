using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read内訳TreeRet: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtReadUchiwakeTreeRet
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
        /// ExceptionKind
        /// </summary>
        [DataMember]
        public string ExceptionKind { get; set; }

        /// <summary>
        /// ISNOTONTREE
        /// </summary>
        [DataMember]
        public int ISNOT_ON_TREE { get; set; }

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
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public string UCHIWAKE_ZOKUSEI_KBN { get; set; }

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
