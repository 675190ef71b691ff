/*
 * Carries one result row for a data-provision detail summary, with a display number, detail and
 * division numbers, and a summary name. It is marked for both data-contract and binary
 * serialization. A row can be built empty or filled from another object through
 * DataObjectProperty.CopyProperties.
 */
using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo明細摘要Ret
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoMeisaiTekiyoRet : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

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
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoMeisaiTekiyoRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtDatateikyoMeisaiTekiyoRet(object source)
        {
            // With a null source nothing is copied, so DISP_NO stays 0 and the other three fields
            // stay null.
            if (source != null)
            {
                // The source is typed as object, so any type is accepted here, and no cast is done
                // before copying into this instance.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
