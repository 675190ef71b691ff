using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekiSubject
    /// </summary>
    [DataContract]
    public partial class UdtBunsekiSubject : KUserDataTypeBase
    {
        /// <summary>
        /// 物件01No
        /// </summary>
        [DataMember]
        public int? BUKEN_01_NO { get; set; }

        /// <summary>
        /// 物件02No
        /// </summary>
        [DataMember]
        public int? BUKEN_02_NO { get; set; }

        /// <summary>
        /// 物件03No
        /// </summary>
        [DataMember]
        public int? BUKEN_03_NO { get; set; }

        /// <summary>
        /// 物件04No
        /// </summary>
        [DataMember]
        public int? BUKEN_04_NO { get; set; }

        /// <summary>
        /// 物件05No
        /// </summary>
        [DataMember]
        public int? BUKEN_05_NO { get; set; }

        /// <summary>
        /// 物件06No
        /// </summary>
        [DataMember]
        public int? BUKEN_06_NO { get; set; }

        /// <summary>
        /// 物件07No
        /// </summary>
        [DataMember]
        public int? BUKEN_07_NO { get; set; }

        /// <summary>
        /// 物件08No
        /// </summary>
        [DataMember]
        public int? BUKEN_08_NO { get; set; }

        /// <summary>
        /// 物件09No
        /// </summary>
        [DataMember]
        public int? BUKEN_09_NO { get; set; }

        /// <summary>
        /// 物件10No
        /// </summary>
        [DataMember]
        public int? BUKEN_10_NO { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }
    }
}
