/*
 * Keeps the grids of the open estimate panels scrolled together, and checks on a fast path whether
 * multi-line comment and remark texts in detail rows fit the number of lines each row allows. The
 * check first decides whether the data is large enough to need the fast path, and otherwise hands
 * off to checkOverRowItemMeisai. On the fast path, each row's texts are split into lines and
 * compared with an allowed count from getMaxLineInString_Fast_Meisai, which rounds a tekiyo count
 * up to an even number. Those counts come from a nested dictionary built once per check from
 * MeisaiData.MeisaiTekiyoList. Error labels come from a header-name dictionary built lazily from
 * the column pattern headers.
 */
#region using namespace
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.Generic;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.Model;
using System;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Windows.Controls;
using System.ComponentModel.Design;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using Newtonsoft.Json;
using System.Windows.Controls.Primitives;
#endregion


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Null key parts are replaced by these sentinel values so nullable numbers can serve as
        /// dictionary keys; EnsureTekiyoCache and GetTekiyoCountFromCache must apply the same
        /// mapping for lookups to match.
        /// </summary>
        private const long KariNullKey = long.MinValue;
        private const int MotoTeiNullKey = int.MinValue;
        private const long NoNullKey = long.MinValue + 1;

        /// <summary>
        /// Maps a column's COL_2_ID to its header text using ordinal comparison;
        /// EnsureItemNameCache fills it lazily and nothing in this file clears it.
        /// </summary>
        private Dictionary<string, string> _itemNameCache;
        /// <summary>
        /// Counts of non-deleted tekiyo entries, nested by MEISAI_NO, then KARI_MEISAI_NO, then
        /// MOTO_TEI_KBN; null means not built, and it is reset at the start of each fast check.
        /// </summary>
        private Dictionary<long, Dictionary<long, Dictionary<int, int>>> _tekiyoCountMap;

        private O010_010_OneClickLCASetting lcaWin { get; set; }

        /// <summary>
        /// スクロール連動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // A scroll moves the other panels' grids only while IsTaihiScroll is set; every pane
            // in the split pane is visited.
            if (IsTaihiScroll)
            {
                foreach (FrameworkElement pa in Win.splitPane.Panes)
                {
                    TabGroupPane tgp = new TabGroupPane();
                    // A pane may be a TabGroupPane itself or hold one deeper in its visual tree; a
                    // null result is skipped by the next check.
                    if (pa is TabGroupPane)
                    {
                        tgp = (TabGroupPane)pa;
                    }
                    else
                    {
                        tgp = ClientUtility.FindVisualChild<TabGroupPane>(pa);
                    }

                    if (tgp != null && tgp.SelectedContent != null)
                    {
                        ContentPane cp = tgp.SelectedContent as ContentPane;

                        if (cp != null)
                        {
                            //見積詳細系パネル
                            E010_MitsumoriPanel panel = cp.Content as E010_MitsumoriPanel;
                            // Only selected tabs that host an E010_MitsumoriPanel are kept in
                            // step.
                            if (panel == null)
                            {
                                continue;
                            }


                            if (e.ScrollOrientation == Orientation.Vertical)
                            {
                                // The new offset is used as a row index and is applied only if it
                                // is below the row count of MeisaiView or UchiwakeView; for
                                // example, offset 120 on a panel with 100 rows in both views is
                                // ignored.
                                if ((panel.MeisaiView != null && panel.MeisaiView.Count > (int)e.NewValue)
                                    || (panel.UchiwakeView != null && panel.UchiwakeView.Count > (int)e.NewValue))
                                {
                                    panel.spread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                                }
                            }
                            else if (e.ScrollOrientation == Orientation.Horizontal)
                            {
                                // Horizontal offsets are bounded by the panel's column pattern
                                // count in the same way before ShowColumn aligns that column to
                                // the left edge.
                                if (panel.DicColPatternDetail.Count() > (int)e.NewValue)
                                {
                                    panel.spread.ShowColumn((int)e.NewValue, HorizontalPosition.Left);
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// [高速化]項目行状態判定
        /// </summary>
        /// <param name="isShowMsg">警告メッセージフラグ</param>
        /// <returns></returns>
        private bool checkOverRowItemMeisai_Fast(bool isShowMsg)
        {

            // In KAMOKUBETSU mode no line check is made and the data passes.
            if (SHORI_CODE == Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                return true;
            }
            // The list view checks spreadMeisho, and the per-item view checks spread.
            var grdMeisai = IsMeisaiIchiran ? spreadMeisho : spread;
            // 明細一覧データ
            if (IsMeisaiIchiran)
            {
                return this.checkRowCount(grdMeisai, isShowMsg);
            }
            else
            {
                // 明細個別データ
                bool IsSummaryRow = false;
                bool IsUnitPortion = false;

                // Each entry pairs a grid row index, which is used for selection below, with that
                // row's view model.
                var meisaiList = this.DataControl.GetBaseMainViewAll_Fast(grdMeisai, IsSummaryRow, IsUnitPortion);
                // Only these text columns are considered, and their distinct MototeiKbn values
                // decide which detail entries each row is checked against.
                var columns = grdMeisai.Columns
                                .Where(A => (A.Name.Contains("TEKIYO_NM")
                                            || A.Name.Contains("TEKIYO_KAISHI_KBN")
                                            || A.Name.Contains("MEISAI_BIKO")
                                            || A.Name.EndsWith("MEISAI_COMMENT")
                                            || A.Name.EndsWith("MEISAI_COMMENT_2"))).ToArray();
                var mototeis = columns.Select(A => Model.E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn).Distinct().ToArray();
                // The fast path is taken if any of three size tests holds: rows × MototeiKbn
                // values × tekiyo entries above 1,000,000, at least 5,000 tekiyo entries, or rows
                // × MototeiKbn values above 500. For example, 200 rows with 3 values gives 600 and
                // takes the fast path. If MeisaiData or meisaiList is null, all three tests are
                // false.
                var OptimizeTekiyo = MeisaiData != null && meisaiList != null && mototeis != null
                                    ? meisaiList.Count * mototeis.Length * MeisaiData.MeisaiTekiyoList.Count > 1000000
                                    : false;
                var OptimizeTekiyoWide = MeisaiData != null && meisaiList != null && mototeis != null
                                        ? MeisaiData.MeisaiTekiyoList.Count >= 5000
                                        : false;
                var OptimizeItem = MeisaiData != null && meisaiList != null && mototeis != null
                                    ? meisaiList.Count * mototeis.Length > 500
                                    : false;

                if (!OptimizeTekiyo && !OptimizeTekiyoWide && !OptimizeItem)
                {
                    // Smaller data goes through checkOverRowItemMeisai instead.
                    return checkOverRowItemMeisai(isShowMsg);
                }

                // Clearing the count map makes EnsureTekiyoCache rebuild it from the current
                // tekiyo list on first use, so edits made since the last check are counted; during
                // this run the map is built once and reused for every row.
                InvalidateTekiyoCache();
                // These labels name the overflowing column in the message. If a lookup finds no
                // header it yields null, so TargetCls stays empty for a comment overflow, that row
                // is not reported, and checking moves on to the next row.
                string strCls = getItemNameCached("MEISAI_COMMENT");
                string str2CLs = getItemNameCached("MEISAI_COMMENT_2");
                string strbikoCls = getItemNameCached("MEISAI_BIKO");

                string TargetCls = null;
                // Holds the allowed line count of the last MototeiKbn checked, which is the number
                // shown in the message.
                var beforeRowCount = 0;
                foreach (var vitm in meisaiList)
                {
                    var meisaiView = vitm.Value as VmMeisaiView;
                    if (meisaiView != null)
                    {
                        // The comment line counts belong to the row, so they are computed once and
                        // compared with each MototeiKbn's allowed count in turn; the first
                        // overflow stops the inner loop.
                        var fastCount = this.CountStringLine(meisaiView.MeisaiKihon.MEISAI_COMMENT);
                        var fastCount2 = this.CountStringLine(meisaiView.MeisaiKihon.MEISAI_COMMENT_2);
                        foreach (var mototei in mototeis)
                        {
                            beforeRowCount = this.getMaxLineInString_Fast_Meisai(vitm.Value, mototei);
                            if (fastCount > beforeRowCount)
                            {
                                TargetCls = strCls;
                                break;
                            }

                            if (fastCount2 > beforeRowCount)
                            {
                                TargetCls = str2CLs;
                                break;
                            }

                            // Remarks are stored per detail entry, so they are checked only for a
                            // non-null value that has a matching entry; the label is prefixed with
                            // that column's display name from BukenSeteiDetailDic.
                            if (mototei.HasValue && meisaiView.MeisaiDetail.Count != 0)
                            {
                                UdtIOMeisaiDetail meisaiDetail;
                                if (!meisaiView.MeisaiDetail.TryGetValue(mototei.Value, out meisaiDetail))
                                {
                                    continue;
                                }
                                var fastCount3 = this.CountStringLine(meisaiDetail.MEISAI_BIKO);
                                if (fastCount3 > beforeRowCount)
                                {
                                    var mototeiName = BukenSeteiDetailDic[mototei].HYOJIYO_RETSU_MEISHO;
                                    TargetCls = mototeiName + strbikoCls;
                                    break;
                                }
                            }
                        }

                        // A non-empty label means this row overflowed. The check optionally shows
                        // the error with the allowed count, selects the row, and fails on the
                        // first such row.
                        if (!string.IsNullOrEmpty(TargetCls))
                        {
                            if (isShowMsg)
                            {
                                // メッセージ表示
                                MessageBox.Show(this.Win, string.Format(K_ESCOMPASS_CLIENT.Resource.Message.EE010_013, TargetCls, beforeRowCount), K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                                // 行選択
                                CellRange cr = new CellRange(vitm.Key, -1, 1, -1);
                                ((GcSpreadGrid)grdMeisai).Select(cr, SelectionType.New);
                            }
                            return false;
                        }
                    }
                }

                // Reached only when no row produced a label.
                return true;
            }
        }



        /// <summary>
        /// 文字列の改行の数を計算し、行数が書ける数を計算する。
        /// </summary>
        /// <param name="vmView">全部一致や条件一致の数を取得するビューの親クラス</param>
        /// <param name="mototei">表示欄か項目名</param>
        /// <returns></returns>
        private int getMaxLineInString_Fast_Meisai(VmSpreadViewBase vmView, int? mototei)
        {
            // 2 is the minimum allowed line count, returned whenever no detail applies.
            int beforeRowCount = 2;
            int? kaishiKbn = null;
            // A MototeiKbn of -1 is looked up as 0.
            if (mototei == -1 && mototei != null)
            {
                mototei = 0;
            }
            // Under the SETEIJIREI option, a login shitenCode equal to the first HANYO_NM with
            // CATEGORY_NO 8810 and HANYO_MEISHO_KBN 0 forces key 1, whatever was passed in; two
            // nulls also compare equal here.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.SETEIJIREI)
            {
                var shitenCode = App.Current.loginInfo.shitenCode != null ? App.Current.loginInfo.shitenCode.Trim() : null;
                var hanyoCode = this.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 8810 && A.HANYO_MEISHO_KBN == 0).Select(A => A.HANYO_NM).FirstOrDefault();
                if (shitenCode == hanyoCode)
                {
                    mototei = 1;
                }
            }
            // Only MEISAI data has detail entries; the entry's TEKIYO_KAISHI_KBN is passed to the
            // overload and stays null when there is no entry.
            if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                var meisaiView = vmView as VmMeisaiView;
                if (meisaiView == null)
                {
                    return beforeRowCount;
                }
                UdtIOMeisaiDetail meisaiDetail;
                if (mototei.HasValue && meisaiView.MeisaiDetail.TryGetValue(mototei.Value, out meisaiDetail))
                {
                    kaishiKbn = meisaiDetail.TEKIYO_KAISHI_KBN;
                }
            }
            return getMaxLineInString_Fast_Meisai(vmView, mototei, kaishiKbn);
        }

        /// <summary>
        /// 文字列の改行の数を計算し、行数が書ける数を計算する。
        /// </summary>
        /// <param name="vmView">全部一致や条件一致の数を取得するビューの親クラス</param>
        /// <param name="mototei">表示欄か項目名</param>
        /// <param name="kaishiKbn">開始区分</param>
        /// <returns></returns>
        private int getMaxLineInString_Fast_Meisai(VmSpreadViewBase vmView, int? mototei, int? kaishiKbn)
        {
            // Repeated so that direct callers of this overload get the same -1 to 0 mapping.
            if (mototei == -1 && mototei != null)
            {
                mototei = 0;
            }

            int ZenbuCount = 0;
            int columnCount = 0;
            // Outside MEISAI data, columnCount stays 0 and 2 is returned.
            if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)//PAT2-507
            {
                // The mode is read from the window's active panel, not from this panel.
                if (!this.Win.ActivePanel.IsMeisaiIchiran)
                {
                    var meisaiView = vmView as VmMeisaiView;
                    if (meisaiView == null)
                    {
                        return 2;
                    }
                    UdtIOMeisaiDetail meisaiDetail;
                    if (!mototei.HasValue || !meisaiView.MeisaiDetail.TryGetValue(mototei.Value, out meisaiDetail))
                    {
                        columnCount = 0;
                    }
                    else
                    {
                        // EnsureTekiyoCache must run before the lookup, because the map may still
                        // be null after InvalidateTekiyoCache.
                        ZenbuCount = GetAdjustTekiyo(kaishiKbn);
                        EnsureTekiyoCache();
                        columnCount = GetTekiyoCountFromCache(meisaiDetail.MEISAI_NO, meisaiDetail.KARI_MEISAI_NO, meisaiDetail.MOTO_TEI_KBN);
                    }
                }
                else
                {
                    // In list mode the line count comes from column 9 of spreadMeisho's active
                    // row, and ZenbuCount stays 0.
                    var activeRow = ((GcSpreadGrid)this.spreadMeisho).ActiveRowIndex;
                    object cell = ((GcSpreadGrid)this.spreadMeisho).Rows[activeRow].Cells[9].Value;
                    if (cell != null)
                    {
                        string value = cell.ToString();

                        // CRLF is folded to LF so a Windows line break counts once; a lone CR is
                        // not treated as a break.
                        string s = value.Replace("\r\n", "\n");

                        // StringSplitOptions.None keeps empty pieces, so a trailing newline adds a
                        // line and an empty string still counts as 1.
                        string[] lines = s.ToString().Split(new[] { "\n" }, StringSplitOptions.None);

                        columnCount = lines.Count();// 明細摘要Entity
                    }
                }
            }
            if (columnCount <= 0)
            {
                return 2;
            }
            // The count plus ZenbuCount plus one is rounded up to an even number. For example, 3
            // entries with ZenbuCount 0 give 4, which stays 4; 4 entries give 5, which becomes 4 +
            // 2 = 6.
            var count = columnCount + (ZenbuCount + 1);
            var resut = (count / 2) * 2 + (count % 2) * 2;
            return resut;

        }

        private void EnsureItemNameCache()
        {
            if (_itemNameCache != null)
            {
                return;
            }

            // Headers that are null or have an empty COL_2_ID are skipped, and the first header
            // for an ID wins.
            var patternHeaders = this.Win.MitsumoriInitData.ColumnPatternHeader;
            var dict = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (var header in patternHeaders)
            {
                if (header == null || string.IsNullOrEmpty(header.COL_2_ID))
                {
                    continue;
                }
                if (!dict.ContainsKey(header.COL_2_ID))
                {
                    dict[header.COL_2_ID] = header.COL_HEADER_NM;
                }
            }

            // The field is assigned only after the loop, so a partly filled dictionary is not seen
            // as the cache.
            _itemNameCache = dict;
        }

        private string getItemNameCached(string itemName)
        {
            // Empty names and IDs without a header both give null, which the caller treats as no
            // label.
            if (string.IsNullOrEmpty(itemName))
            {
                return null;
            }

            EnsureItemNameCache();
            string value;
            if (!_itemNameCache.TryGetValue(itemName, out value))
            {
                return null;
            }

            return value;
        }

        private void InvalidateTekiyoCache()
        {
            _tekiyoCountMap = null;
        }

        private void EnsureTekiyoCache()
        {
            if (_tekiyoCountMap != null)
            {
                return;
            }

            // Presized for large tekiyo lists to limit rehashing; the inner maps start at 8.
            var map = new Dictionary<long, Dictionary<long, Dictionary<int, int>>>(32768);
            var tekiyoList = MeisaiData.MeisaiTekiyoList;
            foreach (var tekiyo in tekiyoList)
            {
                // Entries with UPDATE_CD "D" are left out of every count.
                if (tekiyo.UPDATE_CD == "D")
                {
                    continue;
                }

                // Nulls get the same sentinel keys that GetTekiyoCountFromCache uses.
                long meisaiNo = tekiyo.MEISAI_NO ?? NoNullKey;
                long kariMeisaiNo = tekiyo.KARI_MEISAI_NO ?? KariNullKey;
                int mototeiKbn = tekiyo.MOTO_TEI_KBN ?? MotoTeiNullKey;

                Dictionary<long, Dictionary<int, int>> kariMap;
                if (!map.TryGetValue(meisaiNo, out kariMap))
                {
                    kariMap = new Dictionary<long, Dictionary<int, int>>(8);
                    map[meisaiNo] = kariMap;
                }

                Dictionary<int, int> mototeiMap;
                if (!kariMap.TryGetValue(kariMeisaiNo, out mototeiMap))
                {
                    mototeiMap = new Dictionary<int, int>(8);
                    kariMap[kariMeisaiNo] = mototeiMap;
                }

                int count;
                // The first entry for a key starts at 1, and later entries add one.
                if (!mototeiMap.TryGetValue(mototeiKbn, out count))
                {
                    mototeiMap[mototeiKbn] = 1;
                }
                else
                {
                    mototeiMap[mototeiKbn] = count + 1;
                }
            }

            _tekiyoCountMap = map;
        }

        /// <summary>
        /// EnsureTekiyoCache must have built the map first; a miss at any of the three levels means
        /// no tekiyo entries and returns 0.
        /// </summary>
        private int GetTekiyoCountFromCache(long? meisaiNo, long? kariMeisaiNo, int? mototeiKbn)
        {
            long meisaiNoKey = meisaiNo ?? NoNullKey;
            long kariMeisaiNoKey = kariMeisaiNo ?? KariNullKey;
            int mototeiKey = mototeiKbn ?? MotoTeiNullKey;

            Dictionary<long, Dictionary<int, int>> kariMap;
            if (!_tekiyoCountMap.TryGetValue(meisaiNoKey, out kariMap))
            {
                return 0;
            }

            Dictionary<int, int> mototeiMap;
            if (!kariMap.TryGetValue(kariMeisaiNoKey, out mototeiMap))
            {
                return 0;
            }

            int count;
            if (!mototeiMap.TryGetValue(mototeiKey, out count))
            {
                return 0;
            }

            return count;
        }

    }
}
