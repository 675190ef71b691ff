using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細Select (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiSelect
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BukenNo { get; set; }

        /// <summary>
        /// Data区分
        /// </summary>
        [DataMember]
        public string DataKBN { get; set; }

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
        /// IsGet明細Ishikimono
        /// </summary>
        [DataMember]
        public bool IsGetMeisaiIshikimono { get; set; }

        /// <summary>
        /// IsGet明細工費
        /// </summary>
        [DataMember]
        public bool IsGetMeisaiKohi { get; set; }

        /// <summary>
        /// IsKai明細
        /// </summary>
        [DataMember]
        public bool IsKaiMeisai { get; set; }

        /// <summary>
        /// IsKai明細All
        /// </summary>
        [DataMember]
        public bool? IsKaiMeisaiAll { get; set; }

        /// <summary>
        /// Is親明細Remove
        /// </summary>
        [DataMember]
        public bool IsOyaMeisaiRemove { get; set; }

        /// <summary>
        /// IsShta見積業者
        /// </summary>
        [DataMember]
        public bool IsShtaMitsumoriGyosha { get; set; }

        /// <summary>
        /// Kaiso区分
        /// </summary>
        [DataMember]
        public int KaisoKbn { get; set; }

        /// <summary>
        /// 明細Count
        /// </summary>
        [DataMember]
        public int? MeisaiCount { get; set; }

        /// <summary>
        /// 明細MaxCount
        /// </summary>
        [DataMember]
        public int MeisaiMaxCount { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MeisaiNo { get; set; }

        /// <summary>
        /// 明細Shori区分
        /// </summary>
        [DataMember]
        public int MeisaiShoriKbn { get; set; }

        /// <summary>
        /// RequestTimes
        /// </summary>
        [DataMember]
        public int RequestTimes { get; set; }

        /// <summary>
        /// TaishoMotoTei区分
        /// </summary>
        [DataMember]
        public int TaishoMotoTeiKbn { get; set; }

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
