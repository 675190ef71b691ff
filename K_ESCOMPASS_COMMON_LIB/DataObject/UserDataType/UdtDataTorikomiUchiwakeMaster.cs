using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DataTorikomi内訳Master
    /// </summary>
    [DataContract]
    public partial class UdtDataTorikomiUchiwakeMaster : KUserDataTypeBase
    {
        /// <summary>
        /// 備考KUBUN
        /// </summary>
        [DataMember]
        public string BIKO_KUBUN { get; set; }

        /// <summary>
        /// DAIICHIKAISO名称
        /// </summary>
        [DataMember]
        public string DAI_ICHI_KAISO_NM { get; set; }

        /// <summary>
        /// DAINIKAISO名称
        /// </summary>
        [DataMember]
        public string DAI_NI_KAISO_NM { get; set; }

        /// <summary>
        /// DAISANKAISO名称
        /// </summary>
        [DataMember]
        public string DAI_SAN_KAISO_NM { get; set; }

        /// <summary>
        /// DaiIchiKaiso名称
        /// </summary>
        [DataMember]
        public string DaiIchiKaisoNm { get; set; }

        /// <summary>
        /// DaiNiKaiso名称
        /// </summary>
        [DataMember]
        public string DaiNiKaisoNm { get; set; }

        /// <summary>
        /// DaiSanKaiso名称
        /// </summary>
        [DataMember]
        public string DaiSanKaisoNm { get; set; }

        /// <summary>
        /// DefGu区分
        /// </summary>
        [DataMember]
        public string DefGuKbn { get; set; }

        /// <summary>
        /// DefGu名称
        /// </summary>
        [DataMember]
        public string DefGuNm { get; set; }

        /// <summary>
        /// DefaultGu区分名称
        /// </summary>
        [DataMember]
        public string DefaultGuKbnNm { get; set; }

        /// <summary>
        /// EXCELSHEET名称
        /// </summary>
        [DataMember]
        public string EXCEL_SHEET_NM { get; set; }

        /// <summary>
        /// FILE名称EXCEL
        /// </summary>
        [DataMember]
        public string FILE_NM_EXCEL { get; set; }

        /// <summary>
        /// INDIRECTDIV
        /// </summary>
        [DataMember]
        public string INDIRECT_DIV { get; set; }

        /// <summary>
        /// INDIRECTGYO
        /// </summary>
        [DataMember]
        public string INDIRECT_GYO { get; set; }

        /// <summary>
        /// 科目KUBUN
        /// </summary>
        [DataMember]
        public string KAMOKU_KUBUN { get; set; }

        /// <summary>
        /// KATAMEIKYOTSUKUBUN
        /// </summary>
        [DataMember]
        public string KATAMEI_KYOTSU_KUBUN { get; set; }

        /// <summary>
        /// 規格KUBUN
        /// </summary>
        [DataMember]
        public string KIKAKU_KUBUN { get; set; }

        /// <summary>
        /// 金額KUBUN
        /// </summary>
        [DataMember]
        public string KINGAKU_KUBUN { get; set; }

        /// <summary>
        /// LOCATION列
        /// </summary>
        [DataMember]
        public string LOCATION_COL { get; set; }

        /// <summary>
        /// 名称KUBUN
        /// </summary>
        [DataMember]
        public string MEISHO_KUBUN { get; set; }

        /// <summary>
        /// MOJISUHENKAN区分
        /// </summary>
        [DataMember]
        public int MOJISUHENKAN_KBN { get; set; }

        /// <summary>
        /// PARENTDIV
        /// </summary>
        [DataMember]
        public string PARENT_DIV { get; set; }

        /// <summary>
        /// PARENTGYO
        /// </summary>
        [DataMember]
        public string PARENT_GYO { get; set; }

        /// <summary>
        /// SECTIONDIV
        /// </summary>
        [DataMember]
        public string SECTION_DIV { get; set; }

        /// <summary>
        /// SECTIONGYO
        /// </summary>
        [DataMember]
        public string SECTION_GYO { get; set; }

        /// <summary>
        /// SHOSUSHORI区分
        /// </summary>
        [DataMember]
        public string SHOSU_SHORI_KBN { get; set; }

        /// <summary>
        /// 数量KUBUN
        /// </summary>
        [DataMember]
        public string SURYO_KUBUN { get; set; }

        /// <summary>
        /// 単位KUBUN
        /// </summary>
        [DataMember]
        public string TANI_KUBUN { get; set; }

        /// <summary>
        /// 単価KUBUN
        /// </summary>
        [DataMember]
        public string TANKA_KUBUN { get; set; }

        /// <summary>
        /// 内訳明細KAISHIGYO
        /// </summary>
        [DataMember]
        public int UCHIWAKE_MEISAI_KAISHI_GYO { get; set; }
    }
}
