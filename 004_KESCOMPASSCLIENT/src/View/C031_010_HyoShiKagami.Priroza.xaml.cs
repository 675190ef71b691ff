/*
 * Drives the _priroza mirror page. Four radio options each write a fixed visibility to the page's
 * controls and record the choice in two flags on KagamiSetei_Priroza. Two combos are filled from
 * server data. The contractor combo takes names from getUkeoishaListAsync, and the general-name
 * combo takes header entries from getHanyoMeishoMasterAsync through SetHanyoNameList. Both fill
 * methods wrap loading in BeginUpdate and EndUpdate, show message MW012 on failure and return
 * false, and append to existing items without clearing them. reClose sets IsClosingFlg and closes
 * again, so closing runs a second time with the flag already set.
 */
using IG_CLIENT_CUSTOM;
using Infragistics.Calculations.Engine;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Media;
using System.Windows;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;
using Infragistics.Controls.Charts;
using System.Net.Http;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using Window = System.Windows.Window;
using DataTable = System.Data.DataTable;
using System.Threading.Tasks;

//＜コントロール出力クラス＞
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_010画面クラス
    /// </summary>
    /// <seealso cref="IG_CLIENT_CUSTOM.KXamRibbonWindow"/>
    public partial class C031_010_HyoShiKagami
    {
        #region イベント

        /// <summary>
        /// ラジオボタンチェック時に、見積書の内容を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            //見積書なしにチェックをした場合
            if (mitsumorinashi.IsChecked == true && mitsumorinashi.IsChecked != null)
            {
                //御中
                writeTeishutsuSaki1_priroza.Visibility = Visibility.Collapsed;
                // Apart from writeTeishutsuSakiDono, every control whose visibility differs
                // between the four options is written in every branch. The result therefore
                // depends only on the option now checked, not on the one before. A control added
                // to one branch must be set in all four, or it keeps whatever the previous option
                // left. When none of the four is checked, neither visibility nor flags change.
                writeKojiName_priroza.Visibility = Visibility.Collapsed;
                writeShohizeiName_priroza.Visibility = Visibility.Collapsed;
                writeYukoKikanName_priroza.Visibility = Visibility.Collapsed;
                writeMitsumori_priroza.Visibility = Visibility.Collapsed;
                mitsumoriKigo_priroza.Visibility = Visibility.Collapsed;
                // writeKoji and kojiKigo are collapsed by all four options. So are writeMitsumori,
                // mitsumoriKigo, writeShohizei, writeTeishutsuSaki1, writeYukoKikanName, keiyaku3
                // and keiyaku4, so no option ever shows them.
                writeKoji_priroza.Visibility = Visibility.Collapsed;
                kojiKigo_priroza.Visibility = Visibility.Collapsed;
                writeShohizei_priroza.Visibility = Visibility.Collapsed;
                shohizeiKigo_priroza.Visibility = Visibility.Collapsed;
                // Here koki2 and koki3 stay visible while koki4 and koki5 are hidden. utiwakenashi
                // does the reverse, and both options ending in ari hide koki2 through koki5,
                // leaving koki1 alone.
                koki4_priroza.Visibility = Visibility.Collapsed;
                koki5_priroza.Visibility = Visibility.Collapsed;
                keiyaku3_priroza.Visibility = Visibility.Collapsed;
                keiyaku4_priroza.Visibility = Visibility.Collapsed;
                // shiharaiJoken1 is hidden for both quote options and shown for both breakdown
                // options. shiharaiJoken2, shiharaiJoken3 and mitsumoriJoken1 follow the opposite
                // pattern.
                shiharaiJoken1_priroza.Visibility = Visibility.Collapsed;

                //殿
                writeTeishutsuSaki2_priroza.Visibility = Visibility.Visible;
                // writeMitsumoriName is shown only for the two quote options; the breakdown
                // options hide it and show writeKojiName instead.
                writeMitsumoriName_priroza.Visibility = Visibility.Visible;
                writeYukoKikan_priroza.Visibility = Visibility.Visible;
                // shohizeiKigo was collapsed earlier in this branch; this later assignment wins,
                // so it ends up visible for this option. Removing either line changes the final
                // state.
                shohizeiKigo_priroza.Visibility = Visibility.Visible;
                // writeTeishutsuSaki2, writeYukoKikan, kojiName1 to kojiName3, kojiGaiyo1 to
                // kojiGaiyo6 and koki1 are visible in all four options. The same holds for
                // keiyaku1, keiyaku2, keiyaku5, writeMitsumoriNo, mitsumoriNo,
                // writeTeishutsuHizuke, ukeoiSha1 to ukeoiSha5 and mitsumoriJoken2 to
                // mitsumoriJoken11. They are still set in every branch.
                kojiName1_priroza.Visibility = Visibility.Visible;
                kojiName2_priroza.Visibility = Visibility.Visible;
                kojiName3_priroza.Visibility = Visibility.Visible;
                kojiGaiyo1_priroza.Visibility = Visibility.Visible;
                kojiGaiyo2_priroza.Visibility = Visibility.Visible;
                kojiGaiyo3_priroza.Visibility = Visibility.Visible;
                kojiGaiyo4_priroza.Visibility = Visibility.Visible;
                kojiGaiyo5_priroza.Visibility = Visibility.Visible;
                kojiGaiyo6_priroza.Visibility = Visibility.Visible;
                koki1_priroza.Visibility = Visibility.Visible;
                koki2_priroza.Visibility = Visibility.Visible;
                koki3_priroza.Visibility = Visibility.Visible;
                keiyaku1_priroza.Visibility = Visibility.Visible;
                keiyaku2_priroza.Visibility = Visibility.Visible;
                keiyaku5_priroza.Visibility = Visibility.Visible;
                writeMitsumoriNo_priroza.Visibility = Visibility.Visible;
                mitsumoriNo_priroza.Visibility = Visibility.Visible;
                writeTeishutsuHizuke_priroza.Visibility = Visibility.Visible;
                ukeoiSha1_priroza.Visibility = Visibility.Visible;
                ukeoiSha2_priroza.Visibility = Visibility.Visible;
                ukeoiSha3_priroza.Visibility = Visibility.Visible;
                ukeoiSha4_priroza.Visibility = Visibility.Visible;
                ukeoiSha5_priroza.Visibility = Visibility.Visible;
                shiharaiJoken2_priroza.Visibility = Visibility.Visible;
                shiharaiJoken3_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken1_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken2_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken3_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken4_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken5_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken6_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken7_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken8_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken9_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken10_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken11_priroza.Visibility = Visibility.Visible;

                // The two flags record the choice: kagamiSentakuFLG is true for both quote options
                // and false for both breakdown options, and shohizeiFLG is true only for the
                // "with" option of each pair. Other code reading KagamiSetei_Priroza depends on
                // this mapping, so keep the four branches consistent when editing one.
                KagamiSetei_Priroza.kagamiSentakuFLG_priroza = true;
                // With mitsumorinashi checked, the pair ends as true and false. mitsumoriari,
                // utiwakenashi and utiwakeari give true and true, false and false, and false and
                // true respectively, so each option has its own combination.
                KagamiSetei_Priroza.shohizeiFLG_priroza = false;
            }
            //見積書ありで見積書根拠表の添付が無しでチェックした場合
            else if (mitsumoriari.IsChecked == true && mitsumoriari.IsChecked != null)
            {
                //御中
                writeTeishutsuSaki1_priroza.Visibility = Visibility.Collapsed;
                // Compared with mitsumorinashi, this option differs only in three ways: it shows
                // writeShohizeiName, hides koki2 and koki3, and sets shohizeiFLG_priroza to true.
                writeKojiName_priroza.Visibility = Visibility.Collapsed;
                writeYukoKikanName_priroza.Visibility = Visibility.Collapsed;
                writeMitsumori_priroza.Visibility = Visibility.Collapsed;
                mitsumoriKigo_priroza.Visibility = Visibility.Collapsed;
                writeKoji_priroza.Visibility = Visibility.Collapsed;
                kojiKigo_priroza.Visibility = Visibility.Collapsed;
                writeShohizei_priroza.Visibility = Visibility.Collapsed;
                shohizeiKigo_priroza.Visibility = Visibility.Collapsed;
                koki2_priroza.Visibility = Visibility.Collapsed;
                koki3_priroza.Visibility = Visibility.Collapsed;
                koki4_priroza.Visibility = Visibility.Collapsed;
                koki5_priroza.Visibility = Visibility.Collapsed;
                keiyaku3_priroza.Visibility = Visibility.Collapsed;
                keiyaku4_priroza.Visibility = Visibility.Collapsed;
                shiharaiJoken1_priroza.Visibility = Visibility.Collapsed;

                //殿
                writeTeishutsuSaki2_priroza.Visibility = Visibility.Visible;
                writeMitsumoriName_priroza.Visibility = Visibility.Visible;
                // writeShohizeiName is visible exactly for the two options that set
                // shohizeiFLG_priroza to true, this one and utiwakeari.
                writeShohizeiName_priroza.Visibility = Visibility.Visible;
                writeYukoKikan_priroza.Visibility = Visibility.Visible;
                // As in the first branch, this overrides the earlier collapse of shohizeiKigo, so
                // the symbol stays visible.
                shohizeiKigo_priroza.Visibility = Visibility.Visible;
                kojiName1_priroza.Visibility = Visibility.Visible;
                kojiName2_priroza.Visibility = Visibility.Visible;
                kojiName3_priroza.Visibility = Visibility.Visible;
                kojiGaiyo1_priroza.Visibility = Visibility.Visible;
                kojiGaiyo2_priroza.Visibility = Visibility.Visible;
                kojiGaiyo3_priroza.Visibility = Visibility.Visible;
                kojiGaiyo4_priroza.Visibility = Visibility.Visible;
                kojiGaiyo5_priroza.Visibility = Visibility.Visible;
                kojiGaiyo6_priroza.Visibility = Visibility.Visible;
                koki1_priroza.Visibility = Visibility.Visible;
                keiyaku1_priroza.Visibility = Visibility.Visible;
                keiyaku2_priroza.Visibility = Visibility.Visible;
                keiyaku5_priroza.Visibility = Visibility.Visible;
                writeMitsumoriNo_priroza.Visibility = Visibility.Visible;
                mitsumoriNo_priroza.Visibility = Visibility.Visible;
                writeTeishutsuHizuke_priroza.Visibility = Visibility.Visible;
                ukeoiSha1_priroza.Visibility = Visibility.Visible;
                ukeoiSha2_priroza.Visibility = Visibility.Visible;
                ukeoiSha3_priroza.Visibility = Visibility.Visible;
                ukeoiSha4_priroza.Visibility = Visibility.Visible;
                ukeoiSha5_priroza.Visibility = Visibility.Visible;
                shiharaiJoken2_priroza.Visibility = Visibility.Visible;
                shiharaiJoken3_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken1_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken2_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken3_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken4_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken5_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken6_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken7_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken8_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken9_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken10_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken11_priroza.Visibility = Visibility.Visible;

                // The flags are overwritten on every check, so the last checked option wins;
                // nothing in this method reads them back.
                KagamiSetei_Priroza.kagamiSentakuFLG_priroza = true;
                KagamiSetei_Priroza.shohizeiFLG_priroza = true;
            }
            //内訳無しにチェックした場合
            else if (utiwakenashi.IsChecked == true && utiwakenashi.IsChecked != null)
            {
                // The breakdown options collapse writeTeishutsuSakiDono, which the quote options
                // never set back to visible.
                writeTeishutsuSaki1_priroza.Visibility = Visibility.Collapsed;
                writeTeishutsuSakiDono_priroza.Visibility = Visibility.Collapsed;
                writeMitsumoriName_priroza.Visibility = Visibility.Collapsed;
                writeShohizeiName_priroza.Visibility = Visibility.Collapsed;
                writeYukoKikanName_priroza.Visibility = Visibility.Collapsed;
                writeMitsumori_priroza.Visibility = Visibility.Collapsed;
                mitsumoriKigo_priroza.Visibility = Visibility.Collapsed;
                writeKoji_priroza.Visibility = Visibility.Collapsed;
                kojiKigo_priroza.Visibility = Visibility.Collapsed;
                writeShohizei_priroza.Visibility = Visibility.Collapsed;
                // Unlike the quote branches, neither breakdown branch sets shohizeiKigo visible
                // again later, so it stays hidden for both.
                shohizeiKigo_priroza.Visibility = Visibility.Collapsed;
                // koki2 and koki3 are hidden here and koki4 and koki5 are shown further down, so
                // this option shows koki1, koki4 and koki5.
                koki2_priroza.Visibility = Visibility.Collapsed;
                koki3_priroza.Visibility = Visibility.Collapsed;
                keiyaku3_priroza.Visibility = Visibility.Collapsed;
                keiyaku4_priroza.Visibility = Visibility.Collapsed;
                // shiharaiJoken2, shiharaiJoken3 and mitsumoriJoken1 hide for both breakdown
                // options, and shiharaiJoken1 is shown in their place.
                shiharaiJoken2_priroza.Visibility = Visibility.Collapsed;
                shiharaiJoken3_priroza.Visibility = Visibility.Collapsed;
                mitsumoriJoken1_priroza.Visibility = Visibility.Collapsed;

                writeTeishutsuSaki2_priroza.Visibility = Visibility.Visible;
                // writeKojiName takes the place of writeMitsumoriName for the breakdown options.
                writeKojiName_priroza.Visibility = Visibility.Visible;
                writeYukoKikan_priroza.Visibility = Visibility.Visible;
                kojiName1_priroza.Visibility = Visibility.Visible;
                kojiName2_priroza.Visibility = Visibility.Visible;
                kojiName3_priroza.Visibility = Visibility.Visible;
                kojiGaiyo1_priroza.Visibility = Visibility.Visible;
                kojiGaiyo2_priroza.Visibility = Visibility.Visible;
                kojiGaiyo3_priroza.Visibility = Visibility.Visible;
                kojiGaiyo4_priroza.Visibility = Visibility.Visible;
                kojiGaiyo5_priroza.Visibility = Visibility.Visible;
                kojiGaiyo6_priroza.Visibility = Visibility.Visible;
                koki1_priroza.Visibility = Visibility.Visible;
                // koki4 and koki5 are visible only for this option; every other branch collapses
                // them.
                koki4_priroza.Visibility = Visibility.Visible;
                koki5_priroza.Visibility = Visibility.Visible;
                keiyaku1_priroza.Visibility = Visibility.Visible;
                keiyaku2_priroza.Visibility = Visibility.Visible;
                keiyaku5_priroza.Visibility = Visibility.Visible;
                writeMitsumoriNo_priroza.Visibility = Visibility.Visible;
                mitsumoriNo_priroza.Visibility = Visibility.Visible;
                writeTeishutsuHizuke_priroza.Visibility = Visibility.Visible;
                ukeoiSha1_priroza.Visibility = Visibility.Visible;
                ukeoiSha2_priroza.Visibility = Visibility.Visible;
                ukeoiSha3_priroza.Visibility = Visibility.Visible;
                ukeoiSha4_priroza.Visibility = Visibility.Visible;
                ukeoiSha5_priroza.Visibility = Visibility.Visible;
                shiharaiJoken1_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken2_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken3_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken4_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken5_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken6_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken7_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken8_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken9_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken10_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken11_priroza.Visibility = Visibility.Visible;

                // Both flags false; this differs from mitsumorinashi only in
                // kagamiSentakuFLG_priroza.
                KagamiSetei_Priroza.kagamiSentakuFLG_priroza = false;
                KagamiSetei_Priroza.shohizeiFLG_priroza = false;
            }
            //内訳ありにチェックした場合
            else if (utiwakeari.IsChecked == true && utiwakeari.IsChecked != null)
            {
                // Compared with utiwakenashi, this option also shows writeShohizeiName and hides
                // koki4 and koki5, and it sets shohizeiFLG_priroza to true.
                writeTeishutsuSaki1_priroza.Visibility = Visibility.Collapsed;
                writeTeishutsuSakiDono_priroza.Visibility = Visibility.Collapsed;
                writeMitsumoriName_priroza.Visibility = Visibility.Collapsed;
                writeYukoKikanName_priroza.Visibility = Visibility.Collapsed;
                writeMitsumori_priroza.Visibility = Visibility.Collapsed;
                mitsumoriKigo_priroza.Visibility = Visibility.Collapsed;
                writeKoji_priroza.Visibility = Visibility.Collapsed;
                kojiKigo_priroza.Visibility = Visibility.Collapsed;
                writeShohizei_priroza.Visibility = Visibility.Collapsed;
                shohizeiKigo_priroza.Visibility = Visibility.Collapsed;
                koki2_priroza.Visibility = Visibility.Collapsed;
                koki3_priroza.Visibility = Visibility.Collapsed;
                koki4_priroza.Visibility = Visibility.Collapsed;
                koki5_priroza.Visibility = Visibility.Collapsed;
                keiyaku3_priroza.Visibility = Visibility.Collapsed;
                keiyaku4_priroza.Visibility = Visibility.Collapsed;
                shiharaiJoken2_priroza.Visibility = Visibility.Collapsed;
                shiharaiJoken3_priroza.Visibility = Visibility.Collapsed;
                mitsumoriJoken1_priroza.Visibility = Visibility.Collapsed;

                writeTeishutsuSaki2_priroza.Visibility = Visibility.Visible;
                writeKojiName_priroza.Visibility = Visibility.Visible;
                writeYukoKikan_priroza.Visibility = Visibility.Visible;
                writeShohizeiName_priroza.Visibility = Visibility.Visible;
                kojiName1_priroza.Visibility = Visibility.Visible;
                kojiName2_priroza.Visibility = Visibility.Visible;
                kojiName3_priroza.Visibility = Visibility.Visible;
                kojiGaiyo1_priroza.Visibility = Visibility.Visible;
                kojiGaiyo2_priroza.Visibility = Visibility.Visible;
                kojiGaiyo3_priroza.Visibility = Visibility.Visible;
                kojiGaiyo4_priroza.Visibility = Visibility.Visible;
                kojiGaiyo5_priroza.Visibility = Visibility.Visible;
                kojiGaiyo6_priroza.Visibility = Visibility.Visible;
                koki1_priroza.Visibility = Visibility.Visible;
                keiyaku1_priroza.Visibility = Visibility.Visible;
                keiyaku2_priroza.Visibility = Visibility.Visible;
                keiyaku5_priroza.Visibility = Visibility.Visible;
                writeMitsumoriNo_priroza.Visibility = Visibility.Visible;
                mitsumoriNo_priroza.Visibility = Visibility.Visible;
                writeTeishutsuHizuke_priroza.Visibility = Visibility.Visible;
                ukeoiSha1_priroza.Visibility = Visibility.Visible;
                ukeoiSha2_priroza.Visibility = Visibility.Visible;
                ukeoiSha3_priroza.Visibility = Visibility.Visible;
                ukeoiSha4_priroza.Visibility = Visibility.Visible;
                ukeoiSha5_priroza.Visibility = Visibility.Visible;
                shiharaiJoken1_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken2_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken3_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken4_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken5_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken6_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken7_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken8_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken9_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken10_priroza.Visibility = Visibility.Visible;
                mitsumoriJoken11_priroza.Visibility = Visibility.Visible;

                KagamiSetei_Priroza.kagamiSentakuFLG_priroza = false;
                // This is the only option where shohizeiFLG_priroza is true while
                // kagamiSentakuFLG_priroza is false.
                KagamiSetei_Priroza.shohizeiFLG_priroza = true;
            }
        }


        /// <summary>
        /// 画面クローズ時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void C031_010_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // All closing logic, including any cancel through e, is left to the base KClosing.
            this.Window_Closing(sender, e);
        }

        /// <summary>
        /// 再クローズ用
        /// </summary>
        private void reClose()
        {
            // The flag is set before Close so it is already true when the Closing handler runs for
            // this second close.
            IsClosingFlg = true;
            // Close raises the Closing event again. IsClosingFlg is not reset in this method, so
            // it stays true after this call.
            this.Close();
        }

        #endregion

        #region メソッド


        /// <summary>
        /// section.SetSectionUkeoishoCboPrirozaAsyncを参照
        /// </summary>
        /// <returns>受渡し</returns>
        private async Task<bool> setUkeoishoComboAsync()
        {
            // Every exception from fetching or filling becomes a message and a false return, so
            // callers get false instead of a thrown error.
            try
            {
                // BeginUpdate pairs with the EndUpdate in finally, and the pair stays open across
                // the await below while the list is fetched.
                ControlsUtility.BeginUpdate(kuwbUkeoisha_priroza);
                // An exception thrown while the list is fetched is caught below, while a null
                // result only leaves the combo without new items.
                IEnumerable<UdtMstUkeoisha> ukeoishaList = await getUkeoishaListAsync();
                // A null list adds nothing. Items are appended without clearing, so calling this
                // twice lists each contractor twice.
                ukeoishaList?.ToList().ForEach(item => kuwbUkeoisha_priroza.Items.Add(new ComboBoxItem
                {
                    Content = item.GyoshaMei
                }));

                // The first contractor is selected by default. On a null or empty list the combo
                // has no item to select.
                kuwbUkeoisha_priroza.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Items added before the exception stay in the combo; the caller only sees false.
                K_ESCOMPASS_CLIENT.Utility.MessageUtility.ShowMessageError("MW012", ex.Message);
                return false;
            }
            finally
            {
                // EndUpdate is in finally so the combo is always released, even when loading
                // fails.
                ControlsUtility.EndUpdate(kuwbUkeoisha_priroza);
            }
            // True also covers a null or empty list, so it means no exception occurred, not that a
            // contractor was loaded.
            return true;
        }

        /// <summary>
        /// section.SetHanyoNameComboAsyncを参照
        /// </summary>
        /// <returns>受渡し</returns>
        private async Task<bool> setHanyoNameComboAsync()
        {
            try
            {
                // Items are appended without clearing first, so a second call repeats every
                // general-name entry.
                ControlsUtility.BeginUpdate(kuwbHanyoName_priroza);
                // The bool from SetHanyoNameList is not checked. Errors are already shown inside
                // it, and the first entry is then selected from whatever was added.
                await SetHanyoNameList();
                kuwbHanyoName_priroza.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // SetHanyoNameList catches its own exceptions, so this catch only sees failures
                // from BeginUpdate or from setting the selection. A failed master read still lets
                // this method return true.
                K_ESCOMPASS_CLIENT.Utility.MessageUtility.ShowMessageError("MW012", ex.Message);
                return false;
            }
            finally
            {
                // As with the contractor combo, EndUpdate in finally always ends the update.
                ControlsUtility.EndUpdate(kuwbHanyoName_priroza);
            }
            // True whenever no exception reached this method, whether or not any entry was added.
            return true;
        }

        /// <summary>
        ///  section.SetHanyoNameListを側版
        /// </summary>
        /// <returns>受渡し</returns>
        private async Task<bool> SetHanyoNameList()
        {
            try
            {
                // getHanyoMeishoMasterAsync gives null for any status other than NORMAL. A status
                // text that is not a member name makes Enum.Parse throw instead, and that lands in
                // the catch below.
                var result = await this.getHanyoMeishoMasterAsync();
                // A null master adds no entries but still returns true.
                if (result != null)
                {

                    // Only general codes starting with "88" belong in this list. Every other code
                    // in the master is skipped.
                    var items = result.Where(item => item.HEADER_FLG && item.CATEGORY_NO.ToString().StartsWith("88"));
                    // The filter also needs HEADER_FLG, so an 88 category without it is dropped.
                    // The prefix test runs on the decimal text: 88, 880 and 8812 pass, while 8100
                    // and 8170 do not. Where is deferred, so the filter runs during this loop,
                    // inside the try. Entries keep the order the master returned, with no sorting.
                    foreach (var hanyo in items)
                    {
                        // The code comes from the master's own key list, so the indexer lookup is
                        // expected to find an entry for it.
                        string hanyoCd = hanyo.CATEGORY_NO.ToString();
                        // A null HANYO_NM concatenates as empty text, so that entry would show
                        // only the code and the colon.
                        string hanyoName = hanyo.HANYO_NM;
                        // Each entry is shown as the code, a full-width colon, then the name. For
                        // example, code 88001 with name X displays as "88001：X". Text that parses
                        // the selection must split on that colon.
                        kuwbHanyoName_priroza.Items.Add(new ComboBoxItem
                        {
                            Content = hanyoCd + "：" + hanyoName
                        });
                    }
                }
                // Also true when the master is null or no category matched, which leaves the combo
                // without new items.
                return true;
            }
            catch (Exception ex)
            {
                // Shows the same MW012 message as the combo methods, with the exception text, for
                // example when Enum.Parse rejects the status.
                K_ESCOMPASS_CLIENT.Utility.MessageUtility.ShowMessageError("MW012", ex.Message);
                // Entries added before the failure remain in the combo even though false is
                // returned.
                return false;
            }
        }

        #endregion

    }
}
