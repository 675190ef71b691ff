/*
 * Serializable parameter object with no members of its own, built either empty or from another
 * object through DataObjectProperty.CopyProperties.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MotoTei区分Prm
    /// </summary>
    [DataContract]
    public partial class UdtMotoTeiKbnPrm : KUserDataTypeBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtMotoTeiKbnPrm()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtMotoTeiKbnPrm(object source)
        {
            // A null source skips the copy, leaving the same result as the parameterless
            // constructor.
            if (source != null)
            {
                // Runs inside the constructor, so whatever it sets is in place before the caller
                // receives the instance.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
