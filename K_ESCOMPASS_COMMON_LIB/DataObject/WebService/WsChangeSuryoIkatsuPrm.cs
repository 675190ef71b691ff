using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Change数量IkatsuPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsChangeSuryoIkatsuPrm
    {
        /// <summary>
        /// Con
        /// </summary>
        [DataMember]
        public string Con { get; set; }

        /// <summary>
        /// HinagataMitInfo
        /// </summary>
        [DataMember]
        public string HinagataMitInfo { get; set; }

        /// <summary>
        /// Ichiran
        /// </summary>
        [DataMember]
        public string Ichiran { get; set; }

        /// <summary>
        /// KetasuSeiriフラグ
        /// </summary>
        [DataMember]
        public string KetasuSeiriFlg { get; set; }

        /// <summary>
        /// Marume区分
        /// </summary>
        [DataMember]
        public int? MarumeKbn { get; set; }

        /// <summary>
        /// MarumeShosuKeta区分
        /// </summary>
        [DataMember]
        public int? MarumeShosuKetaKbn { get; set; }

        /// <summary>
        /// MitInfo
        /// </summary>
        [DataMember]
        public string MitInfo { get; set; }

        /// <summary>
        /// Mitoroku単位Taishoフラグ
        /// </summary>
        [DataMember]
        public bool MitorokuTaniTaishoFlg { get; set; }

        /// <summary>
        /// 単位Copyフラグ
        /// </summary>
        [DataMember]
        public bool TaniCopyFlg { get; set; }

        /// <summary>
        /// 単価Copyフラグ
        /// </summary>
        [DataMember]
        public bool TankaCopyFlg { get; set; }

        /// <summary>
        /// UdtChangeAll見積Su単位Prm一覧
        /// </summary>
        [DataMember]
        public UdtChangeAllMitsumoriSuTaniPrm[] UdtChangeAllMitsumoriSuTaniPrmList { get; set; }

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
