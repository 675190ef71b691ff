using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 見積Tree (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMitsumoriTree
    {
        /// <summary>
        /// 内訳Tree一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeTreeList { get; set; }

        /// <summary>
        /// 消費税を計上する最上位内訳の番号一覧
        /// </summary>
        [DataMember]
        public IEnumerable<long?> TopShohizeiList { get; set; }

        /// <summary>
        /// 消費税を最上位で計上するか
        /// </summary>
        [DataMember]
        public bool? IsTopShohizei { get; set; }

        /// <summary>
        /// 物件金額（元提区分ごと）
        /// </summary>
        [DataMember]
        public IEnumerable<UdtBukenKingaku> BukenKingaku { get; set; }

        /// <summary>
        /// 物件設定詳細一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetailList { get; set; }
    }
}
