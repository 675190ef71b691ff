using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// KamokubetsuUndoRedo
    /// </summary>
    public partial class DObjKamokubetsuUndoRedo
    {
        /// <summary>
        /// CurrentNode
        /// </summary>
        public VmTree<UdtKamokubetsuMeisaiTreeRet> CurrentNode { get; set; }

        /// <summary>
        /// IsUpdate
        /// </summary>
        public bool IsUpdate { get; set; }

        /// <summary>
        /// 明細Data
        /// </summary>
        public IEnumerable<UdtKamokubetsuMeisaiListRet> MeisaiData { get; set; }

        /// <summary>
        /// 集計Data
        /// </summary>
        public IEnumerable<UdtKamokubetsuShukeiListRet> ShukeiData { get; set; }

        /// <summary>
        /// Sogokei
        /// </summary>
        public Dictionary<int?, decimal?> Sogokei { get; set; }

        /// <summary>
        /// TreeData
        /// </summary>
        public ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> TreeData { get; set; }
    }
}
