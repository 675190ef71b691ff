using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPj物件
    /// </summary>
    [DataContract]
    public partial class UdtMstPj_Buken : KUserDataTypeBase
    {
        /// <summary>
        /// OUTPUT世代
        /// </summary>
        [DataMember]
        public decimal? OUTPUT_SEDAI { get; set; }
    }
}
