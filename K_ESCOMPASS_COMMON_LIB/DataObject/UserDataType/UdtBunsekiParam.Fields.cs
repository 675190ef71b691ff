using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtBunsekiParam
    {
        /// <summary>物件検索コード</summary>
        [DataMember]
        public string BKKNRT_SRCH_CD { get; set; }

        /// <summary>流域コード</summary>
        [DataMember]
        public string RYUIKI_CD { get; set; }

        /// <summary>用途</summary>
        [DataMember]
        public string USE { get; set; }

        /// <summary>用途詳細</summary>
        [DataMember]
        public string USE_DTL { get; set; }

        /// <summary>訂正番号</summary>
        [DataMember]
        public int? TEISEI_NO { get; set; }

        /// <summary>標準静価</summary>
        [DataMember]
        public decimal HYOJUN_SHIZUKA { get; set; }

        /// <summary>物件メモ1</summary>
        [DataMember]
        public string BUKEN_MEMO1 { get; set; }

        /// <summary>物件メモ2</summary>
        [DataMember]
        public string BUKEN_MEMO2 { get; set; }

        /// <summary>物件メモ3</summary>
        [DataMember]
        public string BUKEN_MEMO3 { get; set; }
    }
}
