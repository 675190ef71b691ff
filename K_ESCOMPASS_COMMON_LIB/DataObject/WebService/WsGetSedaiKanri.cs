/*
 * Builds a 世代管理 request either empty or from another object, whose values
 * DataObjectProperty.CopyProperties transfers into the new instance.
 */
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Get世代管理 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGetSedaiKanri
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WsGetSedaiKanri()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public WsGetSedaiKanri(object source)
        {
            // A null source skips the copy, leaving the same default-valued instance as the
            // parameterless constructor.
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
