using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 見積一式UchiInjiInfDataRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMitsumoriIshikiUchiInjiInfDataRet
    {
        /// <summary>
        /// 見積一式UchiInjiInf
        /// </summary>
        [DataMember]
        public List<VmMitsumoriIshikiUchiInjiInf> MitsumoriIshikiUchiInjiInf { get; set; }
    }
}
