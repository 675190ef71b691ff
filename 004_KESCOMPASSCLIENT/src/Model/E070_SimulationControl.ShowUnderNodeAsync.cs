/*
 * Handles the simulation screen's drill-down and tree-navigation buttons for estimate detail rows,
 * as part of E070_SimulationControl working on the shared Panel and Win. MakeShiborikomiMeisaiView
 * turns a row from the narrowing list's search results into a grid view row. That row pairs a
 * first detail with an optional second one and joins its remark texts. ShowUnderNodeAsync reads
 * the grid's active row and either selects a tree node or lowers the detail level and calls
 * showMeisaiTableAsync. showMeisaiTableAsync reloads the grid with the child details, or first
 * offers to add one when there are none. MoveTreeAsync routes the move buttons by processing mode
 * and sends the down-a-level move to moveUnderNode.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Infragistics.Windows.DockManager;
using System.Windows.Input;
using Microsoft.VisualBasic;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>シミュレーションロジッククラス</summary>
    /// <remarks>No.070シミュレーション画面における各種ボタン処理を提供する</remarks>
    partial class E070_SimulationControl
    {
        /// <summary>
        /// Builds one view row for the narrowing list's result whose MEISAI_NO equals
        /// udtInf.MEISAI_NO. motoTeiKbn1 picks Detail1 and the remarks, and motoTeiKbn2, when
        /// given, picks Detail2. A matching result row and a Detail1 for motoTeiKbn1 are expected,
        /// since First() throws when none match.
        /// </summary>
        private VmSimulationMeisaiView MakeShiborikomiMeisaiView(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2, UdtIOMeisaiInf udtInf)
        {
            VmSimulationMeisaiView tmpMeisaiView = new VmSimulationMeisaiView();
            tmpMeisaiView.Inf = udtInf;
            var shiborikomiMeisai = Panel.WinShiborikomiList.vmSimMeiSearchRet
                .Where(x => x.MeisaiInf.MEISAI_NO == udtInf.MEISAI_NO)
                .FirstOrDefault();

            var detail1 = shiborikomiMeisai
                .MeisaiDetail
                .Where(detail => detail.MEISAI_NO == udtInf.MEISAI_NO && detail.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN)
                .First();
            tmpMeisaiView.Detail1 = detail1;

            // motoTeiKbn2 must likewise match a detail of the same row, or First() throws.
            // Without a second estimate there is no detail2.
            var detail2 = motoTeiKbn2 == null ? null : shiborikomiMeisai
                .MeisaiDetail
                .Where(detail => detail.MEISAI_NO == udtInf.MEISAI_NO && detail.MOTO_TEI_KBN == motoTeiKbn2.HANYO_MEISHO_KBN)
                .First();
            tmpMeisaiView.Detail2 = detail2;

            // Change flags and rate come from the second detail only, and only for the unit price
            // or quantity narrowing functions. Unit price copies the TN_ fields plus the
            // fixed-price flag, and quantity copies the SU_ fields. Any other function, or a
            // missing Detail2, leaves these view fields at their defaults.
            if (detail2 != null && E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA.Equals(simulationFunc))
            {
                tmpMeisaiView.HENKO_SENTAKU_FLG = detail2.TN_HENKO_SENTAKU_FLG;
                tmpMeisaiView.HENKO_RT = detail2.TN_HENKO_RT;
                tmpMeisaiView.MEI_TN_KOTEI_FLG = detail2.MEI_TN_KOTEI_FLG;
            }
            else if (detail2 != null && E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO.Equals(simulationFunc))
            {
                tmpMeisaiView.HENKO_SENTAKU_FLG = detail2.SU_HENKO_SENTAKU_FLG;
                tmpMeisaiView.HENKO_RT = detail2.SU_HENKO_RT;
            }

            // Remarks are taken for the first detail's kind only, sorted by DISP_NO and joined
            // with no separator, so rows with DISP_NO 2 "B" and DISP_NO 1 "A" give "AB".
            var tekiyos = shiborikomiMeisai.MeisaiTekiyo
                .Where(tekiyo => tekiyo.MEISAI_NO == udtInf.MEISAI_NO && tekiyo.MOTO_TEI_KBN == motoTeiKbn1.HANYO_MEISHO_KBN)
                .OrderBy(tekiyo => tekiyo.DISP_NO).ToList();

            string tekiyosStr = string.Empty;
            foreach (var tekiyo in tekiyos)
            {
                tekiyosStr += tekiyo.TEKIYO_NM;
            }

            // The joined text is wrapped with Detail1's number and kind and the item name
            // TEKIYO_NM, which ties the remark cell to that detail and column.
            VmSplitValue vmSplitValue = new VmSplitValue();
            vmSplitValue.No = detail1.MEISAI_NO;
            vmSplitValue.MotoTeiKbn = detail1.MOTO_TEI_KBN;
            vmSplitValue.ItemName = "TEKIYO_NM";
            vmSplitValue.SplitValue = tekiyosStr;
            tmpMeisaiView.Tekiyo = vmSplitValue;

            return tmpMeisaiView;
        }

        #region 子階層表示ボタン

        /// <summary>
        /// 子階層テーブル表示ボタン押下
        /// </summary>
        /// <remarks>選択された明細の子階層明細を表示する</remarks>
        /// <param name="inf">現在選択している明細に対応する親明細</param>
        /// <returns></returns>
        public async Task<bool> showMeisaiTableAsync(UdtIOMeisaiInf inf)
        {
            // 親明細NOを保持しておく
            this.Panel.OyaMeisaiNo = inf.MEISAI_NO;

            // 子階層明細が1件もない場合 行追加確認画面を呼出す
            var meisaiChilds = this.GetMeisaiChildList(inf);
            // When children exist, the grid's source is cleared and rebuildSpreadData repopulates
            // it for the new parent stored in OyaMeisaiNo.
            if (0 < meisaiChilds.Count())
            {
                this.Panel.SimulationSpread.ItemsSource = null;
                this.rebuildSpreadData();
            }
            else
            {
                // The window and tree are disabled only while the add-row step runs. The finally
                // block re-enables them on every exit, including the early false return when no
                // row is added.
                try
                {
                    //ツリー、スプレッド以外を非活性に
                    this.Win.IsEnabled = false;
                    this.Panel.Tree.IsEnabled = false;


                    bool res = await this.Panel.AddMeisaiChildAsync();

                    if (!res)
                    {
                        return false;
                    }
                    this.Panel.SimulationSpread.ItemsSource = null;
                    this.rebuildSpreadData();
                }
                finally
                {
                    this.Win.IsEnabled = true;
                    this.Panel.Tree.IsEnabled = true;
                }
            }

            // The pane header is refreshed only after a load goes through, so a declined add
            // leaves it unchanged.
            this.Panel.SetContentPaneHeader();
            return true;
        }

        /// <summary>
        /// 子階層表示ボタン押下
        /// </summary>
        /// <param name="motoTeiKbn"> 明細区分</param>
        /// <returns></returns>
        private async Task<bool> ShowUnderNodeAsync(UdtHanyoNameRet motoTeiKbn)
        {
            #region 対象情報の取得

            // tmpMeisaiView is set only in the MEISAI case, and every other case returns inside
            // the switch, so the code after it can read tmpMeisaiView.Inf.
            VmSimulationMeisaiView tmpMeisaiView = null;
            // The grid's active row is the row the drill-down starts from.
            int spreadSelIndex = this.Panel.SimulationSpread.ActiveRowIndex;
            switch ((E010_MitsumoriCommon.DATA_KBN)this.Panel.DataKbn)
            {
                // On a breakdown row nothing is loaded here; the matching tree node is just
                // selected. The method returns false when the row or its node cannot be found.
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    //現在ツリーで選択されているノードを取得
                    UdtIOUchiwakeInf upperNodeInf = this.GetUchiwakeViewInf(spreadSelIndex);

                    if (upperNodeInf == null)
                    {
                        return false;
                    }

                    var treeNode = this.GetTreeNode(upperNodeInf.UCHIWAKE_NO);

                    if (treeNode == null)
                    {
                        return false;
                    }

                    //カーソル位置の移動
                    treeNode.IsSelected = true;

                    return true;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // A detail row must exist and pass CanHaveMeisaiChild before the level counter
                    // is raised. The counter goes up before the load below runs.
                    tmpMeisaiView = this.GetMeisaiViewMainRow(spreadSelIndex);
                    if (tmpMeisaiView == null)
                    {
                        return false;
                    }

                    if (!this.CanHaveMeisaiChild(tmpMeisaiView))
                    {
                        return false;
                    }

                    //明細階層区分を1つ下げる
                    this.Panel.MeisaiKaisoKbn++;

                    break;

                // Any other data kind does nothing and reports success.
                default:
                    return true;
            }

            #endregion

            // The load indicator stays shown during the tree lookup and the load. The finally
            // block hides it and asks WPF to re-evaluate command CanExecute states on success,
            // failure or exception.
            try
            {
                //画面のインジケーターを表示する
                this.Win.ChangeScreenStateOnHighLoadProc(false);

                // ベシ親明細ツリー連動対応
                if ((App.Current.OptionCode == ClientConstant.OPT_CODE.KOBETSU) && Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                {
                    // Under that option and setting, a tree node keyed by breakdown and detail
                    // number takes priority, and selecting it replaces the grid load. The grid
                    // load runs only when no such node exists.
                    var beshiOyaNode = this.GetTreeNode(tmpMeisaiView.Inf.UCHIWAKE_NO, tmpMeisaiView.Inf.MEISAI_NO);

                    if (beshiOyaNode != null)
                    {
                        // カーソル位置の移動
                        beshiOyaNode.IsSelected = true;
                        return true;
                    }
                }

                return await this.showMeisaiTableAsync(tmpMeisaiView.Inf);
            }
            finally
            {
                //インジケーターを非表示にする
                this.Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// ツリーを再帰的に列挙する
        /// </summary>
        /// <param name="tree">列挙対象のノード</param>
        /// <returns>ノードと、その配下の全ノード</returns>
        private IEnumerable<VmTree<UdtReadBeshiOyaTreeRet>> enumerateTree(IEnumerable<VmTree<UdtReadBeshiOyaTreeRet>> tree)
        {
            // Walks depth-first in pre-order, so each node comes before its descendants. For roots
            // A and D, where A has child B and B has child C, the order is A, B, C, D. A node with
            // null Children is yielded but not descended.
            foreach (var node in tree)
            {
                yield return node;

                if (node.Children == null)
                {
                    continue;
                }

                foreach (var child in this.enumerateTree(node.Children))
                {
                    yield return child;
                }
            }
        }
        #endregion

        #region 上へ下へボタン

        /// <summary>
        /// ツリー移動ボタン押下
        /// </summary>
        /// <param name="kbn">移動方向</param>
        public async Task<bool> MoveTreeAsync(E010_MitsumoriCommon.MOVE_TREE kbn)
        {
            // Moves act only in OPEN and KAMOKUBETSU modes; any other mode does nothing and
            // returns true.
            switch (this.Panel.SHORI_CODE)
            {
                case E010_MitsumoriCommon.SHORI_MODE.OPEN:
                    // Up, down and up-a-level act on the current node's tree and report true. Only
                    // the down-a-level move returns moveUnderNode's result.
                    switch (kbn)
                    {
                        case E010_MitsumoriCommon.MOVE_TREE.UP:
                            this.moveTreeUp(this.Panel.CurrentNode.Tree);
                            break;

                        case E010_MitsumoriCommon.MOVE_TREE.DOWN:
                            this.moveTreeDown(this.Panel.CurrentNode.Tree);
                            break;

                        case E010_MitsumoriCommon.MOVE_TREE.UPPER_NODE:
                            this.moveUpperNode(this.Panel.CurrentNode.Tree);
                            break;

                        case E010_MitsumoriCommon.MOVE_TREE.UNDER_NODE:
                            return await this.moveUnderNode();
                    }
                    break;

                // In KAMOKUBETSU mode every direction is passed to KamokuControl.MoveTree, and the
                // method then returns true.
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    this.Panel.KamokuControl.MoveTree(kbn);
                    break;
            }

            return true;
        }

        #endregion
    }
}
