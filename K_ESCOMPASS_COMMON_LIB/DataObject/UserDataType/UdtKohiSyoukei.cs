using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 工費小計 (客扱い明細の小計付与先)
    /// </summary>
    [DataContract]
    public partial class UdtKohiSyoukei : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 元停区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 小計付与ID (伝票種別の番号を文字にしたもの)
        /// </summary>
        [DataMember]
        public string SYOKEI_FUYO_ID { get; set; }
    }
}
