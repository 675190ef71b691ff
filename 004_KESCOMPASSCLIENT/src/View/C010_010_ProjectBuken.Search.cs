/*
 * Predicates used to step to the next search hit in searchRetList, either the next property under
 * the same parent property or the next parent property with its properties. Wrapping to the first
 * parent property is also covered. All positions are taken from searchRetList's order through
 * searchRetIndex.
 */
using System.Collections.Generic;
using System.Linq;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 検索結果（searchRetList）の中を次へ進む判定。親物件の行は OYA_BUKEN_FLG が true、
    /// 物件の行は OYA_BUKEN_FLG が無く親物件と同じ PROJECT_NO を持つ（selectTopRow と同じ見方）。
    /// 「次」は searchRetList の並び順で後ろにあること。
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        private int searchRetIndex(UdtIOProjectBukenInf_List info)
        {
            // Rows match on PROJECT_NO, BUKEN_NO and OYA_BUKEN_FLG together; ToList copies the
            // list on every call, and -1 is returned when no row matches.
            return this.searchRetList.ToList().FindIndex(x => x.PROJECT_NO == info.PROJECT_NO && x.BUKEN_NO == info.BUKEN_NO && x.OYA_BUKEN_FLG == info.OYA_BUKEN_FLG);
        }

        /// <summary>選択中の物件と同じ親物件の、後ろの物件か</summary>
        private bool isNextBuken(UdtIOProjectBukenInf_List x, UdtIOProjectBukenInf_List selected)
        {
            // If either row is not found, its index is -1; an unfound x therefore never counts as
            // next.
            return !x.OYA_BUKEN_FLG.HasValue && x.PROJECT_NO == selected.PROJECT_NO && this.searchRetIndex(x) > this.searchRetIndex(selected);
        }

        /// <summary>物件一覧の行が次の物件（候補の先頭）か</summary>
        private bool isNextBukenTarget(UdtIOProjectBukenInf_List x, UdtIOProjectBukenInf_List[] nextBukenList)
        {
            // First() throws InvalidOperationException on an empty array, so callers must pass at
            // least one candidate.
            return x.BUKEN_NO == nextBukenList.First().BUKEN_NO;
        }

        /// <summary>選択中の親物件より後ろの親物件か</summary>
        private bool isNextOyaBuken(UdtIOProjectBukenInf_List x, UdtIOProjectBukenInf_List selectedOya)
        {
            // If no parent row has selectedOya's PROJECT_NO, the bound is -1 and every parent row
            // found in the list qualifies.
            return x.OYA_BUKEN_FLG == true && this.searchRetIndex(x) > this.searchRetList.ToList().FindIndex(y => y.OYA_BUKEN_FLG == true && y.PROJECT_NO == selectedOya.PROJECT_NO);
        }

        /// <summary>選択中の親物件以外の親物件か（先頭へ戻るとき）</summary>
        private bool isFirstOyaBuken(UdtIOProjectBukenInf_List x, UdtIOProjectBukenInf_List selectedOya)
        {
            // Ignores position, so any other parent property counts when starting again from the
            // top.
            return x.OYA_BUKEN_FLG == true && x.PROJECT_NO != selectedOya.PROJECT_NO;
        }

        /// <summary>案件一覧に表示する行（親物件）か</summary>
        private bool isDisplayProjectBuken(UdtIOProjectBukenInf_List x)
        {
            return x.OYA_BUKEN_FLG == true;
        }

        /// <summary>案件一覧の行が次の親物件（候補の先頭）か</summary>
        private bool isNextOyaBukenTarget(UdtIOProjectBukenInf_List x, UdtIOProjectBukenInf_List[] nextOyaBukenList)
        {
            // First() throws on an empty array; the match is by PROJECT_NO only.
            return x.PROJECT_NO == nextOyaBukenList.First().PROJECT_NO;
        }

        /// <summary>次の親物件に属する物件か</summary>
        private bool isNextOyaChildBuken(UdtIOProjectBukenInf_List x, UdtIOProjectBukenInf_List[] nextOyaBukenList)
        {
            // A null OYA_BUKEN_FLG marks property rows, which share the parent property's
            // PROJECT_NO.
            return !x.OYA_BUKEN_FLG.HasValue && x.PROJECT_NO == nextOyaBukenList.First().PROJECT_NO;
        }

        /// <summary>選択中の物件（BukenInf）の案件ノードか</summary>
        private bool isSelectedBukenNode(VmTree<UdtProjectInf> node)
        {
            // Reads BukenInf directly, so it must be set before tree nodes are tested.
            return node.Tree.PROJECT_NO == this.BukenInf.PROJECT_NO;
        }
    }
}
