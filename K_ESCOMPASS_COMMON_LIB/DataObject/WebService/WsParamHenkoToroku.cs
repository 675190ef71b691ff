using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Param変更登録 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsParamHenkoToroku
    {
        /// <summary>
        /// P物件No
        /// </summary>
        [DataMember]
        public int? P_BUKEN_NO { get; set; }

        /// <summary>
        /// PFROM変更No
        /// </summary>
        [DataMember]
        public int P_FROM_HENKO_NO { get; set; }

        /// <summary>
        /// P変更NAIYO
        /// </summary>
        [DataMember]
        public string P_HENKO_NAIYO { get; set; }

        /// <summary>
        /// PSHITAMITSUMORISHUBETSU
        /// </summary>
        [DataMember]
        public string P_SHITAMITSUMORISHUBETSU { get; set; }

        /// <summary>
        /// P登録ユーザーコード
        /// </summary>
        [DataMember]
        public string P_TOROKU_USER_CD { get; set; }
    }
}
