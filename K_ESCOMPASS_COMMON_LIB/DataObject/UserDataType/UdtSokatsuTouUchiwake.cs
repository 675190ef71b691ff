using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SokatsuTou内訳
    /// </summary>
    [DataContract]
    public partial class UdtSokatsuTouUchiwake : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// SOKATSUARARIフラグ
        /// </summary>
        [DataMember]
        public bool SOKATSU_ARARI_FLG { get; set; }

        /// <summary>
        /// SOKATSUTOU表示KAISO区分
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOU_HYOJI_KAISO_KBN { get; set; }

        /// <summary>
        /// SOKATSUTOUNo
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOU_NO { get; set; }

        /// <summary>
        /// SOKATSUTOU内訳名称
        /// </summary>
        [DataMember]
        public string SOKATSU_TOU_UCHIWAKE_NM { get; set; }

        /// <summary>
        /// SOKATSUTOU内訳No
        /// </summary>
        [DataMember]
        public long? SOKATSU_TOU_UCHIWAKE_NO { get; set; }
    }
}
