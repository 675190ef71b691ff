using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Read明細単価金額Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsReadMeisaiTankaKingakuPrm
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// taishoNensu
        /// </summary>
        [DataMember]
        public int? taishoNensu { get; set; }

        /// <summary>
        /// udt名称摘要Prm
        /// </summary>
        [DataMember]
        public List<UdtMeishoTekiyoPrm> udtMeishoTekiyoPrm { get; set; }

        /// <summary>
        /// udt支店コード
        /// </summary>
        [DataMember]
        public List<UdtShitenCd> udtShitenCd { get; set; }
    }
}
