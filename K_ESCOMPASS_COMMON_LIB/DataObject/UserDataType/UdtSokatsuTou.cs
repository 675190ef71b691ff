using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SokatsuTou
    /// </summary>
    [DataContract]
    public partial class UdtSokatsuTou : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// SOKATSUARARIKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ARARI_KG { get; set; }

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
        /// SOKATSURETSU表示No
        /// </summary>
        [DataMember]
        public int SOKATSU_RETSU_DISP_NO { get; set; }

        /// <summary>
        /// SOKATSUTOU名称
        /// </summary>
        [DataMember]
        public string SOKATSU_TOU_NM { get; set; }

        /// <summary>
        /// SOKATSUTOUNo
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOU_NO { get; set; }

        /// <summary>
        /// SOKATSUUCHIWAKESHOKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_UCHIWAKESHO_KG { get; set; }
    }
}
