using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SokatsuHeiretsu
    /// </summary>
    [DataContract]
    public partial class UdtSokatsuHeiretsu : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// BUKKENNo
        /// </summary>
        [DataMember]
        public int? BUKKEN_NO { get; set; }

        /// <summary>
        /// BUKKENSEQ
        /// </summary>
        [DataMember]
        public int? BUKKEN_SEQ { get; set; }

        /// <summary>
        /// KENSETSUGYOHOコード
        /// </summary>
        [DataMember]
        public string KENSETSU_GYOHO_CD { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SOKATSUARARIKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ARARI_KG { get; set; }

        /// <summary>
        /// SOKATSUARARI率
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ARARI_RITSU { get; set; }

        /// <summary>
        /// SOKATSUKOJIGENKAKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KOJIGENKA_KG { get; set; }

        /// <summary>
        /// SOKATSUKOJIKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KOJIKAKAKU_KG { get; set; }

        /// <summary>
        /// SOKATSUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MENSEKI { get; set; }

        /// <summary>
        /// SOKATSUMENSEKI選択区分
        /// </summary>
        [DataMember]
        public int? SOKATSU_MENSEKI_SENTAKU_KBN { get; set; }

        /// <summary>
        /// SOKATSUNo
        /// </summary>
        [DataMember]
        public int? SOKATSU_NO { get; set; }

        /// <summary>
        /// SOKATSURETSU表示No
        /// </summary>
        [DataMember]
        public int SOKATSU_RETSU_DISP_NO { get; set; }

        /// <summary>
        /// SOKATSURETSUINJIフラグ
        /// </summary>
        [DataMember]
        public bool? SOKATSU_RETSU_INJI_FLG { get; set; }

        /// <summary>
        /// SOKATSURETSUTITLE名称
        /// </summary>
        [DataMember]
        public string SOKATSU_RETSU_TITLE_NM { get; set; }

        /// <summary>
        /// SOKATSUUCHIWAKESHOKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_UCHIWAKESHO_KG { get; set; }
    }
}
