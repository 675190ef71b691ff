/*
 * Validates and saves this window's estimate print format settings, and enables or disables some
 * inputs to match the options picked. A click on update runs updateProc. It calls
 * keep_SentakuMitsumoriNo and then inputCheck. Only when inputCheck passes does it store the bulk
 * and tab-switch flags on the instance and await UpdateMitsumoriPrintSeteiData. inputCheck stops
 * at the first failing format row: it shows a message, passes the row's number to
 * choiceShosikiSettei, and selects the tab and control for the bad field. Whatever the outcome,
 * updateProc ends by copying the format number from mstPrintSetei into choiceShoshikiNo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;

/// <summary>
/// G010_管理ﾊﾟﾈﾙ(B-PLAT)_見積書式設定
/// </summary>
namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
	/// </summary>
	public partial class G010_010_MitsumoriShoshiki : IG_CLIENT_CUSTOM.KXamRibbonWindow
	{
        /// <summary>
        /// ヨコ印刷
        /// ページ指定のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yokoPage_CheckChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // The two radio buttons decide whether the change-page box can be edited; when neither
            // is checked, the box keeps its current state.
            if (yokoPageTrue.IsChecked.GetValueOrDefault() == true)
            {
                // With the first option the change-page number is not used, so the box is locked.
                this.pageChangeTxt.IsEnabled = false;
            }
            // Checked separately rather than with else, so a handler call during a radio switch,
            // when both are briefly unchecked, leaves the box untouched.
            if (yokoPageChange.IsChecked.GetValueOrDefault() == true)
            {
                this.pageChangeTxt.IsEnabled = true;
            }
        }
		public bool canClosing { get; set; }
        /// <summary>
        /// 見積書印刷設定を更新する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void update_Click(object sender, RoutedEventArgs e)
        {
			//見積書印刷設定登録マスタ登録処理
			await this.updateProc();
		}
		/// <summary>
		/// 書式設定登録の処理
		/// </summary>
		/// <param name="ikatsu">一括変更フラグ</param>
		/// <param name="selectionChanged">tab切替フラグ</param>
		/// <returns></returns>
		private async Task<bool> updateProc(bool ikatsu = false, bool selectionChanged = false)
        {
            // Anything thrown by the keep step, the check or the update lands in the catch below,
            // so the caller only ever gets true or false.
            try
            {
                // The shown format keeps its edits before the check may show another.
                this.keep_SentakuMitsumoriNo();
                //チェック処理
                if (this.inputCheck() == false)
                {
                    // A failed check returns before the flags are stored and before any save; the
                    // finally block still runs.
                    return false;
                }
				//見積印刷マスタ情報登録処理
				this.ikatsu = ikatsu;
				// Both flags are stored on the instance just before the update, so the values from
				// this call are the ones in place while it runs; update_Click passes false for
				// both.
				this.selectionChanged = selectionChanged;
				// The update's own result becomes the method's result; update_Click awaits it but
				// does not look at it.
				return await this.UpdateMitsumoriPrintSeteiData();
            }
            catch (Exception ex)
            {
                // Every exception is shown as the same general error message and reported to the
                // caller as false.
                System.Windows.MessageBox.Show(Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                // A copy keeps the number the save gave it, also when the send failed.
                this.choiceShoshikiNo = this.mstPrintSetei.SHOSHIKI_NO;
            }
        }
        /// <summary>
        /// ウィドウクロージングのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G010_020_Closing(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// チェック処理
        /// </summary>
        /// <returns>結果flg</returns>
        private bool inputCheck()
        {
            // Only rows that carry an update code other than the delete code are checked;
            // unchanged rows (null code) and rows marked for deletion are skipped. Rows are
            // checked in list order, and the first failure ends the whole check.
            foreach (var items in this.misumoriPrintSeteiData.printsetei.Where(x => x.UPDATE_CD != null && x.UPDATE_CD != DATA_DEL))
            {
                //チェック
                if (items.SHOSHIKI_NM == null || items.SHOSHIKI_NM == string.Empty)
                {
                    // Every failure below follows one pattern: show a message, pass the row's
                    // format number to choiceShosikiSettei, select the tab that holds the field,
                    // and, where named, focus the control.
                    MessageBox.Show(Message.WG010_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.choiceShosikiSettei(items.SHOSHIKI_NO);
                    this.shoshikikettei.IsSelected = true;
                    return false;
                }

                // The range switch is read from the control, not from the row, so its current
                // state applies to every row in the loop.
                if (this.pageHaniSitei.IsChecked == true)
                {
                    // A start page below 1 is rejected, for example 0 or -3; a null start page is
                    // not checked here.
                    if (items.PAGESHITEI_KAISHI != null && items.PAGESHITEI_KAISHI < 1 || items.PAGESHITEI_KAISHI > int.MaxValue)
                    {
                        this.shoshikikettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_002, int.MaxValue), string.Empty, MessageBoxButton.OK,
                            MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        // The focus goes to the start-page box of the landscape print section.
                        this.yokoSPage.Focus();
                        return false;
                    }

                    // The same range rule applies to the end page; for example, an end page of 0
                    // fails and the end-page box is focused.
                    if (items.PAGESHITEI_SHURYO != null && items.PAGESHITEI_SHURYO < 1 || items.PAGESHITEI_SHURYO > int.MaxValue)
                    {
                        this.shoshikikettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_002, int.MaxValue), string.Empty, MessageBoxButton.OK,
                            MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.yokoEPage.Focus();
                        return false;
                    }

                    // The change page obeys the same lower bound of 1.
                    if (items.PAGESHITEI_HENKO_PAGE != null && items.PAGESHITEI_HENKO_PAGE < 1 || items.PAGESHITEI_HENKO_PAGE > int.MaxValue)
                    {
                        this.shoshikikettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_002, int.MaxValue), string.Empty, MessageBoxButton.OK,
                            MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.pageChangeTxt.Focus();
                        return false;
                    }
                }

                if (this.pageHaniSitei.IsChecked == true)
                {
                    // With range printing on, at least one of the six print-part checkboxes must
                    // be ticked; if all six are unticked, the row is rejected.
                    if (this.kagamiPrt.IsChecked == false
                        && this.meisai.IsChecked == false
                        && this.yokoPrt.IsChecked == false
                        && this.bessiMeisai.IsChecked == false
                        && this.oUchiwake.IsChecked == false
                        && this.uchiwake.IsChecked == false)
                    {
                        MessageBox.Show(Message.WG010_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.shoshikikettei.IsSelected = true;
                        return false;
                    }

                    // The order of start and end is compared only when both are set. For example,
                    // start 5 and end 3 fails with WG010_004, while start 3 and end 3 passes.
                    if(items.PAGESHITEI_KAISHI != null
                        && items.PAGESHITEI_SHURYO != null
                        && items.PAGESHITEI_KAISHI > items.PAGESHITEI_SHURYO)
                    {
                        this.shoshikikettei.IsSelected = true;
                        MessageBox.Show(Message.WG010_004, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.yokoSPage.Focus();
                        return false;
                    }
                }

                // When the first-page print flag is set, a change page is required, even when
                // range printing is off.
                if (items.PAGESHITEI_SENTO_INJI_FLG == true
                    && items.PAGESHITEI_HENKO_PAGE == null)
                {
                    this.shoshikikettei.IsSelected = true;
                    MessageBox.Show(Message.WG010_005, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.choiceShosikiSettei(items.SHOSHIKI_NO);
                    this.pageChangeTxt.Focus();
                    return false;
                }

                // For formats flagged as internal control sheets, the selected detail rows for the
                // same format number are counted.
                if (items.SHANAI_KANRI_CHOHYO_FLG == true)
                {
                    var num = this.misumoriPrintSeteiData.printSeteiDatail
                    .Where(x => x.SHOSHIKI_NO == items.SHOSHIKI_NO && x.SELECT_FLG == true).Count();

                    // No selected detail row at all is rejected. This branch and the limits below
                    // leave the selected tab as it is.
                    if (num == 0)
                    {
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        MessageBox.Show(Message.WG010_106, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }

                    // These three template kinds allow at most 4 selected detail rows; for
                    // example, 5 selected rows with kind 9 fail with WG010_108.
                    if (items.TEMPLATE_KBN == 9 || items.TEMPLATE_KBN == SHOSHIKI_NO_SHANAI_1_TANKA || items.TEMPLATE_KBN == 12)
                    {
                        if (num > 4)
                        {
                            this.choiceShosikiSettei(items.SHOSHIKI_NO);
                            MessageBox.Show(Message.WG010_108, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return false;
                        }
                    }

                    // These three template kinds allow at most 2; for example, 3 selected rows
                    // with kind 13 fail with WG010_107, while 3 with kind 9 pass.
                    if (items.TEMPLATE_KBN == SHOSHIKI_NO_SHANAI_KANRI_TATE || items.TEMPLATE_KBN == 13 || items.TEMPLATE_KBN == 14)
                    {
                        if (num > 2)
                        {
                            this.choiceShosikiSettei(items.SHOSHIKI_NO);
                            MessageBox.Show(Message.WG010_107, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return false;
                        }
                    }
                }

                // Looks up the character limits for the row's template kind. If no entry matches,
                // the result is null, and any non-empty column name below then throws;
                // updateProc's catch turns that into the general error.
                var templateInf = this.misumoriPrintSeteiData.templateInf.Where(x => x.TEMPLATE_KBN == items.TEMPLATE_KBN).FirstOrDefault();

                // An empty or null column name is allowed. Otherwise its length in UTF-16
                // characters must not exceed the template's limit; for example, with a limit of
                // 10, an 11-character name fails.
                if (items.MEISHO_RETSU_NM != null && items.MEISHO_RETSU_NM != string.Empty)
                {
                    if (items.MEISHO_RETSU_NM.Length > templateInf.NM_MOJISU_JOGEN)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        // The message is filled with the column's display label and the limit, so
                        // the user sees which column and how many characters are allowed.
                        MessageBox.Show(string.Format(Message.WG010_008, Display.TXT_NAME, templateInf.NM_MOJISU_JOGEN.ToString())
                            , string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.colNmTxt.Focus();
                        return false;
                    }
                }

                // The same length rule applies to the summary column name against its own limit.
                if (items.TEKIYO_RETSU_NM != null && items.TEKIYO_RETSU_NM != string.Empty)
                {
                    if (items.TEKIYO_RETSU_NM.Length > templateInf.TEKIYO_MOJISU_JOGEN)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_008, Display.TXT_SUMMARY, templateInf.TEKIYO_MOJISU_JOGEN.ToString())
                            , string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.colTekyoTxt.Focus();
                        return false;
                    }
                }

                // The same rule applies to the quantity column name.
                if (items.SU_RETSU_NM != null && items.SU_RETSU_NM != string.Empty)
                {
                    if (items.SU_RETSU_NM.Length > templateInf.SU_MOJISU_JOGEN)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_008, Display.TXT_NUM, templateInf.SU_MOJISU_JOGEN.ToString())
                            , string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.colSuTxt.Focus();
                        return false;
                    }
                }

                // The same rule applies to the unit column name.
                if (items.TANI_RETSU_NM != null && items.TANI_RETSU_NM != string.Empty)
                {
                    if (items.TANI_RETSU_NM.Length > templateInf.TANI_MOJISU_JOGEN)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_008, Display.TXT_UNIT, templateInf.TANI_MOJISU_JOGEN.ToString())
                            , string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.colSuTxt.Focus();
                        return false;
                    }
                }

                // The same rule applies to the unit price column name against the unit-price
                // limit.
                if (items.TN_RETSU_NM != null && items.TN_RETSU_NM != string.Empty)
                {
                    if (items.TN_RETSU_NM.Length > templateInf.TANKA_MOJISU_JOGEN)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_008, Display.TXT_UNIT_PRICE, templateInf.TANKA_MOJISU_JOGEN.ToString())
                            , string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.colTankaTxt.Focus();
                        return false;
                    }
                }

                // The same rule applies to the amount column name.
                if (items.KG_RETSU_NM != null && items.KG_RETSU_NM != string.Empty)
                {
                    if (items.KG_RETSU_NM.Length > templateInf.KG_MOJISU_JOGEN)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_008, Display.TXT_MONEY, templateInf.KG_MOJISU_JOGEN.ToString())
                            , string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.colKingakuTxt.Focus();
                        return false;
                    }
                }

                // The same rule applies to the remarks column name against the remarks limit.
                if (items.BIKO_RETSU_NM != null && items.BIKO_RETSU_NM != string.Empty)
                {
                    if (items.BIKO_RETSU_NM.Length > templateInf.BIKO_MOJISU_JOGEN)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_008, Display.TXT_MONEY, templateInf.BIKO_MOJISU_JOGEN.ToString())
                            , string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.colBikoTxt.Focus();
                        return false;
                    }
                }

                // When the left footer's print kind is 2 and no detail kind is chosen, its free
                // text must not be empty.
                if (items.UCHI_FOOTER_LEFT_INJI_KBN == 2 && items.UCHI_FOOTER_LEFT_DETAIL_KBN == null)
                {
                    if (items.UCHI_FOOTER_LEFT_MONGON == null || items.UCHI_FOOTER_LEFT_MONGON == string.Empty)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(Message.WG010_009, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.leftShosaiFooter.Focus();
                        return false;
                    }
                }

                // The same rule applies to the center footer.
                if (items.UCHI_FOOTER_CENTER_INJI_KBN == 2 && items.UCHI_FOOTER_CENTER_DETAIL_KBN == null)
                {
                    if (items.UCHI_FOOTER_CENTER_MONGON == null || items.UCHI_FOOTER_CENTER_MONGON == string.Empty)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(Message.WG010_009, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.midShosaiFooter.Focus();
                        return false;
                    }
                }

                // The same rule applies to the right footer.
                if (items.UCHI_FOOTER_RIGHT_INJI_KBN == 2 && items.UCHI_FOOTER_RIGHT_DETAIL_KBN == null)
                {
                    if (items.UCHI_FOOTER_RIGHT_MONGON == null || items.UCHI_FOOTER_RIGHT_MONGON == string.Empty)
                    {
                        this.headerfooterSettei.IsSelected = true;
                        MessageBox.Show(Message.WG010_009, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.rightShosaiFooter.Focus();
                        return false;
                    }
                }

                // A null base quantity is allowed and skips both checks.
                if (items.KIJUN_SU != null)
                {
                    // Values outside these fixed bounds are rejected with the same message as a
                    // value with too many decimal places.
                    if (items.KIJUN_SU < -922337203685477.5808m
                        || items.KIJUN_SU > 922337203685477.5807m)
                    {
                        this.shosaiSetteiZenUchi.IsSelected = true;
                        MessageBox.Show(string.Format(Message.WG010_010, Display.TXT_KIJUNSURYO), string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        this.choiceShosikiSettei(items.SHOSHIKI_NO);
                        this.kijunSuTxt.Focus();
                        return false;
                    }
                    else
                    {
                        // decimal.GetBits returns four ints; bits 16 to 23 of the fourth hold the
                        // scale, which is the number of digits after the decimal point.
                        int[] xx = decimal.GetBits((decimal)items.KIJUN_SU);
                        int i = (xx[3] >> 16) & 0xFF;

                        // At most 4 decimal places are allowed. For example, 1.2345 has scale 4
                        // and passes, while 1.23456 has scale 5 and fails. Trailing zeros count
                        // too, so 1.00000 also fails.
                        if (i > 4)
                        {
                            this.shosaiSetteiZenUchi.IsSelected = true;
                            MessageBox.Show(string.Format(Message.WG010_010, Display.TXT_KIJUNSURYO), string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            this.choiceShosikiSettei(items.SHOSHIKI_NO);
                            this.kijunSuTxt.Focus();
                            return false;
                        }
                    }
                }
            }

            // Reached when every changed row passes, and also when no row is changed at all.
            return true;
        }

        /// <summary>
        /// 見積作成依頼表を印刷設定_SelectionChangedイベント
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateSyamei_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A cleared selection leaves all three controls as they are.
            if (this.dateSyamei.SelectedValue == null)
            {
                return;
            }

            // Value 0 enables the two date controls and locks the name text.
            if ((int)this.dateSyamei.SelectedValue == 0)
            {
                this.dateSet.IsEnabled = true;
                this.dateDisp.IsEnabled = true;
                this.syameiTxt.IsEnabled = false;
            }

            // Value 1 does the reverse; any other value changes nothing.
            if ((int)this.dateSyamei.SelectedValue == 1)
            {
                this.dateSet.IsEnabled = false;
                this.dateDisp.IsEnabled = false;
                this.syameiTxt.IsEnabled = true;
            }
        }
    }
}
