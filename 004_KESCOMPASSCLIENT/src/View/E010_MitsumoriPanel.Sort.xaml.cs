/*
 * Restores and re-derives the display state of the estimate line-item grid `spreadMeisho`, and
 * supplies the sort and lookup helpers around it. The `sortSpecial` overloads add tie-break keys
 * for `kbn` 24 and 45, one to a LINQ ordering and one to a collection view's `SortDescriptions`.
 * `returnSortMeisaiSpread` commits pending edits and re-sorts the default view by
 * `TREE_DISP_NO_PATH` then `DISP_NO`. It then rebinds the grid to a list snapshot and walks rows
 * and items in step to reapply visibility, colours, input state and display strings. The remaining
 * members map a category to a property name, keep a dictionary window in sync with the active row,
 * and lock selected columns of `spread` for external editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Data;
using System.Collections;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN;
using Microsoft.VisualBasic;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using SYMETEC_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Interop;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Windows.Shell;
using K_ESCOMPASS_CLIENT.View;
using System.Xml.Schema;
using System.Net.Http;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Set to true by `returnSortMeisaiSpread` once the original order has been restored; no
        /// shown member sets it back to false.
        /// </summary>
        public bool isUnsorted;

        /// <summary>ソート列と順序を決定.</summary>
        /// <param name="kbn">区分</param>
        /// <param name="sorttype">ソートの順序(0:昇順, 1:降順)</param>
        /// <param name="orderQuery">パラメータ.</param>
        /// <returns>デリゲート先に保持したkbn/sorttypeを利用してソートを実行.</returns>
        private IOrderedEnumerable<UdtReadMeisaiAll> sortSpecial(int kbn, int sorttype, IOrderedEnumerable<UdtReadMeisaiAll> orderQuery)
        {
            //金抜きフラグと単価を優先させる特殊ソート
            if (kbn == 24)
            {
                // Only 0 means ascending; any other `sorttype` value takes the descending branch.
                if (sorttype == 0)
                {
                    // Descending on a bool puts true first, so rows whose flag is not 9 (null
                    // counts as not 9) come before flag-9 rows. Within each group rows sort by
                    // numeric price, then by the price string. Example: flags {9, 0, null} with
                    // prices {5, 300, 100} order as null/100, 0/300, 9/5.
                    orderQuery = orderQuery.ThenByDescending(x => x.MEISAI_KIN_UCHI_KBN_0 != 9 || x.MEISAI_KIN_UCHI_KBN_0 == null)
                        .ThenBy(x => x.MEISAI_TN_0)
                        .ThenBy(x => x.MEISAI_TN_0_STR);
                }
                else
                {
                    // Every key is reversed here: false sorts first, so flag-9 rows lead, and the
                    // remaining rows follow by price from highest to lowest.
                    orderQuery = orderQuery.ThenBy(x => x.MEISAI_KIN_UCHI_KBN_0 != 9 || x.MEISAI_KIN_UCHI_KBN_0 == null)
                        .ThenByDescending(x => x.MEISAI_TN_0)
                        .ThenByDescending(x => x.MEISAI_TN_0_STR);
                }
            }
            //金抜きフラグと単価を優先させる特殊ソート（2段目）
            if (kbn == 45)
            {
                // Same rule as `kbn` 24, applied to the second-tier flag and price fields with
                // suffix `_1`.
                if (sorttype == 0)
                {
                    // Flag-9 rows on the second tier go last in ascending order, with ties broken
                    // by `MEISAI_TN_1`, then `MEISAI_TN_1_STR`.
                    orderQuery = orderQuery.ThenByDescending(x => x.MEISAI_KIN_UCHI_KBN_1 != 9 || x.MEISAI_KIN_UCHI_KBN_1 == null)
                        .ThenBy(x => x.MEISAI_TN_1)
                        .ThenBy(x => x.MEISAI_TN_1_STR);
                }
                else
                {
                    // Mirror of the ascending case, with flag-9 rows first and prices descending.
                    orderQuery = orderQuery.ThenBy(x => x.MEISAI_KIN_UCHI_KBN_1 != 9 || x.MEISAI_KIN_UCHI_KBN_1 == null)
                        .ThenByDescending(x => x.MEISAI_TN_1)
                        .ThenByDescending(x => x.MEISAI_TN_1_STR);
                }
            }

            // For any other `kbn` the ordering comes back unchanged. Because only `ThenBy` calls
            // are appended, the caller must already have applied a primary `OrderBy`.
            return orderQuery;
        }

        /// <summary> 内訳アンドゥリドゥ登録に使用する元データ用の型を返却</summary>
        /// <param name="castedOrig">リスト.</param>
        /// <returns>引数で受け取った型と同じ型.</returns>
        private List<UdtReadMeisaiAll> processCastedOrig(List<UdtReadMeisaiAll> castedOrig)
        {
            // The result is a newly created list with no elements, separate from `castedOrig`.
            List<UdtReadMeisaiAll> origItemssource = new List<UdtReadMeisaiAll>();

            // Callers receive a distinct, empty `List` instance on every call.
            return origItemssource;
        }

        /// <summary>ソート列と順序を決定.</summary>
        /// <param name="kbn">区分</param>
        /// <param name="sorttype">ソートの順序(0:昇順, 1:降順)</param>
        /// <param name="itemssource">コレクション.</param>
        /// <returns>デリゲート先に保持したkbn/sorttypeを利用してソートを実行.</returns>
        private ICollectionView sortSpecial(int kbn, int sorttype, ICollectionView itemssource)
        {
            //金抜きフラグと単価を優先させる特殊ソート
            if (kbn == 24)
            {
                // Unlike the LINQ overload, the flag column sorts by its raw value in the same
                // direction as the price. Ascending therefore puts flag 0 before flag 9, rather
                // than grouping on "not 9".
                itemssource.SortDescriptions.Add(new SortDescription("MEISAI_KIN_UCHI_KBN_0", (sorttype == 0 ? ListSortDirection.Ascending : ListSortDirection.Descending)));
                // Descriptions are appended, not cleared, so they act as tie-breakers after any
                // sort keys already on the view.
                itemssource.SortDescriptions.Add(new SortDescription("MEISAI_TN_0", (sorttype == 0 ? ListSortDirection.Ascending : ListSortDirection.Descending)));
                // The string price breaks ties between rows with equal numeric price.
                itemssource.SortDescriptions.Add(new SortDescription("MEISAI_TN_0_STR", (sorttype == 0 ? ListSortDirection.Ascending : ListSortDirection.Descending)));
            }
            // The two `kbn` values are exclusive, so at most one block adds descriptions; any
            // other value leaves the view untouched.
            if (kbn == 45)
            {
                // Second-tier equivalent of the `kbn` 24 block, in one direction for all three
                // keys.
                itemssource.SortDescriptions.Add(new SortDescription("MEISAI_KIN_UCHI_KBN_1", (sorttype == 0 ? ListSortDirection.Ascending : ListSortDirection.Descending)));
                itemssource.SortDescriptions.Add(new SortDescription("MEISAI_TN_1", (sorttype == 0 ? ListSortDirection.Ascending : ListSortDirection.Descending)));
                itemssource.SortDescriptions.Add(new SortDescription("MEISAI_TN_1_STR", (sorttype == 0 ? ListSortDirection.Ascending : ListSortDirection.Descending)));
            }
            // Returns the same view instance that was passed in, now carrying the added
            // descriptions.
            return itemssource;
        }

        /// <summary>スプレッドの内訳ソートの復元を行います</summary>
        /// <returns>常にTrueを返却する</returns>
        public bool returnSortMeisaiSpread()
        {
            // An empty grid returns at once, leaving the sort state, `isUnsorted` and the undo
            // index untouched.
            if (this.spreadMeisho.RowCount == 0)
            {
                return true;
            }
            // `GetDefaultView` returns the default view shared by the bound source collection.
            ICollectionView itemssource = (ICollectionView)CollectionViewSource.GetDefaultView(this.spreadMeisho.ItemsSource);
            List<UdtReadMeisaiAll> castedOrig = itemssource.Cast<UdtReadMeisaiAll>().ToList();

            // Same source, so this is the same default view object as `itemssource`.
            ICollectionView resortItemssrc = (ICollectionView)CollectionViewSource.GetDefaultView(this.spreadMeisho.ItemsSource);
            bool isSortOrg = false;
            // The cast requires the bound source to be an `IList`, whose default view is a
            // `ListCollectionView`; any other source throws here.
            ListCollectionView col = (ListCollectionView)resortItemssrc;
            // Pushes the grid's in-progress cell value into the item first. Clearing
            // `SortDescriptions` while the view is in an edit transaction throws, so both levels
            // of edit must be committed beforehand.
            this.spreadMeisho.CommitCellEdit(true);
            if (col.IsEditingItem)
            {
                // Closes the view-level edit transaction left open by cell editing.
                col.CommitEdit();
            }
            //ソート処理
            resortItemssrc.SortDescriptions.Clear();
            // Primary key is the tree path string, compared as text. Rows with paths "A", "A" and
            // "B" group as A, A, B.
            resortItemssrc.SortDescriptions.Add(new SortDescription("TREE_DISP_NO_PATH", ListSortDirection.Ascending));
            // Tie-break within one path. Example: (A,2), (A,1), (B,1) becomes (A,1), (A,2), (B,1).
            resortItemssrc.SortDescriptions.Add(new SortDescription("DISP_NO", ListSortDirection.Ascending));
            // Materialises the view's sorted order into a list snapshot.
            IEnumerable<UdtReadMeisaiAll> castedSrc = resortItemssrc.Cast<UdtReadMeisaiAll>().ToList();
            // A second list holding the same item references, in the same order.
            IEnumerable<UdtReadMeisaiAll> resortedItemsSrc = castedSrc.Select(item => item).ToList();
            // Rebinding to a plain list fixes the row order. Grid row i now corresponds to element
            // i, which the loop below relies on when it indexes `Rows` by a counter.
            this.spreadMeisho.ItemsSource = resortedItemsSrc;
            // Records that the grid now shows the restored order.
            this.isUnsorted = true;
            // Both return paths give true.
            isSortOrg = true;
            // Cleared on every restore that reaches this point.
            this.IsNarabeKae = false;
            // Counter kept in step with the enumeration so each item is paired with its grid row.
            Int32 tmpRowIndex = 0;
            // Refreshes the view of the previous source, which the grid no longer displays after
            // the rebind.
            resortItemssrc.Refresh();
            // Reset again just before the loop so indexing starts at row 0.
            tmpRowIndex = 0;
            // Per-row pass: visibility, height, colour, sticky note, input state and display
            // strings are all reapplied after the rebind.
            foreach (UdtReadMeisaiAll item in resortedItemsSrc.Cast<UdtReadMeisaiAll>())
            {
                //フィルタ用コメント行を非表示にする
                if (item.FILTER_HIDDEN_FLG == true || item.FILTER_HIDDEN_FLG == null)
                {
                    // True or null leaves the row visible; only an explicit false hides it.
                    this.spreadMeisho.Rows[tmpRowIndex].IsVisible = true;
                }
                else
                {
                    // Rows flagged false are hidden, but they stay in the source and keep their
                    // index.
                    this.spreadMeisho.Rows[tmpRowIndex].IsVisible = false;
                }
                // The sort-order number is cleared on every item.
                item.ORDER_DISP_NO = null;

                //見積時色分けの為矩形要素を変更
                RowHeightAdjustMeisai(tmpRowIndex);

                //見積時色設定
                this.initialMitsumoriKakusuMeisaiColorRow(tmpRowIndex, item.HAIJO_FLG_0, item.MEISAI_ZOKUSEI_KBN);

                //付箋
                SetCommentFusenColor(item, tmpRowIndex);

                //入力可能状態の設定
                SetCellSpreadMeisho(tmpRowIndex);

                //入力値をもとにセル属性を変更する
                changeCellType(tmpRowIndex, item);

                // Advances in lockstep with `foreach`; skipping this would apply every row's
                // settings to row 0.
                tmpRowIndex++;
            }

            //内訳が編集モードではないときはすべてロックする
            if (EditMode == false || IsReadOnly == true || IsHaitaOn == false)
            {
                //編集不能時の処理
                foreach (Column col2 in this.spreadMeisho.Columns)
                {
                    // Locks every column when any one condition holds: not in edit mode,
                    // read-only, or `IsHaitaOn` false. Otherwise column locks are left as they
                    // were, not unlocked.
                    col2.Locked = true;
                }
            }

            if (this.spreadMeisho.RowCount > 0)
            {
                // Scrolls to the top-left cell; guarded because `CellPosition(0, 0)` is invalid on
                // an empty grid.
                this.spreadMeisho.ShowCell(0, 0, VerticalPosition.Nearest, HorizontalPosition.Left);
                // Makes the first cell active so the selection does not point at a row index from
                // the old order.
                this.spreadMeisho.ActiveCellPosition = new CellPosition(0, 0);
            }

           // Resets the undo/redo helper's last sort index to -1 after the order is restored.
           meisaiUndoRedo.lastSortIdx = -1;

            // Always true at this point, matching the early empty-grid return.
            return isSortOrg;

        }

        /// <summary>ソート条件を格納するオブジェクトを返却</summary>
        private class Sort_Values
        {
            /// <summary>判況区分を格納</summary>
            public int hankyoKbn;
            /// <summary>ソート順を格納</summary>
            public int ascDesc;
        }

        /// <summary>ソート条件を格納したオブジェクトを生成</summary>
        /// <param name="komoku">判況区分.</param>
        /// <param name="junban">ソート順.</param>
        /// <returns>ソート条件を格納したオブジェクト</returns>
        private Sort_Values addSortJokenFunc(int komoku, int junban)
        {
            // Packages the category and direction into one object; no validation is applied to
            // either value.
            E010_MitsumoriPanel.Sort_Values sortCondition = new E010_MitsumoriPanel.Sort_Values()
            {
                hankyoKbn = komoku,
                ascDesc = junban
            };
            // Each call returns a new instance.
            return sortCondition;
        }

        /// <summary>UdtMeisaiで使うプロパティ名を返却</summary>
        /// <param name="kbn">判況区分.</param>
        /// <returns>判況区分に対応したプロパティ名.</returns>
        private string getBindingNm(int kbn)
        {
            // Empty string is the result for any category the switch does not handle.
            string bindNm = string.Empty;

            // Maps a `LibMeisaiHankyoKbn` value to a property name on the line-item type, for
            // binding or sorting by name.
            switch (kbn)
            {
                // Contract item name maps to the full path name, not a single-level name.
                case (int)LibMeisaiHankyoKbn.KEIYAKU_UCHIWAKE_MEI:
                    bindNm = "UCHIWAKE_NM_PATH";
                    break;
                case (int)LibMeisaiHankyoKbn.YAKAN:
                    bindNm = "YAKAN_NM";
                    break;
                case (int)LibMeisaiHankyoKbn.KINGAKU_TAISHOGAI_0:
                    bindNm = "KINGAKU_TAISHOGAI_NM_0";
                    break;
                case (int)LibMeisaiHankyoKbn.COMMENT:
                    bindNm = "MEISAI_COMMENT";
                    break;
                case (int)LibMeisaiHankyoKbn.TEIKAKAKERITSU:
                    bindNm = "TEI_KAKERITSU_CD";
                    break;
                case (int)LibMeisaiHankyoKbn.KOSUSHUBETSU_0:
                    bindNm = "KOSU_SHUBETSU_CD_0";
                    break;
                case (int)LibMeisaiHankyoKbn.BUGAKARI_0:
                    bindNm = "BUGAKARI_0";
                    break;
                case (int)LibMeisaiHankyoKbn.MEISAI_0:
                    bindNm = "MEISAI_NM_0";
                    break;
                case (int)LibMeisaiHankyoKbn.TEKIYOU_0:
                    bindNm = "TEKIYO_NM_0";
                    break;
                case (int)LibMeisaiHankyoKbn.MEISAI_SU_0:
                    bindNm = "MEISAI_SU_0";
                    break;
                case (int)LibMeisaiHankyoKbn.TANI_0:
                    bindNm = "TANI_NM_0";
                    break;
                case (int)LibMeisaiHankyoKbn.KIJUN_TANKA:
                    bindNm = "KIJUN_TN";
                    break;
                case (int)LibMeisaiHankyoKbn.KIJUN_TEIKARITSU:
                    bindNm = "KIJUN_TEIKA_RT";
                    break;
                case (int)LibMeisaiHankyoKbn.TEIKA_TANKA:
                    bindNm = "TEIKA_KG";
                    break;
                case (int)LibMeisaiHankyoKbn.SEKOU:
                    bindNm = "SEKO_NM";
                    break;
                case (int)LibMeisaiHankyoKbn.YOTO:
                    bindNm = "YOTO_NM";
                    break;
                case (int)LibMeisaiHankyoKbn.KIJUN_KINGAKU:
                    bindNm = "KIJUN_KG";
                    break;
                case (int)LibMeisaiHankyoKbn.TEIKA_KINGAKU:
                    bindNm = "TEIKA_KG_KG";
                    break;
                case (int)LibMeisaiHankyoKbn.COMMENT_COLOR:
                    bindNm = "MEISAI_COMMENT_COLOR_2";
                    break;
                case (int)LibMeisaiHankyoKbn.TEIKARITSU_0:
                    bindNm = "TEIKA_RT_0";
                    break;
                // First-tier unit price maps to the display string property, not the numeric
                // `MEISAI_TN_0`, so sorting by this name compares text.
                case (int)LibMeisaiHankyoKbn.TANKA_0:
                    bindNm = "MEISAI_TN_0_STR";
                    break;
                case (int)LibMeisaiHankyoKbn.KINGAKU_0:
                    bindNm = "MEISAI_KG_0";
                    break;
                case (int)LibMeisaiHankyoKbn.BIKO_0:
                    bindNm = "MEISAI_BIKO_0";
                    break;
                case (int)LibMeisaiHankyoKbn.TORIKOMIJI_TEIKAKAKERITSU:
                    bindNm = "TORIKOMIJI_TEI_KAKERITSU_CD";
                    break;
                case (int)LibMeisaiHankyoKbn.TORIKOMIJI_KOSUSHUBETSU:
                    bindNm = "TORIKOMIJI_KOSU_SHUBETSU_CD";
                    break;
                case (int)LibMeisaiHankyoKbn.TORIKOMIJI_BUGAKARI:
                    bindNm = "TORIKOMI_BUGAKARI";
                    break;
                case (int)LibMeisaiHankyoKbn.MEISAI_90:
                    bindNm = "MEISAI_NM_90";
                    break;
                case (int)LibMeisaiHankyoKbn.TEKIYOU_90:
                    bindNm = "TEKIYO_NM_90";
                    break;
                case (int)LibMeisaiHankyoKbn.MEISAI_SU_90:
                    bindNm = "MEISAI_SU_90";
                    break;
                case (int)LibMeisaiHankyoKbn.TANI_90:
                    bindNm = "TANI_NM_90";
                    break;
                // Unlike the other tiers, the `_90` price maps to its numeric property.
                case (int)LibMeisaiHankyoKbn.TANKA_90:
                    bindNm = "MEISAI_TN_90";
                    break;
                case (int)LibMeisaiHankyoKbn.KINGAKU_90:
                    bindNm = "MEISAI_KG_90";
                    break;
                case (int)LibMeisaiHankyoKbn.TORIKOMIJI_TEIKA:
                    bindNm = "TORIKOMIJI_TEIKA";
                    break;
                case (int)LibMeisaiHankyoKbn.KOSU:
                    bindNm = "KO_SU";
                    break;
                case (int)LibMeisaiHankyoKbn.TORIKOMIJI_BIKO_1:
                    bindNm = "TORIKOMIJI_BIKO_1";
                    break;
                case (int)LibMeisaiHankyoKbn.TORIKOMIJI_BIKO_2:
                    bindNm = "TORIKOMIJI_BIKO_2";
                    break;
                case (int)LibMeisaiHankyoKbn.TORIKOMIJI_BIKO_3:
                    bindNm = "TORIKOMIJI_BIKO_3";
                    break;
                case (int)LibMeisaiHankyoKbn.BUZAI:
                    bindNm = "MEISAI_MST_NM";
                    break;
                case (int)LibMeisaiHankyoKbn.KIKAKU:
                    bindNm = "KIKAKU_MST_NM";
                    break;
                case (int)LibMeisaiHankyoKbn.KINGAKU_TAISHOGAI_1:
                    bindNm = "KINGAKU_TAISHOGAI_NM_1";
                    break;
                case (int)LibMeisaiHankyoKbn.MEISAI_1:
                    bindNm = "MEISAI_NM_1";
                    break;
                case (int)LibMeisaiHankyoKbn.TEKIYOU_1:
                    bindNm = "TEKIYO_NM_1";
                    break;
                case (int)LibMeisaiHankyoKbn.MEISAI_SU_1:
                    bindNm = "MEISAI_SU_1";
                    break;
                case (int)LibMeisaiHankyoKbn.TANI_1:
                    bindNm = "TANI_NM_1";
                    break;
                // Second-tier price also maps to its string form, matching `TANKA_0`.
                case (int)LibMeisaiHankyoKbn.TANKA_1:
                    bindNm = "MEISAI_TN_1_STR";
                    break;
                case (int)LibMeisaiHankyoKbn.KINGAKU_1:
                    bindNm = "MEISAI_KG_1";
                    break;
                case (int)LibMeisaiHankyoKbn.BIKO_1:
                    bindNm = "MEISAI_BIKO_1";
                    break;
                // Unmapped categories fall through with `bindNm` still empty, and no exception is
                // raised.
                default:
                    break;
            }

            // Callers must treat an empty result as "no property".
            return bindNm;
        }
        #region スプレッド上段イベント記述

        /// <summary>
        /// Runs on every selection change, but only calls outward when the active row's identifying
        /// values change.
        /// </summary>
        private void spreadMeisho_SelectionChanged(object sender, EventArgs e)
        {
            // Alias for the upper grid, used for every lookup in this handler.
            KSpreadGrid spreadGrid = spreadMeisho;

            //辞書参照連携処理
            if (spreadGrid.RowCount > 0 && spreadGrid.ActiveRowIndex >= 0 &&
                (spreadGrid.Cells[spreadGrid.ActiveRowIndex, retsuMeisaiNo.Index].Text != lastMeisaiNo ||
                  spreadGrid.Cells[spreadGrid.ActiveRowIndex, retsuBukenNo.Index].Text != lastBukenNo))
            {
                // Caches the active row's item and record numbers. Moving to another row with the
                // same two values does not call `informWinBuzaiSelect` again.
                lastMeisaiNo = spreadGrid.Cells[spreadGrid.ActiveRowIndex, retsuMeisaiNo.Index].Text;
                // Both values are cached together, so a change in either one counts as a new row.
                lastBukenNo = spreadGrid.Cells[spreadGrid.ActiveRowIndex, retsuBukenNo.Index].Text;
                // Runs only after the cache is updated, so a repeated selection of the same row
                // does not call it again.
                informWinBuzaiSelect();
            }
            // Independent of the check above; it runs only while the dictionary window exists and
            // is visible.
            if (spreadGrid.RowCount > 0 && spreadGrid.ActiveRowIndex >= 0 &&
                this.WinBuzaiSelect != null && this.WinBuzaiSelect.IsVisible == true) {
                // 辞書検索要求情報を取得
                DObjBuzaiMeisaiKey tmpBuzaiMeisaiKeyInfo = GetBuzaiMeisaiKey(spreadGrid.ActiveRowIndex);
                // A null cache, which occurs on the first pass, triggers the update;
                // short-circuiting keeps the code comparisons from touching a null object.
                if (lastBuzaiMeisaiKeyInfo == null ||
                    tmpBuzaiMeisaiKeyInfo.KamokuCode != lastBuzaiMeisaiKeyInfo.KamokuCode ||
                    tmpBuzaiMeisaiKeyInfo.ShumokuCode != lastBuzaiMeisaiKeyInfo.ShumokuCode)
                {
                    // 辞書検索結果が登録されている見積かどうかを判定し、辞書検索結果欄、同期ボタンを活性化/非活性化
                    lastBuzaiMeisaiKeyInfo = tmpBuzaiMeisaiKeyInfo;
                    // The cached key is replaced before the window is told, so the next selection
                    // compares against this row.
                    this.WinBuzaiSelect.MitsumoriStateChenge(lastBuzaiMeisaiKeyInfo);
                }
            }
        }
        #endregion

        #region スプレッド上段入力値チェック用共通メソッド
        /// <summary>
        /// スプレッド上段セル値変更時に呼び出す
        /// セルの表示パターンを変更する
        /// </summary>
        /// <param name="spreadItems">spreadMeishoのデータソース</param>
        private void changeCellType(System.Collections.Generic.IEnumerable<UdtReadMeisaiAll> spreadItems)
        {
            // Recalculates the display of quantity and price columns for every row through the
            // owning window's calculators.
            KSpreadGrid targetSpread = this.spreadMeisho;
            // `rowIndex` assumes `spreadItems` enumerates in the grid's row order.
            int rowIndex = 0;

            // Each item is paired with the grid row at the same position.
            foreach (UdtReadMeisaiAll item in spreadItems)
            {
                //数量
                this.Win.meisaiSuCalc(true, null, E010_010_InputMitsumori.SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.KEISANSHIKI, rowIndex,
                                   this.retsuMeisaiSu0Disp.Index, this.retsuMeisaiSu0Disp.Name, item.MEISAI_SU_0.ToString());
                // Second-tier quantity goes through the same calculator with the `_1` column and
                // value.
                this.Win.meisaiSuCalc(true, null, E010_010_InputMitsumori.SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.KEISANSHIKI, rowIndex,
                   this.retsuMeisaiSu1Disp.Index, this.retsuMeisaiSu1Disp.Name, item.MEISAI_SU_1.ToString());

                //単価
                if (item.MEISAI_KIN_UCHI_KBN_0 == 9 && item.MEISAI_KIN_UCHI_KBN_0 != null)
                {
                    //明細毎金抜きフラグ0が金抜きの場合は金額対象外表示名称を単価欄に設定
                    item.MEISAI_TN_0_STR = item.KINGAKU_TAISHOGAI_NM_0;

                    //中央寄せ
                    targetSpread.Rows[rowIndex].Cells[this.retsuMeisaiTN0.Index].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
                else
                {
                    //単価計算
                    this.Win.tankaCalc(true, null, E010_010_InputMitsumori.SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.KEISANSHIKI, rowIndex,
                                       this.retsuMeisaiTN0.Index, this.retsuMeisaiTN0.Name, item.MEISAI_TN_0.ToString());
                    //中央寄せ
                    targetSpread.Rows[rowIndex].Cells[this.retsuMeisaiTN0.Index].HorizontalAlignment = CellHorizontalAlignment.Center;
                }

                // Flag 9 on the second tier shows the excluded-amount name instead of a price. The
                // calculation branch passes `PASTE` as the cause, where the first tier passes
                // `KEISANSHIKI`.
                if (item.MEISAI_KIN_UCHI_KBN_1 == 9 && item.MEISAI_KIN_UCHI_KBN_1 != null)
                {
                    //明細毎金抜きフラグ1が金抜きの場合は金額対象外表示名称を単価欄に設定
                    item.MEISAI_TN_1_STR = item.KINGAKU_TAISHOGAI_NM_1;
                    //中央寄せ
                    targetSpread.Rows[rowIndex].Cells[this.retsuMeisaiTN1.Index].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
                else
                {
                    //単価計算
                    this.Win.tankaCalc(true, null, E010_010_InputMitsumori.SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, rowIndex,
                                       this.retsuMeisaiTN1.Index, this.retsuMeisaiTN1.Name, item.MEISAI_TN_1.ToString());
                    //中央寄せ
                    targetSpread.Rows[rowIndex].Cells[this.retsuMeisaiTN1.Index].HorizontalAlignment = CellHorizontalAlignment.Center;
                }

                //停価金額
                this.Win.tankaCalc(true, null, E010_010_InputMitsumori.SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, rowIndex,
                                   this.retsuTeikaKgDisp.Index, this.retsuTeikaKgDisp.Name, item.TEIKA_KG.ToString());
                //基準単価
                this.Win.tankaCalc(true, null, E010_010_InputMitsumori.SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, rowIndex,
                                   this.retsuKijunTNDisp.Index, this.retsuKijunTNDisp.Name, item.KIJUN_TN.ToString());
                //部位係数
                this.Win.tankaCalc(true, null, E010_010_InputMitsumori.SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE, rowIndex,
                                   this.retsuBugakari0Disp.Index, this.retsuBugakari0Disp.Name, item.BUGAKARI_0.ToString());

                // Must advance per item, or every calculation would target row 0.
                rowIndex++;
            }
        }

        /// <summary>
        /// 数量取得時に列データから表示用数量を取得する.
        /// </summary>
        /// <param name="index">行の位置</param>
        /// <param name="item">アイテム</param>
        private void changeCellType(int index, UdtReadMeisaiAll item)
        {
            // Rebuilds the display strings from numeric values with each item's own decimal-place
            // count. Later lines use the tier-0 price digits for list price and base price, and a
            // fixed 4 digits for `BUGAKARI_0`. `index` is not used in the body.
            item.MEISAI_SU_0_STR = ToStringByDigit(item.MEISAI_SU_0, item.MEISAI_SU_SHOSU_KETA_0);
            item.MEISAI_SU_1_STR = ToStringByDigit(item.MEISAI_SU_1, item.MEISAI_SU_SHOSU_KETA_1);
            //単価
            if (item.MEISAI_KIN_UCHI_KBN_0 == 9 && item.MEISAI_KIN_UCHI_KBN_0 != null)
            {
                //明細毎金抜きフラグ0が金抜きの場合は金額対象外表示名称を単価欄に設定
                item.MEISAI_TN_0_STR = item.KINGAKU_TAISHOGAI_NM_0;
            }
            else
            {
                // Non-excluded rows format the price with `MEISAI_TN_SHOSU_KETA_0` decimal places.
                item.MEISAI_TN_0_STR = ToStringByDigit(item.MEISAI_TN_0, item.MEISAI_TN_SHOSU_KETA_0);
            }
            if (item.MEISAI_KIN_UCHI_KBN_1 == 9 && item.MEISAI_KIN_UCHI_KBN_1 != null)
            {
                //明細毎金抜きフラグ1が金抜きの場合は金額対象外表示名称を単価欄に設定
                item.MEISAI_TN_1_STR = item.KINGAKU_TAISHOGAI_NM_1;
            }
            else
            {
                // Second tier uses its own decimal count, `MEISAI_TN_SHOSU_KETA_1`.
                item.MEISAI_TN_1_STR = ToStringByDigit(item.MEISAI_TN_1, item.MEISAI_TN_SHOSU_KETA_1);
            }
            //停価金額
            item.TEIKA_KG_STR = ToStringByDigit(item.TEIKA_KG, item.MEISAI_TN_SHOSU_KETA_0);
            //基準単価
            item.KIJUN_TN_STR = ToStringByDigit(item.KIJUN_TN, item.MEISAI_TN_SHOSU_KETA_0);
            //部位係数
            item.BUGAKARI_0_STR = ToStringByDigit(item.BUGAKARI_0, 4);
        }

        /// <summary>スプレッドの外部編集モードに応じて内訳属性によるロック処理を行う</summary>
        /// <param name="gbMode">外部編集モード</param>
        public void spreadGaibuEditLock(bool gbMode)
        {
            // `IsGaibuEdit` is stored as the inverse of `gbMode`: passing true to lock sets it
            // false.
            IsGaibuEdit = !gbMode;

            // Despite its name, `rowList` collects column indices of the `spread` grid.
            List<int> rowList = new List<int>();
            foreach (Column column in this.spread.Columns)
            {
                // Header metadata is looked up by column name; the table, item and source-type
                // values feed the check below.
                DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);
                string colItemName = columnHeader.ItemName;
                // Only columns accepted by `gaibuCheckMotoTeiKbn` are affected; all other columns
                // keep their lock state.
                if (gaibuCheckMotoTeiKbn(columnHeader.MototeiKbn, columnHeader.TableName, columnHeader.ItemName))
                {
                    // Records the index so both the cell-level and column-level passes below touch
                    // the same set.
                    rowList.Add(column.Index);
                }
            }

            //外部用
            foreach (Row row in this.spread.Rows)
            {
                // Loops over every row × selected column, so the cost grows with rows times
                // columns.
                foreach (int index in rowList)
                {
                    // Cell-level lock is set explicitly, so a cell-level lock cannot leave the
                    // cells in a state that contradicts the column setting below.
                    row.Cells[index].Locked = gbMode;
                }
            }

            // Second pass sets the column-level flag to match the cells.
            foreach (int index in rowList)
            {
                // Passing false unlocks exactly these columns; columns outside the list are never
                // unlocked here.
                this.spread.Columns[index].Locked = gbMode;
            }
        }
        #endregion
    }
}
