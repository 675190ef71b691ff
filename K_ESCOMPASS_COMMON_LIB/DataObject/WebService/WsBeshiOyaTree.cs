using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Beshi親Tree (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBeshiOyaTree
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// 内訳Beshiフラグ
        /// </summary>
        [DataMember]
        public bool uchiwakeBeshiFlg { get; set; }
    }
}
