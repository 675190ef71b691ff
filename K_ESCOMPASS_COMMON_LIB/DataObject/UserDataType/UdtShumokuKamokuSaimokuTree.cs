using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 種目科目細目Tree
    /// </summary>
    [DataContract]
    public partial class UdtShumokuKamokuSaimokuTree : KUserDataTypeBase
    {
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
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KOMOKUコード
        /// </summary>
        [DataMember]
        public string KOMOKU_CD { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public string KOMOKU_NM { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtShumokuKamokuSaimokuTree Clone()
        {
            return (UdtShumokuKamokuSaimokuTree)this.MemberwiseClone();
        }
    }
}
