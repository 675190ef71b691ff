/*
 * Carries one result row for a data-provision lump-sum detail and is marked for both data-contract
 * and binary serialization. Three of its number fields are nullable and one division value is not.
 * A row can be built empty or filled from another object through
 * DataObjectProperty.CopyProperties.
 */
using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Datateikyo一式DetailRet
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtDatateikyoIshikiDetailRet : KUserDataTypeBase
    {
        /// <summary>
        /// HASEISAKI明細No
        /// </summary>
        [DataMember]
        public int? HASEI_SAKI_MEISAI_NO { get; set; }

        /// <summary>
        /// INJI一式SHIKIBETSU区分
        /// </summary>
        [DataMember]
        public int INJI_ISHIKI_SHIKIBETSU_KBN { get; set; }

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
        /// コンストラクタ
        /// </summary>
        public UdtDatateikyoIshikiDetailRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtDatateikyoIshikiDetailRet(object source)
        {
            // A null source leaves every field at its default: the three nullable numbers stay
            // null and INJI_ISHIKI_SHIKIBETSU_KBN stays 0.
            if (source != null)
            {
                // The source is typed as object, so any type compiles here, and no cast is done
                // before copying into this instance.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
