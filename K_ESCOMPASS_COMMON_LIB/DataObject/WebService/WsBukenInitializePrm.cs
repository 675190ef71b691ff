using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 物件InitializePrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBukenInitializePrm
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// KenchikuMaster区分
        /// </summary>
        [DataMember]
        public int KenchikuMasterKbn { get; set; }

        /// <summary>
        /// Master区分
        /// </summary>
        [DataMember]
        public int MasterKbn { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCd { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? ProjectNo { get; set; }
    }
}
