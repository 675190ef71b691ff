using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunyaDaiChuSho分類Tree
    /// </summary>
    [DataContract]
    public partial class UdtBunyaDaiChuShoBunruiTree : KUserDataTypeBase
    {
        /// <summary>
        /// BUNYAコード
        /// </summary>
        [DataMember]
        public string BUNYA_CD { get; set; }

        /// <summary>
        /// CHUBUNRUIコード
        /// </summary>
        [DataMember]
        public string CHUBUNRUI_CD { get; set; }

        /// <summary>
        /// DAIBUNRUIコード
        /// </summary>
        [DataMember]
        public string DAIBUNRUI_CD { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// KAISONo
        /// </summary>
        [DataMember]
        public int? KAISO_NO { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public string KOMOKU_NM { get; set; }

        /// <summary>
        /// SHOBUNRUIコード
        /// </summary>
        [DataMember]
        public string SHOBUNRUI_CD { get; set; }
    }
}
