using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SysteMstExport (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSysteｍMstExport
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
