using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtRowCountRet
    {
        /// <summary>処理結果(成功:true)</summary>
        [DataMember]
        public bool? Result { get; set; }
    }
}
