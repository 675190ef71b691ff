using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 金額TaishogaiB
    /// </summary>
    [DataContract]
    public partial class UdtKingakuTaishogaiB : KUserDataTypeBase
    {
        /// <summary>
        /// 金額TAISHOGAIコード
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_TAISHOGAI_CD { get; set; }

        /// <summary>
        /// 金額TAISHOGAI名称
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM { get; set; }
    }
}
