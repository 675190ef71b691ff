using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SettingColor
    /// </summary>
    [DataContract]
    public partial class UdtSettingColor : KUserDataTypeBase
    {
        /// <summary>
        /// BANGONASHICOLOR
        /// </summary>
        [DataMember]
        public int BANGONASHI_COLOR { get; set; }

        /// <summary>
        /// BESHIMEISAICOLOR
        /// </summary>
        [DataMember]
        public int BESHIMEISAI_COLOR { get; set; }

        /// <summary>
        /// CHUKEICOLOR
        /// </summary>
        [DataMember]
        public int CHUKEI_COLOR { get; set; }

        /// <summary>
        /// COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int COMMENT_COLOR { get; set; }

        /// <summary>
        /// DAIKAGOUSEICOLOR
        /// </summary>
        [DataMember]
        public int DAIKAGOUSEI_COLOR { get; set; }

        /// <summary>
        /// DAIKAUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int DAIKAUCHIWAKE_COLOR { get; set; }

        /// <summary>
        /// DAIKEICOLOR
        /// </summary>
        [DataMember]
        public int DAIKEI_COLOR { get; set; }

        /// <summary>
        /// FUZOKUGOUSEICOLOR
        /// </summary>
        [DataMember]
        public int FUZOKUGOUSEI_COLOR { get; set; }

        /// <summary>
        /// FUZOKUUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int FUZOKUUCHIWAKE_COLOR { get; set; }

        /// <summary>
        /// GOUSEIUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int GOUSEIUCHIWAKE_COLOR { get; set; }

        /// <summary>
        /// HAIJOCOLOR
        /// </summary>
        [DataMember]
        public int HAIJO_COLOR { get; set; }

        /// <summary>
        /// 一式COLOR
        /// </summary>
        [DataMember]
        public int ISHIKI_COLOR { get; set; }

        /// <summary>
        /// KANKEIGIRICOLOR
        /// </summary>
        [DataMember]
        public int KANKEIGIRI_COLOR { get; set; }

        /// <summary>
        /// 経費COLOR
        /// </summary>
        [DataMember]
        public int KEIHI_COLOR { get; set; }

        /// <summary>
        /// 工費COLOR
        /// </summary>
        [DataMember]
        public int KOHI_COLOR { get; set; }

        /// <summary>
        /// 明細COLOR
        /// </summary>
        [DataMember]
        public int MEISAI_COLOR { get; set; }

        /// <summary>
        /// NSM合計COLOR
        /// </summary>
        [DataMember]
        public int NSM_GOKEI_COLOR { get; set; }

        /// <summary>
        /// NSMKAIKEICOLOR
        /// </summary>
        [DataMember]
        public int NSM_KAIKEI_COLOR { get; set; }

        /// <summary>
        /// NSM計COLOR
        /// </summary>
        [DataMember]
        public int NSM_KEI_COLOR { get; set; }

        /// <summary>
        /// NSMSHOSHOKEICOLOR
        /// </summary>
        [DataMember]
        public int NSM_SHOSHOKEI_COLOR { get; set; }

        /// <summary>
        /// NSMSOKEICOLOR
        /// </summary>
        [DataMember]
        public int NSM_SOKEI_COLOR { get; set; }

        /// <summary>
        /// SAIYASUNECOLOR
        /// </summary>
        [DataMember]
        public int SAIYASUNE_COLOR { get; set; }

        /// <summary>
        /// SANKOUKEICOLOR
        /// </summary>
        [DataMember]
        public int SANKOUKEI_COLOR { get; set; }

        /// <summary>
        /// SHOHIZEICOLOR
        /// </summary>
        [DataMember]
        public int SHOHIZEI_COLOR { get; set; }

        /// <summary>
        /// SHOKEICOLOR
        /// </summary>
        [DataMember]
        public int SHOKEI_COLOR { get; set; }

        /// <summary>
        /// STYLE
        /// </summary>
        [DataMember]
        public string STYLE { get; set; }

        /// <summary>
        /// TSUGITECOLOR
        /// </summary>
        [DataMember]
        public int TSUGITE_COLOR { get; set; }

        /// <summary>
        /// UNENABLECOLOR
        /// </summary>
        [DataMember]
        public int UNENABLE_COLOR { get; set; }

        /// <summary>
        /// ZENNOMEX業者ADDCOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_GYOSHA_ADD_COLOR { get; set; }

        /// <summary>
        /// ZENNOMEX業者ADOPTCOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_GYOSHA_ADOPT_COLOR { get; set; }

        /// <summary>
        /// ZENNOMEXHOTEICOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_HOTEI_COLOR { get; set; }

        /// <summary>
        /// ZENNOMEX経費COLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_KEIHI_COLOR { get; set; }
    }
}
