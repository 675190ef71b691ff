using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 一式Insert行
    /// </summary>
    [DataContract]
    public partial class UdtIshikiInsertRow : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public object BUKEN_NO { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public object MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public object MEISAI_NO { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public object TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public object TEI_KAKERITSU_NM { get; set; }

        /// <summary>
        /// TREE表示No
        /// </summary>
        [DataMember]
        public object TREE_DISP_NO { get; set; }

        /// <summary>
        /// 内訳名称PATH
        /// </summary>
        [DataMember]
        public object UCHIWAKE_NM_PATH { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public object UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳NoPATH
        /// </summary>
        [DataMember]
        public object UCHIWAKE_NO_PATH { get; set; }
    }
}
