/*
 * Carries one integer Type across a data contract; an instance is either made empty, leaving Type
 * at 0, or filled from any object through DataObjectProperty.CopyProperties.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SummaryProcタイプ
    /// </summary>
    [DataContract]
    public partial class UdtSummaryProcType : KUserDataTypeBase
    {
        /// <summary>
        /// タイプ
        /// </summary>
        [DataMember]
        public int Type { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtSummaryProcType()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtSummaryProcType(object source)
        {
            // A null source skips the copy, so Type keeps its default of 0.
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
