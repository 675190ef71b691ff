using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// XyzZahyo
    /// </summary>
    [DataContract]
    [System.Serializable]
    public partial class UdtXyzZahyo : KUserDataTypeBase
    {
        /// <summary>
        /// XAxis
        /// </summary>
        [DataMember]
        public double? XAxis { get; set; }

        /// <summary>
        /// YAxis
        /// </summary>
        [DataMember]
        public double? YAxis { get; set; }

        /// <summary>
        /// ZAxis
        /// </summary>
        [DataMember]
        public double? ZAxis { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtXyzZahyo()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtXyzZahyo(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
