using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Param鑑金額Select (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsParamKagamiKingakuSelect
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BukenNo { get; set; }

        /// <summary>
        /// Db
        /// </summary>
        [DataMember]
        public string Db { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode { get; set; }
    }
}
