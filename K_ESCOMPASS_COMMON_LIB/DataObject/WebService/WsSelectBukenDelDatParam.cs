using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Select物件DelDatParam (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSelectBukenDelDatParam
    {
        /// <summary>
        /// Db
        /// </summary>
        [DataMember]
        public int Db { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode { get; set; }

        /// <summary>
        /// Tantoコード
        /// </summary>
        [DataMember]
        public string TantoCode { get; set; }
    }
}
