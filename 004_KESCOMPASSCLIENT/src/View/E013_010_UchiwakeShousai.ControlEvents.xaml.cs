/*
 * Event handlers for a breakdown-detail window that has two parallel sets of controls, suffixed 1
 * and 2, each tied to a group combo (uchiwakeGroup1/uchiwakeGroup2). Changing group 2 looks up the
 * matching entry in uchiwakeDetailListEdit and uchiwakeTekiyoListEdit by MOTO_TEI_KBN, rebinds the
 * detail panel and rebuilds the description text. Quantity and amount mode lists switch fields
 * between read-only, rate selection and formula entry, and the formula buttons write
 * calcSuryoTanka results into those fields. The reference combos refuse to match their group,
 * color buttons and attribute lists edit uchiwakeListEdit, and text edits after the first load set
 * updateChkFlg to enable saving.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E013_010_UchiwakeShousai.xaml の相互作用ロジック
    /// </summary>
    public partial class E013_010_UchiwakeShousai : Model.E000_MitWindow
    {
        #region イベント

        /// <summary>
        /// 基準コード2_変更後イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeGroup2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //プロパティ変更のイベント登録を解除
            settingPropertyChange(false);

            // 基準2が基準1または元邸と重複している
            if (uchiwakeGroup2.SelectedIndex == uchiwakeGroup1.SelectedIndex
                || uchiwakeGroup2.SelectedIndex == mototei2.SelectedIndex
                || uchiwakeGroup2.SelectedIndex == mototeikingaku2.SelectedIndex)
            {
                //操作をキャンセルする
                uchiwakeGroup2.SelectedCancelItem(e.RemovedItems[0]);
                //プロパティ変更のイベント登録を再設定
                settingPropertyChange(true);
                // The property-change handlers were detached before the rejected selection was
                // reverted, so they are reattached here; returning without this call would leave
                // them off for the rest of the session. The duplicate test compares SelectedIndex,
                // so it only holds if all four combos list their items in the same order.
                return;
            }

            //変更前のグループ名を賄い摘要と比較し、賄い摘要が変更されていたら入力を促す
            if (updateChkFlg && MitWinFirstFlg)
            {
                // Only after the first load (MitWinFirstFlg) and once the text has been edited
                // (updateChkFlg): the previous group's HANYO_MEISHO_KBN, taken from
                // RemovedItems[0], goes to makingTekiyoRecord together with the text still in
                // writeUchiwakeTekiyo2. It must run before the text box is overwritten below, or
                // the new group's text would be sent under the old code.
                makingTekiyoRecord(((UdtHanyoNameRet)e.RemovedItems[0]).HANYO_MEISHO_KBN, writeUchiwakeTekiyo2.Text);
            }

            //変更後の明細情報
            var uchiwakeDetail = new UdtIOUchiwakeDetail();

            // The new instance above is replaced by this lookup. When no detail's MOTO_TEI_KBN
            // equals the selected value, FirstOrDefault yields null and the panel below is bound
            // to null.
            uchiwakeDetail = uchiwakeDetailListEdit.Where(
                detail => detail.MOTO_TEI_KBN == (int)uchiwakeGroup2.SelectedValue).FirstOrDefault();

            //変更後の摘要情報(明細で絞込)
            IList<UdtIOUchiwakeTekiyo> tekiyoList = uchiwakeTekiyoListEdit.Where(
                uchiwakeTekiyo => uchiwakeTekiyo.MOTO_TEI_KBN == (int)uchiwakeGroup2.SelectedValue).ToList();

            //エントリー区分を変更
            selectMeisaiGroup2.DataContext = uchiwakeDetail;

            //摘要作成
            writeUchiwakeTekiyo2.TextChanged -= this.writeUchiwakeTekiyo1_TextChanged;
            // The text-changed handler is detached around this assignment so that loading another
            // group's text does not set updateChkFlg or enable the update and OK buttons.
            // writeUchiwakeTekiyo2 shares writeUchiwakeTekiyo1_TextChanged with box 1.
            writeUchiwakeTekiyo2.Text = makingTekiyoText(tekiyoList);
            //プロパティ変更のイベント登録を再設定
            settingPropertyChange(true);
            // Reattached last, after property-change handling is back on, so only later user edits
            // mark the screen as changed.
            writeUchiwakeTekiyo2.TextChanged += this.writeUchiwakeTekiyo1_TextChanged;

        }

        /// <summary>
		/// 内訳区分_数量_選択変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uchiwakeSuryoKbnList1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The mode comes from the detail whose MOTO_TEI_KBN matches group 1's selected value,
            // not from the item chosen in this list.
            int? suryoKbn = uchiwakeDetailListEdit.Where(
                item => item.MOTO_TEI_KBN == (int?)uchiwakeGroup1.SelectedValue).FirstOrDefault().UCHIWAKE_SU_UCHI_KBN;

            // All three controls are reset to locked or hidden first, so at most one of them is
            // opened below. A value matching no case, including null, leaves the quantity
            // read-only and both helpers hidden.
            writeSuryo1.IsReadOnly = true;
            kakeritsuSelect1.Visibility = Visibility.Hidden;
            keisanshikiSu1.Visibility = Visibility.Hidden;

            // Entered unlocks direct typing, Magnification shows the rate selector, Calculation
            // shows the formula area.
            switch (suryoKbn)
            {
                case (int)DefOtherFunctionType.IchiKbn.Entered:
                    writeSuryo1.IsReadOnly = false;
                    break;
                case (int)DefOtherFunctionType.IchiKbn.Magnification:
                    kakeritsuSelect1.Visibility = Visibility.Visible;
                    break;
                case (int)DefOtherFunctionType.IchiKbn.Calculation:
                    keisanshikiSu1.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
		/// 内訳区分_数量_選択変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uchiwakeSuryoKbnList2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This value is read from the detail that matches group 1, as in the first set.
            int? suryoKbn = uchiwakeDetailListEdit.Where(
                item => item.MOTO_TEI_KBN == (int?)uchiwakeGroup1.SelectedValue).FirstOrDefault().UCHIWAKE_SU_UCHI_KBN;

            // Reset before the switch, as in the first set, so a non-matching value leaves every
            // control locked or hidden.
            writeSuryo2.IsReadOnly = true;
            kakeritsuSelect2.Visibility = Visibility.Hidden;
            keisanshikiSu2.Visibility = Visibility.Hidden;

            // The list's position, not the stored mode, is compared with the enum values, so the
            // item order in uchiwakeSuryoKbnList2 has to line up with IchiKbn's numbering.
            switch (uchiwakeSuryoKbnList2.SelectedIndex)
            {
                case (int)DefOtherFunctionType.IchiKbn.Entered:
                    writeSuryo2.IsReadOnly = false;
                    break;
                case (int)DefOtherFunctionType.IchiKbn.Magnification:
                    kakeritsuSelect2.Visibility = Visibility.Visible;
                    break;
                case (int)DefOtherFunctionType.IchiKbn.Calculation:
                    keisanshikiSu2.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 内訳区分_金額_選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kingakuUchiwakeList1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The amount mode UCHIWAKE_KIN_UCHI_KBN is read from group 1's detail, found by
            // MOTO_TEI_KBN.
            int? kingakuKbn = uchiwakeDetailListEdit.Where(
                item => item.MOTO_TEI_KBN == (int?)uchiwakeGroup1.SelectedValue).FirstOrDefault().UCHIWAKE_KIN_UCHI_KBN;

            // The unit price is locked and both helpers are hidden before the switch, so unlisted
            // modes leave it that way.
            writeTanka1.IsReadOnly = true;
            tankaKakeritsuSelect1.Visibility = Visibility.Hidden;
            keisanshikiKg1.Visibility = Visibility.Hidden;

            switch (kingakuKbn)
            {
                case (int)DefOtherFunctionType.ShuUchiwakeKingaku.Entered:
                    writeTanka1.IsReadOnly = false;
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeKingaku.Magnification:
                    tankaKakeritsuSelect1.Visibility = Visibility.Visible;
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeKingaku.Calculation:
                    keisanshikiKg1.Visibility = Visibility.Visible;
                    break;
                // A general-expense mode unlocks the unit price just as Entered does, without
                // showing either helper.
                case (int)DefOtherFunctionType.ShuUchiwakeKingaku.IppanKeihi:
                    writeTanka1.IsReadOnly = false;
                    break;
            }
        }

        /// <summary>
		/// 内訳区分_金額_選択変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void kingakuUchiwakeList2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The second set looks up group 2's detail; readTanka2 is the unit-price box that gets
            // unlocked here.
            int? kingakuKbn = uchiwakeDetailListEdit.Where(
                item => item.MOTO_TEI_KBN == (int?)uchiwakeGroup2.SelectedValue).FirstOrDefault().UCHIWAKE_KIN_UCHI_KBN;

            readTanka2.IsReadOnly = true;
            tankaKakeritsuSelect2.Visibility = Visibility.Hidden;
            keisanshikiKg2.Visibility = Visibility.Hidden;

            switch (kingakuKbn)
            {
                case (int)DefOtherFunctionType.ShuUchiwakeKingaku.Entered:
                    readTanka2.IsReadOnly = false;
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeKingaku.Magnification:
                    tankaKakeritsuSelect2.Visibility = Visibility.Visible;
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeKingaku.Calculation:
                    keisanshikiKg2.Visibility = Visibility.Visible;
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeKingaku.IppanKeihi:
                    readTanka2.IsReadOnly = false;
                    break;
            }
        }

        /// <summary>
        ///  元邸(単価)_選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mototei1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A unit-price reference equal to the row's own group index is undone by restoring the
            // previously selected item. This check only compares against group 1; group 2's own
            // handler also rejects matches with the reference combos.
            if (mototei1.SelectedIndex == uchiwakeGroup1.SelectedIndex)
            {
                //操作をキャンセルする
                mototei1.SelectedCancelItem(e.RemovedItems[0]);
            }
        }

        /// <summary>
        /// 元邸(単価)_選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mototei2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same rule for set 2: the reference cannot sit at the same index as uchiwakeGroup2.
            if (mototei2.SelectedIndex == uchiwakeGroup2.SelectedIndex)
            {
                //操作をキャンセルする
                mototei2.SelectedCancelItem(e.RemovedItems[0]);
            }
        }

        /// <summary>
        ///  元邸(金額)_選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mototeikingaku1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Amount reference for set 1 must also differ by index from uchiwakeGroup1, or the
            // previous item is restored.
            if (mototeikingaku1.SelectedIndex == uchiwakeGroup1.SelectedIndex)
            {
                //操作をキャンセルする
                mototeikingaku1.SelectedCancelItem(e.RemovedItems[0]);
            }
        }

        /// <summary>
        /// 元邸(金額)_選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mototeikingaku2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Amount reference for set 2 is checked against uchiwakeGroup2 by index.
            if (mototeikingaku2.SelectedIndex == uchiwakeGroup2.SelectedIndex)
            {
                //操作をキャンセルする
                mototeikingaku2.SelectedCancelItem(e.RemovedItems[0]);
            }
        }


        /// <summary>
        /// 数量_計算_反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keisanSuHanei_Click(object sender, RoutedEventArgs e)
        {
            string calcResult;

            // An empty formula shows IE010_034 and returns before the quantity field is touched.
            if (string.IsNullOrEmpty(writeSuryoKeisan.Text))
            {
                MessageBox.Show(this, Message.IE010_034, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            else
            {
                // calcSuryoTanka evaluates the formula text and returns null when it cannot, which
                // triggers IE010_016.
                if ((calcResult = calcSuryoTanka(writeSuryoKeisan.Text)) == null)
                {
                    MessageBox.Show(Message.IE010_016, Display.DLG_MESSAGE, MessageBoxButton.OK,
                        MessageBoxImage.Information);
                }
            }

            // This assignment runs after both the success and the failure path of the formula
            // check.
            writeSuryo1.Text = calcResult;
            // Focusing the target and then the formula box makes the target gain and then lose
            // focus, so any focus-lost handling on it, such as the digit check in
            // writeSuryo1_LostFocus, runs against the new value.
            writeSuryo1.Focus();
            writeSuryoKeisan.Focus();

        }

        /// <summary>
        /// 金額_計算_反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keisanKgHanei_Click(object sender, RoutedEventArgs e)
        {
            string calcResult;

            // The amount formula follows the same steps as the quantity one: empty input returns
            // early with IE010_034.
            if (string.IsNullOrEmpty(writeKingakuKeisan.Text))
            {
                MessageBox.Show(this, Message.IE010_034, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            else
            {
                // The same evaluator serves both quantity and unit-price formulas.
                if ((calcResult = calcSuryoTanka(writeKingakuKeisan.Text)) == null)
                {
                    MessageBox.Show(Message.IE010_016, Display.DLG_MESSAGE, MessageBoxButton.OK,
                        MessageBoxImage.Information);
                }
            }

            // The result goes into the set 1 unit price, which the amount mode handler unlocks or
            // locks.
            writeTanka1.Text = calcResult;
            writeTanka1.Focus();
            writeKingakuKeisan.Focus();
        }

        /// <summary>
        /// 数量_計算_反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keisanSuHanei2_Click(object sender, RoutedEventArgs e)
        {
            string calcResult;

            // Set 2 quantity formula uses its own input box but the same messages and evaluator.
            if (string.IsNullOrEmpty(writeSuryoKeisan2.Text))
            {
                MessageBox.Show(this, Message.IE010_034, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            else
            {
                if ((calcResult = calcSuryoTanka(writeSuryoKeisan2.Text)) == null)
                {
                    MessageBox.Show(Message.IE010_016, Display.DLG_MESSAGE, MessageBoxButton.OK,
                        MessageBoxImage.Information);
                }
            }

            // The focus moves in and back out again, as in set 1.
            writeSuryo2.Text = calcResult;
            writeSuryo2.Focus();
            writeSuryoKeisan2.Focus();

        }

        /// <summary>
        /// 金額_計算_反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keisanKgHanei2_Click(object sender, RoutedEventArgs e)
        {
            string calcResult;

            // Set 2 amount formula, empty input handled the same way.
            if (string.IsNullOrEmpty(writeKingakuKeisan2.Text))
            {
                MessageBox.Show(this, Message.IE010_034, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            else
            {
                if ((calcResult = calcSuryoTanka(writeKingakuKeisan2.Text)) == null)
                {
                    MessageBox.Show(Message.IE010_016, Display.DLG_MESSAGE, MessageBoxButton.OK,
                        MessageBoxImage.Information);
                }
            }

            // The result is written into readTanka2, the set 2 unit-price box.
            readTanka2.Text = calcResult;
            readTanka2.Focus();
            writeKingakuKeisan2.Focus();
        }

        /// <summary>
        /// コメント1_ColorPickerボタン_クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comment1_Click(object sender, RoutedEventArgs e)
        {
            // The color dialog reports a Windows Forms DialogResult, so the check below uses that
            // type rather than WPF's bool? result.
            KColorDialog colorDialog = new KColorDialog();
            System.Windows.Forms.DialogResult result = colorDialog.ShowDialog();

            // Any outcome other than OK leaves the stored color unchanged.
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // Only the data object's color is updated here; no control is repainted directly in
            // this method.
            this.uchiwakeListEdit.UCHIWAKE_COMMENT_COLOR = colorDialog.ColorARGB;

        }

        /// <summary>
        /// コメント2_ColorPickerボタン_クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comment2_Click(object sender, RoutedEventArgs e)
        {
            KColorDialog colorDialog = new KColorDialog();
            System.Windows.Forms.DialogResult result = colorDialog.ShowDialog();

            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            this.uchiwakeListEdit.UCHIWAKE_COMMENT_COLOR_2 = colorDialog.ColorARGB;

        }

        /// <summary>
        /// コメント1背景色クリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comment1Clear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing drops both the comment text and its color, and resets the box background
            // directly instead of going through the data object.
            this.uchiwakeListEdit.UCHIWAKE_COMMENT_COLOR = null;
            this.uchiwakeListEdit.UCHIWAKE_COMMENT = null;
            this.comment1.Background = null;
        }

        /// <summary>
        /// コメント2背景色クリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comment2Clear_Click(object sender, RoutedEventArgs e)
        {
            // Same as the comment 1 clear, applied to the _2 fields and the comment2 box.
            this.uchiwakeListEdit.UCHIWAKE_COMMENT_COLOR_2 = null;
            this.uchiwakeListEdit.UCHIWAKE_COMMENT_2 = null;
            this.comment2.Background = null;
        }

        /// <summary>
        /// 内訳属性_選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeZokuseiList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The newly selected attribute item decides which dependent lists can be used; index 0
            // means the first item of a list.
            var selectedItem = (UdtHanyoNameRet)e.AddedItems[0];
            var selectIndex = 0;
            // GeneralWaste enables the type list and ishikimono; CountedRoof and FreeSpace disable
            // all three; Industrial and EPS enable only keiLevelList. Disabling a list does not
            // clear its value.
            switch (selectedItem.HANYO_MEISHO_KBN)
            {
                case (int)DefOtherFunctionType.ShuUchiwakeZokuseiKbn.GeneralWaste:
                    uchiwakeShubetsuList.IsEnabled = true;
                    keiLevelList.IsEnabled = false;
                    ishikimono.IsEnabled = true;

                    //内訳種別区分が未設定なら先頭を選択
                    if (!uchiwakeListEdit.UCHIWAKE_SHUBETSU_KBN.HasValue)
                        uchiwakeShubetsuList.SelectedIndex = selectIndex;
                    // The first item is chosen only when no type code is stored yet, so a saved
                    // value survives being reselected.
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeZokuseiKbn.CountedRoof:
                    uchiwakeShubetsuList.IsEnabled = false;
                    keiLevelList.IsEnabled = false;
                    ishikimono.IsEnabled = false;

                    //内訳種別区分が未設定なら先頭を選択
                    if (!uchiwakeListEdit.UCHIWAKE_SHUBETSU_KBN.HasValue)
                        uchiwakeShubetsuList.SelectedIndex = selectIndex;
                    // The type list is disabled here, but its default is still filled in when no
                    // code is stored.
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeZokuseiKbn.FreeSpace:
                    uchiwakeShubetsuList.IsEnabled = false;
                    keiLevelList.IsEnabled = false;
                    ishikimono.IsEnabled = false;

                    //内訳種別区分が未設定なら先頭を選択
                    if (!uchiwakeListEdit.UCHIWAKE_SHUBETSU_KBN.HasValue)
                        uchiwakeShubetsuList.SelectedIndex = selectIndex;
                    // FreeSpace handles the type code the same way as CountedRoof.
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeZokuseiKbn.Industrial:
                    uchiwakeShubetsuList.IsEnabled = false;
                    keiLevelList.IsEnabled = true;
                    ishikimono.IsEnabled = false;
                    //系統区分が未設定なら先頭を選択
                    if (!uchiwakeListEdit.KEI_KBN.HasValue)
                        keiLevelList.SelectedIndex = selectIndex;
                    // For Industrial the level list is defaulted to its first item only when
                    // KEI_KBN has no value.
                    break;
                case (int)DefOtherFunctionType.ShuUchiwakeZokuseiKbn.EPS:
                    uchiwakeShubetsuList.IsEnabled = false;
                    keiLevelList.IsEnabled = true;
                    ishikimono.IsEnabled = false;

                    //系統区分が未設定なら先頭を選択
                    if (!uchiwakeListEdit.KEI_KBN.HasValue)
                        keiLevelList.SelectedIndex = selectIndex;
                    // EPS is handled the same way as Industrial.
                    break;
            }
        }
        /// <summary>
        /// 基準数量_算出区分_選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kijunSuryoKeisanList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // HANYO_MEISHO_KBN is nullable, which is why null is a separate case below.
            var selectedItem = (UdtHanyoNameRet)e.AddedItems[0];
            switch (selectedItem.HANYO_MEISHO_KBN)
            {
                //直接入力
                case (int)DefOtherFunctionType.KijunSuryoSanshutuKbn.DirectInput:
                    // Only direct input lets the user type a base quantity and pick its unit.
                    writeKijyunSuryo.IsEnabled = true;
                    kijunTaniList.IsEnabled = true;
                    break;
                case null:
                    // The null case also clears kijunSuryoCheck, unlike the default case, which
                    // only disables the two inputs.
                    kijunSuryoCheck.IsChecked = false;
                    writeKijyunSuryo.IsEnabled = false;
                    kijunTaniList.IsEnabled = false;
                    break;
                default:
                    writeKijyunSuryo.IsEnabled = false;
                    kijunTaniList.IsEnabled = false;
                    break;
            }
        }

        /// <summary>
        /// 内訳数量_フォーカス外れた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void writeSuryo1_LostFocus(object sender, RoutedEventArgs e)
        {
            // The sender is cast to KNumTextBox, so this handler only works for controls of that
            // type.
            Decimal writeSuryo = 0;
            // The parsed value is not used; it only decides whether suryoKetaCheck runs with
            // SURYO_KETA_KBN. Empty or non-numeric text skips the check.
            if (Decimal.TryParse(((KNumTextBox)sender).Text, out writeSuryo))
            {
                suryoKetaCheck(uchiwakeListEdit.SURYO_KETA_KBN);
            }
        }

        /// <summary>
		/// 内訳摘要変更時__チェック_ステータス変更
		/// </summary>  
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void writeUchiwakeTekiyo1_TextChanged(object sender, TextChangedEventArgs e)
        {
            //明細情報読込み後ならば
            if (MitWinFirstFlg && !updateChkFlg)
            {
                // The flag is set once and is not cleared in this file. It only reacts after
                // MitWinFirstFlg is true, so text loaded before then does not count as an edit.
                updateChkFlg = true;

                // The update and OK buttons become usable only from this first edit onward.
                updateUchiwake.IsEnabled = true;
                uchiwakeOK.IsEnabled = true;
            }
        }

        /// <summary>
        /// 石綿SPREAD_種別選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ishikimonoSpreadKbn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //経費表の作成
            makingDispKeihi((int)ishikimonoSpreadKbn.SelectedValue);
            //労務スプレッドの作成
            #region アジャ用
            setRomuSpread((int)ishikimonoSpreadKbn.SelectedValue);
            #endregion
        }

        #endregion

        #region メソッド

        #region コンボボックスの設定
        #endregion


        #region 非同期

        #region アジャ用
        #endregion

        #endregion

        #endregion


    }
}
