using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SokatsuTouUchiKg
    /// </summary>
    [DataContract]
    public partial class UdtSokatsuTouUchiKg : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get; set; }

        /// <summary>
        /// SOKATSUTOUNo
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOU_NO { get; set; }

        /// <summary>
        /// SOKATSUTOU内訳No
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOU_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// SOKATSU内訳KG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_UCHIWAKE_KG { get; set; }

        /// <summary>
        /// SOKATSU内訳名称
        /// </summary>
        [DataMember]
        public string SOKATSU_UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_ZOKUSEI_KBN { get; set; }
    }
}
