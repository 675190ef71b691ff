using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 表示列PatternInf (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsDispColPatternInf
    {
        /// <summary>
        /// 列PatternDetail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPatternDetail> ColPatternDetailList { get; set; }

        /// <summary>
        /// 列PatternHeader一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPatternHeader> ColPatternHeaderList { get; set; }

        /// <summary>
        /// 列Pattern一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPattern> ColPatternList { get; set; }

        /// <summary>
        /// KeisanPattern一覧
        /// </summary>
        [DataMember]
        public IList<UdtMstKeisanPattern> KeisanPatternList { get; set; }
    }
}
