using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Lca (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsLca
    {
        /// <summary>
        /// 部位分類ID
        /// </summary>
        [DataMember]
        public int BuiBunruiId { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// HijuCategoryID
        /// </summary>
        [DataMember]
        public int HijuCategoryId { get; set; }

        /// <summary>
        /// Kamokubetsu明細Tree一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKamokubetsuMeisaiTreeRet> KamokubetsuMeisaiTreeList { get; set; }

        /// <summary>
        /// Kamokubetsu集計一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKamokubetsuShukeiListRet> KamokubetsuShukeiList { get; set; }

        /// <summary>
        /// Lca明細Data
        /// </summary>
        [DataMember]
        public IEnumerable<VmOneClickLCADisp> LcaMeisaiData { get; set; }

        /// <summary>
        /// MstLca部位
        /// </summary>
        [DataMember]
        public string MstLcaBui { get; set; }

        /// <summary>
        /// MstLca分類
        /// </summary>
        [DataMember]
        public string MstLcaBunrui { get; set; }

        /// <summary>
        /// MstLca部材
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstLcaBuzai> MstLcaBuzai { get; set; }

        /// <summary>
        /// MstLca部材Category
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstLcaBuzaiCategory> MstLcaBuzaiCategory { get; set; }

        /// <summary>
        /// MstLca部材単位
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstLcaBuzaiTani> MstLcaBuzaiTani { get; set; }

        /// <summary>
        /// MstLcaCategory
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstLcaCategory> MstLcaCategory { get; set; }

        /// <summary>
        /// MstLcaGakushu
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstLcaGakushu> MstLcaGakushu { get; set; }

        /// <summary>
        /// MstLcaHiju
        /// </summary>
        [DataMember]
        public string MstLcaHiju { get; set; }

        /// <summary>
        /// VersionID
        /// </summary>
        [DataMember]
        public int VersionId { get; set; }
    }
}
