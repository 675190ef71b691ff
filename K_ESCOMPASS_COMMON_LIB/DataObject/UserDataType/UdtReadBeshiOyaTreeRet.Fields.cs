using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadBeshi親TreeRet: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtReadBeshiOyaTreeRet
    {
        /// <summary>
        /// BUKKENNo
        /// </summary>
        [DataMember]
        public int? BUKKEN_NO { get; set; }

        /// <summary>
        /// 分類ID
        /// </summary>
        [DataMember]
        public string BUNRUI_ID { get; set; }

        /// <summary>
        /// 分類IDSAISHO
        /// </summary>
        [DataMember]
        public string BUNRUI_ID_SAISHO { get; set; }

        /// <summary>
        /// 分類SECTIONID
        /// </summary>
        [DataMember]
        public string BUNRUI_SECTION_ID { get; set; }

        /// <summary>
        /// KOUJINo
        /// </summary>
        [DataMember]
        public int? KOUJI_NO { get; set; }

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public int? MITSUMORI_NO { get; set; }

        /// <summary>
        /// TreeData
        /// </summary>
        [DataMember]
        public string TreeData { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// IO番号
        /// </summary>
        [DataMember]
        public string IO_BANGO { get; set; }

        /// <summary>
        /// シミュレーション見積データ件数
        /// </summary>
        [DataMember]
        public int ESTIMATE_DATA_CNT { get; set; }

        /// <summary>
        /// ツリー区分（内訳・明細）
        /// </summary>
        [DataMember]
        public int? TREE_KBN { get; set; }
    }
}
