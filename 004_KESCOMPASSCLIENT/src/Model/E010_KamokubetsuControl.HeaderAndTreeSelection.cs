/*
 * Keeps the two header combo boxes on different items and fills the two number boxes beside each
 * one with totals for the selected kind. The totals come from the currently selected tree node,
 * using aggregate rows when the node has children and detail rows when it has none. Tree selection
 * changes load the new node's rows through getKamokubetsuDataAsync, and CurrentNode is updated
 * only after that load succeeds. This shares state with the rest of the class: CurrentNode,
 * ShukeiData, MeisaiData, the sogokei dictionary and Panel. setHeaderValue reads CurrentNode, so
 * CurrentNode has to be set before the headers are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Data;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using Infragistics.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {

        /// <summary>
        /// KComboBox SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelKamokuKbn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            KComboBox kCombo = (KComboBox)sender;
            // The combos compare selected items by reference. When both hold the same item, the
            // changed combo gets its previous item back, or null if it had none.
            if (Panel.SelKamokuKbn_1.SelectedItem == Panel.SelKamokuKbn_2.SelectedItem)
            {
                if (e.RemovedItems.Count == 0)
                {
                    kCombo.SelectedCancelItem(null);
                }
                else
                {
                    kCombo.SelectedCancelItem(e.RemovedItems[0]);
                }
            }
            // This runs even after a revert, so the headers follow whatever kCombo holds now.
            setHeaderValue(kCombo);
        }
        /// <summary>
        /// Headerに値を設定
        /// </summary>
        /// <param name="kCombo"></param>
        private void setHeaderValue(KComboBox kCombo)
        {
            if (kCombo.SelectedItem == null)
            {
                return;
            }

            // This kind value is the key for filtering the MOTO_TEI_KBN rows and for the sogokei
            // lookup, so a null kind only matches rows whose kind is also null.
            int? mototeiKbn = ((UdtHanyoNameRet)kCombo.SelectedItem).HANYO_MEISHO_KBN;
            KNumTextBox txtAlter = null;
            KNumTextBox txt = null;
            // Only the two header combos are handled. Each one writes its adjusted grand total
            // into txtAlter and its own total b into txt.
            if (Panel.SelKamokuKbn_1.Equals(kCombo))
            {
                txtAlter = Panel.ValKamokuSogokei_1;
                txt = Panel.ValKamokuKaisoKei_1;
            }
            else if (Panel.SelKamokuKbn_2.Equals(kCombo))
            {
                txtAlter = Panel.ValKamokuSogokei_2;
                txt = Panel.ValKamokuKaisoKei_2;
            }
            else
            {
                return;
            }

            // Without the sogokei dictionary the boxes keep their current text.
            if (sogokei == null)
            {
                return;
            }

            decimal a = 0;
            decimal b = 0;

            // This tests only for a non-null Children collection. An empty collection still takes
            // the aggregate path.
            if (CurrentNode.Children != null)
            {
                // 子どもが存在する場合は、科目別種目科目を利用する。
                if (ShukeiData == null)
                {
                    // 値がない場合は終了
                    return;
                }
                // This path sums SHUKEI_KG for the matching kind. Setting b equal to a makes the
                // adjustment at the subtraction below zero, so the grand total is shown unchanged.
                a = ShukeiData.Where(A => A.MOTO_TEI_KBN == mototeiKbn).Select(A => Panel.MitsumoriCalc.CnvDec(A.SHUKEI_KG)).Sum();
                b = a; // 摘要分のカウントは、0にしておく
            }
            else
            {
                // 子どもが存在しない場合は、科目別明細を利用する
                a = MeisaiData.Where(A => A.MOTO_TEI_KBN == mototeiKbn).Select
                    (A => Panel.MitsumoriCalc.CnvDec((CommonUtility.EffectiveDigit
                        (Panel.MitsumoriCalc.CnvDec(A.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(Panel.CanInputTankaDegit ? A.BEFORE_MEISAI_TN : CommonUtility.EffectiveDigit(A.BEFORE_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN)), 0
                        , CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN).Value))).Sum();
                // Leaf nodes build a from BEFORE_MEISAI_TN and b from AFTER_MEISAI_TN, each
                // multiplied by MEISAI_SU. The unit price goes through EffectiveDigit with
                // ROUND_DOWN unless CanInputTankaDegit is set, and each product goes through it as
                // well before summing.
                b = MeisaiData.Where(A => A.MOTO_TEI_KBN == mototeiKbn).Select
                    (A => Panel.MitsumoriCalc.CnvDec((CommonUtility.EffectiveDigit
                        (Panel.MitsumoriCalc.CnvDec(A.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(Panel.CanInputTankaDegit ? A.AFTER_MEISAI_TN : CommonUtility.EffectiveDigit(A.AFTER_MEISAI_TN, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN)), 0
                        , CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN).Value))).Sum();
            }
            // When the kind has no grand total entry, nothing is written and earlier text stays
            // visible.
            if (!sogokei.ContainsKey(mototeiKbn))
            {
                return;
            }
            decimal c = Panel.MitsumoriCalc.CnvDec(sogokei[mototeiKbn]);

            // The grand total is reduced by the before-minus-after difference. For example,
            // sogokei 10000, a 3600 and b 3000 give 10000 - 600 = 9400.
            c -= a - b;
            // The format adds group separators, shows up to four decimals and always at least "0".
            // For example, 9400 becomes "9,400" and 1234.5 becomes "1,234.5".
            txtAlter.Text = c.ToString("###,###,###,##0.####");
            txt.Text = b.ToString("###,###,###,##0.####");
        }
        /// <summary>
        /// Headerの値をクリア
        /// </summary>
        private void clearHeaderValue()
        {
            // All four header boxes are emptied, whichever combo was set.
            Panel.ValKamokuSogokei_1.Text = null;
            Panel.ValKamokuKaisoKei_1.Text = null;
            Panel.ValKamokuSogokei_2.Text = null;
            Panel.ValKamokuKaisoKei_2.Text = null;
        }

        /// <summary>
        ///科目別見積書詳細 資材科目 treeView SelectedItemChangedEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KamokubetsuTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // データがnull=表示データなし,e.NewValueと一致=再取得不要,e.OldValue==null=初回呼出し
            if (((TreeView)(e.OriginalSource)).SelectedItem == null
                || e.NewValue == ((TreeView)(e.OriginalSource)).SelectedItem
                || e.OldValue == null)
            {
                // Returning here leaves CurrentNode and the grid as they were.
                return;
            }

            // oldNode is passed along, but the change action does not read it.
            var newNode = e.NewValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;
            var oldNode = e.OldValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;

            // On a failed load, CurrentNode keeps the old node even though the tree now shows the
            // new selection.
            if (!await this.treeChangeActionAsync(newNode, oldNode))
            {
                return;
            }

            // 選択ノードの設定を変更
            this.CurrentNode = newNode;
        }

        /// <summary>
        /// ツリーノード変更アクション
        /// </summary>
        /// <param name="newNode"></param>
        /// <param name="oldNode"></param>
        /// <returns></returns>
        private async Task<bool> treeChangeActionAsync(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {

            // The result is simply whether the node's rows loaded.
            if (!await showKamokubetsuData(newNode.Tree))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ツリーノード変更アクション（シミュレーション用）
        /// </summary>
        /// <param name="newNode"></param>
        /// <param name="oldNode"></param>
        /// <returns></returns>
        private async Task<bool> simTreeChangeActionAsync(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {

            // This is the same flow routed through showSimKamokubetsuData.
            if (!await showSimKamokubetsuData(newNode.Tree))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// ツリーノード変更アクション
        /// </summary>
        /// <param name="newNode"></param>
        /// <param name="oldNode"></param>
        /// <returns></returns>
        private async Task<bool> shitaTreeChangeActionAsync(VmTree<UdtKamokubetsuMeisaiTreeRet> newNode, VmTree<UdtKamokubetsuMeisaiTreeRet> oldNode)
        {

            // The body matches treeChangeActionAsync.
            if (!await showKamokubetsuData(newNode.Tree))
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// 科目別見積書詳細種目科目種目データ表示
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showShukeiDataAsync()
        {
            // 種目
            if (await getShukeiShitaDataAsync() == false)
            {
                // The result is whatever getShukeiShitaDataAsync reports. The Sim and Shita
                // variants below do the same.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目科目データ表示
        /// </summary>
        /// <param name="udtTree"></param>
        /// <returns></returns>
        public async Task<bool> showKamokubetsuData(UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            // 科目
            if (await getKamokubetsuDataAsync(udtTree.SHUMOKU_CD, udtTree.TORIHIKISAKI_DENTYPE == 2 ? udtTree.TORIHIKISAKI_KAMOKU_CD
                                            : udtTree.HYOJISHO_KAMOKU_CD) == false)
            {
                // The second code is TORIHIKISAKI_KAMOKU_CD when TORIHIKISAKI_DENTYPE is 2,
                // otherwise HYOJISHO_KAMOKU_CD. It is always paired with SHUMOKU_CD.
                return false;
            }
            // On an empty grid index 0 does not exist, so no selection is made.
            if(this.Spread.RowCount > 0)
            {
                // After every successful load the selection moves to the range built from index 0,
                // replacing any earlier selection.
                this.Spread.Select(new CellRange(0));
            }

            return true;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目種目データ表示
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showSimShukeiDataAsync()
        {
            // 種目
            if (await getShukeiShitaDataAsync() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 科目別見積書詳細種目科目科目データ表示(シミュレーション用)
        /// </summary>
        /// <param name="udtTree"></param>
        /// <returns></returns>
        public async Task<bool> showSimKamokubetsuData(UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            // 科目
            if (await getKamokubetsuDataAsync(udtTree.SHUMOKU_CD, udtTree.TORIHIKISAKI_DENTYPE == 2 ? udtTree.TORIHIKISAKI_KAMOKU_CD
                                            : udtTree.HYOJISHO_KAMOKU_CD) == false)
            {
                // The body matches showKamokubetsuData, including the selection reset on Spread.
                return false;
            }
            if(this.Spread.RowCount > 0)
            {
                this.Spread.Select(new CellRange(0));
            }
            return true;
        }
        /// <summary>
        /// 科目別見積書詳細種目科目種目データ表示
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showShitaShukeiDataAsync()
        {
            // 種目
            if (await getShukeiShitaDataAsync() == false)
            {
                // This is the same wrapper as showShukeiDataAsync.
                return false;
            }

            return true;
        }
        /// <summary>
        /// 科目別見積書詳細種目科目科目データ表示
        /// </summary>
        /// <param name="udtTree"></param>
        /// <returns></returns>
        public async Task<bool> showShitaKamokubetsuData(UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            // 科目
            if (await getKamokubetsuDataAsync(udtTree.SHUMOKU_CD, udtTree.TORIHIKISAKI_DENTYPE == 2 ? udtTree.TORIHIKISAKI_KAMOKU_CD
                                            : udtTree.HYOJISHO_KAMOKU_CD) == false)
            {
                // This uses the same code choice as showKamokubetsuData, but the selection below
                // targets Panel.shitaSpread instead of Spread.
                return false;
            }
            if (Panel.shitaSpread.RowCount > 0)
            {

                // Unlike the other variants, an existing selection is kept, and one is added only
                // when there is none.
                if (Panel.shitaSpread.SelectedRanges.Count == 0)
                {
                    // The range starts at cell 0,0 and covers one row across ColumnCount columns.
                    Panel.shitaSpread.Select(new CellRange(0, 0, 1, Panel.shitaSpread.ColumnCount));
                }
            }
            return true;
        }
    }
}
