using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Mst端数区分DetailSvc (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstHasuKbnDetailSvc
    {
        /// <summary>
        /// Fileタイプ
        /// </summary>
        [DataMember]
        public string FileType { get; set; }

        /// <summary>
        /// Label一覧
        /// </summary>
        [DataMember]
        public int?[] LabelList { get; set; }
    }
}
