using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstYotosekoBugakariB（用途施工別歩掛マスタメンテナンス（物件）の行）
    /// </summary>
    [DataContract]
    public partial class UdtMstYotosekoBugakariB : KUserDataTypeBase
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
        /// 用途コード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get; set; }

        /// <summary>
        /// 施工コード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get; set; }

        /// <summary>
        /// 元歩掛
        /// </summary>
        [DataMember]
        public decimal? MOTO_BUGAKARI { get; set; }

        /// <summary>
        /// 定歩掛
        /// </summary>
        [DataMember]
        public decimal? TEI_BUGAKARI { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
