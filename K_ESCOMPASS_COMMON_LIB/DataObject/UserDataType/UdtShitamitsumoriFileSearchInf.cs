using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ShitamitsumoriFileSearchInf
    /// </summary>
    [DataContract]
    public partial class UdtShitamitsumoriFileSearchInf : KUserDataTypeBase
    {
        /// <summary>
        /// KamokubetsuTree
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKamokubetsuMeisaiTreeRet> KamokubetsuTree { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int bukenNo { get; set; }

        /// <summary>
        /// motoTei区分
        /// </summary>
        [DataMember]
        public int motoTeiKbn { get; set; }

        /// <summary>
        /// 内訳Tree
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeTree { get; set; }
    }
}
