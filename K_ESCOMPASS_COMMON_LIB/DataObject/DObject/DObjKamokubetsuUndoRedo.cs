/*
 * Holds one snapshot of the KamokubetsuUndoRedo state: the tree, current node, detail rows,
 * summary rows, totals and update flag. The copy constructor gives the snapshot its own
 * collections, filled with newly created row objects. Adding, removing or replacing rows in the
 * source lists afterwards does not change it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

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

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DObjKamokubetsuUndoRedo()
        {
        }

        /// <summary>
        /// コピー元の各項目を写すコンストラクタ（ツリーは複製し、一覧は新しい一覧に各要素の写しを入れます）
        /// </summary>
        /// <param name="source">コピー元</param>
        public DObjKamokubetsuUndoRedo(DObjKamokubetsuUndoRedo source)
        {
            // TreeData and CurrentNode go through separate DeepCopy calls, so this code keeps no
            // link between them. Finding CurrentNode inside TreeData by reference cannot be relied
            // on.
            this.TreeData = CommonUtility.DeepCopy(source.TreeData);
            this.CurrentNode = CommonUtility.DeepCopy(source.CurrentNode);
            this.IsUpdate = source.IsUpdate;
            // Each row is copied into a new UdtKamokubetsuMeisaiListRet by CopyProperties. ToList
            // runs the Select at once, so the snapshot does not follow later changes to the source
            // sequence. A null list stays null.
            this.MeisaiData = source.MeisaiData?.Select(s => DataObjectProperty.CopyProperties(s, new UdtKamokubetsuMeisaiListRet())).ToList();
            // Summary rows are copied the same way into new UdtKamokubetsuShukeiListRet objects.
            this.ShukeiData = source.ShukeiData?.Select(s => DataObjectProperty.CopyProperties(s, new UdtKamokubetsuShukeiListRet())).ToList();
            // The dictionary constructor copies every key and value. Both are value types, so the
            // entries do not share state with the source. Null stays null.
            this.Sogokei = source.Sogokei == null ? null : new Dictionary<int?, decimal?>(source.Sogokei);
        }
    }
}
