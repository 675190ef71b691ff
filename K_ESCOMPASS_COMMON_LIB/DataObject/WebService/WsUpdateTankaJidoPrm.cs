using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Update単価JidoPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUpdateTankaJidoPrm
    {
        /// <summary>
        /// Beshi明細ShiteJikoフラグ
        /// </summary>
        [DataMember]
        public string BeshiMeisaiShiteJikoFlg { get; set; }

        /// <summary>
        /// コードKensakuJoken区分
        /// </summary>
        [DataMember]
        public int? CodeKensakuJokenKbn { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HasuChoseiCode { get; set; }

        /// <summary>
        /// KakeRT
        /// </summary>
        [DataMember]
        public decimal? KakeRT { get; set; }

        /// <summary>
        /// Master単位Setフラグ
        /// </summary>
        [DataMember]
        public string MasterTaniSetFlg { get; set; }

        /// <summary>
        /// 明細単価SetJoken区分
        /// </summary>
        [DataMember]
        public int? MeisaiTankaSetJokenKbn { get; set; }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn { get; set; }

        /// <summary>
        /// Saiyo単価区分
        /// </summary>
        [DataMember]
        public int? SaiyoTankaKbn { get; set; }

        /// <summary>
        /// Udtキー物件内訳明細Prm一覧
        /// </summary>
        [DataMember]
        public IReadOnlyCollection<UdtKeyBukenUchiwakeMeisaiPrm> UdtKeyBukenUchiwakeMeisaiPrmList { get; set; }
    }
}
