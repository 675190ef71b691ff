// Out of the build: E015_010_UchiwakeMeisaiKensaku members written for another framework (MitUIParts, MainWindow.nextBtn,
// getMitData/getJoken/searchExec/getSearchData, UMessage, CodeSetting, WebServiceUtility, screenScrapBiz/CommonData/
// CommonElementsBiz). They repeat the program's own members: execShow -> firstShow (.FirstShow), the search/replace
// buttons -> kensakuExecute/chikanExecute/allChikanExecute (.KensakuExecute) and SearchButton_Click (.SearchButtonClick).
// setMeisaiIkatsuJoken (screenScrapBiz, CommonElementsBiz) repeats SearchButton_Click (.SearchButtonClick), which the bulk-search
// buttons of .ViewEvents (checkButton_Click, btnTankaToitsu_Click, ...) call after setting meisaiIkatsuKbn.
// searchUchiIkatsu/searchMeiIkatsu (DataAccessUtility.GetAllKyotsuuBukenAlldataPKey) repeat
// GetUchiwakeSearchListAsync/GetMeisaiSearchListAsync (.GetUchiwakeSearchListAsync), which SearchButton_Click (.SearchButtonClick) calls in their
// place; setTankaAuto (uscLineColorData) repeats SetTankaJido (.SetTankaJido), which SearchButton_Click calls;
// getCommentColor (an answer of null) repeats GetBukenCommentColorList (.SetTankaJido), which SetCommnet (.SetCommnet) calls.
using BRATEFEN.Common;
using BRATEFEN.Utility;
using BRATEFEN;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using Newtonsoft.Json;
using SYMETEC_CLIENT_CUSTOM;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// タブ区分に応じた、ウィンドウを表示します
        /// </summary>
        /// <param name="TabKbn">表示制御用区分</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        private async Task<Boolean> execShow(int TabKbn)
        {
            // The window flags are reset before loading. InitFlgA is set back to true only at the
            // end, so if getMitData throws, it stays false.
            MitWinCloseFlg = false;
            IgnoreError = false;
            InitFlgA = false;
           
            try
            {
                // Locks the whole window during the load; the matching Unlock is in the finally
                // block, so it runs even when getMitData throws.
                new MitUIParts(this).Lock();

                window = this;
                // An exception here skips the button layout below and leaves InitFlgA false and
                // lockValue unchanged.
                await getMitData(window,"");

            }
            finally
            {
                new MitUIParts(this).Unlock();
            }

            //ボタン制御
            if (tabMode == MODE.CHIKAN)
            {
                //専用設定を使用していない場合
                if (!((App)Application.Current).IsGarlefen)
                {
                    // Without the dedicated setting, the first bottom row gets zero height. Only
                    // the CHIKAN tab with IsGarlefen set shows that row, at 40 pixels.
                    pnlBottom.RowDefinitions[0].Height = new GridLength(0, GridUnitType.Pixel);
                }
                //専用設定を使用している場合
                else
                {
                    pnlBottom.RowDefinitions[0].Height = new GridLength(40, GridUnitType.Pixel);
                }
            }
            else
            {
                // Every tab other than CHIKAN collapses the row, whatever IsGarlefen is.
                pnlBottom.RowDefinitions[0].Height = new GridLength(0, GridUnitType.Pixel);
            }

            // Marks initialisation complete and releases lockValue. Every path that gets this far
            // returns true.
            InitFlgA = true;
            lockValue = false;
            return true;
        }

        /// <summary>
        /// 条件を検索する-キックボタンイベント
        /// 検索条件パネルに入力された値を元に
        /// 対象内訳明細情報を検索する。
        /// 「絞り込み」タブにて検索された場合は絞込みタブへ遷移する。
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private async void nextSearchS_Click(object sender, RoutedEventArgs e)
        {
            //MitUIParts.cs ボタン制御 Start
            //押されたボタンを無効にする
            ((System.Windows.Controls.Button)sender).IsEnabled = false;
            // The window is locked as well as the pressed button being disabled. Both are undone
            // in the finally block, including on the early returns below.
            new MitUIParts(this).Lock();
            //MitUIParts.cs ボタン制御 End

            try
            {
                // The key is built from a Clone of ikatsuSearchJyoken, and SearchKbn CONDSEARCH
                // marks it as a conditional search.
                var joken = ((WsMeisaiIkatsuSearchKey)ikatsuSearchJyoken.Clone());
                joken.SearchKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.CONDSEARCH;

                //検索条件取得、Validation＋相関
                if (!getJoken(joken,false)) return;
                // The tab mode is attached only after getJoken has accepted the conditions. A
                // failed validation returns before any search runs.
                joken.ShowWindowDialogTabKbn = (int)tabMode;
                // searchExec's bool result decides whether the close flag and the next button are
                // updated below.
                bool searchResult = await searchExec(joken, false);

                //検索方法         
               //条件クリアチェック処理
                if (!TabMoveFlg)
                {
                    // Unless a tab move is in progress, JokenChangeFlg is cleared. This happens
                    // even when the search failed, because the result is checked only afterwards.
                    JokenChangeFlg = false;
                }
               
                // The condition tab is selected before the result check, so a failed search still
                // lands on it. The close flag and next button change only on success.
                sCondition.IsSelected = true;
                if (!searchResult) return;
              
                // On success, the close flag is cleared and the next button of the main window is
                // enabled.
                MitWinCloseFlg = false;
                ((MainWindow)window).nextBtn.IsEnabled = true;
            }
            finally
            {
                // Unlocks the window and re-enables the pressed button on every exit: normal end,
                // early return or exception.
                new MitUIParts(this).Unlock();
                ((System.Windows.Controls.Button)sender).IsEnabled = true;
            }
        }

        /// <summary>
        /// 他端末使用チェック
        /// 全件検索を行う為、検索条件パネルの同一チェックを外しメッセージチェック以外のバリデーションを行い成功時に
        /// 内訳明細情報を全件検索する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void allSearchS_Click(object sender, RoutedEventArgs e)
        {
            //MitUIParts.cs ボタン制御 Start
            //押されたボタンを無効にする
            ((System.Windows.Controls.Button)sender).IsEnabled = false;
            new MitUIParts(this).Lock();
            //MitUIParts.cs ボタン制御 End

            try
            {
                var joken = ((WsMeisaiIkatsuSearchKey)ikatsuSearchJyoken.Clone());
                // Same flow as the conditional search, but with SearchKbn ALLSEARCH.
                joken.SearchKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.ALLSEARCH;

                //検索条件取得、Validation＋相関
                if (!getJoken(joken,false)) return;
                joken.ShowWindowDialogTabKbn = (int)tabMode;
                // Unlike the conditional search, a failed search here returns before
                // JokenChangeFlg, the tab selection and the next button are touched.
                bool searchResult = await searchExec(joken, false);

                //再検索条件のみ検索していない場合は何もしない。
                if (!searchResult) return;
               
                //条件クリアチェック処理
                if (!TabMoveFlg)
                {
                    JokenChangeFlg = false;
                }
                sCondition.IsSelected = true;
                MitWinCloseFlg = false;
                ((MainWindow)window).nextBtn.IsEnabled = true;
            }
            finally
            {
                new MitUIParts(this).Unlock();
                ((System.Windows.Controls.Button)sender).IsEnabled = true;
            }
        }

        /// <summary>
        /// 地簡C→金抜く-キックボタン押下時に処理
        /// grid(結果部)の値から、地簡箇所Cを置換する処理
        /// </summary>
        /// <param name="sender"></param>    				
        /// <param name="e"></param>   
        private async void chikanC_Click(object sender, RoutedEventArgs e)
        {
            //MitUIParts.cs ボタン制御 Start
            //押されたボタンを無効にする
            ((System.Windows.Controls.Button)sender).IsEnabled = false;
            // The codes from GetWsUM0110050 are parsed with Int32.Parse before any row is
            // examined, so a non-numeric code throws before anything changes. The finally block
            // still unlocks.
            new MitUIParts(this).Lock();
            //MitUIParts.cs ボタン制御 End

            try
            {
                // コードマスタ「0011050：」（地簡C取込設定）から取得する。取得できなかった場合、コードマスタ「0011040:00」（地簡箇所C取込設定）に対して処理対象とする
                Int32[] intChikanC = System.Array.ConvertAll(CodeSetting.GetWsUM0110050(), Int32.Parse);
                // Rows are processed only when the grid's item source has at least one element.
                // With none, nothing changes and the result views are not refreshed.
                if (((IEnumerable<UdtWsMeisaiIkatsuResult>)((GcSpreadGrid)uchiwakeData).ItemsSource).Count() > 0)
                {

                    // Rows with CHIKAN_DISP 1, KINNUKU_BATCH 1 or 2, or TANI_GOURYU 1 are left
                    // alone. Every other row has CHIKAN_C rewritten; IndexOf + 1 > 0 is just a
                    // membership test, since IndexOf returns -1 when the code is absent. For
                    // example, with intChikanC {5, 7}, a row holding 7 becomes ChikanChangeC and a
                    // row holding 3 becomes CodeSetting.C.
                    foreach (object items in ((IEnumerable<UdtWsMeisaiIkatsuResult>)((GcSpreadGrid)uchiwakeData).ItemsSource))
                    {
                        //メニュー欄非表示指定がありかつ金抜くバッチモードがありといずれにも該当しない場合
                        if (((items as UdtWsMeisaiIkatsuResult).CHIKAN_DISP == 1 || (items as UdtWsMeisaiIkatsuResult).KINNUKU_BATCH == 1 || (items as UdtWsMeisaiIkatsuResult).KINNUKU_BATCH == 2 || (items as UdtWsMeisaiIkatsuResult).TANI_GOURYU == 1) == false)
                        {
                            //地簡Cの場合
                            if (Array.IndexOf(intChikanC, (items as UdtWsMeisaiIkatsuResult).CHIKAN_C) + 1 > 0)
                            {
                                (items as UdtWsMeisaiIkatsuResult).CHIKAN_C = CodeSetting.ChikanChangeC;
                            }
                            //地簡台帳Cの場合
                            else
                            {
                                (items as UdtWsMeisaiIkatsuResult).CHIKAN_C = CodeSetting.C;
                            }
                        }
                    }
                    // The rows were changed in place in the item source, so the result data is
                    // rebuilt first and the divided views second to show the new codes.
                    await searchResultDataSet();
                    await searchResultDivSet();
                }

            }
            finally
            {
                new MitUIParts(this).Unlock();
                ((System.Windows.Controls.Button)sender).IsEnabled = true;
            }
        }

        /// <summary>
        /// すべて地簡C-キックボタン押下時に処理
        /// gridの値から、金抜き箇所Cを置換する処理
        /// </summary>
        /// <param name="sender"></param>    				
        /// <param name="e"></param>   
        private async void allChikanC_Click(object sender, RoutedEventArgs e)
        {
            //MitUIParts.cs ボタン制御 Start
            //押されたボタンを無効にする
            ((System.Windows.Controls.Button)sender).IsEnabled = false;
            // Same lock and disable pattern as the other buttons, released in the finally block.
            new MitUIParts(this).Lock();
            //MitUIParts.cs ボタン制御 End

            try
            {
                if (((IEnumerable<UdtWsMeisaiIkatsuResult>)((GcSpreadGrid)uchiwakeData).ItemsSource).Count() > 0)
                {

                    // No code list is consulted here. Each row not excluded by the flags is set to
                    // ChikanChangeC; the display flag is compared with CHIKAN_DISP_ON rather than
                    // the literal 1 used in chikanC_Click.
                    foreach (object items in ((IEnumerable<UdtWsMeisaiIkatsuResult>)((GcSpreadGrid)uchiwakeData).ItemsSource))
                    {
                        //メニュー欄非表示指定がありかつ金抜くバッチモードがありといずれにも該当しない場合
                        if (((items as UdtWsMeisaiIkatsuResult).CHIKAN_DISP == CodeSetting.CHIKAN_DISP_ON || (items as UdtWsMeisaiIkatsuResult).KINNUKU_BATCH == 1 || (items as UdtWsMeisaiIkatsuResult).KINNUKU_BATCH == 2 || (items as UdtWsMeisaiIkatsuResult).TANI_GOURYU == 1) == false)
                        {
                            (items as UdtWsMeisaiIkatsuResult).CHIKAN_C = CodeSetting.ChikanChangeC;
                        }
                    }
                    // Refreshes the result data and then the divided views, in the same order as
                    // chikanC_Click.
                    await searchResultDataSet();
                    await searchResultDivSet();
                }

            }
            finally
            {
                new MitUIParts(this).Unlock();
                ((System.Windows.Controls.Button)sender).IsEnabled = true;
            }
        }

        /// <summary>
        /// 絞込みする-キックボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private async void shiborikomiS_Click(object sender, RoutedEventArgs e)
        {
            //MitUIParts.cs ボタン制御 Start
            //押されたボタンを無効にする
            ((System.Windows.Controls.Button)sender).IsEnabled = false;
            new MitUIParts(this).Lock();
            //MitUIParts.cs ボタン制御 End
            
            try
            {
                //地簡Cチェック
                if (AlternateCodeAndKinnukiBatchMode.CheckCodeChange())
                {
                    // A true result from CheckCodeChange stops the narrowing before any search;
                    // the finally block still unlocks.
                    return;
                }
                var joken = ((WsMeisaiIkatsuSearchKey)ikatsuSearchJyoken.Clone());

                // The key is sent with SearchKbn REREAD, and getJoken is not called, so the input
                // panel is not validated again on this path.
                joken.SearchKbn = WsMeisaiIkatsuSearchKey.SEARCHKBN.REREAD;

                // The result is stored in the field wsMeisaiIkatsuSearch before it is checked, so
                // a null result still overwrites the previous value.
                wsMeisaiIkatsuSearch = await getSearchData(joken);

                if (wsMeisaiIkatsuSearch == null) return;
                // A count of zero or less shows message IE015_005 and leaves the displayed results
                // unchanged, though the field now holds the new result.
                if (wsMeisaiIkatsuSearch.CntMuchiwake <= 0)
                {
                    UMessage.Show(999, "IE015_005", Display.DLG_INPUT_CHECK, MultiMessageBoxButton.OK, MultiMessageBoxImage.Information);
                    return;
                }

                //検索結果表示
                isRetSyuturyoku = V_UKETORI.ValueMember ==
                     (ikatsuSearchJyoken.UchiMeiJoken.V_BUN == 0
                     && ikatsuSearchJyoken.UchiMeiJoken.V_KESSAI == -1);
                //絞込み前、後の表示を切り替える
                currentKensakuJyoken = wsMeisaiIkatsuSearch.KensakuJyoken;
                // Both result panes are made visible before searchResultDataSet fills them.
                searchResultUchiwake.Visibility = Visibility.Visible;
                searchResultMeisai.Visibility = Visibility.Visible;
                
                await searchResultDataSet();

                // With the detail expander closed, the input row is capped at
                // SHIBORIKOMI_JOKEN_HEIGHT. This happens between filling the data and rebuilding
                // the divided views.
                if (shosaiHyoji.IsExpanded == false)
                {
                    //入力項目のサイズを元に戻す
                    sRow.MaxHeight = SHIBORIKOMI_JOKEN_HEIGHT;
                }

                await searchResultDivSet();
                // Switches to the narrowing tab only after both result steps have finished.
                shiborikomi.IsSelected = true;

                //条件クリアチェック処理
                if (!TabMoveFlg)
                {
                    // As with the search buttons, JokenChangeFlg is cleared only when no tab move
                    // is in progress.
                    JokenChangeFlg = false;
                }

                MitWinCloseFlg = false;
                ((MainWindow)window).nextBtn.IsEnabled = true;
            }
            finally
            {
                new MitUIParts(this).Unlock();
                ((System.Windows.Controls.Button)sender).IsEnabled = true;
            }
        }

        /// <summary>
        /// 付箋設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void fusenSet_Click(object sender, RoutedEventArgs e)
        {
            // checkKoujiDate returns true for an invalid date. Because || stops at the first true,
            // a bad first field skips the second check. Either case sets this flag, which blocks
            // the service call below without ending the method.
            var kojiDateErrFlg = false;

            //明細リスト取得
            var fusenList = (List<UdtCommentColor>)fusenAreaGrid.DataContext;

            //画面初期表示の付箋色情報を退避
            var oldFusenList = (List<UdtCommentColor>)fusenAreaGrid.OldDataContext;

            // 工事日付の書式チェック（一般、微調）
            if ((checkKoujiDate(fusenShuseiKoujiDateForm) == true) || (checkKoujiDate(fusenSanshutuKoujiDateForm) == true))
            {
                kojiDateErrFlg = true;
                // Only a message is shown; the date fields keep what the user typed.
                MessageBox.Show(Message.JE001_029, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
            }

            // 付箋設定[付箋設定ボタン押下]トランザクションの実行
            //「付箋一覧」から変更のあった項目を検知し、更新対象を特定する。
            if ((fusenDic.Count > 0) && (kojiDateErrFlg != true))
            {
                // WebServiceからペイロードの受け取り
                //画面の検索された付箋色情報とシリアライズする
                //更新前の付箋退避してるやつもシリアライズする
                var response = await WebServiceUtility.Request(WebServiceUrl.SR015010, this, JsonConvert.SerializeObject(fusenList),JsonConvert.SerializeObject(oldFusenList));

                // 失敗時異常処理
                if (response == null || !response.OpeSuccess)
                {
                    // The update runs only with at least one entry in fusenDic and valid dates. It
                    // sends the current and the original tag colour lists, both serialized to
                    // JSON. A null response or one without OpeSuccess ends here without touching
                    // the dates or printing.
                    return;
                }

                //チェックボタンシリアライズ処理
                var fusenSearch = queryData.Records == null ? null : JsonConvert.DeserializeObject<UdtCommentColor>(response.Payload);

                //登録ボタン後に工事日付を再設定する。
                fusenShuseiKoujiDate.Date = fusenSearch.FUSEN_3_KOJI_DATE;
                // Both date controls take the FUSEN_3 and FUSEN_4 construction dates from the
                // deserialized response, replacing what was typed.
                fusenSanshutuKoujiDate.Date = fusenSearch.FUSEN_4_KOJI_DATE;

                // timDataPrint runs only after a successful update.
                timDataPrint();
            }
        }

        /// <summary>
        /// 内訳明細一括修正条件を取得
        /// </summary>
        private async void setMeisaiIkatsuJoken()
        {
            //ウェイト中はマウスカーソルが砂時計に変わるようにする
            BRATEFEN.Common.WaitCursor wait = new BRATEFEN.Common.WaitCursor();
            //スクリーンをロック
            BRATEFEN.Common.GUILock iLock = BRATEFEN.Common.GUILock.RockScreen(this);

            // An exception in this async void method is passed to CommonException rather than
            // escaping. The wait cursor and screen lock are disposed in finally on every exit.
            try
            {
                // 検索用Webサービスキー情報作成
                string strWsKey = this.Name + System.Guid.NewGuid().ToString();

                // The key is the window name followed by a new GUID, so each call registers a
                // distinct key. The same string is placed in wsSearchKey.wsKey just below.
                await screenScrapBiz.SetWsVally(strWsKey, this.Name, login_usr.USR_ID, true);

                WsMeisaiIkatsuSearchKey wsSearchKey = new WsMeisaiIkatsuSearchKey();

                wsSearchKey.PJ_BUKEN_NO = CommonData.tbl_PJ_BUKEN.PJ_BUKEN_NO;
                wsSearchKey.wsKey = strWsKey;

                // wsSearchKey is passed to GetUchiwakeMeisaiSearchJyoken and then stored as
                // ikatsuSearchJyoken, the key the search buttons later clone.
                await CommonElementsBiz.GetUchiwakeMeisaiSearchJyoken(wsSearchKey);
                ikatsuSearchJyoken = wsSearchKey;

                // The five tanka conditions are gathered into an array so they can be handled by
                // position.
                UdtUchiwakeMeisaiSearchJoken[] UchiMeiTankaJoken = new UdtUchiwakeMeisaiSearchJoken[] {
                wsSearchKey.UchiMeiTankaJoken.JOKEN_1,
                wsSearchKey.UchiMeiTankaJoken.JOKEN_2,
                wsSearchKey.UchiMeiTankaJoken.JOKEN_3,
                wsSearchKey.UchiMeiTankaJoken.JOKEN_4,
                wsSearchKey.UchiMeiTankaJoken.JOKEN_5
                };

                // For positions listed in TankaLaterIndex, the JOKEN_KOMOKU bytes are read as text
                // with a StreamReader (UTF-8 unless a byte order mark says otherwise) and stored
                // in JOKEN_SHITEI_INPUT. With five conditions, positions 2, 3 and 4 are converted,
                // and 0 and 1 are left as they are.
                List<int> TankaLaterIndex = new List<int>() { 2, 3, 4, 6 };
                for (int i = 0; i < UchiMeiTankaJoken.Length; i++)
                {
                    if (TankaLaterIndex.Contains(i))
                    {
                        System.IO.StreamReader UchiMeiTankaJoken_StreamReader = new System.IO.StreamReader(new System.IO.MemoryStream(UchiMeiTankaJoken[i].JOKEN_KOMOKU));
                        UchiMeiTankaJoken[i].JOKEN_SHITEI_INPUT = UchiMeiTankaJoken_StreamReader.ReadToEnd();
                    }
                }

                MessageBoxResult result = MessageBoxResult.OK;
                // An empty message text shows only a warning. result stays OK, so the dialog still
                // closes with DialogResult true.
                string strMsgJoken = setMsgJoken(UchiMeiTankaJoken);

                if (string.IsNullOrEmpty(strMsgJoken))
                {
                    MessageBox.Show(Display.TXT_E015_005, E000_MitWindow.CLASS_NAME, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                else
                {
                    // Otherwise the user confirms with OK or Cancel, and Cancel makes DialogResult
                    // false.
                    result = MessageBox.Show(setMsgJoken(UchiMeiTankaJoken), E000_MitWindow.CLASS_NAME, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                }

                // On OK, the property name is copied into bukenNM and DialogResult is set to true,
                // which closes a window opened with ShowDialog. DESIGN_CURRENT_VISIBILITY is
                // cleared.
                if (result == MessageBoxResult.OK)
                {
                    // 検索条件選択済み
                    ((SYMETEC_CLIENT_CUSTOM.KTextBox)bukenNM).Text = CommonData.tbl_PJ_BUKEN.BUKEN_NM;

                    this.DialogResult = true;
                    this.DESIGN_CURRENT_VISIBILITY = false;
                }
                else
                {
                    this.DialogResult = false;
                }
            }
            catch (Exception E)
            {
                // When an exception is handled here, DialogResult is left as it was.
                CommonException(E);
            }
            finally
            {
                // Releases the wait cursor and the screen lock in the same order on every exit.
                wait.Dispose();
                iLock.Dispose();
            }
        }


        /// <summary>
        /// 該当案件一括の検索
        /// </summary>
        private async Task<bool?> searchUchiIkatsu()
        {
            // The first lookup uses both BUKEN_NO and JIGYOUBU_CD. A null or empty result falls
            // back to a lookup by BUKEN_NO alone.
            var wData = new DataAccessUtility().
                            GetAllKyotsuuBukenAlldataPKey(7, base.mPanel.BukenInfo.BUKEN_NO, base.mPanel.BukenInfo.JIGYOUBU_CD);
            if (wData == null || wData.Value.IsNullOrEmpty())
            {
                wData = new DataAccessUtility().
                            GetAllKyotsuuBukenAlldataPKey(7, base.mPanel.BukenInfo.BUKEN_NO, null);
                if (wData == null || wData.Value.IsNullOrEmpty())
                {
                    // False when both lookups come back null or empty.
                    return false;
                }
                else
                {
                    // In the fallback, the mapped rows are scanned for one whose URIAGE_NENDO_CD
                    // equals LAST_URIAGE_FISCAL_YEAR. If none matches, the method returns false
                    // without calling getUchiwakeInfData.
                    var worklist = wData.Value.ToList(new EtyKyotsuuBukenMapper());
                    foreach (var item in worklist)
                    {
                        if (item.URIAGE_NENDO_CD == base.mPanel.BukenInfo.LAST_URIAGE_FISCAL_YEAR)
                        {
                            // All rows are grouped by BUKEN_NO, giving one parameter per distinct
                            // number, each with the JIGYOUBU_CD of the first mapped row. For
                            // example, rows A, A, B give two parameters, A and B.
                            var table = wData.Value.GroupBy(p => p["BUKEN_NO"])
                                                .Select(g => new UdtKeyBukenUchiwakePrm { BuknNo = (string)g.Key, JyigyouBu = worklist.First().JIGYOUBU_CD }).ToList();
                            return await this.getUchiwakeInfData(table);
                        }
                    }
                    return false;
                }
            }
            else
            {
                // When the first lookup succeeds, the grouping is the same, but every parameter
                // uses the current JIGYOUBU_CD from mPanel.BukenInfo.
                var table = wData.Value.GroupBy(p => p["BUKEN_NO"])
                                    .Select(g => new UdtKeyBukenUchiwakePrm { BuknNo = (string)g.Key, JyigyouBu = base.mPanel.BukenInfo.JIGYOUBU_CD }).ToList();
                // The nullable result of getUchiwakeInfData is passed straight back, null
                // included.
                return await this.getUchiwakeInfData(table);
            }
        }

        /// <summary>
        /// 該当明細一括の検索
        /// </summary>
        private async Task<bool?> searchMeiIkatsu()
        {
            // Uses the same lookups, fallback and fiscal-year rule as searchUchiIkatsu, but builds
            // UdtKeyMeisaiInfPrm values for getMeisaiInfData.
            var wData = new DataAccessUtility().
                            GetAllKyotsuuBukenAlldataPKey(7, base.mPanel.BukenInfo.BUKEN_NO, base.mPanel.BukenInfo.JIGYOUBU_CD);
            if (wData == null || wData.Value.IsNullOrEmpty())
            {
                wData = new DataAccessUtility().
                            GetAllKyotsuuBukenAlldataPKey(7, base.mPanel.BukenInfo.BUKEN_NO, null);
                if (wData == null || wData.Value.IsNullOrEmpty())
                {
                    return false;
                }
                else
                {
                    var worklist = wData.Value.ToList(new EtyKyotsuuBukenMapper());
                    foreach (var item in worklist)
                    {
                        if (item.URIAGE_NENDO_CD == base.mPanel.BukenInfo.LAST_URIAGE_FISCAL_YEAR)
                        {
                            var table = wData.Value.GroupBy(p => p["BUKEN_NO"])
                                                .Select(g => new UdtKeyMeisaiInfPrm { BuknNo = (string)g.Key, JyigyouBu = worklist.First().JIGYOUBU_CD }).ToList();
                            return await this.getMeisaiInfData(table);
                        }
                    }
                    // No row in the fallback matched the last fiscal year, so no detail data is
                    // requested.
                    return false;
                }
            }
            else
            {
                var table = wData.Value.GroupBy(p => p["BUKEN_NO"])
                                    .Select(g => new UdtKeyMeisaiInfPrm { BuknNo = (string)g.Key, JyigyouBu = base.mPanel.BukenInfo.JIGYOUBU_CD }).ToList();
                return await this.getMeisaiInfData(table);
            }
        }

        private async Task<bool> setTankaAuto()
        {
            // All work is sent back to the UI thread with Dispatcher.Invoke, so the grids are
            // touched only there. The awaited task completes once that work ends, and
            // ConfigureAwait(true) resumes on the caller's context.
            return await Task.Run(() =>
            {
                this.Dispatcher.Invoke((Action)(() =>
                {
                    //最小未満/超え色比較用
                    UdtLineColor[] lineColorData = new UdtLineColor[this.uscLineColorData.grdData.Items.Count];
                    // Each row of the line colour grid is copied field by field into a new
                    // UdtLineColor. The array passed to tankaAutoUpdate has the same length and
                    // order as the grid items.
                    for (int i = 0; i < this.uscLineColorData.grdData.Items.Count; i++)
                    {
                        UdtLineColor udtLineColor = new UdtLineColor()
                        {
                            // 計上日
                            LINE_COLOR_KEIJO_DATE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KEIJO_DATE,
                            // 校正通信欄
                            LINE_COLOR_KOUSEI_NOTE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KOUSEI_NOTE,
                            // 端数処理
                            LINE_COLOR_HASU_FLG = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_HASU_FLG,
                            // 約定No
                            LINE_COLOR_YAKUJYO_NO = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_YAKUJYO_NO,
                            // 消費税
                            LINE_COLOR_SHOUHIZEI_RATE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHOUHIZEI_RATE,
                            // 発注者コード
                            LINE_COLOR_HACCHUSHA_CODE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_HACCHUSHA_CODE,
                            // 受注者コード
                            LINE_COLOR_JUCHUSHA_CODE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_JUCHUSHA_CODE,
                            // 工事場所
                            LINE_COLOR_KOUJI_PLACE_CODE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KOUJI_PLACE_CODE,
                            // 仕入先
                            LINE_COLOR_SHIIRESAKI_CODE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHIIRESAKI_CODE,
                            // 仕入単価
                            LINE_COLOR_SHIIRE_TANKA = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHIIRE_TANKA,
                            // 仕入金額
                            LINE_COLOR_SHIIRE_KINGAKU = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHIIRE_KINGAKU,
                            // 売上単価
                            LINE_COLOR_URIAGE_TANKA = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_URIAGE_TANKA,
                            // 売上金額
                            LINE_COLOR_URIAGE_KINGAKU = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_URIAGE_KINGAKU,
                            // 請求単価
                            LINE_COLOR_SEIKYU_TANKA = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SEIKYU_TANKA,
                            // 請求金額
                            LINE_COLOR_SEIKYU_KINGAKU = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SEIKYU_KINGAKU,
                            // 明細校正通信欄
                            LINE_COLOR_MEISAI_KOUSEI_NOTE = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_MEISAI_KOUSEI_NOTE,
                            // 備考
                            LINE_COLOR_KISYATEXT = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KISYATEXT,
                            // 改行
                            LINE_COLOR_KAIGYO_FLG = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_KAIGYO_FLG,
                            // 消費税課税區分
                            LINE_COLOR_SHOKEI_KAZEI_KB = ((UdtLineColor)this.uscLineColorData.grdData.Items[i]).LINE_COLOR_SHOKEI_KAZEI_KB
                        };
                        lineColorData[i] = udtLineColor;
                    }
                    // Caps the selected row at the last row. With 5 rows and SelectedIndex 7, y
                    // becomes 4. A SelectedIndex of -1 is below the count and passes through
                    // unchanged.
                    int y = this.uscTankaPatternMeisai.dgfData.SelectedIndex < this.uscTankaPatternMeisai.dgfData.Items.Count ? this.uscTankaPatternMeisai.dgfData.SelectedIndex : this.uscTankaPatternMeisai.dgfData.Items.Count - 1;
                    // Capture the active column before the update so focus can return to the same
                    // cell afterwards; with no current column the first column is used.
                    int active_x = this.uscTankaPatternMeisai.dgfData.CurrentColumn?.DisplayIndex ?? 0;
                    this.tankaAutoUpdate(lineColorData);//コメント行以外を単価自動更新条件色で単価自動更新
                    // After the update, the current cell is cleared and the remembered row
                    // reselected. The cell at y and active_x is restored only while a current
                    // column exists.
                    this.uscTankaPatternMeisai.dgfData.CurrentCell = null;
                    this.uscTankaPatternMeisai.dgfData.SelectedIndex = y;
                    if (!this.uscTankaPatternMeisai.dgfData.CurrentColumn.IsNull())
                    {
                        this.uscTankaPatternMeisai.dgfData.CurrentCell = this.uscTankaPatternMeisai.dgfData.GetCell(y, active_x);
                    }
                    // 条件変更フラグを初期化
                    JokenChangeFlg = false;
                }));
                // The result is true unless the dispatched work throws; in that case the exception
                // surfaces from the awaited task.
                return true;
            }).ConfigureAwait(true);
        }

        private async Task<bool?> getCommentColor(WsCommentColor commentInfo)
        {
            // The task always yields null, so callers never receive true or false from this
            // method.
            return await Task.Run<bool?>(() =>
            {
                return (bool?)null;
            }).ConfigureAwait(true);
        }
    }
}
