/*
 * Tree nodes for folders and projects, built over the base tree class.
 */
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 案件ツリーのノード (フォルダ・案件)
    /// </summary>
    public class VmProjectBuken : VmTree<UdtProjectInf>
    {
        public VmProjectBuken()
        {
        }

        public VmProjectBuken(UdtProjectInf tree) : base(tree)
        {
        }

        /// <summary>
        /// ノードの案件を一覧の行にする
        /// </summary>
        public UdtIOProjectBukenInf_List MatchIOProjectBukenInf()
        {
            // A node with no data gives null instead of a list row.
            return Tree == null ? null : new UdtIOProjectBukenInf_List(Tree);
        }
    }

    /// <summary>
    /// 子ノードを持つ案件ツリーのノード
    /// </summary>
    public class VmProjectBukenTree : VmProjectBuken
    {
        public VmProjectBukenTree()
        {
        }

        public VmProjectBukenTree(UdtProjectInf tree) : base(tree)
        {
        }

        /// <summary>
        /// 子を追加した後に展開を保つ (子フォルダがないノードは展開が消えるため)
        /// </summary>
        public Task ChildrenAdd()
        {
            // Sets the expanded state again after children are added, so that the node stays open.
            IsExpanded = true;
            return Task.CompletedTask;
        }
    }
}
