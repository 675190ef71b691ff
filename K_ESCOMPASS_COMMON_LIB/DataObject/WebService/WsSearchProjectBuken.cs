using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Searchプロジェクト物件 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsSearchProjectBuken
    {
        /// <summary>
        /// Areaコード
        /// </summary>
        [DataMember]
        public string AreaCd { get; set; }

        /// <summary>
        /// AreaコードID
        /// </summary>
        [DataMember]
        public string AreaCdId { get; set; }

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
        /// Floor
        /// </summary>
        [DataMember]
        public int Floor { get; set; }

        /// <summary>
        /// JUTYUフラグ
        /// </summary>
        [DataMember]
        public bool JUTYUFlg { get; set; }

        /// <summary>
        /// KEISHOコード
        /// </summary>
        [DataMember]
        public string KEISHO_CD { get; set; }

        /// <summary>
        /// Michisuフラグ
        /// </summary>
        [DataMember]
        public int MichisuFlg { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public string OptionCode { get; set; }

        /// <summary>
        /// ParameterSyori区分
        /// </summary>
        [DataMember]
        public string ParameterSyoriKbn { get; set; }

        /// <summary>
        /// プロジェクトBango
        /// </summary>
        [DataMember]
        public string ProjectBango { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? ProjectNo { get; set; }

        /// <summary>
        /// RomNo
        /// </summary>
        [DataMember]
        public string RomNo { get; set; }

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
        /// Syori区分
        /// </summary>
        [DataMember]
        public string SyoriKbn { get; set; }

        /// <summary>
        /// Tougouフラグ
        /// </summary>
        [DataMember]
        public string TougouFlg { get; set; }

        /// <summary>
        /// Yokyu区分
        /// </summary>
        [DataMember]
        public EsCommonConstant.YOKYU_KBN YokyuKbn { get; set; }

        /// <summary>
        /// madobashiフラグ
        /// </summary>
        [DataMember]
        public bool madobashiFlg { get; set; }

        /// <summary>
        /// nounyuフラグ
        /// </summary>
        [DataMember]
        public bool nounyuFlg { get; set; }
    }
}
