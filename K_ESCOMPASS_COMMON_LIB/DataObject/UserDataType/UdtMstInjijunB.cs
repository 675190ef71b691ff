using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst印字順_B（物件の印字順マスタの行）
    /// </summary>
    [DataContract]
    public partial class UdtMstInjijunB : KUserDataTypeBase
    {
        /// <summary>
        /// 物件番号
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 印字順番号
        /// </summary>
        [DataMember]
        public int? INJIJUN_NO { get; set; }

        /// <summary>
        /// 元印字形式区分
        /// </summary>
        [DataMember]
        public int? MOTO_INJI_KEISHIKI_KBN { get; set; }

        /// <summary>
        /// 定印字形式区分
        /// </summary>
        [DataMember]
        public int? TEI_INJI_KEISHIKI_KBN { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
