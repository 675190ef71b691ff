using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Searchプロジェクト物件 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSearchProjectBuken
    {
        /// <summary>
        /// 物件JiTantosha
        /// </summary>
        [DataMember]
        public UdtSearchBukenPrm BukenJiTantosha { get; set; }

        /// <summary>
        /// 物件Loadモード
        /// </summary>
        [DataMember]
        public EsCommonConstant.BUKENLOAD_MODE BukenLoadMode { get; set; }

        /// <summary>
        /// 物件Narrow
        /// </summary>
        [DataMember]
        public string BukenNarrow { get; set; }

        /// <summary>
        /// 物件Search
        /// </summary>
        [DataMember]
        public UdtSearchBukenPrm BukenSearch { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public string OptionCode { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? ProjectNo { get; set; }

        /// <summary>
        /// Searchフラグ
        /// </summary>
        [DataMember]
        public bool? SearchFlg { get; set; }

        /// <summary>
        /// SearchResult
        /// </summary>
        [DataMember]
        public string SearchResult { get; set; }

        /// <summary>
        /// Yokyu区分
        /// </summary>
        [DataMember]
        public EsCommonConstant.YOKYU_KBN YokyuKbn { get; set; }
    }
}
