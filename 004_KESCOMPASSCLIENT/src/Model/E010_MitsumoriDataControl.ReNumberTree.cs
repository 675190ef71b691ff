/*
 * Reorders the child nodes of a tree parent to follow the DISP_NO order of the rows in
 * UchiwakeData.UchiwakeList, and renumbers each matched node's DISP_NO starting at 1. Both methods
 * filter and sort the rows the same way. For each row they find the child whose UCHIWAKE_NO and
 * KARI_UCHIWAKE_NO match it and move that child into the next slot. A row with no matching child
 * is skipped and takes no slot.
 */
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Linq;
namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        public void ReNumberTree(VmTree<UdtReadUchiwakeTreeRet> oyaNode)
        {
            if (UchiwakeData == null) return;
            // Keeps rows whose UPDATE_CD is not "D", whose KARAGYO_FLG is not true (null passes)
            // and whose UCHIWAKE_ZOKUSEI_KBN is 0.
            var dataList = UchiwakeData.UchiwakeList.Where(A => A.UPDATE_CD != "D" && A.KARAGYO_FLG != true && A.UCHIWAKE_ZOKUSEI_KBN == 0).OrderBy(A => A.DISP_NO).ToList();
            int i = 0;
            foreach (var udtInf in dataList)
            {
                // Positions are read again for each row, so they reflect earlier moves. kvp is
                // null when no child matches.
                var kvp = oyaNode.Children.Select((n, index) => new { index = index, n = n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Value.Tree.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && A.Value.Tree.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO).Select(A => new { Key=A.Key, Value=A.Value.Tree }).DefaultIfEmpty(null).First();
                if (kvp != null)
                {
                    var n = kvp.Value as UdtReadUchiwakeTreeRet;
                    n.DISP_NO = i + 1;
                    // For example, a match at index 3 with i at 1 moves that child to index 1 and
                    // shifts the children at indexes 1 and 2 down by one.
                    if (kvp.Key != i)
                    {
                        oyaNode.Children.Move(kvp.Key, i);
                    }
                    // i advances only on a match, so the DISP_NO values stay consecutive.
                    i++;
                }
            }
        }
        /// <summary>
        /// Runs the same steps as ReNumberTree on a tree of UdtReadBeshiOyaTreeRet nodes.
        /// </summary>
        public void ReNumberBeshiOyaTree(VmTree<UdtReadBeshiOyaTreeRet> oyaNode)
        {
            if (UchiwakeData == null) return;
            var dataList = UchiwakeData.UchiwakeList.Where(A => A.UPDATE_CD != "D" && A.KARAGYO_FLG != true && A.UCHIWAKE_ZOKUSEI_KBN == 0).OrderBy(A => A.DISP_NO).ToList();
            int i = 0;
            foreach (var udtInf in dataList)
            {
                var kvp = oyaNode.Children.Select((n, index) => new { index = index, n = n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Value.Tree.UCHIWAKE_NO == udtInf.UCHIWAKE_NO && A.Value.Tree.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO).Select(A => new { Key = A.Key, Value = A.Value.Tree }).DefaultIfEmpty(null).First();
                if (kvp != null)
                {
                    var n = kvp.Value as UdtReadBeshiOyaTreeRet;
                    n.DISP_NO = i + 1;
                    if (kvp.Key != i)
                    {
                        oyaNode.Children.Move(kvp.Key, i);
                    }
                    i++;
                }
            }
        }
    }
}
