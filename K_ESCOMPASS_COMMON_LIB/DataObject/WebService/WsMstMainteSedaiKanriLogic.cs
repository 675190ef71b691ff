/*
 * Service parameter contract that can be built empty or filled from another object; a null source
 * gives the same result as the parameterless constructor.
 */
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// MstMainte世代管理Logic (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstMainteSedaiKanriLogic
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WsMstMainteSedaiKanriLogic()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public WsMstMainteSedaiKanriLogic(object source)
        {
            // A null source is skipped rather than passed on to the copy.
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
