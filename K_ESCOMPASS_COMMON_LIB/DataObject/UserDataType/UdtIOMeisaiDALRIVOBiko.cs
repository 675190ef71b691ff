using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細DALRIVO備考
    /// </summary>
    [DataContract]
    public class UdtIOMeisaiDALRIVOBiko : KUserDataTypeBase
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
        public int? MEISAI_NO { get; set; }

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
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiDALRIVOBiko(UdtIOMeisaiDALRIVOBiko source)
        {
            this.BUKEN_NO = source.BUKEN_NO;
            this.GYOSHA_NM = source.GYOSHA_NM;
            this.GYOSHA_TN_DALRIVO = source.GYOSHA_TN_DALRIVO;
            this.KARI_MEISAI_NO = source.KARI_MEISAI_NO;
            this.KEIHIKOMI_TN_DALRIVO = source.KEIHIKOMI_TN_DALRIVO;
            this.KIHI_RITSU = source.KIHI_RITSU;
            this.MEISAI_NO = source.MEISAI_NO;
            this.SATEI_RITSU = source.SATEI_RITSU;
            this.SEKISAN_BIKO = source.SEKISAN_BIKO;
        }
    }
}
