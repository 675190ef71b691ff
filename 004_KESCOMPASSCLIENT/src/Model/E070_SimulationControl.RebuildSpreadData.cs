/*
 * Rebuilds the quote-change simulation grid and supplies the lookups it relies on.
 * rebuildSpreadData reads the two selection lists on Panel, builds a group, breakdown or detail
 * view through the Make...View methods, binds that collection to SimulationSpread and then
 * restores grid focus. The row getters return the element at a zero-based position of
 * UchiwakeView, MeisaiView, ShukeiSimView or MeisaiSimView. getTreeNode searches a tree for a node
 * by its numbers. CanHaveMeisaiChild decides from a detail row's flags and its amount breakdown
 * entries whether that row may own child rows.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積変更のシミュレーション
    /// </summary>
    partial class E070_SimulationControl
    {
        /// <summary>
        /// ツリーのノードを取得する
        /// </summary>
        /// <param name="nodeList"></param>
        /// <param name="uchiwakeNo"></param>
        /// <returns></returns>
        private VmTree<UdtReadBeshiOyaTreeRet> getTreeNode(ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> nodeList, long? uchiwakeNo, long? meisaiNo)
        {
            // A null collection, such as a node without Children, ends that branch of the search
            // with null.
            if (nodeList == null)
            {
                return null;
            }
            foreach (VmTree<UdtReadBeshiOyaTreeRet> node in nodeList)
            {
                // Both numbers are compared as nullable longs, so null matches null. The parent is
                // tested before its descendants, making this a pre-order depth-first search in
                // which the first match in collection order wins.
                if ((node.Tree.UCHIWAKE_NO == uchiwakeNo) && (node.Tree.MEISAI_NO == meisaiNo))
                {
                    return node;
                }
                // A non-null result from the subtree stops the scan of the remaining siblings.
                VmTree<UdtReadBeshiOyaTreeRet> temp = getTreeNode(node.Children, uchiwakeNo, meisaiNo);
                if (temp != null)
                {
                    return temp;
                }
            }
            return null;
        }

        /// <summary>
        /// 内訳情報を取得する
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        private VmSimulationUchiwakeView GetUchiwakeViewMainRow(int idx)
        {
            // Pairs each row with its zero-based position, keys a dictionary by that position and
            // picks the entry whose key equals idx. For example, idx 2 on three rows returns the
            // third row, while a negative or too-large idx gives null. The whole collection is
            // enumerated on every call.
            var vmData = UchiwakeView
                            .Select((n, index) => new { n, index })
                            .ToDictionary(n => n.index, n => n.n)
                            .Where(A => A.Key == idx)
                            .Select(A => A.Value).FirstOrDefault();

            return vmData;
        }

        /// <summary>
        /// 明細情報を取得する
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        private VmSimulationMeisaiView GetMeisaiViewMainRow(int idx)
        {
            // Same position lookup as the breakdown getter, over MeisaiView; an out-of-range idx
            // gives null.
            var vmData = MeisaiView
                            .Select((n, index) => new { n, index })
                            .ToDictionary(n => n.index, n => n.n)
                            .Where(A => A.Key == idx)
                            .Select(A => A.Value).FirstOrDefault();

            return vmData;
        }

        /// <summary>
        /// 集計情報を取得する
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public VmSimulationKamokuShukeiView GetShukeiViewMainRow(int idx)
        {
            // Same position lookup over ShukeiSimView.
            var vmData = ShukeiSimView
                .Select((n, index) => new { n, index })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Key == idx)
                .Select(A => A.Value).FirstOrDefault();

            return vmData;
        }

        /// <summary>
        /// 科目別明細情報を取得する
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public VmSimulationKamokuMeisaiView GetKamokuMeisaiViewMainRow(int idx)
        {
            // Same position lookup over MeisaiSimView.
            var vmData = MeisaiSimView
                .Select((n, index) => new { n, index })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Key == idx)
                .Select(A => A.Value).FirstOrDefault();

            return vmData;
        }

        /// <summary>
        /// 明細の子明細を取得する
        /// </summary>
        /// <param name="inf">親明細</param>
        /// <returns>親明細を持つ明細リスト</returns>
        private IEnumerable<UdtIOMeisaiInf> GetMeisaiChildList(UdtIOMeisaiInf inf)
        {
            // Children are the rows whose OYA_MEISAI_NO equals the parent's MEISAI_NO, sorted by
            // DISP_NO. ToList takes a snapshot, so rows added to MeisaiList later do not appear in
            // the returned list.
            return (
                from A in this.Panel.MeisaiData.MeisaiList
                where A.OYA_MEISAI_NO == inf.MEISAI_NO
                orderby A.DISP_NO
                select A).ToList();
        }

        //明細に子明細を持たせるかどうか
        private bool CanHaveMeisaiChild(VmSimulationMeisaiView vmView)
        {
            UdtIOMeisaiInf inf = vmView.Inf;
            // Collects the breakdown entries that share the row's MEISAI_NO. Their order does not
            // affect the count taken in the overload.
            IEnumerable<UdtIOMeisaiDetail> details = from A in this.MeisaiDetailList where A.MEISAI_NO == inf.MEISAI_NO orderby A.MOTO_TEI_KBN select A;
            return this.CanHaveMeisaiChild(inf, details);
        }

        //明細に子明細を持たせるかどうか
        private bool CanHaveMeisaiChild(UdtIOMeisaiInf inf, IEnumerable<UdtIOMeisaiDetail> details)
        {
            //空行単位の時は子明細を持たない
            if (inf.KARAGYO_FLG.GetValueOrDefault(false))
            {
                // The checks run in a fixed order, so a blank-row entry returns false even when
                // the combination-part flag is set.
                return false;
            }
            //属性が「明細」以外の場合は子明細を持たない
            if (inf.MEISAI_ZOKUSEI_KBN != 0)
            {
                return false;
            }
            // 組合せ部材の場合は子明細を持つ
            if (inf.KUMIAWASE_BUZAI_FLG.GetValueOrDefault(false))
            {
                // A combination part gets children without its breakdown entries being examined.
                return true;
            }
            // 材工計 or 基準点検 or 社内単価 or 引用 or 品番部材 or 記号部材 or 計算部材　以外は子明細を持たない
            int count = details.Count(detail =>
                            detail.MEISAI_KIN_UCHI_KBN == 3 ||
                            detail.MEISAI_KIN_UCHI_KBN == 6 ||
                            detail.MEISAI_KIN_UCHI_KBN == 10 ||
                            detail.MEISAI_KIN_UCHI_KBN == 11 ||
                            detail.MEISAI_KIN_UCHI_KBN == 12 ||
                            detail.MEISAI_KIN_UCHI_KBN == 13 ||
                            detail.MEISAI_KIN_UCHI_KBN == 14);
            // One entry whose MEISAI_KIN_UCHI_KBN is 3, 6 or 10 to 14 is enough. Entries of kinds
            // 1 and 10 give count 1 and true, while only kind 1, or no entries at all, gives
            // false.
            if (count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// レイアウト反映
        /// </summary>
        private void rebuildSpreadData()
        {
            // Group mode is tested first and returns early, so DataKbn is ignored in that mode.
            if (Panel.SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP)
            {
                // The as cast yields null when nothing is selected or the item has another type,
                // and that null is passed on to the builder.
                UdtHanyoNameRet outputSel = Panel.selectKbn_1.SelectedItem as UdtHanyoNameRet;
                UdtHanyoNameRet shukeiSel = Panel.selectKbn_2.SelectedItem as UdtHanyoNameRet;
                MakeGroupSimulationView(outputSel, shukeiSel);
                // The source is assigned after the build, so the grid shows the freshly built
                // collection.
                Panel.SimulationSpread.ItemsSource = GroupSimulationView;
                Panel.SetSimulationSpreadFocus();
                return;
            }
            // A DataKbn other than UCHIWAKE or MEISAI leaves the grid source and focus unchanged.
            switch (Panel.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    {
                        UdtHanyoNameRet outputSel = Panel.selectKbn_1.SelectedItem as UdtHanyoNameRet;
                        UdtHanyoNameRet shukeiSel = Panel.selectKbn_2.SelectedItem as UdtHanyoNameRet;
                        // SimulationFunc is passed along so the builder knows which simulation
                        // mode to lay out.
                        MakeUchiwakeView(Panel.SimulationFunc, outputSel, shukeiSel);
                        Panel.SimulationSpread.ItemsSource = UchiwakeView;
                        Panel.SetSimulationSpreadFocus();
                        break;
                    }
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    {
                        UdtHanyoNameRet outputSel = Panel.selectKbn_1.SelectedItem as UdtHanyoNameRet;
                        UdtHanyoNameRet shukeiSel = Panel.selectKbn_2.SelectedItem as UdtHanyoNameRet;
                        MakeMeisaiView(Panel.SimulationFunc, outputSel, shukeiSel);
                        Panel.SimulationSpread.ItemsSource = MeisaiView;
                        Panel.SetSimulationSpreadFocus();
                        break;
                    }
            }
        }
    }
}
