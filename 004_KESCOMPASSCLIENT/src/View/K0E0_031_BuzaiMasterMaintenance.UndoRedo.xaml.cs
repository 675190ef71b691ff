/*
 * Partial class that handles grid edit events, undo and redo, sort and filter toggles, and input
 * checks for four tabbed grids (buzaiMeishoSpread, buzaiDetailSpread, buzaiTekiyoSpread,
 * buzaiTankaSpread), each bound to its own ObservableCollection. Edit events set updateMasterFlg,
 * which the undo path may clear again. UndoMasterData pushes the current bound list to the redo
 * stack, pops an earlier collection, reattaches PropertyChanged handlers, rebinds the active grid
 * and restores the active cell. RedoMasterData does the reverse: it calls MakingUndoList first,
 * then pops from the redo stack. The check helpers count rows with missing required fields, or
 * return a stub item carrying the first duplicated key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Windows;
using System.Collections.ObjectModel;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using IG_CLIENT_CUSTOM;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region ボタン処理


        /// <summary>
        /// セル変更時発火（updateMasterFlg利用可能状態にする）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // activeSpread is read once so every comparison tests the same reference; sender is
            // ignored and only the selected item of the active grid is inspected.
            var activeSpread = this.activeSpread;
            // updCd stays null when no grid matches or the selection is not of the expected row
            // type, and then updateMasterFlg is left as it was.
            string updCd = null;

            if (activeSpread == this.panel.buzaiMeishoSpread)
            {
                // The "as" cast gives null both when nothing is selected and when the selected
                // item is of another type, so neither case throws.
                var item = ((GcSpreadGrid)activeSpread).SelectedItem as UdtMstBuzaiMeisho;
                if (item != null)
                {
                    // Only null-ness matters below, so an empty UPDATE_CD still marks the data as
                    // changed, unlike RedoMasterData, which uses IsNullOrEmpty.
                    updCd = item.UPDATE_CD;
                }
            }
            else if (activeSpread == this.panel.buzaiDetailSpread)
            {
                var item = ((GcSpreadGrid)activeSpread).SelectedItem as UdtMstBuzaiDetail;
                if (item != null)
                {
                    updCd = item.UPDATE_CD;
                }
            }
            else if (activeSpread == this.panel.buzaiTekiyoSpread)
            {
                var item = ((GcSpreadGrid)activeSpread).SelectedItem as UdtMstBuzaiTekiyo;
                if (item != null)
                {
                    updCd = item.UPDATE_CD;
                }
            }
            else if (activeSpread == this.panel.buzaiTankaSpread)
            {
                var item = ((GcSpreadGrid)activeSpread).SelectedItem as UdtMstBuzaiTanka;
                if (item != null)
                {
                    updCd = item.UPDATE_CD;
                }
            }

            // 編集対象に変更がある場合
            if (updCd != null)
            {
                // 画面項目修正後は更新可能とする
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// スプレッドの行編集終了時に編集内容を確定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Commits the active grid, which is not necessarily the sender, through the same
            // override the base class can call.
            this.CommitMstData();
        }

        /// <summary>
        /// アクティブなスプレッドのセル編集・行編集を確定する
        /// </summary>
        protected override void CommitMstData()
        {
            // セルの編集終了
            this.activeSpread.CommitCellEdit(true);
            // 行の編集終了
            this.activeSpread.CommitRowEdit(true);
        }

        /// <summary>
        /// spreadの新規行追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // Runs before the new row is filled in, in the same way RedoMasterData calls it before
            // replacing a bound list.
            this.MakingUndoList();

            // If sender is not a KSpreadGrid, spread is null, no branch matches, and the flag
            // below is still set.
            var spread = sender as KSpreadGrid;
            if (spread == this.panel.buzaiMeishoSpread)
            {
                // These are direct casts, so a NewItem of the wrong type throws
                // InvalidCastException instead of being skipped.
                var item = ((UdtMstBuzaiMeisho)e.NewItem);
                this.initNewBuzaiMeisho(item);
            }
            else if (spread == this.panel.buzaiDetailSpread)
            {
                var item = (UdtMstBuzaiDetail)e.NewItem;
                this.initNewBuzaiDetail(item);
            }
            else if (spread == this.panel.buzaiTekiyoSpread)
            {
                var item = (UdtMstBuzaiTekiyo)e.NewItem;
                this.initNewBuzaiTekiyo(item);
            }
            else if (spread == this.panel.buzaiTankaSpread)
            {
                var item = (UdtMstBuzaiTanka)e.NewItem;
                this.initNewBuzaiTanka(item);
            }
            // Set unconditionally, even when none of the four branches matched.
            this.updateMasterFlg = true;
        }

        #endregion

        #region アンドゥ・リドゥ

        /// <summary>
        /// Undo実施
        /// </summary>
        public override void UndoMasterData()
        {
            // With an empty undo stack the call does nothing, including leaving the grid binding
            // and button states untouched.
            if (this.UndoList.Count > 0)
            {
                // Each branch replaces one bound list field and hands the same collection to the
                // grid below, so the field and the grid's ItemsSource stay in step.
                IEnumerable itemsSource = null;
                if (this.activeSpread == this.panel.buzaiMeishoSpread)
                {
                    // The current list goes onto the redo stack before it is replaced; reversing
                    // these two lines would push the restored list instead and redo would lose the
                    // state being left.
                    this.MyRedoPush(this.boundBuzaiMeishoList);
                    // Direct cast, so it throws if the top undo entry is a collection of a
                    // different row type.
                    this.boundBuzaiMeishoList = (ObservableCollection<UdtMstBuzaiMeisho>)this.MyUndoPop();
                    foreach (var item in this.boundBuzaiMeishoList)
                    {
                        // Handlers are attached to every item of the restored collection so that
                        // edits to those rows reach buzaiMeisho_PropertyChanged.
                        item.PropertyChanged += buzaiMeisho_PropertyChanged;
                    }
                    itemsSource = this.boundBuzaiMeishoList;
                }
                else if (this.activeSpread == this.panel.buzaiDetailSpread)
                {
                    this.MyRedoPush(this.boundBuzaiDetailList);
                    this.boundBuzaiDetailList = (ObservableCollection<UdtMstBuzaiDetail>)this.MyUndoPop();
                    foreach (var item in this.boundBuzaiDetailList)
                    {
                        item.PropertyChanged += buzaiDetail_PropertyChanged;
                    }
                    itemsSource = this.boundBuzaiDetailList;
                }
                else if (this.activeSpread == this.panel.buzaiTekiyoSpread)
                {
                    this.MyRedoPush(this.boundBuzaiTekiyoList);
                    this.boundBuzaiTekiyoList = (ObservableCollection<UdtMstBuzaiTekiyo>)this.MyUndoPop();
                    foreach (var item in this.boundBuzaiTekiyoList)
                    {
                        item.PropertyChanged += buzaiTekiyo_PropertyChanged;
                    }
                    itemsSource = this.boundBuzaiTekiyoList;
                }
                else if (this.activeSpread == this.panel.buzaiTankaSpread)
                {
                    this.MyRedoPush(this.boundBuzaiTankaList);
                    this.boundBuzaiTankaList = (ObservableCollection<UdtMstBuzaiTanka>)this.MyUndoPop();
                    foreach (var item in this.boundBuzaiTankaList)
                    {
                        item.PropertyChanged += buzaiTanka_PropertyChanged;
                    }
                    itemsSource = this.boundBuzaiTankaList;
                }
                // The position is captured before ItemsSource is replaced and applied again
                // afterwards.
                var currentCell = ((GcSpreadGrid)this.activeSpread).ActiveCellPosition;
                ((GcSpreadGrid)this.activeSpread).ItemsSource = itemsSource;
                // The old cell is kept only if its row still exists and it is not Empty; for
                // example, row 5 is kept when the restored list has 6 rows (6 > 5) but falls back
                // to TOP_LEFT_CELL when it has 5.
                if (((GcSpreadGrid)this.activeSpread).RowCount > currentCell.Row && currentCell != CellPosition.Empty)
                {
                    // 常に左上に戻る挙動を改善、直前でいた位置に戻る
                    ((GcSpreadGrid)this.activeSpread).ActiveCellPosition = currentCell;
                }
                else
                {
                    ((GcSpreadGrid)this.activeSpread).ActiveCellPosition = TOP_LEFT_CELL;
                }
                // Undoリストがなくなったときに、Undoボタンをグレーアウトする
                if (this.UndoList.Count == 0)
                {
                    // Both undo controls are disabled together once the stack is emptied by this
                    // pop.
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    // When the last undo is taken and undoFlg is false, the data counts as
                    // unchanged again and updateMasterFlg is cleared.
                    if (!this.undoFlg)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redo実施
        /// </summary>
        public override void RedoMasterData()
        {
            // With an empty redo stack nothing happens.
            if (this.RedoList.Count > 0)
            {
                IEnumerable itemsSource = null;
                // The current state is recorded through MakingUndoList before the redo pop,
                // mirroring the MyRedoPush call that comes first in UndoMasterData.
                this.MakingUndoList();
                // The branch is chosen by the selected tab of buzaiTab, while UndoMasterData
                // compares activeSpread; the grid rebound below is still activeSpread either way.
                if (this.panel.buzaiTab.SelectedItem == this.panel.buzaiMeisho)
                {
                    this.boundBuzaiMeishoList = (ObservableCollection<UdtMstBuzaiMeisho>)this.MyRedoPop();
                    foreach (var item in this.boundBuzaiMeishoList)
                    {
                        item.PropertyChanged += buzaiMeisho_PropertyChanged;
                        // Any restored row with a non-empty UPDATE_CD turns the flag on; this loop
                        // never turns it off, and the second condition only skips a repeat
                        // assignment.
                        if (!string.IsNullOrEmpty(item.UPDATE_CD) && !this.updateMasterFlg)
                        {
                            this.updateMasterFlg = true;
                        }
                    }
                    itemsSource = this.boundBuzaiMeishoList;
                }
                else if (this.panel.buzaiTab.SelectedItem == this.panel.buzaiDetail)
                {
                    this.boundBuzaiDetailList = (ObservableCollection<UdtMstBuzaiDetail>)this.MyRedoPop();
                    foreach (var item in this.boundBuzaiDetailList)
                    {
                        item.PropertyChanged += buzaiDetail_PropertyChanged;
                        if (!string.IsNullOrEmpty(item.UPDATE_CD) && !this.updateMasterFlg)
                        {
                            this.updateMasterFlg = true;
                        }
                    }
                    itemsSource = this.boundBuzaiDetailList;
                }
                else if (this.panel.buzaiTab.SelectedItem == this.panel.buzaiTekiyo)
                {
                    this.boundBuzaiTekiyoList = (ObservableCollection<UdtMstBuzaiTekiyo>)this.MyRedoPop();
                    foreach (var item in this.boundBuzaiTekiyoList)
                    {
                        item.PropertyChanged += buzaiTekiyo_PropertyChanged;
                        if (!string.IsNullOrEmpty(item.UPDATE_CD) && !this.updateMasterFlg)
                        {
                            this.updateMasterFlg = true;
                        }
                    }
                    itemsSource = this.boundBuzaiTekiyoList;
                }
                else if (this.panel.buzaiTab.SelectedItem == this.panel.buzaiTanka)
                {
                    this.boundBuzaiTankaList = (ObservableCollection<UdtMstBuzaiTanka>)this.MyRedoPop();
                    foreach (var item in this.boundBuzaiTankaList)
                    {
                        item.PropertyChanged += buzaiTanka_PropertyChanged;
                        if (!string.IsNullOrEmpty(item.UPDATE_CD) && !this.updateMasterFlg)
                        {
                            this.updateMasterFlg = true;
                        }
                    }
                    itemsSource = this.boundBuzaiTankaList;
                }
                // Same cell-restore rule as in UndoMasterData: the previous cell is kept when its
                // row is still within RowCount, otherwise the grid returns to TOP_LEFT_CELL.
                var currentCell = ((GcSpreadGrid)this.activeSpread).ActiveCellPosition;
                ((GcSpreadGrid)this.activeSpread).ItemsSource = itemsSource;
                if (((GcSpreadGrid)this.activeSpread).RowCount > currentCell.Row && currentCell != CellPosition.Empty)
                {
                    // 常に左上に戻る挙動を改善、直前でいた位置に戻る
                    ((GcSpreadGrid)this.activeSpread).ActiveCellPosition = currentCell;
                }
                else
                {
                    ((GcSpreadGrid)this.activeSpread).ActiveCellPosition = TOP_LEFT_CELL;
                }

                // This method changes only the redo controls; the undo controls are not touched
                // here.
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
            }
        }

        #endregion

        #region ソート・フィルタ・リサイズ

        /// <summary>
        /// ソート
        /// </summary>
        public override void SortMasterData()
        {
            // ボタンが選択された
            if (((System.Windows.Controls.Primitives.ToggleButton)this.sort).IsChecked == true)
            {
                ((GcSpreadGrid)this.activeSpread).CanUserSortColumns = true;
                // IsChecked is a nullable bool, so only true counts as on; false or null go to the
                // else branch.
                this.sort.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SORT_ON;
            }
            // ボタンが解除された
            else
            {
                ((GcSpreadGrid)this.activeSpread).CanUserSortColumns = false;
                ((GcSpreadGrid)this.activeSpread).SortDescriptions.Reset();
                // Turning sorting off also resets SortDescriptions, so no sort stays applied while
                // the user can no longer change it.
                this.sort.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// 絞込
        /// </summary>
        public override void FilterMasterData()
        {
            // As with sorting, only IsChecked == true enables filtering; null or false disable it.
            if (((System.Windows.Controls.Primitives.ToggleButton)this.filter).IsChecked == true)
            {
                ((GcSpreadGrid)this.activeSpread).CanUserFilterColumns = true;
                this.filter.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_ON;
            }
            else
            {
                ((GcSpreadGrid)this.activeSpread).CanUserFilterColumns = false;
                ((GcSpreadGrid)this.activeSpread).FilterDescriptions.Clear();
                // FilterDescriptions are cleared when filtering is turned off, so rows hidden by a
                // filter do not stay hidden with the filter UI gone.
                this.filter.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_OFF;
            }
        }

        #endregion

        #region DB更新



        /// <summary>
        /// 部材名称テーブルの入力値チェック
        /// </summary>
        private int checkBuzaiMeishoNotNull()
        {
            // 登録データ存在チェック
            var array = this.boundBuzaiMeishoList.Where(item => String.IsNullOrEmpty(item.MEISHO_CD));
            // Returns how many rows have a null or empty MEISHO_CD; 0 means every row has one.
            return array.Count();
        }

        /// <summary>
        /// 部材名称テーブルの入力値PK重複チェック
        /// </summary>
        private UdtMstBuzaiMeisho checkBuzaiMeishoPrimaryKey(IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoList)
        {
            // エラーメッセージ用
            UdtMstBuzaiMeisho retList = null;

            // チェック用データ抽出
            var array = buzaiMeishoList.GroupBy(
                buzaiMeisho => buzaiMeisho.MEISHO_CD).Select
                (g => new { key = g.Key, count = g.Count() });
            // Rows are grouped by MEISHO_CD; for codes A, B, A the groups are {A:2} and {B:1}, so
            // a stub with MEISHO_CD "A" is returned. GroupBy accepts null keys, so two rows with
            // no code also count as a duplicate.
            if (array.Any(item => item.count > 1))
            {
                // 検出時は検出名称CDを返却
                foreach (var errKey in array)
                {
                    // 最初に重複しているものを返してみる
                    if (errKey.count > 1)
                    {
                        // Only MEISHO_CD is set; the stub is used for the error message, and its
                        // other properties keep their defaults.
                        retList = new UdtMstBuzaiMeisho()
                        {
                            MEISHO_CD = errKey.key
                            // 仮計算上不要、エラーメッセージのためだけのもの
                        };

                        // Groups come out in order of first appearance in the input, so this is
                        // the earliest duplicated code.
                        return retList;
                    }
                }
            }

            // null means no duplicate was found, which includes empty input.
            return retList;
        }




        /// <summary>
        /// 部材明細テーブル入力値チェック
        /// </summary>
        private int checkBuzaiDetailNotNull()
        {
            // 登録データ存在チェック
            var array = (this.boundBuzaiDetailList.Where(item =>
                                                     String.IsNullOrEmpty(item.MEISHO_CD) ||
                                                     String.IsNullOrEmpty(item.TEKIYO_CD) ||
                                                     String.IsNullOrEmpty(item.TANI_CD) ||
                                                     item.SOZAI_KIKI_KBN == null ||
                                                     item.MOTO_MEISAI_KIN_UCHI_KBN == null ||
                                                     item.TEI_MEISAI_KIN_UCHI_KBN == null ||
                                                     item.MEISAI_SHUBETSU_KBN == null ||
                                                     item.KEI_KBN == null ||
                                                     item.KEISAN_BUNKI_KBN == null ||
                                                     string.IsNullOrEmpty(item.HASU_CHOSEI_CD) ||
                                                     item.KUMIAWASE_BUZAI_FLG == null ||
                                                     string.IsNullOrEmpty(item.KIN_HASU_CHOSEI_CD) ||
                                                     item.SURYO_KETA_KBN == null ||
                                                     item.FUKUGO_TAISHOGAI_FLG == null ||
                                                     item.KAI_SHUBETSU_KBN == null)).Count();

            // Each row counts once however many fields it is missing; string fields fail when null
            // or empty, and the remaining fields fail only when null.
            return array;
        }

        /// <summary>
        /// 部材明細テーブル入力値重複チェック
        /// </summary>
        private UdtMstBuzaiDetail checkBuzaiDetailPrimaryKey(IEnumerable<UdtMstBuzaiDetail> buzaiDetailList)
        {
            // エラーメッセージ用
            UdtMstBuzaiDetail retList = null;

            // チェック用データ抽出
            var array = buzaiDetailList.GroupBy(
                buzaiMeisho => new { buzaiMeisho.MEISHO_CD, buzaiMeisho.TEKIYO_CD }).Select
                (g => new { key = g.Key, count = g.Count() });
            // The key is an anonymous type, which compares by value, so (M1,T1) and (M1,T2) are
            // distinct while two (M1,T1) rows form a duplicate.
            if (array.Any(item => item.count > 1))
            {
                // 検出時は検出名称CD・検出摘要CDを返却
                foreach (var errKey in array)
                {
                    // 最初に重複しているものを返してみる
                    if (errKey.count > 1)
                    {
                        // Both key parts are copied so the message can name the exact pair that
                        // clashed.
                        retList = new UdtMstBuzaiDetail()
                        {
                            MEISHO_CD = errKey.key.MEISHO_CD,
                            TEKIYO_CD = errKey.key.TEKIYO_CD
                            // 仮計算上不要、エラーメッセージのためだけのもの
                        };

                        // Returns the first duplicated pair in order of first appearance.
                        return retList;
                    }
                }
            }

            // null when every MEISHO_CD and TEKIYO_CD pair is unique or the list is empty.
            return retList;
        }




        /// <summary>
        /// Counts rows missing MEISHO_CD or TEKIYO_CD (null or empty) or having a null DISP_NO; 0
        /// means the list passes.
        /// </summary>
        private int checkBuzaiTekiyoNotNull()
        {
            // 登録データ存在チェック
            var array = this.boundBuzaiTekiyoList.Where(item => String.IsNullOrEmpty(item.MEISHO_CD) || String.IsNullOrEmpty(item.TEKIYO_CD) || item.DISP_NO == null);

            // Count() runs the deferred Where query against the current contents of
            // boundBuzaiTekiyoList.
            return array.Count();
        }

        #endregion
    }
}
