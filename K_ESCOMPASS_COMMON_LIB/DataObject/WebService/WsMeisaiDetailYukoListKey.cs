using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細DetailYuko一覧キー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiDetailYukoListKey
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// inMotoTei区分
        /// </summary>
        [DataMember]
        public int? inMotoTeiKbn { get; set; }

        /// <summary>
        /// kaisoキー1
        /// </summary>
        [DataMember]
        public int kaisoKey1 { get; set; }

        /// <summary>
        /// kaisoキー1Item
        /// </summary>
        [DataMember]
        public string kaisoKey1Item { get; set; }

        /// <summary>
        /// kaisoキー2
        /// </summary>
        [DataMember]
        public int kaisoKey2 { get; set; }

        /// <summary>
        /// kaisoキー2Item
        /// </summary>
        [DataMember]
        public string kaisoKey2Item { get; set; }

        /// <summary>
        /// outMotoTei区分
        /// </summary>
        [DataMember]
        public int? outMotoTeiKbn { get; set; }

        /// <summary>
        /// 集計キー1
        /// </summary>
        [DataMember]
        public int? shukeiKey1 { get; set; }
    }
}
