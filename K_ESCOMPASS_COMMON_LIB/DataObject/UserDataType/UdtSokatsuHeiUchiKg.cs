using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SokatsuHeiUchiKg
    /// </summary>
    [DataContract]
    public partial class UdtSokatsuHeiUchiKg : KUserDataTypeBase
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
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get; set; }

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
        /// SOKATSUHEI内訳No
        /// </summary>
        [DataMember]
        public int? SOKATSU_HEI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// SOKATSUNo
        /// </summary>
        [DataMember]
        public int? SOKATSU_NO { get; set; }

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
        /// TREEレベル
        /// </summary>
        [DataMember]
        public int TREE_LEVEL { get; set; }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get; set; }

        /// <summary>
        /// 内訳KINUCHI区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳NoPATH
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NO_PATH { get; set; }

        /// <summary>
        /// 内訳ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_ZOKUSEI_KBN { get; set; }
    }
}
