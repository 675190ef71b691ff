using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstMakerKakeRtB（メーカー掛率マスタメンテナンス（物件）の行）
    /// </summary>
    [DataContract]
    public partial class UdtMstMakerKakeRtB : KUserDataTypeBase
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
        /// メーカーコード
        /// </summary>
        [DataMember]
        public string MAKER_CD { get; set; }

        /// <summary>
        /// 元単価掛率
        /// </summary>
        [DataMember]
        public decimal? MOTO_TNKA_KAKE_RT { get; set; }

        /// <summary>
        /// 定単価掛率
        /// </summary>
        [DataMember]
        public decimal? TEI_TNKA_KAKE_RT { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
