using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Change単価IkatsuPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsChangeTankaIkatsuPrm
    {
        /// <summary>
        /// Change端数Defaultフラグ
        /// </summary>
        [DataMember]
        public bool ChangeHasuDefaultFlg { get; set; }

        /// <summary>
        /// Con
        /// </summary>
        [DataMember]
        public string Con { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HasuChoseiCode { get; set; }

        /// <summary>
        /// Ichiran
        /// </summary>
        [DataMember]
        public string Ichiran { get; set; }

        /// <summary>
        /// モード区分
        /// </summary>
        [DataMember]
        public int ModeKbn { get; set; }

        /// <summary>
        /// 数量Copyフラグ
        /// </summary>
        [DataMember]
        public bool SuryoCopyFlg { get; set; }

        /// <summary>
        /// TAISHOJOUKEN
        /// </summary>
        [DataMember]
        public int TAISHO_JOUKEN { get; set; }

        /// <summary>
        /// 単位Copyフラグ
        /// </summary>
        [DataMember]
        public bool TaniCopyFlg { get; set; }

        /// <summary>
        /// UdtChangeWarikakePrm一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtChangeWarikakePrm> UdtChangeWarikakePrmList { get; set; }

        /// <summary>
        /// WarikakeShori区分
        /// </summary>
        [DataMember]
        public int WarikakeShoriKbn { get; set; }
    }
}
