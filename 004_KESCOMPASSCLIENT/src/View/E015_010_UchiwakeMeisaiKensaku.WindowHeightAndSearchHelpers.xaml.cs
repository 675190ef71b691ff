/*
 * Partial window class holding helpers for a details search screen. They normalise a time box
 * against a date picker and filter a cached sub-item list by two codes. They keep dropdown
 * histories of typed search strings, and reset or size the result row and the window from the
 * selected tab and the detail expander state. They also build each result grid's columns once.
 * Window height always ends in the two-argument setWindowHeight; the three-argument overload works
 * out height and minimum from the row count and caps the height with queryEffectiveWindowHeight
 * first. Whether the uchiwakeData grid or the meisaiData grid is treated as current depends on
 * whether searchJyoken.UchiMeiSearchTable.TAISHO_KAISO is 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Shapes;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Collections;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region 年月日、時分変えたときのイベント

        /// <summary>
        /// Joins the date picker text and the time box text with a space and parses them as one
        /// value. Parsing uses the current culture's DateTime rules, so the accepted date and time
        /// forms follow the machine settings.
        /// </summary>
        private void setDate(KDatePicker kDtPk, KTextBox kText)
        {
            DateTime dtConvert;
            string date = kDtPk.Text + " " + kText.Text;
            if (DateTime.TryParse(date, out dtConvert))
            {
                // On success the time box is rewritten in TIME_FORMAT, so any time input the
                // parser accepts is shown in one fixed form.
                kText.Text = dtConvert.ToString(TIME_FORMAT);
            }
            else
            {
                // A combined value that cannot be parsed empties the time box instead of keeping
                // text that would not parse later.
                kText.Text = string.Empty;
            }
            // Set on both branches, so any date or time edit marks the search conditions as
            // changed, even one that ends up clearing the box.
            JokenChangeFlg = true;
        }
        #endregion

        #region 内訳検索

        /// <summary>
        /// 種目と勘定で絞り込んだ細目データを作成する
        /// </summary>
        /// <param name="shumokuCD"></param>
        /// <param name="kamokuCD"></param>
        private IList<UdtReadSaimokuListRet> shiborikomiSaimokuData(string shumokuCD, string kamokuCD)
        {
            // 条件に合致する細目一覧
            var meisaiData = MitPanel.BukenInitData.SaimokuList.Where(
                (saimoku) => 
                    saimoku.SHUMOKU_CD == shumokuCD && saimoku.KAMOKU_CD == kamokuCD)
                .ToList<UdtReadSaimokuListRet>();
            
            // Both codes must match exactly with ordinary string equality. When nothing matches,
            // the result is an empty list, not null.
            return meisaiData;
        }

        /// <summary>
        /// 漢字ソート、半角全角ソート時のリストに入力された文字列を追加する
        /// (リストの再精製を行わないため、1回の検索で1種類の単語しか記録できない)
        /// </summary>
        private void setSearchMojiRetsu()
        {
            // Snapshots of the INPUT_MOJI strings already held in each history list, taken before
            // any addition. The duplicate checks below therefore compare against the lists as they
            // were when the call started.
            IList<string> searchMojiRetsuCheckUpper = new List<string>();
            searchMojiRetsuCheckUpper = searchMojiRetsuUpper.Select(item => item.INPUT_MOJI).ToArray();
            IList<string> searchMojiRetsuCheckLower = new List<string>();
            searchMojiRetsuCheckLower = searchMojiRetsuLower.Select(item => item.INPUT_MOJI).ToArray();
            IList<string> chikanMojiRetsuCheckLower = new List<string>();
            chikanMojiRetsuCheckLower = chikanMojiRetsuLower.Select(item => item.INPUT_MOJI).ToArray();

            // Upper-row history, shared by kensakuMojiretsu1, kensakuMojiretsu1C and
            // kensakuMojiretsuS1. Text that is already present, or empty or null, is not added, so
            // the list holds no duplicates and no blanks.
            var searchMojiRetsu1 = new UdtUchiwakeMeisaiSearchMoji() { INPUT_MOJI = (string)kensakuMojiretsu1.Text };
            if (!searchMojiRetsuCheckUpper.Contains(searchMojiRetsu1.INPUT_MOJI))
            {
                if (!string.IsNullOrEmpty(searchMojiRetsu1.INPUT_MOJI))
                {
                    // After the add, ItemsSource is reassigned on every box that shares this list,
                    // so all three show the same entries.
                    searchMojiRetsuUpper.Add(searchMojiRetsu1);
                    //上段漢字ソート
                    kensakuMojiretsu1.ItemsSource = searchMojiRetsuUpper;
                    //地階漢字ソート
                    kensakuMojiretsu1C.ItemsSource = searchMojiRetsuUpper;
                    //絞込みタブの、下段検索文字列
                    kensakuMojiretsuS1.ItemsSource = searchMojiRetsuUpper;
                }
            }

            // Lower-row history, shared by kensakuMojiretsu2 and kensakuMojiretsuS2, with the same
            // duplicate and empty-text rules as the upper row.
            var searchMojiRetsu2 = new UdtUchiwakeMeisaiSearchMoji() { INPUT_MOJI = (string)kensakuMojiretsu2.Text };
            if (!searchMojiRetsuCheckLower.Contains(searchMojiRetsu2.INPUT_MOJI))
            {
                if (!string.IsNullOrEmpty(searchMojiRetsu2.INPUT_MOJI))
                {
                    searchMojiRetsuLower.Add(searchMojiRetsu2);
                    //下段半角全角ソート
                    kensakuMojiretsu2.ItemsSource = searchMojiRetsuLower;
                    //絞込みタブの、下段検索文字列
                    kensakuMojiretsuS2.ItemsSource = searchMojiRetsuLower;
                }
            }

            // The replace-tab box kensakuMojiretsu2C keeps its own separate history in
            // chikanMojiRetsuLower. It is checked and filled independently of the other two lists.
            var chikanSearchMojiRetsu = new UdtUchiwakeMeisaiSearchMoji() { INPUT_MOJI = (string)kensakuMojiretsu2C.Text };
            if (!chikanMojiRetsuCheckLower.Contains(chikanSearchMojiRetsu.INPUT_MOJI))
            {
                if (!string.IsNullOrEmpty(chikanSearchMojiRetsu.INPUT_MOJI))
                {
                    chikanMojiRetsuLower.Add(chikanSearchMojiRetsu);
                    //地階半角全角ソート
                    kensakuMojiretsu2C.ItemsSource = chikanMojiRetsuLower;
                }
            }
        }

        /// <summary>
        /// 検索結果エリアと詳細エリアの開閉による表示崩れ防止 クリア処理
        /// </summary>
        private void searchKekaClear()
        {
            // クリア処理
            uchiwakeData.ItemsSource = null;
            // Both result grids are emptied whichever one was showing, so neither keeps stale rows
            // after the reset.
            meisaiData.ItemsSource = null;

            // Fixed sizes by state. With the detail area expanded, the search and narrowing tabs
            // use row 575 and window 639, and the replace tab uses its CHIKAN constants. With it
            // collapsed, every tab uses row 150 and window 214. If none of the three tabs is
            // selected, nothing is resized.
            if (shosaiHyoji.IsExpanded)
            {
                if (searchTab.IsSelected)
                {
                    sRow.Height = new GridLength(575);
                    setWindowHeight(639);
                }
                else if (chikanTab.IsSelected)
                {
                    sRow.Height = new GridLength((double)CHIKAN_JOKEN_HEIGHT_T);
                    setWindowHeight(CHIKAN_TAB_HEIGHT_T);
                }
                else if (shiborikomiTab.IsSelected)
                {
                    sRow.Height = new GridLength(575);
                    setWindowHeight(639);
                }
            }
            else
            {
                if (searchTab.IsSelected)
                {
                    sRow.Height = new GridLength(150);
                    setWindowHeight(214);
                }
                else if (chikanTab.IsSelected)
                {
                    sRow.Height = new GridLength(150);
                    setWindowHeight(214);
                }
                else if (shiborikomiTab.IsSelected)
                {
                    sRow.Height = new GridLength(150);
                    setWindowHeight(214);
                }
            }
        }
        #endregion

        #region 背反チェック

        /// <summary>
        /// 一覧表示タブを開いたときの表示幅を調整する
        /// </summary>
        /// <param name="tabMode"></param>
        private void setHeightSize(E015_010_UchiwakeMeisaiKensaku.MODE tabMode)
        {
            // A result panel is made visible only for the current level and only when its grid has
            // a bound source. This method never hides a panel.
            if (searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                // 内訳検索
                if (uchiwakeData.ItemsSource != null)
                {
                    searchResultUchiwake.Visibility = Visibility.Visible;
                }
            }
            else
            {
                if (meisaiData.ItemsSource != null)
                {
                    searchResultMeisai.Visibility = Visibility.Visible;
                }
            }

            // Only the result row height changes here; the window height does not. A mode other
            // than CHIKAN or SEARCH leaves the row height as it was.
            if (shosaiHyoji.IsExpanded)
            {
                switch (tabMode)
                {
                    case MODE.CHIKAN:
                        sRow.Height = new GridLength((double)CHIKAN_JOKEN_HEIGHT_T);
                        break;
                    case MODE.SEARCH:
                        sRow.Height = new GridLength(575);
                        break;
                }
            }
            else // 詳細表示開いてない場合
            {
                switch (tabMode)
                {
                    case MODE.CHIKAN:
                        sRow.Height = new GridLength(150);
                        break;
                    case MODE.SEARCH:
                        sRow.Height = new GridLength(150);
                        break;
                }
            }
        }

        /// <summary>
        /// 詳細表示から絞込みタブを開いた時に抽出項目をクリアする
        /// </summary>
        /// <param name="listbox"></param>
        private void clearTaishoRetsuList(KListBox listbox)
        {
            // Every item in ItemsSource must be a VmCheckList, because the foreach cast throws
            // InvalidCastException for any other type. The Items.Count check skips the loop for an
            // empty list.
            if (listbox.Items.Count > 0)
            {
                foreach (VmCheckList vm in listbox.ItemsSource)
                {
                    vm.IsSelected = false;
                }
            }
        }
        #endregion

        #region ウィンドウサイズ

        /// <summary>
        /// windowサイズを指定した高さに設定する
        /// </summary>
        /// <param name="height">指定するwindow高さ</param>
        private void setWindowHeight(double height)
        {
            // Using the same value for height and minimum keeps the user from shrinking the window
            // below the height just set.
            this.setWindowHeight(height, height);
        }

        /// <summary>
        /// ウィンドウサイズを指定した高さに設定する.最小高さは別の値を渡す
        /// </summary>
        /// <param name="height">指定するwindow高さ</param>
        /// <param name="minHeight">指定するwindowの最小高さ</param>
        private void setWindowHeight(double height, double minHeight)
        {
            // MinHeight is dropped to 0 before Height is assigned, so the old minimum does not
            // hold the window at a larger size during the change. The new minimum is applied only
            // after the height is set.
            this.MinHeight = 0;
            this.Height = height;
            this.MinHeight = minHeight;
        }

        /// <summary>
        /// 检索树，开关一览输入画面,列表数据条数综合设定窗口的高度
        /// </summary>
        /// <param name="mode">当前的标签</param>
        /// <param name="isExpanded">详细表示画面是否被展开</param>
        /// <param name="rowCount">一览数据条数</param>
        private void setWindowHeight(MODE mode, bool isExpanded, int rowCount)
        {
            // With rows present, the minimum is the base height (KENSAKU_KISO_HEIGHT or
            // CHIKAN_KISO_HEIGHT) plus EXPAND_OPEN_HEIGHT when expanded. The height is that
            // minimum plus rowCount * ROW_HEIGHT_DEFAULT_MS_GOTHIC, capped at WINDOW_MAX_HEIGHT.
            // For example, 10 rows collapsed on the search tab gives min(KENSAKU_KISO_HEIGHT + 10
            // * ROW_HEIGHT_DEFAULT_MS_GOTHIC, WINDOW_MAX_HEIGHT).
            double kensakuHeight;
            double kensakuMinHeight;
            double chikanHeight;
            double chikanMinHeight;
            if (rowCount > 0)
            {
                double expandHeight = isExpanded ? EXPAND_OPEN_HEIGHT : 0;
                kensakuMinHeight = KENSAKU_KISO_HEIGHT + expandHeight;
                chikanMinHeight = CHIKAN_KISO_HEIGHT + expandHeight;
                // The row space is added to the height only, not to the minimum. The user can
                // therefore shrink the window back to the base area while rows are shown.
                double rowsHeight = rowCount * ROW_HEIGHT_DEFAULT_MS_GOTHIC;
                kensakuHeight = queryEffectiveWindowHeight(kensakuMinHeight + rowsHeight);
                chikanHeight = queryEffectiveWindowHeight(chikanMinHeight + rowsHeight);
            }
            else
            {
                // With zero rows, or a negative rowCount, the fixed 639/214 sizes from
                // searchKekaClear are used, and height and minimum are equal.
                kensakuHeight = isExpanded ? 639 : 214;
                kensakuMinHeight = kensakuHeight;

                chikanHeight = isExpanded ? CHIKAN_TAB_HEIGHT_T : 214;
                chikanMinHeight = chikanHeight;
            }

            // Heights for both tabs are always computed, but only SEARCH and CHIKAN apply one. Any
            // other mode leaves the window unchanged.
            switch (mode)
            {
                case MODE.SEARCH:
                    setWindowHeight(kensakuHeight, kensakuMinHeight);
                    break;
                case MODE.CHIKAN:
                    setWindowHeight(chikanHeight, chikanMinHeight);
                    break;
            }
        }

        /// <summary>
        /// ウィンドウ高さを、指定された高さから、修正または問題なしで戻す
        /// </summary>
        /// <param name="height">上限を決めたいウィンドウ高さ</param>
        /// <returns>問題なしのウィンドウ高さ</returns>
        private double queryEffectiveWindowHeight(double height)
        {
            // Applies only an upper bound. Heights at or below WINDOW_MAX_HEIGHT, including zero
            // or negative values, are returned unchanged.
            if (height > WINDOW_MAX_HEIGHT)
            {
                return WINDOW_MAX_HEIGHT;
            }
            return height;
        }
        #endregion

        #region 関数群

        /// <summary>
        /// 現在表示している検索結果の件数
        /// </summary>
        /// <returns></returns>
        private int getCurrentGridRowCount()
        {
            // Counts rows of the grid for the current level only. It returns 0 when that grid has
            // no bound source, even if the other grid holds rows.
            if (searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                if (uchiwakeData.ItemsSource != null)
                {
                    return uchiwakeData.RowCount;
                }
            }
            else
            {
                if (meisaiData.ItemsSource != null)
                {
                    return meisaiData.RowCount;
                }
            }
            return 0;
        }

        /// <summary>
        /// 拡張条件のTabItem内項目の可視化を行う。
        /// </summary>
        /// <param name="toVisibled">Trueのとき可視化、Falseのとき不可視化。</param>
        private void setExtendedConditionVisibility(bool toVisibled)
        {
            // Shows or collapses the extended string-condition controls in three groups, with K, C
            // and S suffixes.
            if (toVisibled)
            {
                mojiretsuJyokenK1.Visibility = System.Windows.Visibility.Visible;
                mojiretsuJyokenK2.Visibility = System.Windows.Visibility.Visible;
                hankakuZenkakuK.Visibility = System.Windows.Visibility.Visible;
                omojiKomojiK.Visibility = System.Windows.Visibility.Visible;

                mojiretsuJyokenC1.Visibility = System.Windows.Visibility.Visible;
                omojiKomojiC.Visibility = System.Windows.Visibility.Visible;
                hankakuZenkakuC.Visibility = System.Windows.Visibility.Visible;
                chikanMojiJoken.Visibility = System.Windows.Visibility.Visible;
                // chikanCheckKari is the opposite of chikanCheck when shown. It is set Hidden, so
                // it stays invisible but keeps its layout space, while chikanCheck is visible.
                chikanCheckKari.Visibility = System.Windows.Visibility.Hidden;
                chikanCheck.Visibility = System.Windows.Visibility.Visible;

                omojiKomojiS.Visibility = System.Windows.Visibility.Visible;
                hankakuZenkakuS.Visibility = System.Windows.Visibility.Visible;
                mojijyokenS1.Visibility = System.Windows.Visibility.Visible;
                mojijyokenS2.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                mojiretsuJyokenK1.Visibility = System.Windows.Visibility.Collapsed;
                mojiretsuJyokenK2.Visibility = System.Windows.Visibility.Collapsed;
                hankakuZenkakuK.Visibility = System.Windows.Visibility.Collapsed;
                omojiKomojiK.Visibility = System.Windows.Visibility.Collapsed;

                mojiretsuJyokenC1.Visibility = System.Windows.Visibility.Collapsed;
                omojiKomojiC.Visibility = System.Windows.Visibility.Collapsed;
                hankakuZenkakuC.Visibility = System.Windows.Visibility.Collapsed;
                chikanMojiJoken.Visibility = System.Windows.Visibility.Collapsed;
                // When hiding, both chikanCheck and chikanCheckKari are Collapsed, so neither
                // keeps any layout space.
                chikanCheck.Visibility = System.Windows.Visibility.Collapsed;
                chikanCheckKari.Visibility = System.Windows.Visibility.Collapsed;

                omojiKomojiS.Visibility = System.Windows.Visibility.Collapsed;
                hankakuZenkakuS.Visibility = System.Windows.Visibility.Collapsed;
                mojijyokenS1.Visibility = System.Windows.Visibility.Collapsed;
                mojijyokenS2.Visibility = System.Windows.Visibility.Collapsed;
            }
        }


        /// <summary>
        /// スプレッドを一覧に与えれるすべての列で表示するようにする処理
        /// </summary>
        /// <param name="spread"></param>
        private void refreshSpreadAll(KSpreadGrid spread)
        {
            // スプレッドに列が既に存在しているのなら、操作を行わない
            if (spread.Columns.Count > 0)
            {
                // Because of this early return, a grid's columns are built only once. Later calls
                // do not pick up changes to the column settings.
                return;
            }
            #region 共通セル
            // 検索結果でのセルの編集ができないようにする
            TextCellType ReadOnlyTextCellType = new TextCellType();
            // Two shared read-only cell types are created here. One is single-line. The other
            // accepts Return and wraps across lines for the longer text fields.
            ReadOnlyTextCellType.IsReadOnly = true;

            //複数行の場合
            TextCellType ReadOnlyMultiLineTextCellType = new TextCellType();
            ReadOnlyMultiLineTextCellType.IsReadOnly = true;
            ReadOnlyMultiLineTextCellType.AcceptsReturn = true;
            ReadOnlyMultiLineTextCellType.Multiline = true;


            // 元定区分の列用、検索結果でのセルの編集ができないコンボボックスのセルタイプ
            var hanyoPath = new UdtHanyoNameRet();

            // The property names are taken from lambda expressions on UdtHanyoNameRet. The combo
            // shows HANYO_NM and stores HANYO_MEISHO_KBN as its value.
            string contentBindPath = CommonUtility.GetPropertyName(() => hanyoPath.HANYO_NM);
            string selectValuePath = CommonUtility.GetPropertyName(() => hanyoPath.HANYO_MEISHO_KBN);
            var konteifugoCelltype = new ComboBoxCellType()
            {
                IsReadOnly = true,
                ContentPath = contentBindPath,
                SelectedValuePath = selectValuePath,
                DropDownButtonVisibility = CellButtonVisibility.ShowOnFocus,
            };
            // The choices are read from hikaku1.ItemsSource while the columns are being built, so
            // hikaku1 must already be filled before the first call.
            konteifugoCelltype.ItemsSource = hikaku1.ItemsSource;
            #endregion


            IList<typeSpreadInfo> list = createSpreadInfoListAll(spread);
            if (list == null)
            {
                // A null list returns before any column is added. A later call then finds no
                // columns and tries again.
                return;
            }

            // An empty list also adds no columns, which likewise leaves the grid to be built on a
            // later call.
            if (list.Count() > 0)
            {
                // 内訳明細検索結果の列の数決定
                spread.Columns.Add(list.Count());
                // Columns were added in one batch, so column i matches list entry i. Each column
                // gets its binding path, header, name, width and visibility from that entry.
                for (int i = 0; i < list.Count; i++)
                {
                    string propertyPath;
                    var typeinfo = list[i];
                    propertyPath = typeinfo.PropertyPath;
                    Binding binding = new Binding()
                    {
                        Path = new PropertyPath(propertyPath),
                    };
                    // The binding path is relative to each row's data item, so the property names
                    // in the list must exist on the row type the grid is bound to.
                    spread.Columns[i].DataField = new BindingDataField() { Binding = binding };
                    // 出力項目の名前を設定する
                    spread.Columns[i].Header = list[i].HeaderName;
                    spread.Columns[i].Name = list[i].Name;
                    spread.Columns[i].Width = list[i].Width;
                    spread.Columns[i].IsVisible = list[i].IsVisible;

                    // A grid is identified by comparing its Name with uchiwakeData.Name. Any other
                    // grid is treated as the meisai grid and checked against UdtMeisaiSearchRet
                    // property names.
                    if (spread.Name == uchiwakeData.Name)
                    {
                        UdtUchiwakeSearchRet sRet = new UdtUchiwakeSearchRet();

                        if (propertyPath == CommonUtility.GetPropertyName(() => sRet.MOTO_TEI_KBN))
                        {
                            // Only the MOTO_TEI_KBN column gets the read-only combo, which shows a
                            // name for the stored code.
                            spread.Columns[i].CellType = konteifugoCelltype;
                        }
                        else if (propertyPath == CommonUtility.GetPropertyName(() => sRet.TANI_NM)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.KIGO_NM)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_SHIWAKE_1)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_SHIWAKE_2)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE1_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE2_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE3_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE4_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE5_TXT))
                        {
                            // The listed single-line fields become read-only text. Columns not
                            // named in any branch keep the grid's default cell type.
                            spread.Columns[i].CellType = ReadOnlyTextCellType;
                        }
                        else if (propertyPath == CommonUtility.GetPropertyName(() => sRet.TEKIYO_NM)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_BIKO)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_NM)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_COMMENT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.UCHIWAKE_COMMENT_2))
                        {
                            spread.Columns[i].CellType = ReadOnlyMultiLineTextCellType;
                        }
                    }
                    else
                    {
                        // The meisai branch makes the same choices as the uchiwake branch. It uses
                        // MEISAI_-prefixed fields and also marks BUI_CD, MEISHO_CD and TEKIYO_CD
                        // as read-only single-line text.
                        UdtMeisaiSearchRet sRet = new UdtMeisaiSearchRet();

                        if (propertyPath == CommonUtility.GetPropertyName(() => sRet.MOTO_TEI_KBN))
                        {
                            spread.Columns[i].CellType = konteifugoCelltype;
                        }
                        else if (propertyPath == CommonUtility.GetPropertyName(() => sRet.TANI_NM)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.KIGO_NM)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.MEISAI_SHIWAKE_1)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.MEISAI_SHIWAKE_2)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE1_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE2_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE3_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE4_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.USER_CODE5_TXT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.BUI_CD)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.MEISHO_CD)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.TEKIYO_CD))
                        {
                            spread.Columns[i].CellType = ReadOnlyTextCellType;
                        }
                        else if (propertyPath == CommonUtility.GetPropertyName(() => sRet.TEKIYO_NM)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.MEISAI_BIKO)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.MEISAI_NM)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.MEISAI_COMMENT)
                             || propertyPath == CommonUtility.GetPropertyName(() => sRet.MEISAI_COMMENT_2))
                        {
                            // The long text fields of the meisai grid get the multi-line read-only
                            // type, so line breaks in the data are shown.
                            spread.Columns[i].CellType = ReadOnlyMultiLineTextCellType;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// スプレッドに表示するすべての行の列情報を作成する
        /// </summary>
        /// <param name="spread">表示する列情報を作らせようとしているスプレッド</param>
        /// <returns></returns>
        private IList<typeSpreadInfo> createSpreadInfoListAll(KSpreadGrid spread)
        {
            // Copies the entries from setSpreadInfoListAll, in order, into a new list. The caller
            // gets its own list instead of the one setSpreadInfoListAll returned.
            List<typeSpreadInfo> retList = new List<typeSpreadInfo>();
            //スプレットに表示する格好設定
            IList<typeSpreadInfo> list = new List<typeSpreadInfo>();
            list = setSpreadInfoListAll(spread);
            retList.AddRange(list);

            return retList;
        }

        #endregion
    }
}
