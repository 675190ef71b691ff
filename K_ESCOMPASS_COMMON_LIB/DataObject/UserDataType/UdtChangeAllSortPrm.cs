using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ChangeAllSortPrm
    /// </summary>
    [DataContract]
    public partial class UdtChangeAllSortPrm : KUserDataTypeBase
    {
        /// <summary>
        /// ASCDESC
        /// </summary>
        [DataMember]
        public int? ASC_DESC { get; set; }

        /// <summary>
        /// SORTCOLUMN
        /// </summary>
        [DataMember]
        public int? SORT_COLUMN { get; set; }
    }
}
