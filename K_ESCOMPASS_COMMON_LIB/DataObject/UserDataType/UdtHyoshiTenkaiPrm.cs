using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 表紙TenkaiPrm
    /// </summary>
    [DataContract]
    public partial class UdtHyoshiTenkaiPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表紙No
        /// </summary>
        [DataMember]
        public int HYOSHI_NO { get; set; }

        /// <summary>
        /// chkbiko
        /// </summary>
        [DataMember]
        public bool chk_biko { get; set; }

        /// <summary>
        /// chkkingaku
        /// </summary>
        [DataMember]
        public bool chk_kingaku { get; set; }

        /// <summary>
        /// chkmoto
        /// </summary>
        [DataMember]
        public bool chk_moto { get; set; }

        /// <summary>
        /// chkname
        /// </summary>
        [DataMember]
        public bool chk_name { get; set; }

        /// <summary>
        /// chksuryo
        /// </summary>
        [DataMember]
        public bool chk_suryo { get; set; }

        /// <summary>
        /// chktani
        /// </summary>
        [DataMember]
        public bool chk_tani { get; set; }

        /// <summary>
        /// chktanka
        /// </summary>
        [DataMember]
        public bool chk_tanka { get; set; }

        /// <summary>
        /// chktei
        /// </summary>
        [DataMember]
        public bool chk_tei { get; set; }

        /// <summary>
        /// chktekiyo
        /// </summary>
        [DataMember]
        public bool chk_tekiyo { get; set; }

        /// <summary>
        /// chkyobi1
        /// </summary>
        [DataMember]
        public bool chk_yobi1 { get; set; }

        /// <summary>
        /// chkyobi2
        /// </summary>
        [DataMember]
        public bool chk_yobi2 { get; set; }

        /// <summary>
        /// chkyobi3
        /// </summary>
        [DataMember]
        public bool chk_yobi3 { get; set; }

        /// <summary>
        /// chkyobi4
        /// </summary>
        [DataMember]
        public bool chk_yobi4 { get; set; }

        /// <summary>
        /// chkyobi5
        /// </summary>
        [DataMember]
        public bool chk_yobi5 { get; set; }

        /// <summary>
        /// chkyobi6
        /// </summary>
        [DataMember]
        public bool chk_yobi6 { get; set; }

        /// <summary>
        /// chkyobi7
        /// </summary>
        [DataMember]
        public bool chk_yobi7 { get; set; }

        /// <summary>
        /// chkyobi8
        /// </summary>
        [DataMember]
        public bool chk_yobi8 { get; set; }
    }
}
