using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadToubetsu集計一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadToubetsuShukeiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目表示No
        /// </summary>
        [DataMember]
        public int? KAMOKU_DISP_NO { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 細目表示No
        /// </summary>
        [DataMember]
        public int? SAIMOKU_DISP_NO { get; set; }

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_NM { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 種目表示No
        /// </summary>
        [DataMember]
        public int? SHUMOKU_DISP_NO { get; set; }

        /// <summary>
        /// SUMKG
        /// </summary>
        [DataMember]
        public decimal? SUM_KG { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NO { get; set; }
    }
}
