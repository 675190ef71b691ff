using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// DataImport物件No世代管理No (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsDataImportBukenNoSedaiKanriNo
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? sedaiKanriNo { get; set; }

        /// <summary>
        /// systemタイプ
        /// </summary>
        [DataMember]
        public int systemType { get; set; }
    }
}
