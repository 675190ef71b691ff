using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ShitamitsumoriFileTorikomiRet
    /// </summary>
    [DataContract]
    public partial class UdtShitamitsumoriFileTorikomiRet : KUserDataTypeBase
    {
        /// <summary>
        /// 見積回答ファイルの明細数
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KAITO_FILE_SU { get; set; }

        /// <summary>
        /// 更新した明細数
        /// </summary>
        [DataMember]
        public decimal? KOSHIN_SU { get; set; }

        /// <summary>
        /// 見積(COMPASS)の明細数
        /// </summary>
        [DataMember]
        public decimal? COMPASS_MEISAI_SU { get; set; }

        /// <summary>
        /// 業者を追加した行数
        /// </summary>
        [DataMember]
        public decimal? GYOSHA_ADD_GYO_SU { get; set; }
    }
}
