/*
 * Sets up and shows the detail-line search window for the current estimate, working through the
 * shared MitPanel. firstShow does one-time setup guarded by MitWinFirstFlg: it loads the code
 * tables, fills the kamoku, saimoku, seko and yoto combo boxes, and applies option-specific
 * defaults for the original-estimate selectors. On every call it then shows the active record,
 * redraws both spreads and picks the tab, panel and window height from TabKbn. bunpu_show reuses
 * firstShow for the narrowing-with-unit-price mode, ticks every field checkbox, runs a search and
 * hides the window. reLoad re-applies the search settings after the print screen and hands the
 * next match to the panel, fetching data again only when a condition changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using GridLength = System.Windows.GridLength;
using K_ESCOMPASS_CLIENT.Model;

// screen_id: E015_010

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 内訳明細検索画面の機能を表します
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region 初期表示
        /// <summary>
        /// 内訳明細検索画面の初期表示を行います。
        /// </summary>
        /// <param name="TabKbn">画面が開いた時に表示させるタブの番号</param>
        /// <returns>初期表示に成功 true/失敗 false</returns>
        // screen_method_id: E015_010_BR001
        public async Task<bool> firstShow(int TabKbn)
        {
            // 見積情報の初期化処理
            if (!MitWinFirstFlg)
            {
                // The combo data comes from the shared code tables. If loading fails the user is told
                // and the screen is not initialised. MitWinFirstFlg stays false, so the next call
                // retries the whole setup.
                bool retField = await getHanyoNameListAsync();
                if (retField == false)
                {
                    MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Returning here skips everything below, including the spread refresh and the
                    // tab selection, so the window is left unchanged.
                    return false;
                }

                //科目一覧を内訳・明細に登録
                this.kamokuList1.ItemsSource = MitPanel.BukenInitData.KamokuList;
                // The same KamokuList instance is bound to all six combo boxes, so they share one
                // source collection.
                this.kamokuList2.ItemsSource = MitPanel.BukenInitData.KamokuList;
                this.kamokuList3.ItemsSource = MitPanel.BukenInitData.KamokuList;
                this.kamokuList4.ItemsSource = MitPanel.BukenInitData.KamokuList;
                this.kamokuList5.ItemsSource = MitPanel.BukenInitData.KamokuList;
                this.kamokuList6.ItemsSource = MitPanel.BukenInitData.KamokuList;

                //細目一覧を内訳・明細に登録
                this.saimokuList1.ItemsSource = MitPanel.BukenInitData.SaimokuList;
                this.saimokuList2.ItemsSource = MitPanel.BukenInitData.SaimokuList;
                this.saimokuList3.ItemsSource = MitPanel.BukenInitData.SaimokuList;
                this.saimokuList4.ItemsSource = MitPanel.BukenInitData.SaimokuList;
                this.saimokuList5.ItemsSource = MitPanel.BukenInitData.SaimokuList;
                this.saimokuList6.ItemsSource = MitPanel.BukenInitData.SaimokuList;

                // 施工区分取得
                var sekoInfList = MitPanel.BukenInitData.SekoList;

                // Rows are ordered by DISP_NO and cut down to code and name, so rows that differ
                // only in other columns become equal.
                var sekoList = from a in sekoInfList
                               orderby a.DISP_NO
                               select new { SEKO_CD = a.SEKO_CD, SEKO_NM = a.SEKO_NM };
                // Distinct on an anonymous type compares all its properties by value, so two rows
                // with the same SEKO_CD and SEKO_NM give one entry; ToArray evaluates the query
                // once here.
                sekoList = sekoList.Distinct().ToArray();

                var sekoListall = from a in sekoList
                                  select new UdtReadSekoListRet()
                                  {
                                      SEKO_CD = a.SEKO_CD,
                                      SEKO_NM = a.SEKO_NM
                                  };
                
                // The pairs become UdtReadSekoListRet objects, and the list is materialised so all
                // three combo boxes below bind to the same list.
                List<UdtReadSekoListRet> seko = sekoListall.ToList();

                //施工区分一覧を内訳・明細に登録
                this.sekoSelect.ItemsSource = seko;
                // The one seko list is shared by the main, C and S selectors.
                this.sekoSelectC.ItemsSource = seko;
                this.sekoSelectS.ItemsSource = seko;


                // 用途区分取得
                var yotoInfList = MitPanel.BukenInitData.YotoList;

                var yotoList = from a in yotoInfList
                               orderby a.DISP_NO
                               select new { YOTO_CD = a.YOTO_CD, YOTO_NM = a.YOTO_NM };
                // As with seko, yoto rows that share YOTO_CD and YOTO_NM collapse into one entry.
                yotoList = yotoList.Distinct().ToArray();

                var yotoListall = from a in yotoList
                                  select new UdtReadYotoListRet()
                                  {
                                      YOTO_CD = a.YOTO_CD,
                                      YOTO_NM = a.YOTO_NM
                                  };

                List<UdtReadYotoListRet> yoto = yotoListall.ToList();

                //用途区分一覧を内訳・明細に登録
                this.yotoSelect.ItemsSource = yoto;
                // The one yoto list is shared by the main, C and S selectors.
                this.yotoSelectC.ItemsSource = yoto;
                this.yotoSelectS.ItemsSource = yoto;



                //コンボボックスの初期値
                //MLXの場合見積原本の初期値は2:元見積(予定)
                if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.ZALROREL)
                {

                    // The change handler is called directly with null sender and args, so whatever
                    // it does for the new value happens now rather than waiting for a UI event.
                    motoTei.SelectedValue = 2;
                    motoTei_SelectionChanged(null, null);
                    tabukenMotoTei.SelectedValue = 2;
                }
                //FJTの場合見積原本の初期値は1:受取(予定)
                else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
                {
                    // For this option the default is applied only when IsTeiBuken_DALRIVO accepts
                    // the current estimate code; otherwise both selectors keep their XAML
                    // defaults.
                    DALRIVO_common FJTREAD = new DALRIVO_common();
                    if (FJTREAD.IsTeiBuken_DALRIVO(this.mPanel.BukenInfo.MITSUMORICODE_TXT))
                    {
                        tabukenMotoTei.SelectedValue = 1;
                        // The order differs from the branch above: tabukenMotoTei is set first,
                        // then motoTei and its handler.
                        motoTei.SelectedValue = 1;
                        motoTei_SelectionChanged(null, null);
                    }

                }
                

                // Setup height for the results row; most tab cases below set it again.
                this.sRow.Height = new GridLength(150);
            }

            // 選択中のレコードを取り出す
            object ActiveRec = MitPanel.GetActiveRecord();

            // 選択行表示
            ChangeMitsumoriData(ActiveRec);

            // データをSpreadに表示(再取得しない)
            refreshSpreadAll(uchiwakeData);
            // These steps run on every call, not only the first, so reopening the window shows the
            // currently active record and the held uchiwake and meisai data.
            refreshSpreadAll(meisaiData);

            // The flag is set only after setup has succeeded, before the tab switch, so later
            // calls skip straight to the refresh.
            MitWinFirstFlg = true;

            // 見積通常画面ボタンが押された場合の再表示向け
            ShowMitWindow(this);


            //タブ表示を設定する
            setExtendedConditionVisibility(false);
            // All three panels are collapsed first, so the switch below shows at most one of them.
            kensaku.Visibility = Visibility.Collapsed;
            chikan.Visibility = Visibility.Collapsed;
            shiborikomi.Visibility = Visibility.Collapsed;
            // tankaDispMode starts at SEARCH; only the SHIBORIKOMI_TANKA case changes it.
            tankaDispMode = MODE.SEARCH;

            // TabKbn is matched against tabIndex values, an OPEN_TYPE value and the literal 4, and
            // any other value falls to the default search tab.
            switch (TabKbn)
            {
                case ((int)tabIndex.UchiwakeKensaku):
                    tab.SelectedIndex = (int)(tabIndex.UchiwakeKensaku);
                    this.kensaku.Visibility = Visibility.Visible;
                    this.tabMode = MODE.SEARCH;

                    //コントロールの表示行設定/高さ設定
                    this.sRow.Height = new GridLength(150);

                    setWindowHeight(tabMode, false, 0);
                    break;
                case ((int)tabIndex.UchiwakeChikan):
                    tab.SelectedIndex = (int)(tabIndex.UchiwakeChikan);
                    this.chikan.Visibility = Visibility.Visible;
                    this.tabMode = MODE.CHIKAN;

                    //コントロールの表示行設定/高さ設定
                    this.sRow.Height = new GridLength(150);

                    setWindowHeight(tabMode, false, 0);
                    break;
                case ((int)tabIndex.ShiborikomiKensaku):
                    tab.SelectedIndex = (int)(tabIndex.ShiborikomiKensaku);
                    this.shiborikomi.Visibility = Visibility.Visible;
                    this.tabMode = MODE.SHIBORIKOMI;

                    //コントロールの表示行設定/高さ設定
                    this.sRow.Height = new GridLength(150);

                    // This tab uses the fixed-height overload instead of the mode-based one.
                    setWindowHeight(214);
                    break;
                // The row and window heights are not changed here; bunpu_show hides the window
                // after searching.
                case ((int)OPEN_TYPE.SHIBORIKOMI_TANKA):
                    tab.SelectedIndex = (int)(tabIndex.ShiborikomiKensaku);
                    this.shiborikomi.Visibility = Visibility.Visible;
                    this.tabMode = MODE.SHIBORIKOMI;
                    this.tankaDispMode = MODE.TANKADISP;
                    break;
                // Case 4 only selects tab index 3; it shows no panel and keeps tabMode unchanged.
                case 4:
                    tab.SelectedIndex = 3;
                    break;
                // Unknown values behave like UchiwakeKensaku, so the window always has a visible
                // tab.
                default://通常書式
                    tab.SelectedIndex = (int)(tabIndex.UchiwakeKensaku);
                    this.kensaku.Visibility = Visibility.Visible;
                    this.tabMode = MODE.SEARCH;

                    //コントロールの表示行設定/高さ設定
                    this.sRow.Height = new GridLength(150);

                    setWindowHeight(tabMode, false, 0);
                    break;
            }

            // Under the GC option, comTankaSetDisp on the parent panel's window is disabled each
            // time the window is shown.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GC)
            {
                this.mPanel.Win.comTankaSetDisp.IsEnabled = false;
            }

            // True is returned for every TabKbn once setup has succeeded.
            return true;

        }
        #endregion

        #region 画面表示
        /// <summary>
        /// 絞込み単価表示の場合、全項目を検索対象にして絞込み検索を行います
        /// </summary>
        /// <param name="TabKbn">初期表示するタブ</param>
        /// <returns></returns>
        // screen_method_id: E015_010_BR032
        public async Task<bool> bunpu_show(int TabKbn)
        {
            // Any other TabKbn does nothing and still returns true.
            if (TabKbn == (int)OPEN_TYPE.SHIBORIKOMI_TANKA)
            {
                // The result of firstShow is not checked, so the steps below also run when it
                // returns false.
                await firstShow(TabKbn);

                // Both search strings are cleared and every field checkbox is ticked, so the
                // search covers all fields with no text filter.
                this.kensakuMojiretsuS1.Text = null;
                this.kensakuMojiretsuS2.Text = null;
                this.meisai.IsChecked = true;
                this.nijiMeisaiS.IsChecked = true;
                this.buiS.IsChecked = true;
                this.meishoS.IsChecked = true;
                this.tekiyoS.IsChecked = true;
                this.suryoS.IsChecked = true;
                this.taniS.IsChecked = true;
                this.tankaS.IsChecked = true;
                this.kingakuS.IsChecked = true;
                this.bikoS.IsChecked = true;
                this.kigoS.IsChecked = true;
                this.makerS.IsChecked = true;
                this.uchiwakeComentS.IsChecked = true;
                this.meisaiComentS.IsChecked = true;
                this.uchiwakeShiwakeS.IsChecked = true;
                this.meisaiShiwakeS.IsChecked = true;
                this.userCodeS1.IsChecked = true;
                this.userCodeS2.IsChecked = true;
                this.userCodeS3.IsChecked = true;
                this.userCodeS4.IsChecked = true;
                this.userCodeS5.IsChecked = true;
                this.buiCodeS.IsChecked = true;
                this.meishoCodeS.IsChecked = true;
                this.tekiyoCodeS.IsChecked = true;
                // Sorting is enabled before the search runs.
                this.sortON_Flg = true; // ソート操作許容フラグON
                this.kensakuExecute();

                // Hidden keeps the window object and its search results alive, unlike closing it.
                this.Visibility = Visibility.Hidden;
            }

            return true;
        }
        #endregion

        #region 見積書印刷画面から移動してのリロード
        /// <summary>
        /// 見積書印刷画面から移動してのリロード
        /// </summary>
        /// <returns></returns>
        // screen_method_id: E015_010_BR044
        public async void reLoad()
        {

            // The mode goes back to SEARCH before the search and replace settings are rebuilt and
            // checked.
            myMode = MODE.SEARCH;

            setSearchMojiRetsu();
            setSearchReplace();

            // The matches are fetched again only after a condition changed (JokenChangeFlg); nextSearchUchiMei steps through them.
            if (await searchCheck(true) && (!JokenChangeFlg || await InitData() == true))
            {
                //見積内訳明細検索から検索の場合
                if (this.searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
                {
                    // nextSearchUchiMei returns object, and the cast is chosen by TAISHO_KAISO: 0
                    // means uchiwake results and any other value means meisai results, so the cast
                    // must match the data that was searched.
                    this.searchRetUchiwakeData = (UdtUchiwakeSearchRet)nextSearchUchiMei();
                    MitPanel.ShowSearchResult(this.searchRetUchiwakeData);

                }
                //見積明細検索から検索の場合
                else
                {
                    this.searchRetMeisaiData = (UdtMeisaiSearchRet)nextSearchUchiMei();
                    // The match is kept in searchRetMeisaiData as well as being shown, so later
                    // steps can use it.
                    await MitPanel.ShowSearchResult(this.searchRetMeisaiData);

                }
            }
        }
        #endregion
    }
}
