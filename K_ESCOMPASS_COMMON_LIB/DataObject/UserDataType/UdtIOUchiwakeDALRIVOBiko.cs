/*
 * Carries one serializable DataContract record of an estimate breakdown remark: a property number,
 * a provisional and a final breakdown number, and a costing remark text. Besides the empty
 * constructor, a second constructor fills a new instance from any source object through
 * DataObjectProperty.CopyProperties.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳DALRIVO備考
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeDALRIVOBiko : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// SEKISAN備考
        /// </summary>
        [DataMember]
        public string SEKISAN_BIKO { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOUchiwakeDALRIVOBiko()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeDALRIVOBiko(object source)
        {
            // With a null source nothing is copied, so every property stays null, the same result
            // as the parameterless constructor.
            if (source != null)
            {
                // The return value is discarded; the call is used only for the values it writes
                // into this new instance.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
