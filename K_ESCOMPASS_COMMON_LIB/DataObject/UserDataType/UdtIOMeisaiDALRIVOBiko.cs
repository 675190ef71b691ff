using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細DALRIVO備考
    /// </summary>
    [DataContract]
    public partial class UdtIOMeisaiDALRIVOBiko : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 業者名称
        /// </summary>
        [DataMember]
        public string GYOSHA_NM { get; set; }

        /// <summary>
        /// 業者TNDALRIVO
        /// </summary>
        [DataMember]
        public decimal? GYOSHA_TN_DALRIVO { get; set; }

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get; set; }

        /// <summary>
        /// KEIHIKOMITNDALRIVO
        /// </summary>
        [DataMember]
        public decimal? KEIHIKOMI_TN_DALRIVO { get; set; }

        /// <summary>
        /// KIHI率
        /// </summary>
        [DataMember]
        public decimal? KIHI_RITSU { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// SATEI率
        /// </summary>
        [DataMember]
        public decimal? SATEI_RITSU { get; set; }

        /// <summary>
        /// SEKISAN備考
        /// </summary>
        [DataMember]
        public string SEKISAN_BIKO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOMeisaiDALRIVOBiko()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiDALRIVOBiko(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
