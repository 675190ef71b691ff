using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Bangoタイプ (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBangoType
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo { get; set; }

        /// <summary>
        /// mstBangoタイプ
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMstBangoType> mstBangoType { get; set; }
    }
}
