using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 明細View一覧
    /// </summary>
    public partial class DObjMeisaiViewList
    {
        /// <summary>
        /// 明細View一覧
        /// </summary>
        public ObservableCollection<VmMeisaiView> MeisaiViewList { get; set; }

        /// <summary>
        /// 親仮明細No
        /// </summary>
        public long? OyaKariMeisaiNo { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        public long? OyaMeisaiNo { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        public long? OyaUchiwakeNo { get; set; }

        /// <summary>
        /// Viewタイプ
        /// </summary>
        public int? ViewType { get; set; }
    }
}
