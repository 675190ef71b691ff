using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ImportDataFlush (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsImportDataFlush
    {
        /// <summary>
        /// モード区分
        /// </summary>
        [DataMember]
        public int ModeKbn { get; set; }

        /// <summary>
        /// SeiriNo
        /// </summary>
        [DataMember]
        public long? SeiriNo { get; set; }
    }
}
