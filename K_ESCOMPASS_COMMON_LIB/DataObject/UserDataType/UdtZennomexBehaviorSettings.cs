using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ZennomexBehaviorSettings
    /// </summary>
    [DataContract]
    public partial class UdtZennomexBehaviorSettings : KUserDataTypeBase
    {
        /// <summary>
        /// MODE2KOJIGAIYOSOKATSUHYO設定一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<VmKojiGaiyoSokatsuHyoSetei> MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_1 { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_2 { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_3 { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_4 { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_5 { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI6
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_6 { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI7
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_7 { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI8
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_8 { get; set; }

        /// <summary>
        /// MODE2YOBIMIDASHI9
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_9 { get; set; }

        /// <summary>
        /// NOTEDITTWOREC
        /// </summary>
        [DataMember]
        public bool NOT_EDIT_TWO_REC { get; set; }

        /// <summary>
        /// RESETDEFAULT端数調整
        /// </summary>
        [DataMember]
        public bool RESET_DEFAULT_HASU_CHOSEI { get; set; }

        /// <summary>
        /// SHITAMITSUMORIDEFAULTSAGYO
        /// </summary>
        [DataMember]
        public bool SHITAMITSUMORI_DEFAULT_SAGYO { get; set; }

        /// <summary>
        /// 単価SAIYOCOMMENTSETTEIValue
        /// </summary>
        [DataMember]
        public TANKA_SAIYO_COMMENT_SETTEI TANKA_SAIYO_COMMENT_SETTEI_Value { get; set; }
    }
}
