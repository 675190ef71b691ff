using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Search物件Prm
    /// </summary>
    [DataContract]
    public partial class UdtSearchBukenPrm : KUserDataTypeBase
    {
        /// <summary>
        /// CHAKOHYOGEN区分FROM
        /// </summary>
        [DataMember]
        public int? CHAKO_HYOGEN_KBN_FROM { get; set; }

        /// <summary>
        /// CHAKOHYOGEN区分TO
        /// </summary>
        [DataMember]
        public int? CHAKO_HYOGEN_KBN_TO { get; set; }

        /// <summary>
        /// CHAKONENFROM
        /// </summary>
        [DataMember]
        public string CHAKO_NEN_FROM { get; set; }

        /// <summary>
        /// CHAKONENTO
        /// </summary>
        [DataMember]
        public string CHAKO_NEN_TO { get; set; }

        /// <summary>
        /// CHAKONICHIFROM
        /// </summary>
        [DataMember]
        public string CHAKO_NICHI_FROM { get; set; }

        /// <summary>
        /// CHAKONICHITO
        /// </summary>
        [DataMember]
        public string CHAKO_NICHI_TO { get; set; }

        /// <summary>
        /// CHAKOTSUKIFROM
        /// </summary>
        [DataMember]
        public string CHAKO_TSUKI_FROM { get; set; }

        /// <summary>
        /// CHAKOTSUKITO
        /// </summary>
        [DataMember]
        public string CHAKO_TSUKI_TO { get; set; }

        /// <summary>
        /// DENKITANTOLOGINID
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// EISEITANTOLOGINID
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// HYOGENKBN1FROM
        /// </summary>
        [DataMember]
        public string HYOGEN_KBN1_FROM { get; set; }

        /// <summary>
        /// HYOGENKBN1TO
        /// </summary>
        [DataMember]
        public string HYOGEN_KBN1_TO { get; set; }

        /// <summary>
        /// HYOGENKBN2FROM
        /// </summary>
        [DataMember]
        public string HYOGEN_KBN2_FROM { get; set; }

        /// <summary>
        /// HYOGENKBN2TO
        /// </summary>
        [DataMember]
        public string HYOGEN_KBN2_TO { get; set; }

        /// <summary>
        /// HYOGENKBN3FROM
        /// </summary>
        [DataMember]
        public string HYOGEN_KBN3_FROM { get; set; }

        /// <summary>
        /// HYOGENKBN3TO
        /// </summary>
        [DataMember]
        public string HYOGEN_KBN3_TO { get; set; }

        /// <summary>
        /// HYOGENKBN4FROM
        /// </summary>
        [DataMember]
        public string HYOGEN_KBN4_FROM { get; set; }

        /// <summary>
        /// HYOGENKBN4TO
        /// </summary>
        [DataMember]
        public string HYOGEN_KBN4_TO { get; set; }

        /// <summary>
        /// KANSEIHYOGEN区分FROM
        /// </summary>
        [DataMember]
        public int? KANSEI_HYOGEN_KBN_FROM { get; set; }

        /// <summary>
        /// KANSEIHYOGEN区分TO
        /// </summary>
        [DataMember]
        public int? KANSEI_HYOGEN_KBN_TO { get; set; }

        /// <summary>
        /// KANSEINENFROM
        /// </summary>
        [DataMember]
        public string KANSEI_NEN_FROM { get; set; }

        /// <summary>
        /// KANSEINENTO
        /// </summary>
        [DataMember]
        public string KANSEI_NEN_TO { get; set; }

        /// <summary>
        /// KANSEINICHIFROM
        /// </summary>
        [DataMember]
        public string KANSEI_NICHI_FROM { get; set; }

        /// <summary>
        /// KANSEINICHITO
        /// </summary>
        [DataMember]
        public string KANSEI_NICHI_TO { get; set; }

        /// <summary>
        /// KANSEITSUKIFROM
        /// </summary>
        [DataMember]
        public string KANSEI_TSUKI_FROM { get; set; }

        /// <summary>
        /// KANSEITSUKITO
        /// </summary>
        [DataMember]
        public string KANSEI_TSUKI_TO { get; set; }

        /// <summary>
        /// KENCHIKUTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// KOUJINO1
        /// </summary>
        [DataMember]
        public string KOUJI_NO1 { get; set; }

        /// <summary>
        /// KOUJINO2
        /// </summary>
        [DataMember]
        public string KOUJI_NO2 { get; set; }

        /// <summary>
        /// KUCHOTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get; set; }

        /// <summary>
        /// NENGAPI1FROM
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_1_FROM { get; set; }

        /// <summary>
        /// NENGAPI1TO
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_1_TO { get; set; }

        /// <summary>
        /// NENGAPI2FROM
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_2_FROM { get; set; }

        /// <summary>
        /// NENGAPI2TO
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_2_TO { get; set; }

        /// <summary>
        /// NENGAPI3FROM
        /// </summary>
        [DataMember]
        public string NENGAPI_3_FROM { get; set; }

        /// <summary>
        /// NENGAPI3TO
        /// </summary>
        [DataMember]
        public string NENGAPI_3_TO { get; set; }

        /// <summary>
        /// NENGAPI4FROM
        /// </summary>
        [DataMember]
        public string NENGAPI_4_FROM { get; set; }

        /// <summary>
        /// NENGAPI4TO
        /// </summary>
        [DataMember]
        public string NENGAPI_4_TO { get; set; }

        /// <summary>
        /// プロジェクトTANTOLOGINID1
        /// </summary>
        [DataMember]
        public string PROJECT_TANTO_LOGIN_ID_1 { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

        /// <summary>
        /// SONOTATANTOLOGINID
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_LOGIN_ID { get; set; }

        /// <summary>
        /// TEI世代No
        /// </summary>
        [DataMember]
        public int? TEI_SEDAI_NO { get; set; }
    }
}
