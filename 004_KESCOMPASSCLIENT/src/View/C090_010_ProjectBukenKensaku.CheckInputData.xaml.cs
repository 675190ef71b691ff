/*
 * Checks the From/To search ranges and handles the buttons, key input and combo boxes of a
 * property search dialog whose conditions are bound to SearchBukenInfo. checkInputData runs each
 * range check in a fixed order and stops at the first failure. Each failing check brings its tab
 * forward, opens or closes the detail expander, shows a warning and focuses the From field. The
 * isDataContextSetting flag, raised while the Clear button rebinds the form, stops the shop and
 * estimate-type combo handlers from rebuilding the generation combo. queryComboData filters the
 * master list for that combo, and the hyogen-kbn helpers move those fields between null and 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls.Primitives;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C090_010_ProjectBukenKensaku : KXamRibbonWindow
    {
        /// <summary>
        /// 入力データチェック
        /// </summary>
        private bool checkInputData()
        {
            // Only the first failing pair is reported, because each check returns at once. These
            // two pairs use the year/month/day overload on inputItems1 and pass false, so the
            // detail expander is collapsed when either fails.
            if (!CheckDateTimeCompare(iChakouNenFrom, iChakouTukiFrom, iChakouNichiFrom, ioChakouHyogenFrom,
                    iChakouNenTo, iChakouTukiTo, iChakouNichiTo, ioChakouHyogenTo, inputItems1, false))
            {
                return false;
            }
            if (!CheckDateTimeCompare(iKanseiNenFrom, iKanseiTukiFrom, iKanseiNichiFrom, ioKanseiHyogenFrom,
                    iKanseiNenTo, iKanseiTukiTo, iKanseiNichiTo, ioKanseiHyogenTo, inputItems1, false))
            {
                return false;
            }

            // From here on the checks pass true, so a failure in the inputItems2 or inputItems3
            // groups also opens the detail expander and shows the field.
            if (!CheckPeriodCompare(iKokiKikanNenFrom, iKokiKikanTukiFrom, iKokiKikanNenTo, iKokiKikanTukiTo, inputItems2, true))
            {
                return false;
            }
            // The date-picker overload compares the parsed picker texts and skips the pair when
            // either side is empty.
            if (!CheckDateTimeCompare(ioNengappi1From, ioNengappi1To, inputItems2, true))
            {
                return false;
            }
            if (!CheckDateTimeCompare(ioNengappi2From, ioNengappi2To, inputItems2, true))
            {
                return false;
            }
            if (!CheckDateTimeCompare(ioNengappi3From, ioNengappi3To, inputItems2, true))
            {
                return false;
            }
            if (!CheckDateTimeCompare(ioNengappi4From, ioNengappi4To, inputItems2, true))
            {
                return false;
            }
            // Numeric pairs compare as decimals, so "10" against "9.5" is rejected even though
            // "10" sorts before "9.5" as text.
            if (!CheckNumericCompare(iKinouSuFrom, iKinouSuTo, inputItems2, true))
            {
                return false;
            }

            // The remaining detail pairs on inputItems3 follow the same rule, and each passes when
            // either side is left blank.
            if (!CheckNumericCompare(ioChijyoKaisuFrom, ioChijyoKaisuTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioChikaKaisuFrom, ioChikaKaisuTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioYoyaKaisuFrom, ioYoyaKaisuTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioTosuFrom, ioTosuTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioJukosuFrom, ioJukosuTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioKaikoFrom, ioKaikoTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioNokidakaFrom, ioNokidakaTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioShikitiMensekiFrom, ioShikitiMensekiTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioKenchikuMensekiFrom, ioKenchikuMensekiTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioNobeyukaMensekiFrom, ioNobeyukaMensekiTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioSekoMensekiFrom, ioSekoMensekiTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioNobeyosekiFrom, ioNobeyosekiTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckDateTimeCompare(ioCreateDtFrom, ioCreateDtTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckDateTimeCompare(ioUpdateDtFrom, ioUpdateDtTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioMotoMitsumoriKgFrom, ioMotoMitsumoriKgTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioTeiMitsumoriKgFrom, ioTeiMitsumoriKgTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioMotoTuboTankaFrom, ioMotoTuboTankaTo, inputItems3, true))
            {
                return false;
            }
            if (!CheckNumericCompare(ioTeiTuboTankaFrom, ioTeiTuboTankaTo, inputItems3, true))
            {
                return false;
            }
            //コストサーバーの場合
            App appExpression = (App)Application.Current;
            // These three date pairs are checked only when the application option code is
            // COST_SERVER. They sit on inputItems1 but pass true, so a failure here opens the
            // detail expander.
            if (appExpression.OptionCode == ClientConstant.OPT_CODE.COST_SERVER)
            {
                if (!CheckDateTimeCompare(iChakoNengapi2From, iChakoNengapi2To, inputItems1, true))
                {
                    return false;
                }
                if (!CheckDateTimeCompare(iShunkoNengapi2From, iShunkoNengapi2To, inputItems1, true))
                {
                    return false;
                }
                if (!CheckDateTimeCompare(iUriagebiFrom, iUriagebiTo, inputItems1, true))
                {
                    return false;
                }
            }

            App app = (App)Application.Current;
            // Here the same top date fields are checked again through CheckDateTime_Brinetro, and
            // its output is written into the search parameters. The From side passes true and the
            // To side false. Any failure stops the whole check and leaves earlier NENGAPI values
            // already assigned.
            if (app.OptionCode == ClientConstant.OPT_CODE.GC)
            {
                //FromTo逆判定エラー発生時,エラーにする
                DateTime? dt;
                //期日（着工)
                if (!CheckDateTime_Brinetro(this.iChakouNenFrom, this.iChakouTukiFrom, this.iChakouNichiFrom, true, out dt))
                {
                    return false;
                }
                SearchBukenInfo.NENGAPI_1_FROM = dt;

                if (!CheckDateTime_Brinetro(this.iChakouNenTo, this.iChakouTukiTo, this.iChakouNichiTo, false, out dt))
                {
                    return false;
                }
                SearchBukenInfo.NENGAPI_1_TO = dt;

                //期日（完成) 
                if (!CheckDateTime_Brinetro(this.iKanseiNenFrom, this.iKanseiTukiFrom, this.iKanseiNichiFrom, true, out dt))
                {
                    return false;
                }
                SearchBukenInfo.NENGAPI_2_FROM = dt;

                if (!CheckDateTime_Brinetro(this.iKanseiNenTo, this.iKanseiTukiTo, this.iKanseiNichiTo, false, out dt))
                {
                    return false;
                }
                SearchBukenInfo.NENGAPI_2_TO = dt;
            }

            // Reached only when every check that applies to the current option code has passed.
            return true;
        }

        // 取消ボタンクリック
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Reports cancellation as false to whoever opened the dialog, and then closes the
            // window.
            this.DialogResult = false;
            this.Close();
        }

        // クリアボタンクリック
        private void clear_Click(object sender, RoutedEventArgs e)
        {
            // try/finally makes sure the flag is lowered even if rebinding throws, so later combo
            // changes are not ignored for good.
            try
            {
                // While true, the SelectionChanged handlers that fire as the bound combos take
                // their new values return early instead of rebuilding the generation combo.
                this.isDataContextSetting = true;

                // Starts from a fresh condition object, and initHyogenKbn then sets any null
                // hyogen kbn to 1 so the day boxes are enabled again.
                this.SearchBukenInfo = new UdtSearchBukenPrm();
                this.initHyogenKbn();

                // Rebinding the data context pushes the empty conditions into every bound control.
                this.projectBukenKensaku.DataContext = this.SearchBukenInfo;
                // The generation combo is rebuilt directly from the new object's shop code and
                // estimate type, because the handlers that normally do this are suppressed by the
                // flag.
                this.ioSedaiKanriNo.ItemsSource = this.queryComboData(this.SearchBukenInfo.SHITEN_CD, this.SearchBukenInfo.MITSUMORIKI_KBN);
            }
            finally
            {
                this.isDataContextSetting = false;
            }
        }

        /// <summary>
        /// 「詳細条件を入力して検索」ボタンオープン時
        /// </summary>
        private void detail_Expanded(object sender, RoutedEventArgs e)
        {
            // Passes true to setExpandStatus when the detail section opens.
            this.setExpandStatus(true);
        }

        /// <summary>
        /// 「詳細条件を入力して検索」ボタンクローズ時
        /// </summary>
        private void detail_Collapsed(object sender, RoutedEventArgs e)
        {
            // Passes false to setExpandStatus when the detail section closes.
            this.setExpandStatus(false);
        }

        /// <summary>
        /// 数値テキスト表示時、数値のみを表示
        /// （半角数字以外が入力された場合はキー入力を無効化する）
        /// </summary>
        private void intTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // TABキーの場合、またはENTERキーの場合
            if (e.Key == Key.Tab || e.Key == Key.Enter ||
                // 数値
                e.Key == Key.D0 || e.Key == Key.D1 || e.Key == Key.D2 || e.Key == Key.D3 || e.Key == Key.D4 ||
                e.Key == Key.D5 || e.Key == Key.D6 || e.Key == Key.D7 || e.Key == Key.D8 || e.Key == Key.D9 ||
                // 数値キーパット
                e.Key == Key.NumPad0 || e.Key == Key.NumPad1 || e.Key == Key.NumPad2 || e.Key == Key.NumPad3 || e.Key == Key.NumPad4 ||
                e.Key == Key.NumPad5 || e.Key == Key.NumPad6 || e.Key == Key.NumPad7 || e.Key == Key.NumPad8 || e.Key == Key.NumPad9
                )
            {
                // Allowed keys are left unhandled so the text box processes them normally.
                return;
            }

            // Every other key, such as Backspace, arrows or a decimal point, is marked handled and
            // does not reach the text box.
            e.Handled = true;
        }

        /// <summary>
        /// 表示店の選択が変更された時
        /// </summary>
        private void ioShitenCd_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change of shop rebuilds the generation combo list through the shared handler.
            this.onSedaiKanriRelationComboBoxSelectionChanged();
        }

        /// <summary>
        /// 「見積区分」の選択が変更された時
        /// </summary>
        private void ioMitsumoriKbn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change of estimate type uses the same rebuild path as the shop combo.
            this.onSedaiKanriRelationComboBoxSelectionChanged();
        }

        /// <summary>
        /// 着工表現区分｢見積中｣時は着工日は無効
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ioChakouHyogenFrom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a value of 1 enables the day box. Any other value, including null, disables it
            // and empties its text, so a hidden day can't narrow the search.
            if (SearchBukenInfo.CHAKO_HYOGEN_KBN_FROM == 1)
            {
                this.iChakouNichiFrom.IsEnabled = true;                
            }
            else
            {
                this.iChakouNichiFrom.IsEnabled = false;
                this.iChakouNichiFrom.Clear();
            }
        }
        private void ioChakouHyogenTo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Applies the same rule as the From side, to the To day box.
            if (SearchBukenInfo.CHAKO_HYOGEN_KBN_TO == 1)
            {
                this.iChakouNichiTo.IsEnabled = true;
            }
            else
            {
                this.iChakouNichiTo.IsEnabled = false;
                this.iChakouNichiTo.Clear();
            }
        }

        /// <summary>
        /// 引渡日表現区分｢見積中｣時は引渡日は無効
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ioKanseiHyogenFrom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Applies the same enable-and-clear rule to the From day box of the second date group.
            if (SearchBukenInfo.KANSEI_HYOGEN_KBN_FROM == 1)
            {
                this.iKanseiNichiFrom.IsEnabled = true;
            }
            else
            {
                this.iKanseiNichiFrom.IsEnabled = false;
                this.iKanseiNichiFrom.Clear();
            }
        }
        private void ioKanseiHyogenTo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Applies the same rule to the To day box of the second date group.
            if (SearchBukenInfo.KANSEI_HYOGEN_KBN_TO == 1)
            {
                this.iKanseiNichiTo.IsEnabled = true;
            }
            else
            {
                this.iKanseiNichiTo.IsEnabled = false;
                this.iKanseiNichiTo.Clear();
            }
        }

        /// <summary>
        /// 検索データを取得する
        /// </summary>
        /// <param name="shitenCode">表示店コード</param>
        /// <param name="mitsumorikiKubun">見積機区分</param>
        /// <returns>検索した文書リスト</returns>
        private IList<UdtMstSedaiKanri> queryComboData(string shitenCode, int? mitsumorikiKubun)
        {
            // A null shop code or null estimate type drops that condition. Entries whose own value
            // is null always match that condition. For example, with shop "A" and type 2, (A,2)
            // and (null,2) are kept, (A,null) is kept, (A,5) and (B,2) are dropped. ToList builds
            // a new list, so the Insert below doesn't touch masterGenerationComboData.
            IList<UdtMstSedaiKanri> result = this.masterGenerationComboData.Where(x =>
                (shitenCode == null || x.SHITEN_CD == null || x.SHITEN_CD == shitenCode) &&
                (mitsumorikiKubun.HasValue
                    ? x.MITSUMORIKI_KBN.HasValue ? x.MITSUMORIKI_KBN == mitsumorikiKubun.Value : true
                    : true)).ToList();

            // 選択肢リストの先頭に空を挿入
            result.Insert(0, new UdtMstSedaiKanri());

            // The list always holds at least the blank entry at index 0, which the caller relies
            // on when it falls back to First().
            return result;
        }

        /// <summary>
        /// 世代管理関連の物件検索条件コンボボックスリストの選択がかわった時
        /// </summary>
        private void onSedaiKanriRelationComboBoxSelectionChanged()
        {
            // Nothing to rebuild until the generation combo has been given its first list.
            if (this.ioSedaiKanriNo.ItemsSource == null)
            {
                return;
            }
            // This is set while clear_Click rebinds the form. Rebuilding here would work against
            // the list that clear_Click sets itself.
            if (isDataContextSetting)
            {
                // コントロールに値がセットされた直後
                return;
            }

            // 画面の指定が確定されてから、選択肢の選択がクリアされないように選択が引き継がれるように世代管理選択肢リスト 作成
            string shitenCode = null;
            // Index 0 and -1 are both treated as no shop chosen, so null is passed and the shop
            // filter is dropped.
            if (this.ioShitenCd.SelectedIndex > 0)
            {
                shitenCode = this.SearchBukenInfo.SHITEN_CD;
            }

            int? mitsumorikiKubun = null;
            // Index 0 and -1 are treated the same way here, which drops the estimate-type filter.
            if (this.ioMitsumoriKbn.SelectedIndex > 0)
            {
                mitsumorikiKubun = this.SearchBukenInfo.MITSUMORIKI_KBN;
            }

            // Builds a fresh filtered list from the current choices, with the blank entry first.
            IList<UdtMstSedaiKanri> comboData = this.queryComboData(shitenCode, mitsumorikiKubun);

            // 選択項目を取得する
            UdtMstSedaiKanri selectedItem = this.ioSedaiKanriNo.SelectedItem as UdtMstSedaiKanri;

            // 選択項目がリスト内に含まれていない場合は先頭に選択する
            if (selectedItem != null &&
                !comboData.Where(x =>
                    x == selectedItem).Any())
            {
                // A previous choice that the new filters exclude is dropped, so the combo never
                // shows an item outside its list.
                selectedItem = null;
            }
            if (selectedItem == null)
            {
                // With no previous choice left, the blank first entry is selected.
                selectedItem = comboData.First();
            }

            // 世代管理リストの同期を確保しておく
            this.ioSedaiKanriNo.ItemsSource = comboData;
            // Set after ItemsSource, because replacing the list resets the selection and the
            // chosen item has to be in the new list.
            this.ioSedaiKanriNo.SelectedItem = selectedItem;

        }

        #region ビジネスロジック
        /// <summary>
        /// 日付の比較チェック
        /// </summary>
        /// <param name="dateFrom">日付（開始）</param>
        /// <param name="dateTo">日付（終了）</param>
        /// <param name="inputItem">入力ボックス</param>
        /// <param name="ExpandFlag">詳細条件入力 開閉フラグ</param>
        /// <returns></returns>
        private bool CheckDateTimeCompare(KDatePicker dateFrom, KDatePicker dateTo,
            TabItem inputItem, bool ExpandFlag)
        {
            // チェック対象の入力確認。いずれかが空の場合はチェックしない
            if (string.IsNullOrEmpty(dateFrom.Text) || string.IsNullOrEmpty(dateTo.Text))
            {
                // A half-filled range is accepted as is, so the range check only runs when both
                // sides have a value.
                return true;
            }
            // The pickers' text is expected to be parseable; DateTime.Parse throws on text it
            // cannot read.
            DateTime FromDate = DateTime.Parse(dateFrom.Text);
            DateTime ToDate = DateTime.Parse(dateTo.Text);

            // Equal dates pass; only a From later than To is an error.
            if (FromDate.CompareTo(ToDate) > 0)
            {
                // The tab is focused first so its controls are shown, then the expander is set,
                // then the warning appears, and focus finally moves to the From picker.
                inputItem.Focus();
                this.detail.IsExpanded = ExpandFlag;
                MessageBox.Show(Resource.Message.EZ999_002, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                dateFrom.Focus();
                return false;
            }
            return true;
            
        }

        /// <summary>
        /// 期間　年月日の比較チェック
        /// </summary>
        /// <param name="yearFrom">年（開始）</param>
        /// <param name="monthFrom">月（開始）</param>
        /// <param name="dayFrom">日（開始）</param>
        /// <param name="hyogenFrom">表現区分（開始）</param>
        /// <param name="yearTo">年（終了）</param>
        /// <param name="monthTo">月（終了）</param>
        /// <param name="dayTo">日（終了）</param>
        /// <param name="hyogenTo">表現区分（終了）</param>
        /// <param name="tabItem">入力ボックス</param>
        /// <param name="ExpandFlag">詳細条件入力 開閉フラグ</param>
        /// <returns></returns>
        private bool CheckDateTimeCompare(KYearTextBox yearFrom, KMonthTextBox monthFrom, KDayTextBox dayFrom, KComboBox hyogenFrom,
            KYearTextBox yearTo, KMonthTextBox monthTo, KDayTextBox dayTo, KComboBox hyogenTo, TabItem tabItem, bool ExpandFlag)
        {
            // ret set to true means the range is reversed.
            bool ret = false;
            // いずれかの指定があるケースでは、日付の比較を行う
            if (!string.IsNullOrEmpty(yearFrom.Text) || !string.IsNullOrEmpty(monthFrom.Text) || !string.IsNullOrEmpty(dayFrom.Text)
                || !string.IsNullOrEmpty(yearTo.Text) || !string.IsNullOrEmpty(monthTo.Text) || !string.IsNullOrEmpty(dayTo.Text))

            {
                // The parts are joined with the separator from the resources, for parsing as full
                // dates.
                string dateFrom = yearFrom.Text + Resource.Display.TXT_SIGN_SLASH + monthFrom.Text + Resource.Display.TXT_SIGN_SLASH + dayFrom.Text;
                string dateTo = yearTo.Text + Resource.Display.TXT_SIGN_SLASH + monthTo.Text + Resource.Display.TXT_SIGN_SLASH + dayTo.Text;

                DateTime from, to;

                // When both sides parse, only the dates decide. For example, From 2020/4/10 and To
                // 2020/3/1 are reversed, and the hyogen kbn plays no part.
                if (DateTime.TryParse(dateFrom, out from) && DateTime.TryParse(dateTo, out to))
                {
                    if (from.CompareTo(to) > 0)
                    {
                        ret = true;
                    }
                }
                else if (!(string.IsNullOrEmpty(yearFrom.Text) || string.IsNullOrEmpty(monthFrom.Text)
                    || string.IsNullOrEmpty(yearTo.Text) || string.IsNullOrEmpty(monthTo.Text)))
                {
                    // Both hyogen combos need a selection above index 0. If either has none, the
                    // fallback reports no error.
                    if (hyogenFrom.SelectedIndex > 0 && hyogenTo.SelectedIndex > 0)
                    {
                        // 年、月、表現区分の順に比較
                        if (int.Parse(yearFrom.Text) > int.Parse(yearTo.Text))
                        {
                            // A larger From year is reversed regardless of month.
                            ret = true;
                        }
                        else if (int.Parse(yearFrom.Text) == int.Parse(yearTo.Text))
                        {
                            if (int.Parse(monthFrom.Text) > int.Parse(monthTo.Text))
                            {
                                ret = true;
                            }
                            else if (int.Parse(monthFrom.Text) == int.Parse(monthTo.Text))
                            {
                                // With equal year and month, the combo positions decide. For
                                // example, From at index 2 and To at index 1 in 2021/5 is
                                // reversed, while equal indexes pass.
                                if (hyogenFrom.SelectedIndex > hyogenTo.SelectedIndex)
                                {
                                    ret = true;
                                }
                            }
                        }
                    }
                }

                // All failure paths end here, so focus and message handling match the other
                // checks.
                if (ret)
                {
                    tabItem.Focus();
                    this.detail.IsExpanded = ExpandFlag;
                    MessageBox.Show(Resource.Message.EZ999_002, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    yearFrom.Focus();
                    return false;
                }
            }
            // Also returned when every year, month and day box is empty.
            return true;
        }


        /// <summary>
        /// 期間　年月の比較チェック
        /// </summary>
        /// <param name="yearFrom">年（開始）</param>
        /// <param name="monthFrom">月（開始）</param>
        /// <param name="yearTo">年（終了）</param>
        /// <param name="monthTo">月（終了）</param>
        /// <param name="tabItem">入力ボックス</param>
        /// <param name="ExpandFlag">詳細条件入力 開閉フラグ</param>
        /// <returns></returns>
        private bool CheckPeriodCompare(KYearTextBox yearFrom, KMonthTextBox monthFrom,
            KYearTextBox yearTo, KMonthTextBox monthTo, TabItem tabItem, bool ExpandFlag)
        {
            // チェック対象の入力確認。いずれかが空の場合はチェックしない
            if (string.IsNullOrEmpty(yearFrom.Text) || string.IsNullOrEmpty(monthFrom.Text)
                || string.IsNullOrEmpty(yearTo.Text) || string.IsNullOrEmpty(monthTo.Text))
            {
                // All four boxes must be filled before a year-month period is compared.
                return true;
            }
            // Compares the year first and uses the month only to break a tie. 2022/11 to 2022/3
            // fails, while 2021/12 to 2022/1 passes.
            if (int.Parse(yearFrom.Text) > int.Parse(yearTo.Text)
                || (int.Parse(yearFrom.Text) == int.Parse(yearTo.Text) && int.Parse(monthFrom.Text) > int.Parse(monthTo.Text)))
            {
                tabItem.Focus();
                this.detail.IsExpanded = ExpandFlag;
                MessageBox.Show(Resource.Message.EZ999_002, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                yearFrom.Focus();
                return false;
            }
            return true;
            
        }
        /// <summary>
        /// 数値チェック
        /// </summary>
        /// <param name="numFrom">数値（開始）</param>
        /// <param name="numTo">数値（終了）</param>
        /// <param name="tabItem">入力ボックス</param>
        /// <param name="ExpandFlag">詳細条件入力 開閉フラグ</param>
        /// <returns></returns>
        private bool CheckNumericCompare(KNumTextBox numFrom, KNumTextBox numTo,
            TabItem tabItem, bool ExpandFlag)
        {
            // チェック対象の入力確認。いずれかが空の場合はチェックしない
            if (string.IsNullOrEmpty(numFrom.Text) || string.IsNullOrEmpty(numTo.Text))
            {
                // A range with only one bound is accepted unchecked.
                return true;
            }

            // Equal values pass; only a From greater than To fails.
            if (decimal.Parse(numFrom.Text) > decimal.Parse(numTo.Text))
            {
                tabItem.Focus();
                this.detail.IsExpanded = ExpandFlag;
                MessageBox.Show(Resource.Message.EZ999_002, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                numFrom.Focus();
                return false;
            }
            return true;
            
        }
        #endregion

        /// <summary>
        /// 初期表現区分初期値
        /// </summary>
        private void initHyogenKbn()
        {
            // Only null values are defaulted to 1; values already set are kept.
            if (!this.SearchBukenInfo.CHAKO_HYOGEN_KBN_FROM.HasValue) this.SearchBukenInfo.CHAKO_HYOGEN_KBN_FROM = 1;
            if (!this.SearchBukenInfo.CHAKO_HYOGEN_KBN_TO.HasValue) this.SearchBukenInfo.CHAKO_HYOGEN_KBN_TO = 1;
            if (!this.SearchBukenInfo.KANSEI_HYOGEN_KBN_FROM.HasValue) this.SearchBukenInfo.KANSEI_HYOGEN_KBN_FROM = 1;
            if (!this.SearchBukenInfo.KANSEI_HYOGEN_KBN_TO.HasValue) this.SearchBukenInfo.KANSEI_HYOGEN_KBN_TO = 1;
        }

        /// <summary>
        /// 表現区分をクリア
        ///  日付が空の時表現区分もクリア
        /// </summary>
        private void clearHyogenKbn()
        {
            // This undoes initHyogenKbn's default for any date whose day is empty, so an untouched
            // kbn of 1 is not sent as a condition.
            if (this.isClearHyogenKbn(this.SearchBukenInfo.CHAKO_NICHI_FROM, this.SearchBukenInfo.CHAKO_HYOGEN_KBN_FROM))
            {
                this.SearchBukenInfo.CHAKO_HYOGEN_KBN_FROM = null;
            }

            if (this.isClearHyogenKbn(this.SearchBukenInfo.CHAKO_NICHI_TO, this.SearchBukenInfo.CHAKO_HYOGEN_KBN_TO))
            {
                this.SearchBukenInfo.CHAKO_HYOGEN_KBN_TO = null;
            }

            if (this.isClearHyogenKbn(this.SearchBukenInfo.KANSEI_NICHI_FROM, this.SearchBukenInfo.KANSEI_HYOGEN_KBN_FROM))
            {
                this.SearchBukenInfo.KANSEI_HYOGEN_KBN_FROM = null;
            }

            if (this.isClearHyogenKbn(this.SearchBukenInfo.KANSEI_NICHI_TO, this.SearchBukenInfo.KANSEI_HYOGEN_KBN_TO))
            {
                this.SearchBukenInfo.KANSEI_HYOGEN_KBN_TO = null;
            }
        }

        /// <summary>
        /// 表現区分をクリアするかどうか
        /// </summary>
        /// <returns>日付が空で表現区分が1の場合はTrue</returns>
        private bool isClearHyogenKbn(string day, int? hyogenKbn)
        {
            // Only an empty day together with a kbn of exactly 1 qualifies. A null kbn, or a kbn
            // of 2 with an empty day, returns false and is kept.
            if (string.IsNullOrEmpty(day) && hyogenKbn == 1)
            {
                return true;
            }

            return false;
        }


    }
}
