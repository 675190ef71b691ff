/*
 * Builds and maintains a member master screen: a five-level classification tree is assembled
 * recursively from the flat treeData rows, and the name, detail and tekiyo spreads are filled from
 * rows whose MEISHO_CD appears in boundBuzaiMeishoList. Property-change handlers on the bound rows
 * mark edited rows with UPDATE_CD "U", clear the redo history and set updateMasterFlg. Tab
 * enabling depends on whether the active spread's new-row placeholder is selected.
 * setBuzaiDetailSpread and setBuzaiTekiyoSpread both read boundBuzaiMeishoList, so it must be
 * filled before either runs.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using GrapeCity.Windows.SpreadGrid;


using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_USER;
using Infragistics.Windows.DockManager;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BRATEFEN;
using K_ESCOMPASS_CLIENT_LIB;


namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance {

        /// <summary>
        /// 子ツリーを再帰的に設定
        /// </summary>
        /// <param name="oya">親ツリー</param>
        private void setTreeViewItem(VmTree<UdtBunyaDaiChuShoBunruiTree> oya) {
            UdtBunyaDaiChuShoBunruiTree[] children;
            ObservableCollection<VmTree<UdtBunyaDaiChuShoBunruiTree>> viewChildren;

            // A node's level picks its children: a root node with a null KAISO_NO takes the
            // level-1 rows, and each deeper level takes rows one level down that match every
            // ancestor code. For example, a level-2 parent with BUNYA_CD A and DAIBUNRUI_CD B
            // takes the level-3 rows with those same two codes, sorted by DISP_NO.
            switch (oya.Tree.KAISO_NO) {
                case null:
                    children = treeData
                        .Where(row => row.KAISO_NO == 1)
                        .OrderBy(row => row.DISP_NO).ToArray();
                    break;
                case 1:
                    children = treeData
                        .Where(row => row.KAISO_NO == 2 && row.BUNYA_CD == oya.Tree.BUNYA_CD)
                        .OrderBy(row => row.DISP_NO).ToArray();
                    break;
                case 2:
                    children = treeData
                        .Where(row => row.KAISO_NO == 3 && row.BUNYA_CD == oya.Tree.BUNYA_CD && row.DAIBUNRUI_CD == oya.Tree.DAIBUNRUI_CD)
                        .OrderBy(row => row.DISP_NO).ToArray();
                    break;
                case 3:
                    children = treeData
                        .Where(row => row.KAISO_NO == 4 && row.BUNYA_CD == oya.Tree.BUNYA_CD && row.DAIBUNRUI_CD == oya.Tree.DAIBUNRUI_CD && row.CHUBUNRUI_CD == oya.Tree.CHUBUNRUI_CD)
                        .OrderBy(row => row.DISP_NO).ToArray();
                    break;
                case 4:
                    children = treeData
                        .Where(row => row.KAISO_NO == 5 && row.BUNYA_CD == oya.Tree.BUNYA_CD && row.DAIBUNRUI_CD == oya.Tree.DAIBUNRUI_CD && row.CHUBUNRUI_CD == oya.Tree.CHUBUNRUI_CD && row.SHOBUNRUI_CD == oya.Tree.SHOBUNRUI_CD)
                        .OrderBy(row => row.DISP_NO).ToArray();
                    break;

                default:
                    // Level-5 nodes and any other level end here, so their Children is never
                    // assigned. This is what stops the recursion.
                    return;
            }

            // Children is assigned only after every descendant has been built. Recursion depth is
            // bounded by the five levels.
            viewChildren = new ObservableCollection<VmTree<UdtBunyaDaiChuShoBunruiTree>>();
            foreach (UdtBunyaDaiChuShoBunruiTree child in children) {
                var viewChild = new VmTree<UdtBunyaDaiChuShoBunruiTree>(child);

                viewChildren.Add(viewChild);

                // 再帰呼び出し
                setTreeViewItem(viewChild);
            }

            oya.Children = viewChildren;
        }

        /// <summary>
        /// 全開ボタンをクリックしたときに発火する
        /// </summary>
        /// <param name="sender">クリックされたボタンのオブジェクト</param>
        /// <param name="e">ボタンのイベント引数</param>
        private void allOpen_Click(object sender, RoutedEventArgs e) {
            // The tree itself is passed as the starting item, so every node below it is expanded.
            this.allBuzaiTree.ChangeTreeExpanded(this.allBuzaiTree, true);
        }

        /// <summary>
        /// 全閉ボタンをクリックしたときに発火する
        /// </summary>
        /// <param name="sender">クリックされたボタンのオブジェクト</param>
        /// <param name="e">ボタンのイベント引数</param>
        private void allClose_Click(object sender, RoutedEventArgs e) {
            this.allBuzaiTree.ChangeTreeExpanded(this.allBuzaiTree, false);
        }

        /// <summary>
        /// 部材分野ツリー項目選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>


        /// <summary>
        /// BuzaiMeishoSpread設定
        /// </summary>


        /// <summary>
        /// 部材名称変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void buzaiMeisho_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            var changedBuzaiMeisho = (sender as UdtMstBuzaiMeisho);

            // 変更系データプロパティ、ただしオブジェクト直付けの場合はOBJ_CHGプロパティだけ例外判定

            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedBuzaiMeisho.UPDATE_CD)) {

                // 新規追加データの場合は、UPDATE_CDを'I'のままにする
                if (changedBuzaiMeisho.UPDATE_CD != "I") {
                    // Rows still marked "I" stay inserts; any other value, including null, becomes
                    // "U". If this setter raises PropertyChanged again, the UPDATE_CD test above
                    // skips it, so the bookkeeping does not run a second time.
                    changedBuzaiMeisho.UPDATE_CD = "U";
                }
                // Redoリストクリア
                RedoList.Clear();
                // Redoボタンは無効化
                quickRedo.IsEnabled = false;
                // Any edit makes the stored redo history invalid, so both redo controls are
                // disabled along with clearing the list.
                redo.IsEnabled = false;

                // マスタデータが変更されたかのフラグを変更
                updateMasterFlg = true;
            }
        }
        /// <summary>
        /// 階層比較（常に一致とみなす）
        /// </summary>
        /// <param name="targetRecord"></param>
        private bool equalsKaiso(UdtMstBuzaiMeisho targetRecord) {
            // Returns true for every record, including null, without reading it.
            return true;
        }

        /// <summary>
        /// 選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void spread_SelectionChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// タブ活性状態変更
        /// </summary>
        private void changeTabEnabled() {
            // flgNewRowSelected is true only when the active row is the spread's new-row
            // placeholder.
            if (this.activeSpread.ActiveRowIndex == this.activeSpread.NewRowIndex) {
                flgNewRowSelected = true;
            } else {
                flgNewRowSelected = false;
            }

            // Only the tabs to the right of the selected one are toggled. With the tekiyo or tanka
            // tab selected, nothing changes.
            if (this.panel.buzaiTab.SelectedItem == (object)this.panel.buzaiMeisho) {
                this.panel.buzaiDetail.IsEnabled = !flgNewRowSelected;
                this.panel.buzaiTekiyo.IsEnabled = !flgNewRowSelected;
                this.panel.buzaiTanka.IsEnabled = !flgNewRowSelected;

            } else if (this.panel.buzaiTab.SelectedItem == (object)this.panel.buzaiDetail) {
                this.panel.buzaiTekiyo.IsEnabled = !flgNewRowSelected;
                this.panel.buzaiTanka.IsEnabled = !flgNewRowSelected;
            }
        }
        /// <summary>
        /// タブクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        /// <summary>
        /// 部材詳細設定
        /// </summary>

        private void setBuzaiDetailSpread() {
            // Keeps only detail rows whose MEISHO_CD is in the bound name list. The second OrderBy
            // is stable, so rows are sorted by MEISHO_CD with TEKIYO_CD breaking ties:
            // (M2,T1),(M1,T2),(M1,T1) becomes (M1,T1),(M1,T2),(M2,T1).
            boundBuzaiDetailList = new ObservableCollection<UdtMstBuzaiDetail>(this.allBuzaiDetailList
                .Where(b => boundBuzaiMeishoList.Any(a => a.MEISHO_CD == b.MEISHO_CD))
                .OrderBy(y => y.TEKIYO_CD).OrderBy(x => x.MEISHO_CD)
                .DeepCopy());

            // Maps each bound row to the TEKIYO_CD it had when loaded, so later code can compare
            // against the loaded value. ToDictionary throws if two keys compare equal.
            buzaiDetailDic = boundBuzaiDetailList.ToDictionary(x => x, x => x.TEKIYO_CD);

            foreach (var buzaiDetail in boundBuzaiDetailList) {
                // Handlers are attached only to the rows in this new list, so edits made after
                // this point are tracked.
                buzaiDetail.PropertyChanged += new PropertyChangedEventHandler(this.buzaiDetail_PropertyChanged);
            }

            this.panel.buzaiDetailSpread.ItemsSource = boundBuzaiDetailList;

            // An existing active cell is kept; TOP_LEFT_CELL is used only when none is set.
            if (this.panel.buzaiDetailSpread.ActiveCellPosition == CellPosition.Empty) {
                this.panel.buzaiDetailSpread.ActiveCellPosition = TOP_LEFT_CELL;
            }

            // RowCount - 1 leaves out the last spread row (the new-row placeholder), which keeps
            // it unlocked. Each pass overwrites both comment backgrounds, so after the loop they
            // show the colors of the last row processed.
            for (int i = 0; i < this.panel.buzaiDetailSpread.RowCount - 1; i++) {
                // set comment background color
                if (boundBuzaiDetailList[i].MEISAI_COMMENT_COLOR != null) {
                    // A null color falls back to white.
                    panel.meisaiComment.Background = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(boundBuzaiDetailList[i].MEISAI_COMMENT_COLOR.Value));
                } else {
                    panel.meisaiComment.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                }
                if (boundBuzaiDetailList[i].MEISAI_COMMENT_COLOR_2 != null) {
                    panel.meisaiComment2.Background = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(boundBuzaiDetailList[i].MEISAI_COMMENT_COLOR_2.Value));
                } else {
                    panel.meisaiComment2.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                }
                // Locks column 0 on each existing row, so only the new row can have that cell
                // entered.
                this.panel.buzaiDetailSpread.Cells[i, 0].Locked = true;
            }
        }

        /// <summary>
        /// 部材詳細変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void buzaiDetail_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Same tracking as for name rows: any property other than UPDATE_CD marks the row,
            // clears redo and sets updateMasterFlg.
            var changedBuzaiDetail = (sender as UdtMstBuzaiDetail);

            // 変更系データプロパティ、ただしオブジェクト直付けの場合はOBJ_CHGプロパティだけ例外判定

            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedBuzaiDetail.UPDATE_CD)) {

                // 新規追加データの場合は、UPDATE_CDを'I'のままにする
                if (changedBuzaiDetail.UPDATE_CD != "I") {
                    // "I" rows keep their insert code; every other value becomes "U".
                    changedBuzaiDetail.UPDATE_CD = "U";
                }
                // Redoリストクリア
                RedoList.Clear();
                // Redoボタンは無効化
                quickRedo.IsEnabled = false;
                // Both redo controls are disabled because the redo list was just cleared.
                redo.IsEnabled = false;

                // マスタデータが変更されたかのフラグを変更
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 部材摘要設定
        /// </summary>

        private void setBuzaiTekiyoSpread() {
            // Label text is the resource caption followed by tempTekiyoCd.
            this.panel.tekiyoDispTe.Content = Resource.MstDisplay.TXT_TEKIYO + tempTekiyoCd;

            // Uses the same MEISHO_CD filter and MEISHO_CD-then-TEKIYO_CD order as the detail
            // list.
            originalBuzaiTekiyoList = this.allBuzaiTekiyoList
                .Where(b => boundBuzaiMeishoList.Any(a => a.MEISHO_CD == b.MEISHO_CD))
                .OrderBy(y => y.TEKIYO_CD).OrderBy(x => x.MEISHO_CD);

            this.boundBuzaiTekiyoList = new ObservableCollection<UdtMstBuzaiTekiyo>(originalBuzaiTekiyoList.DeepCopy());

            // Runs before the handlers are attached, so row changes it makes are not marked "U"
            // and do not clear redo.
            setDispNoAtBuzaiTekiyoList();

            foreach (var buzaiTekiyo in boundBuzaiTekiyoList) {
                buzaiTekiyo.PropertyChanged += new PropertyChangedEventHandler(this.buzaiTekiyo_PropertyChanged);
            }

            // The spread shows the bound copy built above, whose rows carry the change handlers.
            this.panel.buzaiTekiyoSpread.ItemsSource = boundBuzaiTekiyoList;

            if (this.panel.buzaiTekiyoSpread.ActiveCellPosition == CellPosition.Empty) {
                // Sets the top-left cell only when no active cell exists, matching the detail
                // spread.
                this.panel.buzaiTekiyoSpread.ActiveCellPosition = TOP_LEFT_CELL;
            }
        }
    }
}
