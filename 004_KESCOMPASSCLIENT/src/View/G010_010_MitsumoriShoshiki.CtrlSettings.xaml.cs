/*
 * Reads the estimate print settings, orders them by display number, and builds the format-settings
 * window from them: InitializeSettings runs the load, the sort, SetItemValue, CtrlSettings and
 * initializeKomoku in that order and stops at the first step that returns false. CtrlSettings and
 * initializeKomoku each choose which formats the syosikiSettei grid lists, find the format flagged
 * SENTAKU_FLG or fall back to an empty one, and hide, move or enable controls by system type, so
 * the list bound by initializeKomoku is the one left on screen. State shared across the methods
 * lives in misumoriPrintSeteiData, mstPrintSeteiList, mstPrintSetei and choiceShoshikiNo. While a
 * radio cell is being edited, its editor raises the same selection handler, which looks the chosen
 * row up by SHANAI_KOTEI_NO, keeps the shown format and then shows the chosen one.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// View for 見積書式
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        /// <summary>
        /// 見積書式設定画面で使用する見積設定を読み込み、画面に表示をします。
        /// </summary>
        /// <returns>処理結果(true：正常終了、false:異常終了)</returns>
        private async Task<Boolean> InitializeSettings()
        {
            //画面に表示するデータを取得
            if (!(await getPrintSeteiData(false)))
            {
                // A failed load ends setup here, before the sort or any later step reads
                // misumoriPrintSeteiData.
                return false;
            }

            // Sorting comes before CtrlSettings and initializeKomoku because both bind printsetei,
            // or a list filtered from it, straight to the grid, so the rows appear in DISP_NO
            // order only if the array is already reordered.
            sortPrintSetei(misumoriPrintSeteiData);

            // The option lists, the footer lists among them, and the general names the format
            // lists are built from are read before the format is shown.
            if (!(await SetItemValue()))
            {
                return false;
            }

            //見積印刷設定
            //初期設定
            if (!(await CtrlSettings()))
            {
                // CtrlSettings runs before initializeKomoku; both set the grid source and mark the
                // stored format, and the values set by the second call are the ones that remain.
                return false;
            }

            //見積印刷マスタ情報初期化
            initializeKomoku();



            // true is reached only when every awaited step above has reported success.
            return true;
        }

        /// <summary>
        /// 見積設定情報を並び順で再設定(printseteiに格納）
        /// </summary>
        /// <param name="misumoriPrintSeteiDataRet">見積設定情報</param>
        private void sortPrintSetei(WsMitsumoriPrintSeteiData misumoriPrintSeteiDataRet)
        {
            // OrderBy is a stable sort, so rows with equal DISP_NO keep the order they arrived in;
            // rows with DISP_NO 3, 1, 2 come out as 1, 2, 3. The property is replaced with a new
            // array, so a list built from the old array keeps the old order.
            misumoriPrintSeteiDataRet.printsetei = misumoriPrintSeteiDataRet.printsetei.OrderBy(item => item.DISP_NO).ToArray();
        }

        /// <summary>
        /// 初期設定
        /// </summary>
        /// <returns>処理結果(true：正常終了、false:異常終了)</returns>
        private async Task<Boolean> CtrlSettings()
        {

            //見積印刷設定情報を一度外す
            syosikiSettei.SelectionChanged -= this.syosikiSettei_SelectionChanged;


            //印刷設定グループboxの設定
            //選択している行
            this.choiceShoshikiNo = null;

            // The handler was detached just above so that replacing ItemsSource and calling
            // choiceShosikiSettei below do not run syosikiSettei_SelectionChanged, which would
            // keep and reload a format in the middle of setup; it is attached again at the end of
            // the method.
            List<UdtMstPrintSetei> mstPrintSeteiLists;

            //グリーンオフィス専用（ESCOM_PLUSを起動していた場合ヘッダーとフッター設定を表示しない）
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ECOM_PLUS)
            {
                // Under ECOM_PLUS this path drops formats 6 to 9 and keeps every other one in
                // sorted order; for formats 1, 6 and 10 only 1 and 10 remain.
                mstPrintSeteiLists = new List<UdtMstPrintSetei>();
                foreach (UdtMstPrintSetei udtMstPrintSeteiTemp in misumoriPrintSeteiData.printsetei)
                {
                    if (udtMstPrintSeteiTemp.SHOSHIKI_NO == 6) { continue; }
                    if (udtMstPrintSeteiTemp.SHOSHIKI_NO == 7) { continue; }
                    if (udtMstPrintSeteiTemp.SHOSHIKI_NO == 8) { continue; }
                    if (udtMstPrintSeteiTemp.SHOSHIKI_NO == 9) { continue; }
                    mstPrintSeteiLists.Add(udtMstPrintSeteiTemp);
                }
                this.mstPrintSeteiList = mstPrintSeteiLists;
            }
            else
            {
                //見積印刷画面に情報を設定する
                this.mstPrintSeteiList = misumoriPrintSeteiData.printsetei;

            }

            // The list holds the same objects as printsetei, not copies, so a grid row and the
            // matching element of misumoriPrintSeteiData are one object.
            syosikiSettei.ItemsSource = this.mstPrintSeteiList;

            //見積印刷
            //取得したローカル値
            IEnumerable<UdtMstPrintSetei> mstPrintSeteis = from x in misumoriPrintSeteiData.printsetei
                                                           where x.SENTAKU_FLG == true
                                                           select x;
            // The flagged format is taken from the full array even under ECOM_PLUS, so it can be
            // one the grid does not list; with none flagged, mstPrintSetei becomes a new, empty
            // setting.
            mstPrintSetei = mstPrintSeteis.FirstOrDefault() ?? new UdtMstPrintSetei();


            //システムの種類で違う画面を表示する。
            int systemTypePrm = App.Current.SystemType;
            // Only the two system types below change the layout; any other value leaves the
            // controls untouched here.
            switch (systemTypePrm)
            {
                case (int)ClientConstant.K_COMPASS_SYSTEM_TYPE.SYSTEM_TYPE_0_MITSUMORI:
                    //見積用の表示
                    //備考設備は使用不可
                    this.bikoSetsubiG.IsEnabled = false;

                    //備考勧奨は使用
                    this.bikoKentikuG.IsEnabled = true;

                    //各個別設定
                    this.delete.Visibility = Visibility.Hidden;
                    // Hidden, unlike Collapsed, keeps each control's layout space, so the hidden
                    // controls still take up room and the remaining ones do not shift.
                    this.import.Visibility = Visibility.Hidden;
                    this.export.Visibility = Visibility.Hidden;
                    this.oUchiwakeLbl.Visibility = Visibility.Hidden;
                    this.oUchiwakeTxt.Visibility = Visibility.Hidden;
                    this.oUchiwakePointLbl.Visibility = Visibility.Hidden;
                    this.oUchiwakePoint.Visibility = Visibility.Hidden;
                    this.uchiwakeLbl.Visibility = Visibility.Hidden;
                    this.uchiwakeTxt.Visibility = Visibility.Hidden;
                    this.uchiwakePointLbl.Visibility = Visibility.Hidden;
                    this.uchiwakePoint.Visibility = Visibility.Hidden;
                    this.hiyoKyotuKohiPrtLbl.Visibility = Visibility.Hidden;
                    this.uchi_yotsukohi.Visibility = Visibility.Hidden;


                    //明細摘要 小計内訳または明細摘要を常に印刷
                    this.upperLowerPrt.IsChecked = true;
                    // The upper-and-lower print choice is checked before its controls are hidden,
                    // so it stays selected while the user cannot change it.
                    this.ptrPanel.Visibility = Visibility.Hidden;

                    //明細摘要 印刷
                    this.tekiyoPrtLbl.Visibility = Visibility.Hidden;
                    this.lowerPrt.Visibility = Visibility.Hidden;
                    this.upperLowerPrt.Visibility = Visibility.Hidden;

                    //小額単位表示しない
                    this.oTaniIssikiPrtLbl.Visibility = Visibility.Hidden;
                    this.oTaniIssikiPrtPanel.Visibility = Visibility.Hidden;

                    //内訳単位表示しない
                    this.uTaniIssikiPrtPanel.Visibility = Visibility.Hidden;
                    this.uTaniIssikiPrtLbl.Visibility = Visibility.Hidden;

                    //銀行共通口座表示しない
                    this.hiyoKyotuKohiPrtLbl.Visibility = Visibility.Hidden;
                    this.uchi_yotsukohi.Visibility = Visibility.Hidden;

                    //端数処理 印刷
                    this.uEnZeroPrtLbl.Margin = new Thickness(0, 5, 0, 0);
                    this.uEnZeroPrtPanel.Margin = new Thickness(0, 5, 0, 0);
                    this.uTaniIssikiPrtLbl.Margin = new Thickness(0, y_c2, 0, 0);
                    this.uTaniIssikiPrtPanel.Margin = new Thickness(0, y_c2, 0, 0);
                    this.mTaniIshikiPanel.Visibility = Visibility.Hidden;
                    this.mTaniIssikiLbl.Visibility = Visibility.Hidden;
                    this.uEnZeroPrtLbl.Visibility = Visibility.Hidden;
                    this.uEnZeroPrtPanel.Visibility = Visibility.Hidden;

                    //御見積合計欄の計上内訳印刷する
                    this.mKeiUchiwakeNmPrtLbl.Visibility = Visibility.Visible;
                    this.mKeiUchiwakeNmPrtPnel.Visibility = Visibility.Visible;

                    //見積合計欄の支給品印刷する
                    this.mSikyuhinPrt.Visibility = Visibility.Visible;
                    this.mSikyuhinPrtLbl.Visibility = Visibility.Visible;

                    //コメント欄表示
                    this.besshiMeisaiLbl.SetValue(Grid.RowProperty, 0);
                    this.besshiMeisaiTxt.SetValue(Grid.RowProperty, 0);
                    this.tekiyoPrtLbl.Visibility = Visibility.Hidden;
                    this.lowerPrt.Visibility = Visibility.Hidden;
                    this.upperLowerPrt.Visibility = Visibility.Hidden;

                    //施工方針グループ表示
                    this.mSekouYoutoKbnPrtG.Visibility = Visibility.Visible;
                    //備考設備グループ表示しない
                    this.bikoSetsubiG.Visibility = Visibility.Hidden;
                    //一式内訳印刷グループ表示しない
                    this.mIssikiUchiwakePrtG.Visibility = Visibility.Hidden;
                    //どうじょう名表示拡張
                    Grid.SetColumnSpan(this.mDojoNameG, 3);
                    // mDojoNameG gets a row span of 4 here and 9 a few lines below; the later
                    // value is the one that stays.
                    Grid.SetRowSpan(this.mDojoNameG, 4);
                    //備考勧奨が移動
                    Grid.SetRow(this.bikoKentikuG, 0);

                    //mstPrinstSetei各個別の初期値を設定
                    this.mstPrintSetei.UCHI_KYOTSUKOHI_INJI_FLG = false;
                    // When a format was flagged, mstPrintSetei is that element itself, not a copy,
                    // so these defaults are written into misumoriPrintSeteiData as well.
                    this.mstPrintSetei.SETSUBI_SEKO_INJI_KBN = 3;
                    this.mstPrintSetei.SETSUBI_YOTO_INJI_KBN = 3;
                    this.mstPrintSetei.MEI_KGTAISHOGAI_NM_INJI_KBN = 3;
                    this.mstPrintSetei.UCHI_SAISHUKEI_INJI_FLG = false;
                    this.bikoSetsubiGrid.SetValue(Grid.RowSpanProperty, 1);//備考セッツビ
                    this.mDojoNameG.SetValue(Grid.RowSpanProperty, 9);

                    ClientConstant.OPT_CODE OptionCode =
                         App.Current.OptionCode;
                    // Only the KADEN option refills the oUchiwakePoint and uchiwakePoint lists;
                    // the call is awaited, so the lookup finishes before the handler is attached
                    // again.
                    if (OptionCode == ClientConstant.OPT_CODE.KADEN)
                    {
                        //ヘッダー使用するコンボボックス項目変更
                        await hedderComboSet();
                    }

                    break;


                // For the MIKOMI system type, bikoSetsubiG ends disabled and hidden, the six
                // suKeisan controls are disabled, and bikoKentikuG is moved out of bikoSetsubiGrid
                // into shitaGrid at row 0.
                case (int)ClientConstant.K_COMPASS_SYSTEM_TYPE.SYSTEM_TYPE_1_MIKOMI:
                    //相見積表示
                    //備考設備は使用
                    this.bikoSetsubiG.IsEnabled = true;

                    //備考設備は使用不可のため非表示に
                    this.bikoSetsubiG.IsEnabled = false;
                    this.bikoSetsubiG.Visibility = Visibility.Hidden;

                    //備考勧奨は使用不可
                    this.bikoKentikuLbl.IsEnabled = true;
                    this.bikoKentiku.IsEnabled = true;

                    //明細摘要は使用
                    this.suKeisanHigh.IsEnabled = false;
                    this.suKeisanHighOn.IsEnabled = false;
                    this.suKeisanHighOff.IsEnabled = false;
                    this.suKeisanLow.IsEnabled = false;
                    this.suKeisanLowOn.IsEnabled = false;
                    this.suKeisanLowOff.IsEnabled = false;

                    //一式内訳印刷グループ表示
                    this.mIssikiUchiwakePrtG.IsEnabled = false;
                    this.mIssikiUchiwakePrtG.Visibility = Visibility.Hidden;

                    //備考勧奨は新たにその場所に使用する（表示位置を変更し、備考蹉跌を削除。勧奨を追加）
                    this.bikoSetsubiGrid.Children.Remove(this.bikoKentikuG);
                    // A WPF element can have only one parent panel, so it is removed from
                    // bikoSetsubiGrid before it is added to shitaGrid.
                    this.shitaGrid.Children.Add(this.bikoKentikuG);
                    Grid.SetRow(this.bikoKentikuG, 0);

                    break;
            }

            //選択した見積書式チェックを外す
            this.choiceShosikiSettei(mstPrintSetei.SHOSHIKI_NO);

            //見積印刷設定情報を再付与
            this.syosikiSettei.SelectionChanged += this.syosikiSettei_SelectionChanged;

            // The stored format is marked with choiceShosikiSettei before the handler is attached
            // again, so the marking does not start a selection change; every path through the
            // method returns true.
            return true;
        }

        /// <summary>
        /// O御中～左記の通り黎明にチェックを入れる
        /// </summary>
        /// <returns></returns>
        private async Task<Boolean> hedderComboSet()
        {
            // Looks up general names for category 23 with code 10; the returned list becomes the
            // items of both combo boxes below.
            List<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>(){
                    new UdtHanyoNamePrm(){CATEGORY_NO = 23 , CD_1 = "10"}
            };

            IEnumerable<UdtHanyoNameRet> udtHanyoNameRetList = null;

            //帳票名印刷を取得
            udtHanyoNameRetList = await this.GetHanyoNameList(hanyoNamePrmList);
            //帳票名印刷をconbobox内に格納
            this.oUchiwakePoint.ItemsSource = udtHanyoNameRetList;
            // Both combo boxes share one enumerable as their items source, so they offer the same
            // entries.
            this.uchiwakePoint.ItemsSource = udtHanyoNameRetList;
            this.oUchiwakePoint.Select_Item(23, 3);
            this.uchiwakePoint.Select_Item(23, 3);
            // Returns true on every path, whatever the lookup returned.
            return true;
        }

        /// <summary>
        /// 汎用名情報取得
        /// </summary>
        /// <param name="hanyoNamePrmList">汎用名情報</param>
        /// <returns>処理結果</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(List<UdtHanyoNamePrm> hanyoNamePrmList)
        {
            //汎用名情報取得
            IEnumerable<UdtHanyoNameRet> udtHanyoNameRetList = await this.getHanyoNameAsync(hanyoNamePrmList);

            // Passes the parameter list straight to getHanyoNameAsync and returns its result
            // unchanged.
            return udtHanyoNameRetList;
        }


        /// <summary>
        /// syosikiの中に見積書式設定情報を並び順に表示させる
        /// </summary>
        private void initializeKomoku()
        {
            //設定中に選択変更の処理が動かないよう一度外す
            this.syosikiSettei.SelectionChanged -= this.syosikiSettei_SelectionChanged;

            //選択した見積書式を初期化
            this.choiceShoshikiNo = null;

            // Repeats the steps of CtrlSettings, but keeps the stored format in a local rather
            // than the mstPrintSetei field, and ends by passing it to showPtrSetteiChanged.
            List<UdtMstPrintSetei> mstPrintSeteiLists;

            //ECOM_PLUSの場合は書式番号6～9のみを表示する
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.ECOM_PLUS)
            {
                mstPrintSeteiLists = new List<UdtMstPrintSetei>();
                foreach (UdtMstPrintSetei udtMstPrintSeteiTemp in this.misumoriPrintSeteiData.printsetei)
                {
                    // The ECOM_PLUS filter here is the reverse of the one in CtrlSettings: only
                    // formats 6, 7, 8 and 9 stay, so for formats 1, 6 and 10 the grid lists just
                    // 6. Because this method runs last in InitializeSettings, this list replaces
                    // the one CtrlSettings bound.
                    if (udtMstPrintSeteiTemp.SHOSHIKI_NO != 6 && udtMstPrintSeteiTemp.SHOSHIKI_NO != 7
                        && udtMstPrintSeteiTemp.SHOSHIKI_NO != 8 && udtMstPrintSeteiTemp.SHOSHIKI_NO != 9) { continue; }
                    mstPrintSeteiLists.Add(udtMstPrintSeteiTemp);
                }
                this.mstPrintSeteiList = mstPrintSeteiLists;
            }
            else
            {
                this.mstPrintSeteiList = this.misumoriPrintSeteiData.printsetei;
            }

            //見積書式設定情報を並び順に格納
            this.syosikiSettei.ItemsSource = this.mstPrintSeteiList;

            //選択されている見積印刷設定を取得し、なかったら空で用意する。
            UdtMstPrintSetei mstPrintSeteiTag = this.misumoriPrintSeteiData.printsetei.Where(x => x.SENTAKU_FLG == true).FirstOrDefault();
            // With no flagged format, a new empty setting is used, so choiceShosikiSettei and
            // showPtrSetteiChanged below still receive a non-null argument.
            if (mstPrintSeteiTag == null)
            {
                mstPrintSeteiTag = new UdtMstPrintSetei();
            }

            //システムの種類で違う画面を表示する。
            int systemTypePrm = App.Current.SystemType;
            // Each case repeats the layout steps of CtrlSettings; setting the same visibility,
            // margin and span values a second time leaves the layout as it was.
            switch (systemTypePrm)
            {
                case (int)ClientConstant.K_COMPASS_SYSTEM_TYPE.SYSTEM_TYPE_0_MITSUMORI:
                    //備考設備は使用不可
                    this.bikoSetsubiG.IsEnabled = false;

                    //備考勧奨は使用
                    this.bikoKentikuG.IsEnabled = true;

                    //各個別設定
                    this.delete.Visibility = Visibility.Hidden;
                    this.import.Visibility = Visibility.Hidden;
                    this.export.Visibility = Visibility.Hidden;
                    this.oUchiwakeLbl.Visibility = Visibility.Hidden;
                    this.oUchiwakeTxt.Visibility = Visibility.Hidden;
                    this.oUchiwakePointLbl.Visibility = Visibility.Hidden;
                    this.oUchiwakePoint.Visibility = Visibility.Hidden;
                    this.uchiwakeLbl.Visibility = Visibility.Hidden;
                    this.uchiwakeTxt.Visibility = Visibility.Hidden;
                    this.uchiwakePointLbl.Visibility = Visibility.Hidden;
                    this.uchiwakePoint.Visibility = Visibility.Hidden;
                    this.hiyoKyotuKohiPrtLbl.Visibility = Visibility.Hidden;
                    this.uchi_yotsukohi.Visibility = Visibility.Hidden;

                    //明細摘要 小計内訳または明細摘要を常に印刷
                    this.upperLowerPrt.IsChecked = true;
                    this.ptrPanel.Visibility = Visibility.Hidden;

                    //明細摘要 印刷
                    this.tekiyoPrtLbl.Visibility = Visibility.Hidden;
                    this.lowerPrt.Visibility = Visibility.Hidden;
                    this.upperLowerPrt.Visibility = Visibility.Hidden;

                    //小額単位表示しない
                    this.oTaniIssikiPrtLbl.Visibility = Visibility.Hidden;
                    this.oTaniIssikiPrtPanel.Visibility = Visibility.Hidden;

                    //内訳単位表示しない
                    this.uTaniIssikiPrtPanel.Visibility = Visibility.Hidden;
                    this.uTaniIssikiPrtLbl.Visibility = Visibility.Hidden;

                    this.hiyoKyotuKohiPrtLbl.Visibility = Visibility.Hidden;
                    this.uchi_yotsukohi.Visibility = Visibility.Hidden;

                    //端数処理 印刷
                    this.uEnZeroPrtLbl.Margin = new Thickness(0, 5, 0, 0);
                    this.uEnZeroPrtPanel.Margin = new Thickness(0, 5, 0, 0);
                    this.uTaniIssikiPrtLbl.Margin = new Thickness(0, y_c2, 0, 0);
                    this.uTaniIssikiPrtPanel.Margin = new Thickness(0, y_c2, 0, 0);
                    this.mTaniIshikiPanel.Visibility = Visibility.Hidden;
                    this.mTaniIssikiLbl.Visibility = Visibility.Hidden;
                    this.uEnZeroPrtLbl.Visibility = Visibility.Hidden;
                    this.uEnZeroPrtPanel.Visibility = Visibility.Hidden;

                    //御見積合計欄の計上内訳印刷する
                    this.mKeiUchiwakeNmPrtLbl.Visibility = Visibility.Visible;
                    this.mKeiUchiwakeNmPrtPnel.Visibility = Visibility.Visible;

                    //見積合計欄の支給品印刷する
                    this.mSikyuhinPrt.Visibility = Visibility.Visible;
                    this.mSikyuhinPrtLbl.Visibility = Visibility.Visible;

                    //コメント欄表示
                    this.besshiMeisaiLbl.SetValue(Grid.RowProperty, 0);
                    this.besshiMeisaiTxt.SetValue(Grid.RowProperty, 0);
                    this.tekiyoPrtLbl.Visibility = Visibility.Hidden;
                    this.lowerPrt.Visibility = Visibility.Hidden;
                    this.upperLowerPrt.Visibility = Visibility.Hidden;

                    //施工方針グループ表示
                    this.mSekouYoutoKbnPrtG.Visibility = Visibility.Visible;
                    //備考設備グループ表示しない
                    this.bikoSetsubiG.Visibility = Visibility.Hidden;
                    //一式内訳印刷グループ表示しない
                    this.mIssikiUchiwakePrtG.Visibility = Visibility.Hidden;
                    //どうじょう名表示拡張
                    Grid.SetColumnSpan(this.mDojoNameG, 3);
                    Grid.SetRowSpan(this.mDojoNameG, 4);
                    //備考勧奨が移動
                    Grid.SetRow(this.bikoKentikuG, 0);

                    //各個別の初期値を設定
                    mstPrintSeteiTag.UCHI_KYOTSUKOHI_INJI_FLG = false;
                    // When a format was flagged, this is the same element CtrlSettings already
                    // changed, so these writes store the same values again; with none flagged,
                    // they go only into the new local setting.
                    mstPrintSeteiTag.SETSUBI_SEKO_INJI_KBN = 3;
                    mstPrintSeteiTag.SETSUBI_YOTO_INJI_KBN = 3;
                    mstPrintSeteiTag.MEI_KGTAISHOGAI_NM_INJI_KBN = 3;
                    mstPrintSeteiTag.UCHI_SAISHUKEI_INJI_FLG = false;
                    Grid.SetRowSpan(this.bikoSetsubiGrid, 1);
                    // Grid.SetRowSpan sets the same attached property that CtrlSettings set
                    // through SetValue with RowSpanProperty.
                    Grid.SetRowSpan(this.mDojoNameG, 9);

                    // Here the KADEN combo refill is started without await, so this method goes on
                    // while the lookup is still running.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.KADEN)
                    {
                        //ヘッダー使用するコンボボックス項目変更
                        hedderComboSet();
                    }

                    break;

                case (int)ClientConstant.K_COMPASS_SYSTEM_TYPE.SYSTEM_TYPE_1_MIKOMI:
                    this.bikoSetsubiG.IsEnabled = true;

                    //備考設備は使用不可のため非表示に
                    this.bikoSetsubiG.IsEnabled = false;
                    this.bikoSetsubiG.Visibility = Visibility.Hidden;

                    this.bikoKentikuLbl.IsEnabled = true;
                    this.bikoKentiku.IsEnabled = true;

                    this.suKeisanHigh.IsEnabled = false;
                    this.suKeisanHighOn.IsEnabled = false;
                    this.suKeisanHighOff.IsEnabled = false;
                    this.suKeisanLow.IsEnabled = false;
                    this.suKeisanLowOn.IsEnabled = false;
                    this.suKeisanLowOff.IsEnabled = false;

                    //一式内訳印刷グループ表示しない
                    this.mIssikiUchiwakePrtG.IsEnabled = false;
                    this.mIssikiUchiwakePrtG.Visibility = Visibility.Hidden;

                    //備考勧奨の表示位置を変更
                    this.bikoSetsubiGrid.Children.Remove(this.bikoKentikuG);
                    // CtrlSettings has already moved bikoKentikuG into shitaGrid, and a WPF
                    // element may have only one parent, so adding it a second time is guarded by
                    // this check.
                    if (!this.shitaGrid.Children.Contains(this.bikoKentikuG))
                    {
                        this.shitaGrid.Children.Add(this.bikoKentikuG);
                    }
                    Grid.SetRow(this.bikoKentikuG, 0);

                    break;
            }

            // The stored format is marked and passed to showPtrSetteiChanged before the handler is
            // attached again, so neither call triggers syosikiSettei_SelectionChanged.
            this.choiceShosikiSettei(mstPrintSeteiTag.SHOSHIKI_NO);
            this.showPtrSetteiChanged(mstPrintSeteiTag);

            //スプレットシートの選択状態が変わったら
            this.syosikiSettei.SelectionChanged += this.syosikiSettei_SelectionChanged;

        }

        /// <summary>
        /// 見積書式設定のセルが編集終わったときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void syosikiSettei_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            //編集を終わったセルのインデックスを取得します。
            int intRow = this.syosikiSettei.ActiveRowIndex;
            // The cell is read from the grid's active position, not from the event arguments, so
            // it is the cell whose editor is closing.
            int intColumn = this.syosikiSettei.ActiveColumnIndex;

            // InheritedCellType gives the cell type in effect for the cell, so a type that the
            // cell takes from elsewhere also matches here.
            if (this.syosikiSettei[intRow, intColumn].InheritedCellType is RadioGroupCellType)
            {
                RadioGroupEditElement radioGroup = this.syosikiSettei.EditElement as RadioGroupEditElement;

                if (radioGroup == null)
                {
                    return;
                }
                // Detaching here pairs with the attach in syosikiSettei_EditElementShowing, so the
                // radio editor raises syosikiSettei_SelectionChanged only while an edit is in
                // progress.
                radioGroup.SelectionChanged -= this.syosikiSettei_SelectionChanged;

            }


            if (this.syosikiSettei[intRow, intColumn].InheritedCellType is ComboBoxCellType)
            {
                ComboBoxEditElement gcComboBox = this.syosikiSettei.EditElement as ComboBoxEditElement;

                // Choosing index 9, or the index held in SHOSHIKI_NO_SHANAI_KANRI_TATE, sets
                // SHANAI_KANRI_CHOHYO_FLG and clears KAGAMI_OUTPUT_FLG; any other index clears
                // only SHANAI_KANRI_CHOHYO_FLG. For example, index 9 gives true and false, while
                // index 2 gives false and leaves KAGAMI_OUTPUT_FLG at its old value.
                if (gcComboBox.SelectedIndex == 9 || gcComboBox.SelectedIndex == SHOSHIKI_NO_SHANAI_KANRI_TATE)
                {
                    // These writes go to the mstPrintSetei field, not to the grid row behind the
                    // edited cell.
                    this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG = true;
                    this.mstPrintSetei.KAGAMI_OUTPUT_FLG = false;
                }
                else
                {
                    this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG = false;
                }


                if (gcComboBox == null)
                {
                    return;
                }
                gcComboBox.SelectionChanged -= this.syosikiSettei_SelectionChanged;
            }
        }

        /// <summary>
        /// 見積書式設定のセルの編集要素が表示されるときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void syosikiSettei_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            //編集中のセルのインデックスを取得します。
            int intRow = this.syosikiSettei.ActiveRowIndex;
            // Only radio cells get the handler when their editor appears; no handler is attached
            // to combo editors here.
            int intColumn = this.syosikiSettei.ActiveColumnIndex;

            if (this.syosikiSettei[intRow, intColumn].InheritedCellType is RadioGroupCellType)
            {
                RadioGroupEditElement radioGroup = this.syosikiSettei.EditElement as RadioGroupEditElement;

                if (radioGroup == null)
                {
                    return;
                }
                // The handler is attached to the editor, not to the grid, so picking a radio
                // option raises syosikiSettei_SelectionChanged while the cell is still being
                // edited.
                radioGroup.SelectionChanged += this.syosikiSettei_SelectionChanged;

            }


        }



        /// <summary>
        /// 見積書式設定情報の選択がかわった時の処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void syosikiSettei_SelectionChanged(object sender, EventArgs e)
        {
            //選択状態についても設定データベースから入手したものを現状の基盤とし、選択途中に選択されているものを表示する（sentaku-flgを操作）
            UdtMstPrintSetei mstPrintSeteiTag = this.misumoriPrintSeteiData.printsetei.Where(x =>
            {
                // The lambda runs for each element of printsetei; if no row is selected, or the
                // selected row has a null SHANAI_KOTEI_NO, nothing matches and the empty setting
                // below is used.
                if (this.syosikiSettei.SelectedItem == null)
                {
                    return false;
                }
                if (((UdtMstPrintSetei)this.syosikiSettei.SelectedItem).SHANAI_KOTEI_NO == null)
                {
                    return false;
                }
                // Rows are matched by SHANAI_KOTEI_NO using Equals; if two elements share a value,
                // the first in DISP_NO order wins.
                return ((UdtMstPrintSetei)this.syosikiSettei.SelectedItem).SHANAI_KOTEI_NO.Equals(x.SHANAI_KOTEI_NO);

            }).FirstOrDefault();

            if (mstPrintSeteiTag == null)
            {
                mstPrintSeteiTag = new UdtMstPrintSetei();
            }
            // The format shown keeps its grid rows and print range before another is chosen, as
            // the copy and the save keep it first.
            this.keep_SentakuMitsumoriNo();
            // When no row matched, the new empty setting is passed here and to
            // showPtrSetteiChanged, so the screen is driven by a setting that belongs to no
            // element of printsetei.
            this.choiceShosikiSettei(mstPrintSeteiTag.SHOSHIKI_NO);

            this.showPtrSetteiChanged(mstPrintSeteiTag);
        }

    }
}
