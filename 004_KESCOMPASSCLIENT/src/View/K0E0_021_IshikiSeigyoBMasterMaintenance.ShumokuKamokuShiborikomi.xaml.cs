/*
 * Narrows the combo-box choices in the master-maintenance grid: column 4 lists only kamoku whose
 * SHUMOKU_CD matches, and column 5 lists only saimoku whose SHUMOKU_CD and KAMOKU_CD both match.
 * If the selected tree node has no code, each row gets its own combo built from its own record. If
 * it has one, a single combo is set on the whole column. When a row edit ends, the handler runs
 * the column-4 filter, then the column-5 filter, then commits. Both filters read the shared
 * selectedTree, mstIshikiSeigyoBEdit, masterSpread and the shiborikomi lists.
 */
using System;
using System.Linq;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 単年履歴情報関連：詳細マスタメンテナンス
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        /// <summary>
        /// シンプルGridの種目・科目コンボ絞込み
        /// </summary>
        private void shumokuKamokuShiborikomi()
        {
            // 入力モードの場合
            if (string.IsNullOrEmpty(this.selectedTree.Tree.SHUMOKU_CD) == true)
            {
                // Grid row i is paired with record i of mstIshikiSeigyoBEdit, so the rows and the
                // records must stay in the same order.
                for (var i = 0; i < this.mstIshikiSeigyoBEdit.Count(); i++)
                {
                    // 新規行の科目コードを非表示
                    if (this.masterSpread.NewRowIndex - 1 == i)
                    {
                        // An empty ComboBoxCellType has no ItemsSource, so the new-row cell offers
                        // no choices.
                        var ctelement = new ComboBoxCellType();
                        // This runs only when i is the row just above NewRowIndex. For example,
                        // with NewRowIndex 3, it runs at i = 2 and locks and empties cell [3,4].
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 4].Locked = true;
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 4].CellType = ctelement;
                        // The row's kamoku cell is locked while its SHUMOKU_CD is null or empty,
                        // so a kamoku cannot be picked before a shumoku.
                        this.masterSpread.Cells[i, 4].Locked = string.IsNullOrEmpty(this.mstIshikiSeigyoBEdit.ElementAt(i).SHUMOKU_CD);
                    }

                    // リストから絞込み
                    UdtMstIshikiSeigyoB targetRecord = this.mstIshikiSeigyoBEdit.ElementAt(i);

                    // セルの“種目コード”と一致する科目のリストを返す
                    var shiborikomiKamokuEdit = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD);

                    // 表示列文字列用プロパティ
                    UdtMstKamoku shiborikomiKamoku = new UdtMstKamoku();

                    // 入力モードの場合には検索したデータリストを各セルに挿入
                    ComboBoxCellType combo = new ComboBoxCellType();
                    // Where is deferred, so the filter on targetRecord.SHUMOKU_CD is applied
                    // whenever the combo enumerates the list.
                    combo.ItemsSource = shiborikomiKamokuEdit;
                    // The UdtMstKamoku instance is used only inside these lambdas to name
                    // properties. The combo shows KAMOKU_NM and stores KAMOKU_CD.
                    combo.ContentPath = CommonUtility.GetPropertyName(() => shiborikomiKamoku.KAMOKU_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => shiborikomiKamoku.KAMOKU_CD);
                    // The cell value becomes the selected KAMOKU_CD, not the item object.
                    combo.ValueType = ComboBoxValueType.SelectedValue;

                    // 科目コードのセルにコンボボックスをセット
                    this.masterSpread[i,4].CellType = combo;
                }
            }
            else
            {
                // 選択モードの場合

                var shiborikomiKamokuEdit = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD);

                // 表示列文字列用プロパティ
                UdtMstKamoku shiborikomiKamoku = new UdtMstKamoku();

                // 検索したデータリストを列に挿入
                ComboBoxCellType combo = new ComboBoxCellType();
                // Every row shares this one list, filtered by the tree node's SHUMOKU_CD rather
                // than by each row's own record.
                combo.ItemsSource = shiborikomiKamokuEdit;
                combo.ContentPath = CommonUtility.GetPropertyName(() => shiborikomiKamoku.KAMOKU_NM);
                combo.SelectedValuePath = CommonUtility.GetPropertyName(() => shiborikomiKamoku.KAMOKU_CD);
                combo.ValueType = ComboBoxValueType.SelectedValue;

                // 科目コードのセルにコンボボックスをセット
                this.masterSpread.Columns[4].CellType = combo;
            }
        }

        /// <summary>
        /// シンプルGridの科目・細目コンボ絞込み
        /// </summary>
        private void shumokuSaimokuShiborikomi()
        {
            // 入力モードの場合
            if (string.IsNullOrEmpty(this.selectedTree.Tree.KAMOKU_CD) == true)
            {
                // The branch depends only on the tree's KAMOKU_CD. A node with a SHUMOKU_CD but no
                // KAMOKU_CD therefore takes the per-row path here, while the column-4 method takes
                // the column path.
                for (var i = 0; i < this.mstIshikiSeigyoBEdit.Count(); i++)
                {
                    // 新規行の細目コードを非表示
                    if (this.masterSpread.NewRowIndex - 1 == i)
                    {
                        // This mirrors the column-4 step and leaves the new row's saimoku cell
                        // locked with no choices.
                        var ctelement = new ComboBoxCellType();
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 5].Locked = true;
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 5].CellType = ctelement;
                        // The saimoku cell stays locked until the row has a KAMOKU_CD.
                        this.masterSpread.Cells[i, 5].Locked = string.IsNullOrEmpty(this.mstIshikiSeigyoBEdit.ElementAt(i).KAMOKU_CD);
                    }

                    // リストから絞込み
                    UdtMstIshikiSeigyoB targetRecord = this.mstIshikiSeigyoBEdit.ElementAt(i);

                    // セルの“種目コード”・“科目コード”と一致する細目のリストを返す
                    var shiborikomiSaimokuEdit = this.shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD && s.KAMOKU_CD == targetRecord.KAMOKU_CD);

                    // 表示列文字列用プロパティ
                    UdtMstSaimoku shiborikomiSaimoku = new UdtMstSaimoku();

                    // 入力モードの場合には検索したデータリストを各セルに挿入
                    ComboBoxCellType combo = new ComboBoxCellType();
                    // Both codes must match. A row with SHUMOKU_CD "A" and KAMOKU_CD "1" lists
                    // only saimoku keyed by exactly "A" and "1".
                    combo.ItemsSource = shiborikomiSaimokuEdit;
                    combo.ContentPath = CommonUtility.GetPropertyName(() => shiborikomiSaimoku.SAIMOKU_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => shiborikomiSaimoku.SAIMOKU_CD);
                    // The cell stores SAIMOKU_CD and shows SAIMOKU_NM.
                    combo.ValueType = ComboBoxValueType.SelectedValue;

                    // 細目コードのセルにコンボボックスをセット
                    this.masterSpread[i, 5].CellType = combo;
                }
            }
            else
            {
                // 選択モードの場合

                var shiborikomiSaimokuEdit = this.shiborikomiSaimokuList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD
                                                                                && s.KAMOKU_CD == this.selectedTree.Tree.KAMOKU_CD);
                // 表示列文字列用プロパティ
                UdtMstSaimoku shiborikomiSaimoku = new UdtMstSaimoku();

                // 検索したデータリストを列に挿入
                ComboBoxCellType combo = new ComboBoxCellType();
                // The lambda reads selectedTree.Tree when the list is enumerated, so it uses the
                // node that is current at that moment.
                combo.ItemsSource = shiborikomiSaimokuEdit;
                combo.ContentPath = CommonUtility.GetPropertyName(() => shiborikomiSaimoku.SAIMOKU_NM);
                combo.SelectedValuePath = CommonUtility.GetPropertyName(() => shiborikomiSaimoku.SAIMOKU_CD);
                // The value type is set to SelectedValue, as in the other branches, so this column
                // also stores the code.
                combo.ValueType = ComboBoxValueType.SelectedValue;

                // 細目コードのセルにコンボボックスをセット
                this.masterSpread.Columns[5].CellType = combo;
            }
        }

        /// <summary>
        /// シンプルGridの行編集終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // 種目・科目コンボ絞込み
            this.shumokuKamokuShiborikomi();
            // 科目・細目コンボ絞込み
            this.shumokuSaimokuShiborikomi();

            // シンプルGridのコミット
            this.CommitMstData();
        }

    }
}
