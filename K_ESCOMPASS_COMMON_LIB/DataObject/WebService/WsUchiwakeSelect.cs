using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳Select (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUchiwakeSelect
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// ErrInfs
        /// </summary>
        [DataMember]
        public string ErrInfs { get; set; }

        /// <summary>
        /// IsGetグループSimulation
        /// </summary>
        [DataMember]
        public bool IsGetGroupSimulation { get; set; }

        /// <summary>
        /// IsGet内訳経費
        /// </summary>
        [DataMember]
        public bool IsGetUchiwakeKeihi { get; set; }

        /// <summary>
        /// IsGet内訳労務
        /// </summary>
        [DataMember]
        public bool IsGetUchiwakeRomu { get; set; }

        /// <summary>
        /// Kaiso区分
        /// </summary>
        [DataMember]
        public int KaisoKbn { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UchiwakeNo { get; set; }

        /// <summary>
        /// ViewModel
        /// </summary>
        [DataMember]
        public K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmTankaCalcInput ViewModel { get; set; }
    }
}
