/*
 * Defines a serializable data contract for a 摘要 row, keyed by 物件No, 内訳No and MOTO_TEI_KBN, with a
 * display number and name; the object is built empty or filled from any source object through
 * DataObjectProperty.CopyProperties.
 */
using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo内訳摘要Ret
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoUchiwakeTekiyoRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoUchiwakeTekiyoRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtDatateikyoUchiwakeTekiyoRet(object source)
        {
            // A null source is not passed to the copy helper, so all five properties keep their
            // default of null.
            if (source != null)
            {
                // Whatever the helper writes replaces those null defaults, because nothing else
                // runs after it in this constructor.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
