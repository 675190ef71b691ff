using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ParamFudanosae一覧Get (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsParamFudanosaeListGet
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
        /// モード
        /// </summary>
        [DataMember]
        public string MODE { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public string STATUS { get; set; }

        /// <summary>
        /// Taxタイプ
        /// </summary>
        [DataMember]
        public string TaxType { get; set; }

        /// <summary>
        /// tantoshaコード
        /// </summary>
        [DataMember]
        public string tantoshaCode { get; set; }
    }
}
