using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// キー明細InfPrm
    /// </summary>
    [DataContract]
    public partial class UdtKeyMeisaiInfPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// BuknNo
        /// </summary>
        [DataMember]
        public string BuknNo { get; set; }

        /// <summary>
        /// JyigyouBu
        /// </summary>
        [DataMember]
        public string JyigyouBu { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// NAIYOPATTERNNo
        /// </summary>
        [DataMember]
        public int? NAIYO_PATTERN_NO { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NO { get; set; }

        /// <summary>
        /// WEBNo
        /// </summary>
        [DataMember]
        public int? WEB_NO { get; set; }

        /// <summary>
        /// キー明細InfPrm
        /// </summary>
        public UdtKeyMeisaiInfPrm()
        {
        }

        /// <summary>
        /// 明細Noを指定してキーを作成します。
        /// </summary>
        /// <param name="meisaiNo">明細No</param>
        public UdtKeyMeisaiInfPrm(long? meisaiNo)
        {
            this.MEISAI_NO = meisaiNo;
        }
    }
}
