using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// Select部材Data
    /// </summary>
    public partial class DObjSelectBuzaiData
    {
        /// <summary>
        /// 物件Inf
        /// </summary>
        public UdtBukenInf BukenInf { get; set; }

        /// <summary>
        /// SekoInf
        /// </summary>
        public List<UdtReadSekoListRet> SekoInf { get; set; }

        /// <summary>
        /// Select部材Inf
        /// </summary>
        public List<UdtReadBuzaiListRet> SelectBuzaiInf { get; set; }

        /// <summary>
        /// YotoInf
        /// </summary>
        public UdtReadYotoListRet YotoInf { get; set; }
    }
}
