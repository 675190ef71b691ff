/*
 * Carries one cost-detail result row (count, detail number, and name, summary and origin codes) as
 * a data contract that is also marked Serializable. It can be built empty or filled from another
 * object through DataObjectProperty.CopyProperties.
 */
using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo工費DetailRet
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoKohiDetailRet : KUserDataTypeBase
    {
        /// <summary>
        /// KOSU
        /// </summary>
        [DataMember]
        public decimal? KOSU { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public string MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoKohiDetailRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtDatateikyoKohiDetailRet(object source)
        {
            // A null source skips the copy, so every property keeps its default of null, the same
            // as with the parameterless constructor.
            if (source != null)
            {
                // The source goes first and this instance second, so the new object is the one
                // that gets filled.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
