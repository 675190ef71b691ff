using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadShizai分類一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadShizaiBunruiListRet : KUserDataTypeBase
    {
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
        /// 集計キー
        /// </summary>
        [DataMember]
        public string SHUKEI_KEY { get; set; }

        /// <summary>
        /// 集計名称
        /// </summary>
        [DataMember]
        public string SHUKEI_NM { get; set; }

        /// <summary>
        /// SOZAIKIKI区分
        /// </summary>
        [DataMember]
        public int SOZAI_KIKI_KBN { get; set; }

        /// <summary>
        /// SUMKG
        /// </summary>
        [DataMember]
        public object SUM_KG { get; set; }
    }
}
