/*
 * Event handlers for the detail search window, which is opened only through Show(int) because the
 * parameterless Show and ShowDialog are hidden and marked as compile errors. Most action buttons
 * first store a search kind in meisaiIkatsuKbn, sometimes after an input check, and then forward
 * their event to SearchButton_Click. Tab selection calls a setup method for the chosen tab. That
 * method switches panel visibility, sizes the condition row and the window, and records tabMode,
 * which the expand and collapse handlers then read to pick their sizes. Changes to conditions,
 * tabs, the reference project or fusen colours set JokenChangeFlg, and closing the window empties
 * both result grids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using System.Net.Http;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : K_ESCOMPASS_CLIENT.Model.E000_MitWindow
    {
        #region View操作系
        #region 操作実行

        #region ウィンドウ表示
        /// <summary>
        /// このウィンドウをshowメソッドで使用する事はできません。
        /// </summary>

        [Obsolete("", true)]
        new public void Show()
        {
            // Because of Obsolete with error set to true, any call to the parameterless Show on
            // this type fails to compile; `new` only hides the base method, so a call through a
            // base-class reference still reaches the base Show.
            return;
        }

        /// <summary>
        /// このウィンドウをshowダイアログメソッドで使用する事はできません。
        /// </summary>
        [Obsolete("", true)]
        new public Nullable<bool> ShowDialog()
        {
            // Hidden the same way as Show; if it is reached, it returns false without displaying
            // anything.
            return false;
        }

        /// <summary>
        /// タブ区分に応じた、ウィンドウを表示します
        /// </summary>
        /// <param name="TabKbn"></param>
        public async void Show(int TabKbn)
        {
            // Show is async void, so the caller cannot await it and gets control back at the first
            // incomplete await inside firstShow; exceptions from firstShow go to the dispatcher,
            // not to the caller.
            await firstShow(TabKbn);
        }

        #endregion
        #region 条件を検索する-キックボタン
        #endregion

        #region すべて検索
        #endregion

        #region 地簡C→金抜く
        #endregion

        #region すべて地簡C
        #endregion

        #region 絞込みする-キックボタン
        #endregion

        #region 同一を切替える場合
        /// <summary>
        /// 同一を切替える場合
        /// CustormControlに入力値がなく、
        /// 同一チェックが入っている場合
        /// チェックを外す処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkButton_Click(object sender, RoutedEventArgs e)
        {
            // Sets the search kind to TANKA_SELECT before handing off. Only sender and e are
            // forwarded, so the kind has to be in the field when SearchButton_Click runs.
            meisaiIkatsuKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.TANKA_SELECT;
            SearchButton_Click(sender, e);
        }
        #endregion

        #region 単価一括
        /// <summary>
        /// 単価一括
        /// 単価一括のウィンドウイベント
        /// 検索条件パネルに入力された値を元に
        /// 明細単位数量情報単価一括ウィンドウを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTankaToitsu_Click(object sender, RoutedEventArgs e)
        {
            //検索条件部品に画面．現在の物件Noを設定する。
            ikatsuSearchJyoken.UchiMeiTankaJoken.BUKEN_NO = MitPanel.BukenInfo.BUKEN_NO;
            // The BUKEN_NO assignment just above replaces any reference project stored by
            // sanshoBukenSelect_Click, so this search always uses the window's current project.
            meisaiIkatsuKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.TANKA_TOITSU;
            SearchButton_Click(sender, e);

        }
        #endregion

        #region 単価入力補助
        /// <summary>
        /// 単価入力補助
        /// 単価入力補助のウィンドウイベント
        /// 検索条件パネルに入力された値を元に
        /// 明細単位数量情報単価入力補助ウィンドウを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTankaJidoSet_Click(object sender, RoutedEventArgs e)
        {
            // Only null is rejected. In this file, BUKEN_NO is filled by sanshoBukenSelect_Click
            // or btnTankaToitsu_Click. An empty string would pass this check.
            if (ikatsuSearchJyoken.UchiMeiTankaJoken.BUKEN_NO == null)
            {
                //メッセージ「{0}を指定して下さい。」
                MessageBox.Show(string.Format(Message.IE015_006, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
                // On this path meisaiIkatsuKbn keeps its previous value and no search is started.
                return;
            }
            meisaiIkatsuKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.TANKA_JIDO_SET;
            SearchButton_Click(sender, e);

        }
        #endregion

        #region 付箋一括照会
        /// <summary>
        /// 付箋一括照会-キックボタン
        /// 付箋一括照会のウィンドウイベント
        /// 検索条件パネルに入力された値を元に
        /// 付箋一括照会ウィンドウを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fusenAllSearch_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a bool?, and `== false` is true only for an actual false. An
            // indeterminate (null) box therefore counts as selected: with comment1 null and
            // comment2 false, the condition is false and the search goes ahead.
            if (comment1.IsChecked == false && comment2.IsChecked == false)
            {
                // Both boxes are unchecked, so the message is shown and the search kind stays as
                // it was.
                MessageBox.Show(Message.IE015_003, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            meisaiIkatsuKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.FUSEN_ALL_SEARCH;
            SearchButton_Click(sender, e);
        }
        #endregion

        #region 付箋設定
        /// <summary>
        /// 付箋設定-キックボタン
        /// 付箋設定のウィンドウイベント
        /// 検索条件パネルに入力された値を元に
        /// 付箋設定ウィンドウを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fusenSearch_Click(object sender, RoutedEventArgs e)
        {
            // Same fusen checkbox rule as fusenAllSearch_Click; only the search kind set
            // afterwards is different.
            if (comment1.IsChecked == false && comment2.IsChecked == false)
            {
                MessageBox.Show(Message.IE015_003, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            meisaiIkatsuKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.FUSEN_SEARCH;
            SearchButton_Click(sender, e);
        }

        #endregion

        #region データ差分チェック-比較する
        /// <summary>
        /// データ差分チェック-比較する
        /// データ差分チェックのウィンドウイベント
        /// 検索条件パネルに入力された値を元に
        /// データ差分チェックウィンドウを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hikakuCheck(object sender, RoutedEventArgs e)
        {
            // The data-difference check runs no input validation before it sets its kind and
            // searches.
            meisaiIkatsuKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.DATA_SABUN_CHECK;
            SearchButton_Click(sender, e);
        }
        #endregion

        #region 参照物件選択
        /// <summary>
        /// 参照物件選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sanshoBukenSelect_Click(object sender, RoutedEventArgs e)
        {
            // Opens the project selection window in SELECT mode as a modal dialog.
            C010_010_ProjectBuken C010_010 = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT, false);
            // ShowDialog returns bool?, so comparing with true treats both false and null as
            // cancel, and the stored conditions stay unchanged.
            if (C010_010.ShowDialog() == true)
            {
                //参照物件Noを検索条件一括のに設定
                ikatsuSearchJyoken.UchiMeiTankaJoken.BUKEN_NO = C010_010.BukenInf.BUKEN_NO;
                //物件名を検索条件一括のに設定
                bukenNM.Text = C010_010.BukenInf.BUKEN_NM_1 + C010_010.BukenInf.BUKEN_NM_2;

                // The project number and the displayed name were both replaced, so the conditions
                // are marked as changed.
                JokenChangeFlg = true;
            }
        }
        #endregion

        #region 検索条件部設定
        #region タブ切替え
        /// <summary>
        /// 内訳明細検索ウィンドウのタブ変更時のイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // These are separate ifs, not an else-if chain, so every tab that reports as selected
            // gets its setup run, in the order written.
            if (searchTab.IsSelected != false)
            {
                confKensakuTab();
            }
            if (chikanTab.IsSelected != false)
            {
                confChikanTab();
            }
            if (shiborikomiTab.IsSelected != false)
            {
                confShiborikomiTab();
            }
            if (dataSabunCheckTab.IsSelected != false)
            {
                confDataSabunCheckTab();
            }
            // The tanka toitsu, tanka jido set and fusen kensaku tabs share a single layout.
            if (tankaToitsuTab.IsSelected != false || tankaJidoSetTab.IsSelected != false || fusenKensakuTab.IsSelected != false)
            {
                confIkatsuTab();
            }
            // Set unconditionally, so switching tabs counts as a condition change even when the
            // setup method returned early because the mode had not changed.
            JokenChangeFlg = true;
        }

        /// <summary>
        /// 検索タブに設定する処理
        /// </summary>
        private void confKensakuTab()
        {
            // When the window is already in SEARCH mode, returning here keeps the layout and
            // tabMouseDownFlg from being reset again.
            if (tabMode == MODE.SEARCH)
            {
                return;
            }

            //タブ遷移位置(先頭ページに戻る)
            tabMouseDownFlg = true;

            //表示タブ設定
            kensaku.Visibility = Visibility.Visible;

            //非表示タブ設定
            chikan.Visibility = Visibility.Collapsed;
            // Only the condition panels are switched here; the result panels keep their current
            // visibility on this path, unlike on the shiborikomi, data-difference and ikatsu
            // paths.
            shiborikomi.Visibility = Visibility.Collapsed;

            // Row heights are set for the mode first; the window height then comes from the mode,
            // the expander state and the current grid row count.
            setHeightSize(MODE.SEARCH);

            //ウィンドウサイズの処理
            //画面高さの取得
            setWindowHeight(MODE.SEARCH, shosaiHyoji.IsExpanded, getCurrentGridRowCount());

            //状態表示部分の高さをセル一つ分増やす
            spRowDefinition.Height = new GridLength(1, GridUnitType.Star);

            //モードを現在のモードにセットする。
            tabMode = MODE.SEARCH;
        }

        /// <summary>
        /// 地簡検索タブに設定する処理
        /// </summary>
        private void confChikanTab()
        {
            //画面モードが、地簡検索の場合処理しない。
            if (tabMode == MODE.CHIKAN)
            {
                // Same early return as confKensakuTab, applied to CHIKAN mode.
                return;
            }

            //タブ遷移位置(先頭ページに戻る)
            tabMouseDownFlg = true;

            //表示タブ設定
            chikan.Visibility = Visibility.Visible;

            //非表示タブ設定
            kensaku.Visibility = Visibility.Collapsed;
            // The character-condition area and the input area depend on the expander: expanded
            // gives 2* and 120 px, collapsed gives 0 px and 80 px. The expand and collapse
            // handlers use the same values.
            shiborikomi.Visibility = Visibility.Collapsed;

            //地簡検索での上限が小さくて見えない対応
            if (shosaiHyoji.IsExpanded)
            {
                //文字条件部分の高さを上部分に伸ばす
                chikanMojiJokenArea.Height = new GridLength(2, GridUnitType.Star);

                //入力部分の高さをctrl一段分減らす
                chikanInputArea.Height = new GridLength(120, GridUnitType.Pixel);
            }
            else
            {
                //文字条件部分の高さを上部分0行に落とす
                chikanMojiJokenArea.Height = new GridLength(0, GridUnitType.Pixel);

                //入力部分の高さをctrl一段分減らす
                chikanInputArea.Height = new GridLength(80, GridUnitType.Pixel);
            }

            //ウィンドウサイズの処理
            setHeightSize(MODE.CHIKAN);
            // The window height is derived the same way as for the search tab, but from CHIKAN
            // mode.
            setWindowHeight(MODE.CHIKAN, shosaiHyoji.IsExpanded, getCurrentGridRowCount());

            //状態表示部分の高さをセル一つ分増やす
            spRowDefinition.Height = new GridLength(1, GridUnitType.Star);

            //モードを現在のモードにセットする。
            tabMode = MODE.CHIKAN;
        }

        /// <summary>
        /// 絞込みタブに設定する処理
        /// </summary>
        private void confShiborikomiTab()
        {
            //画面モードが、絞込みの場合処理しない。
            if (tabMode == MODE.SHIBORIKOMI)
            {
                // Same early return, applied to SHIBORIKOMI mode.
                return;
            }

            //タブ遷移位置(先頭ページに戻る)
            tabMouseDownFlg = true;

            //表示タブ設定
            shiborikomi.Visibility = Visibility.Visible;

            //非表示タブ設定
            kensaku.Visibility = Visibility.Collapsed;
            chikan.Visibility = Visibility.Collapsed;
            searchResultUchiwake.Visibility = Visibility.Collapsed;
            // The sizes below are fixed. Expanded gives a condition row of 575 and a window of
            // 639; collapsed gives 150 and 214. In both cases the window is the condition row plus
            // 64.
            searchResultMeisai.Visibility = Visibility.Collapsed;

            //詳細設定が展開されている場合は入力部分の高さを拡張する
            sRow.Height = new GridLength(shosaiHyoji.IsExpanded ? 575 : 150);

            //詳細設定が展開されている場合はウィンドウの高さを拡張する
            setWindowHeight(shosaiHyoji.IsExpanded ? 639 : 214);

            //状態表示部分の高さをセル一つ分増やす
            spRowDefinition.Height = new GridLength(1, GridUnitType.Star);

            //モードを現在のモードにセットする。
            tabMode = MODE.SHIBORIKOMI;
        }

        /// <summary>
        /// データ差分チェックタブに設定する処理
        /// </summary>
        private void confDataSabunCheckTab()
        {
            //非表示タブ設定
            kensaku.Visibility = Visibility.Collapsed;
            // There is no early return on this path, so every selection runs the full layout
            // again.
            chikan.Visibility = Visibility.Collapsed;
            shiborikomi.Visibility = Visibility.Collapsed;
            searchResultUchiwake.Visibility = Visibility.Collapsed;
            searchResultMeisai.Visibility = Visibility.Collapsed;

            // Uses the fixed DS_CHECK constants and sets tabMode to IKATSU. No case in the expand
            // and collapse switches matches that mode, so the expander changes no sizes on this
            // tab.
            sRow.Height = new GridLength(DS_CHECK_JOKEN_HEIGHT);

            setWindowHeight(DS_CHECK_TAB_HEIGHT);

            //状態表示部分の高さをセル一つ分増やす
            spRowDefinition.Height = new GridLength(1, GridUnitType.Star);

            //モードに一括タブを設定
            tabMode = MODE.IKATSU;

            // SystemType 0 makes row 6 Auto and hides doitsuKikakuBugakariDifference; any other
            // value makes the row star-sized and shows it. Indexing RowDefinitions[6] requires
            // dataCheckGrid to have at least seven rows.
            if (((App)Application.Current).SystemType == 0)
            {
                dataCheckGrid.RowDefinitions[6].Height = GridLength.Auto;
                doitsuKikakuBugakariDifference.Visibility = Visibility.Collapsed;
            }
            else
            {
                dataCheckGrid.RowDefinitions[6].Height = new GridLength(1, GridUnitType.Star);
                doitsuKikakuBugakariDifference.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 単価一括/単価入力補助/付箋検索(一括)タブに設定する処理
        /// </summary>
        private void confIkatsuTab()
        {
            //非表示タブ設定
            kensaku.Visibility = Visibility.Collapsed;
            // Hides the condition and result panels just as the data-difference tab does, but
            // without the system-type row handling.
            chikan.Visibility = Visibility.Collapsed;
            shiborikomi.Visibility = Visibility.Collapsed;

            searchResultUchiwake.Visibility = Visibility.Collapsed;
            searchResultMeisai.Visibility = Visibility.Collapsed;

            // The condition row takes the remaining space, and the status row is set to 0 height,
            // which hides the status area on these tabs.
            sRow.Height = new GridLength(1, GridUnitType.Star);
            setWindowHeight(IKATSU_TAB_HEIGHT);

            //状態表示部分の高さを０にする
            spRowDefinition.Height = new GridLength(0);

            //モードに一括タブを設定
            tabMode = MODE.IKATSU;
        }
        #endregion

        #region 詳細設定タブ部分
        /// <summary>
        /// 展開ボタン押下時に表示制御を実施する
        /// 各モード毎に個別処理を実施する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void shosai_Expanded(object sender, RoutedEventArgs e)
        {
            // タブ毎に【詳細設定】の展開状況に応じたサイズを設定する。
            switch (tabMode)
            {
                // 検索タブ
                case MODE.SEARCH:
                    // 【検索タブのオブジェクト（展開分）】を表示する
                    setExtendedConditionVisibility(true);

                    // 入力項目の高さを元に戻す
                    sRow.Height = new GridLength(575);

                    // ウィンドウの高さを再設定
                    setWindowHeight(tabMode, true, getCurrentGridRowCount());
                    // SEARCH: shows the extended conditions, sets the condition row to 575, and
                    // recalculates the window height for the expanded state from the grid row
                    // count.
                    break;

                // 地簡箇所C置換タブ
                case MODE.CHIKAN:
                    // 【地簡検索タブのオブジェクト（展開分）】を表示する
                    setExtendedConditionVisibility(true);

                    // 入力項目の高さを元に戻す
                    sRow.Height = new GridLength(CHIKAN_JOKEN_HEIGHT_T);

                    // ウィンドウの高さを再設定
                    setWindowHeight(tabMode, true, getCurrentGridRowCount());

                    // 入力項目の高さを元に戻す（二段表示をさせる場合）
                    chikanMojiJokenArea.Height = new GridLength(2, GridUnitType.Star);

                    // 入力部分の高さをctrl一段分の高さに戻す
                    chikanInputArea.Height = new GridLength(120, GridUnitType.Pixel);

                    // CHIKAN: restores the two-tier character area (2*) and the 120 px input area,
                    // the same values confChikanTab applies when the expander is open.
                    break;

                // 絞込みタブ
                case MODE.SHIBORIKOMI:
                    // 【絞込みタブのオブジェクト（展開分）】を表示する
                    setExtendedConditionVisibility(true);

                    // 入力項目の高さを元に戻す
                    sRow.Height = new GridLength(575);

                    // ウィンドウの高さを再設定
                    setWindowHeight(639);
                    // SHIBORIKOMI uses the same fixed 575 and 639 as confShiborikomiTab. tabMode
                    // IKATSU matches no case, so expanding changes nothing there.
                    break;
            }
        }

        /// <summary>
        /// 折りたたみボタン押下時に表示制御を実施する
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shosai_Collapsed(object sender, RoutedEventArgs e)
        {
            // タブ毎に【詳細設定】の展開状況に応じたサイズを設定する。
            switch (tabMode)
            {
                // 検索タブ
                case MODE.SEARCH:
                    // 【検索タブのオブジェクト（展開分）】を非表示にする
                    setExtendedConditionVisibility(false);

                    // 入力項目の高さを元に戻す
                    sRow.Height = new GridLength(150);

                    // ウィンドウの高さを再設定
                    setWindowHeight(tabMode, false, getCurrentGridRowCount());
                    // SEARCH: hides the extended conditions, shrinks the condition row to 150, and
                    // recalculates the window height for the collapsed state.
                    break;

                // 地簡箇所C置換タブ
                case MODE.CHIKAN:
                    // 【地簡検索タブのオブジェクト（展開分）】を非表示にする
                    setExtendedConditionVisibility(false);

                    // 入力項目の高さを元に戻す
                    sRow.Height = new GridLength(150);

                    // ウィンドウの高さを再設定
                    setWindowHeight(tabMode, false, getCurrentGridRowCount());

                    // 入力項目の高さを元に戻す（一段表示をさせる場合）
                    chikanMojiJokenArea.Height = new GridLength(0, GridUnitType.Pixel);

                    // 入力部分の高さをctrl一段分戻す
                    chikanInputArea.Height = new GridLength(80, GridUnitType.Pixel);

                    // CHIKAN: drops the character area to 0 px and the input area to 80 px,
                    // matching confChikanTab's collapsed values.
                    break;

                // 絞込みタブ
                case MODE.SHIBORIKOMI:
                    // 【絞込みタブのオブジェクト（展開分）】を非表示にする
                    setExtendedConditionVisibility(false);

                    // 入力項目の高さを元に戻す
                    sRow.Height = new GridLength(150);

                    // ウィンドウの高さを再設定
                    setWindowHeight(214);
                    // SHIBORIKOMI: 150 and 214, the collapsed pair from confShiborikomiTab.
                    break;
            }
        }
        #endregion

        #region イベント発動系

        /// <summary>
        /// 検索タブの開始日付変更時に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fromDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each tab has its own date picker and time box pair, and setDate is called with the
            // pair that belongs to the control that raised the event.
            setDate(fromDate, fromTime);
        }

        /// <summary>
        /// 検索タブの終了日付変更時に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void endDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            setDate(endDate, endTime);
        }

        /// <summary>
        /// 検索タブの開始時刻からフォーカスが外れた場合に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fromTime_LostFocus(object sender, RoutedEventArgs e)
        {
            // The time box updates on LostFocus rather than on every keystroke, so a partly typed
            // time is only passed to setDate once focus leaves the box.
            setDate(fromDate, fromTime);
        }

        /// <summary>
        /// 検索タブの終了時刻からフォーカスが外れた場合に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void endTime_LostFocus(object sender, RoutedEventArgs e)
        {
            setDate(endDate, endTime);
        }

        /// <summary>
        /// 地簡検索タブの開始日付変更時に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fromDateC_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pairing as on the search tab, but with the C controls of the chikan tab.
            setDate(fromDateC, fromTimeC);
        }

        /// <summary>
        /// 地簡検索タブの終了日付変更時に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void endDateC_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            setDate(endDateC, endTimeC);
        }

        /// <summary>
        /// 地簡検索タブの開始時刻からフォーカスが外れた場合に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fromTimeC_LostFocus(object sender, RoutedEventArgs e)
        {
            setDate(fromDateC, fromTimeC);
        }

        /// <summary>
        /// 地簡検索タブの終了時刻からフォーカスが外れた場合に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void endTimeC_LostFocus(object sender, RoutedEventArgs e)
        {
            setDate(endDateC, endTimeC);
        }

        /// <summary>
        /// 絞込みタブの開始日付変更時に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fromDateS_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pairing, with the S controls of the shiborikomi tab.
            setDate(fromDateS, fromTimeS);
        }

        /// <summary>
        /// 絞込みタブの終了日付変更時に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void endDateS_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            setDate(endDateS, endTimeS);
        }

        /// <summary>
        /// 絞込みタブの開始時刻からフォーカスが外れた場合に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fromTimeS_LostFocus(object sender, RoutedEventArgs e)
        {
            setDate(fromDateS, fromTimeS);
        }

        /// <summary>
        /// 絞込みタブの終了時刻からフォーカスが外れた場合に日時を設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void endTimeS_LostFocus(object sender, RoutedEventArgs e)
        {
            setDate(endDateS, endTimeS);
        }

        /// <summary>
        /// 全て欄にチェックが入った場合
        /// 英字・数字・かな・記号のチェックを入れる処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allC_Checked(object sender, RoutedEventArgs e)
        {
            // Checking "all" sets the four character-class boxes to checked without reading their
            // previous state.
            eijiC.IsChecked = true;
            sujiC.IsChecked = true;
            kanaC.IsChecked = true;
            kigoC.IsChecked = true;
        }

        /// <summary>
        /// 地簡箇所Cのチェック欄にチェックが入った場合
        /// 地簡方法のチェックを外す処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chikanCheck_Checked(object sender, RoutedEventArgs e)
        {
            // The update is skipped while chikanMojiJoken is null, which can happen if the event
            // is raised before that named element exists.
            if (chikanMojiJoken != null)
            {
                // The chikan-C check and the chikan-method check exclude each other: checking this
                // one clears the method check and disables its list and the simple-chikan control.
                chikanHohoCheck.IsChecked = false;
                chikanHohoList.IsEnabled = false;
                kaniChikan.IsEnabled = false;
            }
        }

        /// <summary>
        /// 地簡方法のチェック欄にチェックが入った場合
        /// 地簡箇所Cのチェックを外す処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mojiJyokenCheck_Checked(object sender, RoutedEventArgs e)
        {
            // The reverse of chikanCheck_Checked. There is no null guard here, so chikanCheck,
            // chikanHohoList and kaniChikan must already exist when this event is raised.
            chikanCheck.IsChecked = false;
            chikanHohoList.IsEnabled = true;
            kaniChikan.IsEnabled = true;
        }

        #endregion
        #endregion



        #region 明細検索閉じる
        /// <summary>
        /// 内訳明細検索ウィンドウを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Close raises the window's cancelable Closing event before the window closes.
            this.Close();
        }
        #endregion
        #region ウィンドウクローズ
        /// <summary>
        /// 内訳明細検索ウィンドウがクローズされた場合に
        /// 検索条件、検索結果をクリアして
        /// データグリッドの参照を破棄します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void E000_MitWindow_Closing(object sender, CancelEventArgs e)
        {
            //初期化
            ((GcSpreadGrid)uchiwakeData).ItemsSource = null;
            // Setting each grid's ItemsSource to null drops its rows, and the result panels are
            // hidden so a reopened window starts without results.
            searchResultUchiwake.Visibility = Visibility.Collapsed;
            ((GcSpreadGrid)meisaiData).ItemsSource = null;
            searchResultMeisai.Visibility = Visibility.Collapsed;
            // The details expander is reset so the next display starts collapsed.
            shosaiHyoji.IsExpanded = false;

            //画面閉じるとき
            if (MitWinCloseFlg)
            {
                //キーバインドをクリア
                uchiwakeData.InputBindings.Clear();
                // Key bindings are removed only when MitWinCloseFlg is set. Afterwards, when the
                // option code matches the automatic-tanka setting, the tanka-setting submenu on
                // the main panel's window is enabled.
                meisaiData.InputBindings.Clear();
            }

            //自動単価設定サブメニューの使用可否チェック
            if (((App)Application.Current).OptionCode
                == ClientConstant.OPT_CODE._010_SET_JIDO_TANKA_ZIDOUTANKASETTEI)
            {
                //使用可能とする
                mPanel.Win.comTankaSetDisp.IsEnabled = true;
            }
        }
        #endregion


        #region 付箋ボタン押下
        /// <summary>
        /// 付箋色情報を更新します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fusen_Click(object sender, RoutedEventArgs e)
        {
            UdtCommentColor target = new UdtCommentColor();
            KColorDialog kColor = new KColorDialog();
            // KColorDialog returns a Windows Forms DialogResult; any result other than OK leaves
            // every colour unchanged.
            System.Windows.Forms.DialogResult dglg = kColor.ShowDialog();
            if (dglg != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The sender is compared with fusen1 through fusen12 in order, and a match selects the
            // UdtCommentColor bound to the corresponding swatch. A sender that matches none of
            // them returns even though a colour was picked.
            if (sender.Equals(fusen1))
            {
                // The cast throws InvalidCastException if the swatch's DataContext is not a
                // UdtCommentColor.
                target = (UdtCommentColor)fusen1Color.DataContext;
            }
            else
            if (sender.Equals(fusen2))
            {
                target = (UdtCommentColor)fusen2Color.DataContext;

            }
            else
            if (sender.Equals(fusen3))
            {
                target = (UdtCommentColor)fusen3Color.DataContext;
            }
            else
            if (sender.Equals(fusen4))
            {
                target = (UdtCommentColor)fusen4Color.DataContext;
            }
            else
            if (sender.Equals(fusen5))
            {
                target = (UdtCommentColor)fusen5Color.DataContext;
            }
            else
            if (sender.Equals(fusen6))
            {
                target = (UdtCommentColor)fusen6Color.DataContext;
            }
            else
            if (sender.Equals(fusen7))
            {
                target = (UdtCommentColor)fusen7Color.DataContext;
            }
            else
            if (sender.Equals(fusen8))
            {
                target = (UdtCommentColor)fusen8Color.DataContext;
            }
            else
            if (sender.Equals(fusen9))
            {
                target = (UdtCommentColor)fusen9Color.DataContext;
            }
            else
            if (sender.Equals(fusen10))
            {
                target = (UdtCommentColor)fusen10Color.DataContext;
            }
            else
            if (sender.Equals(fusen11))
            {
                target = (UdtCommentColor)fusen11Color.DataContext;
            }
            else
            if (sender.Equals(fusen12))
            {
                target = (UdtCommentColor)fusen12Color.DataContext;
            }
            else
            {
                return;
            }

            // Writes the chosen ARGB value into the bound object itself, so anything holding the
            // same instance sees the new colour.
            target.COMMENT_COLOR = kColor.ColorARGB;

            // 画面条件クリアダイアログ表示有無の設定（条件変更有り）
            JokenChangeFlg = true;

        }
        #endregion

        #region 付箋設定ボタン押下

        #endregion
        #endregion
        #endregion


    }
}
