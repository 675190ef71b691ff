using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳DALRIVO備考
    /// </summary>
    [DataContract]
    public class UdtIOUchiwakeDALRIVOBiko : KUserDataTypeBase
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
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeDALRIVOBiko(UdtIOUchiwakeDALRIVOBiko source)
        {
            this.BUKEN_NO = source.BUKEN_NO;
            this.KARI_UCHIWAKE_NO = source.KARI_UCHIWAKE_NO;
            this.SEKISAN_BIKO = source.SEKISAN_BIKO;
            this.UCHIWAKE_NO = source.UCHIWAKE_NO;
        }
    }
}
