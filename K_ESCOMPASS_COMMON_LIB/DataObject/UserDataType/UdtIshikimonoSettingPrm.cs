using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IshikimonoSettingPrm
    /// </summary>
    [DataContract]
    public partial class UdtIshikimonoSettingPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// DELETEZERO
        /// </summary>
        [DataMember]
        public bool DELETE_ZERO { get; set; }

        /// <summary>
        /// 一式DELSETTING1
        /// </summary>
        [DataMember]
        public bool ISHIKI_DEL_SETTING_1 { get; set; }

        /// <summary>
        /// 一式DELSETTING2
        /// </summary>
        [DataMember]
        public bool ISHIKI_DEL_SETTING_2 { get; set; }

        /// <summary>
        /// 一式DELSETTING3
        /// </summary>
        [DataMember]
        public bool ISHIKI_DEL_SETTING_3 { get; set; }

        /// <summary>
        /// 一式NASHICOLOR
        /// </summary>
        [DataMember]
        public int ISHIKI_NASHI_COLOR { get; set; }

        /// <summary>
        /// 一式PATTERNSETTING
        /// </summary>
        [DataMember]
        public bool ISHIKI_PATTERN_SETTING { get; set; }

        /// <summary>
        /// 一式RTSETTING
        /// </summary>
        [DataMember]
        public bool ISHIKI_RT_SETTING { get; set; }

        /// <summary>
        /// 工費RTSETTING
        /// </summary>
        [DataMember]
        public bool KOHI_RT_SETTING { get; set; }

        /// <summary>
        /// 労務単価RT
        /// </summary>
        [DataMember]
        public decimal ROMU_TANKA_RT { get; set; }

        /// <summary>
        /// 労務単価RTフラグ
        /// </summary>
        [DataMember]
        public bool ROMU_TANKA_RT_FLG { get; set; }

        /// <summary>
        /// 労務単価TN区分
        /// </summary>
        [DataMember]
        public int ROMU_TANKA_TN_KBN { get; set; }

        /// <summary>
        /// SORTCOLUMN1
        /// </summary>
        [DataMember]
        public int? SORT_COLUMN_1 { get; set; }

        /// <summary>
        /// SORTCOLUMN2
        /// </summary>
        [DataMember]
        public int? SORT_COLUMN_2 { get; set; }

        /// <summary>
        /// SORTCOLUMN3
        /// </summary>
        [DataMember]
        public int? SORT_COLUMN_3 { get; set; }

        /// <summary>
        /// SORTCOLUMN4
        /// </summary>
        [DataMember]
        public int? SORT_COLUMN_4 { get; set; }

        /// <summary>
        /// SORTCOLUMN5
        /// </summary>
        [DataMember]
        public int? SORT_COLUMN_5 { get; set; }

        /// <summary>
        /// SORTタイプ1
        /// </summary>
        [DataMember]
        public bool SORT_TYPE_1 { get; set; }

        /// <summary>
        /// SORTタイプ2
        /// </summary>
        [DataMember]
        public bool SORT_TYPE_2 { get; set; }

        /// <summary>
        /// SORTタイプ3
        /// </summary>
        [DataMember]
        public bool SORT_TYPE_3 { get; set; }

        /// <summary>
        /// SORTタイプ4
        /// </summary>
        [DataMember]
        public bool SORT_TYPE_4 { get; set; }

        /// <summary>
        /// SORTタイプ5
        /// </summary>
        [DataMember]
        public bool SORT_TYPE_5 { get; set; }

        /// <summary>
        /// TAISHOALREADY
        /// </summary>
        [DataMember]
        public bool TAISHO_ALREADY { get; set; }

        /// <summary>
        /// TAISHO内訳
        /// </summary>
        [DataMember]
        public bool TAISHO_UCHIWAKE { get; set; }

        /// <summary>
        /// TSUGITEDELSETTING1
        /// </summary>
        [DataMember]
        public bool TSUGITE_DEL_SETTING_1 { get; set; }

        /// <summary>
        /// TSUGITEDELSETTING2
        /// </summary>
        [DataMember]
        public bool TSUGITE_DEL_SETTING_2 { get; set; }

        /// <summary>
        /// TSUGITEDELSETTING3
        /// </summary>
        [DataMember]
        public bool TSUGITE_DEL_SETTING_3 { get; set; }

        /// <summary>
        /// TSUGITERTSETTING
        /// </summary>
        [DataMember]
        public bool TSUGITE_RT_SETTING { get; set; }
    }
}
