using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SystemMstExport (サービスのパラメータ)
    /// </summary>
    [DataContract(Name = "WsSysteｍMstExport")]
    public partial class WsSystemMstExport
    {
        /// <summary>
        /// behaviorSettings
        /// </summary>
        [DataMember]
        public UdtBehaviorSettings[] behaviorSettings { get; set; }

        /// <summary>
        /// ellezaBehaviorSettings
        /// </summary>
        [DataMember]
        public UdtZennomexBehaviorSettings[] ellezaBehaviorSettings { get; set; }

        /// <summary>
        /// settingColor
        /// </summary>
        [DataMember]
        public UdtSettingColor[] settingColor { get; set; }
    }
}
