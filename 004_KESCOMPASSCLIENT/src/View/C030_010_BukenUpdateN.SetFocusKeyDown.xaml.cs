/*
 * Handles the interactive side of a multi-tab window: loading, moving between tabs with the
 * previous and next buttons, placing keyboard focus, a hand-built Tab and Shift+Tab order, saving
 * with a confirmation prompt, closing, a digit-only key filter and input checks. Button moves go
 * through nextProc and previousProc, which only change kojiGaiyo.SelectedIndex. The resulting
 * selection change calls setFocus, which picks the first field of the new tab according to pjBkKbn
 * (PROJECT or BUKEN). setFocus_KeyDown overrides the default Tab order only at chosen controls, so
 * that the previous and next buttons form a loop with each tab's first and last fields. The
 * methods share the dispFlg gate set on load, pjBkKbn, and the saveFlg, isLoginUserFlg and
 * closeFlg flags used around saveProc.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;

using System.Windows.Threading;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using K_ESCOMPASS_CLIENT.Resource;
using System.Net.Http;
using K_ESCOMPASS_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The data was read by initialize before the window opened; setFocus and save_Click
            // do nothing until dispFlg is set.
            dispFlg = true;
            initDisp();
            // Places the first focus for whichever tab is selected when the window has loaded,
            // using the same per-tab targets as a tab change.
            setFocus();
        }
        /// <summary>
        /// 物件の排他を解除する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> SetHaitaAsync(Nullable<int> bukenNo)
        {
            // 排他解除通信処理
            bool PostData = await DelBukenHaitaAsync(bukenNo);
            // Awaits DelBukenHaitaAsync and returns true whatever that call reports, so a caller
            // learns only that the call finished without throwing; PostData itself is never read.
            return true;
        }
        /// <summary>
        /// 「戻る」ボタンをクリックした時の処理
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">ルーティングイベントのイベントデータ</param>
        private void previous_Click(object sender, RoutedEventArgs e)
        {
            // On TSUKO_KOJI and KOUTEITITI the button steps back two indexes, passing over the tab
            // just before the current one; every other tab steps back one. Because these constants
            // are case labels of one switch, C# requires their integer values to be distinct.
            switch (kojiGaiyo.SelectedIndex)
            {
                // 槽工事
                case (int)FRIST_TAB_INDEX.TSUKO_KOJI:
                //工程情報
                case (int)FRIST_TAB_INDEX.KOUTEITITI:
                    // ２つ戻す
                    previousProc(2);
                    break;
                default:
                    // １つ戻す
                    previousProc();
                    break;
            }
        }
        /// <summary>
        /// 「次へ」ボタンを押した時の処理
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">ルーティングイベントのイベントデータ</param>
        private void next_Click(object sender, RoutedEventArgs e)
        {
            // From ANKEN_GAIYO and TSUKO_KOJI the button moves forward two indexes, so the tab
            // directly after is not visited by this button; on every other tab it moves one.
            switch (kojiGaiyo.SelectedIndex)
            {
                // 案件概要
                case (int)FRIST_TAB_INDEX.ANKEN_GAIYO:
                //槽工事
                case (int)FRIST_TAB_INDEX.TSUKO_KOJI:
                    // ２つ進める
                    nextProc(2);

                    break;
                default:
                    // １つ進める
                    nextProc();
                    break;
            }
        }

        /// <summary>
        /// 次のタブに進める
        /// </summary>
        /// <param name="nextCnt">移動するタブの数</param>
        private void nextProc(int nextCnt = 1)
        {
            // Wraps around. While the index is below MAX_TAB_ITEM_INDEX it grows by nextCnt; at or
            // above it, the selection returns to MIN_TAB_ITEM_INDEX. Example with nextCnt 1: one
            // click from one below the maximum selects the maximum, and the following click
            // selects the minimum.
            if (MAX_TAB_ITEM_INDEX > kojiGaiyo.SelectedIndex)
            {
                // 次のタブへ
                kojiGaiyo.SelectedIndex = kojiGaiyo.SelectedIndex + nextCnt;
            }
            else
            {
                // 最初のタブへ
                kojiGaiyo.SelectedIndex = MIN_TAB_ITEM_INDEX;
            }
        }

        /// <summary>
        /// 前のタブに処理
        /// </summary>
        /// <param name="previousCnt">移動するタブの数</param>
        private void previousProc(int previousCnt = 1)
        {
            // The same wrap in reverse. Above MIN_TAB_ITEM_INDEX the index drops by previousCnt;
            // at or below it, the selection jumps to MAX_TAB_ITEM_INDEX.
            if (MIN_TAB_ITEM_INDEX < kojiGaiyo.SelectedIndex)
            {
                // 前のタブへ
                kojiGaiyo.SelectedIndex = kojiGaiyo.SelectedIndex - previousCnt;
            }
            else
            {
                // 最後のタブへ
                kojiGaiyo.SelectedIndex = MAX_TAB_ITEM_INDEX;
            }
        }

        /// <summary>
        /// タブ切り替え時の処理
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">ルーティングイベントのイベントデータ</param>
        private async void kojiGaiyo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs on every selection change of kojiGaiyo, including the ones made by nextProc and
            // previousProc. Each button move therefore also lands focus on the new tab's first
            // field.
            setFocus();
        }

        /// <summary>
        /// フォーカスをセットする
        /// </summary>
        private void setFocus()
        {

            // フォーカスを制御しない
            if (dispFlg == false) return;

            // Chooses the field that receives focus when a tab is shown. Tabs with project and
            // BUKEN variants switch again on pjBkKbn. If pjBkKbn is neither PROJECT nor BUKEN, or
            // the index matches no case, focus stays where it was. setFocus_KeyDown sends Tab from
            // the previous button to these same targets, so a change here should be matched there.
            switch (this.kojiGaiyo.SelectedIndex)
            {
                // 案件概要
                // 　⇒　１タブ目へ移動
                // 　　　プロジェクトの場合は、名称　項目
                // 　　　部見の場合は、工事番号　項目
                case (int)FRIST_TAB_INDEX.ANKEN_GAIYO:

                    switch (pjBkKbn)
                    {
                        case PJ_BK_KBN.PROJECT:
                            writePjName1.Focus();
                            break;
                        case PJ_BK_KBN.BUKEN:
                            writekojiName1.Focus();
                            break;

                    }
                    break;

                // ２タブ目へ移動
                // プロジェクトの場合は、名称　項目
                // 部見の場合は、支社　項目
                case (int)SECOND_TAB_INDEX.SYUTSURYOKU:

                    switch (pjBkKbn)
                    {
                        case PJ_BK_KBN.PROJECT:
                            writePjName1Tab2.Focus();
                            break;
                        case PJ_BK_KBN.BUKEN:
                            selectShishaNameTab2.Focus();
                            break;
                    }
                    break;

                // ３タブ目へ移動
                // 「算定面積」項目へ移動
                case (int)THIRD_TAB_INDEX.SANTEIMENSEKI:
                    writeKeisanMenseki.Focus();
                    break;

                // ４タブ目へ移動
                // 「算定面積」項目へ移動
                case (int)FORTH_TAB_INDEX.SANTEIMENSEKI:
                    writeKeisanMensekiTab4.Focus();
                    break;

                // ５タブ目へ移動
                // 「陸屋根面積」チェックボックスへ移動
                case (int)FIFTH_TAB_INDEX.TSUKO_KOJI:
                    chkTato.Focus();
                    break;
                // ６タブ目へ移動
                // 「仕様」項目へ移動
                case (int)GYOSHA_TAB_INDEX.GYOSHA:
                    writeShiahraiJoken.Focus();
                    break;
                //工程一覧にフォーカス合わせる
                case (int)KOUTEITITYI_TAB_INDEX.KOUTEITITI:
                    switch (pjBkKbn)
                    {
                        case PJ_BK_KBN.PROJECT:
                            writePjCode.Focus();
                            break;
                        case PJ_BK_KBN.BUKEN:
                            writeBukenCode.Focus();
                            break;
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Tabキー押下・右クリック押下時のフォーカスを調整する
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">ルーティングイベントのイベントデータ</param>
        private void setFocus_KeyDown(object sender, KeyEventArgs e)
        {
            // Becomes true only when one of the branches below moves focus itself; it decides
            // whether the key press is consumed.
            bool setFocusFlg = false;

            // Only the Tab key is dealt with; every other key keeps its normal behaviour.
            if (e.Key != Key.Tab) return;

            // Only exactly Shift selects the reverse walk. Tab alone, and Tab with any other
            // modifier combination (including Shift with Ctrl), falls into the forward walk under
            // default.
            switch (Keyboard.Modifiers)
            {
                case ModifierKeys.Shift:

                    // Set before the chain and cleared only in its final else, so any branch that
                    // matches counts as handled.
                    setFocusFlg = true;
                    //戻るボタンにフォーカスが当たっていたら
                    if (previous.IsFocused)
                    {
                        // In the reverse walk, previous wraps to next, and next goes to the last
                        // field of the current tab. This closes a loop of buttons and fields.
                        next.Focus();
                    }
                    else if (next.IsFocused)
                    {

                        // Lists the last field of each tab. The forward branch sends each of these
                        // same fields on to next, so the two lists must stay in step.
                        switch (kojiGaiyo.SelectedIndex)
                        {
                            // 案件概要
                            case (int)FRIST_TAB_INDEX.ANKEN_GAIYO:

                                writeBiko.Focus();
                                break;

                            // 出力
                            case (int)SECOND_TAB_INDEX.SYUTSURYOKU:
                                writeSharoYukaKaju.Focus();
                                break;

                            // ３タブ目（項目がない）
                            case (int)THIRD_TAB_INDEX.SANTEIMENSEKI:
                                writeMokuhyoRiekiRitsu.Focus();
                                break;

                            // ４タブ目（項目がない）
                            case (int)FORTH_TAB_INDEX.SANTEIMENSEKI:
                                writeTekinChijoTab4.Focus();
                                break;

                            // ５タブ目（項目がない）
                            case (int)FIFTH_TAB_INDEX.TSUKO_KOJI:
                                writeYobi210.Focus();
                                break;

                            // ５タブ目（項目がない）
                            case (int)GYOSHA_TAB_INDEX.GYOSHA:
                                writeBikoTab6.Focus();
                                break;

                            // ６タブ目（項目がない）
                            case (int)KOUTEITITYI_TAB_INDEX.KOUTEITITI:
                                selectSonota.Focus();
                                break;
                            default:
                                break;
                        }

                    }
                    //スクロールのフォーカスが当たっていたら
                    else if (writeYobiMidashi2.IsFocused)
                    {
                        // Reverse steps go from writeYobiMidashiN to writeYobiNaiyoN-1; for
                        // example, writeYobiMidashi3 sends focus to writeYobiNaiyo2. The forward
                        // branch makes the opposite step.
                        writeYobiNaiyo1.Focus();
                    }
                    else if (writeYobiMidashi3.IsFocused)
                    {
                        writeYobiNaiyo2.Focus();
                    }
                    else if (writeYobiMidashi4.IsFocused)
                    {
                        writeYobiNaiyo3.Focus();
                    }
                    else if (writeYobiMidashi5.IsFocused)
                    {
                        writeYobiNaiyo4.Focus();
                    }
                    else if (writeYobiMidashi6.IsFocused)
                    {
                        writeYobiNaiyo5.Focus();
                    }
                    else if (writeYobiMidashi7.IsFocused)
                    {
                        writeYobiNaiyo6.Focus();
                    }
                    else if (writeYobiMidashi8.IsFocused)
                    {
                        writeYobiNaiyo7.Focus();
                    }
                    else if (writeYobiMidashi9.IsFocused)
                    {
                        writeYobiNaiyo8.Focus();
                    }
                    else if (writekojiName1.IsFocused)
                    {
                        // The first field of a tab sends Shift+Tab to the previous button. For
                        // every tab these fields are exactly the ones setFocus chooses.
                        previous.Focus();
                    }
                    else if (writePjName1.IsFocused)
                    {
                        previous.Focus();
                    }
                    // 算定面積
                    else if (writeShikichiMensekiTab2.IsFocused)
                    {
                        // Each link in this reverse chain is the inverse of one in the forward
                        // branch. For example, Shift+Tab on writeSlopeM2 goes to
                        // writeChikaMensekiTab2M2, and Tab there comes back to writeSlopeM2.
                        writeKenchikuMensekirampM2.Focus();
                    }
                    else if (writeKenchikuMensekirampM2.IsFocused)
                    {
                        writeSlopeM2.Focus();
                    }
                    else if (writeSlopeM2.IsFocused)
                    {
                        writeChikaMensekiTab2M2.Focus();
                    }
                    else if (writeChikaMensekiTab2M2.IsFocused)
                    {
                        writeSekoMensekiSokoM2.Focus();
                    }
                    else if (writeSekoMensekiSokoM2.IsFocused)
                    {
                        writeSekoMensekiAllM2.Focus();
                    }
                    else if (writeSekoMensekiAllM2.IsFocused)
                    {
                        writeOohisashiM2.Focus();
                    }
                    else if (writeOohisashiM2.IsFocused)
                    {
                        writeKojibashoTab2.Focus();
                    }
                    else if (writeKojibashoTab2.IsFocused)
                    {
                        // 起業者
                        selectKigyosakiTab2.Focus();
                    }
                    else if (selectKigyosakiTab2.IsKeyboardFocusWithin)
                    {
                        // IsKeyboardFocusWithin is used for this control and for writeSekeiKanri
                        // because keyboard focus may rest on an element inside them, where
                        // IsFocused on the control itself stays false.
                        writeSekeiKanri.Focus();
                    }
                    else if (writeSekeiKanri.IsKeyboardFocusWithin)
                    {
                        writeKenchikuMensekiSokoM2.Focus();
                    }
                    else if (writeKenchikuMensekiSokoM2.IsFocused)
                    {
                        writeKenchikuMensekiAllM2.Focus();
                    }
                    else if (writeKenchikuMensekiAllM2.IsFocused)
                    {
                        writeNobeYukaSokoM2.Focus();
                    }
                    else if (writeNobeYukaSokoM2.IsFocused)
                    {
                        writeNobeYukaAllM2.Focus();
                    }
                    // 業者
                    else if (selectShishaNameTab2.IsKeyboardFocusWithin)
                    {
                        previous.Focus();
                    }
                    else if (writePjName1Tab2.IsFocused)
                    {
                        previous.Focus();
                    }
                    // ３タブ目（項目がない）
                    else if (writeConcreteKomoku1.IsFocused)
                    {
                        // Only these jumps are overridden on this tab. Shift+Tab from any other
                        // field here matches nothing, and the final else leaves it to the default
                        // order.
                        writeHakenNobe.Focus();
                    }
                    else if (writeKenchikuNobe.IsFocused)
                    {
                        writeTekinChijo.Focus();
                    }
                    else if (writeConcreteChijo.IsFocused)
                    {
                        writeTekinChika.Focus();
                    }
                    else if (writeNegiriAll.IsFocused)
                    {
                        writeChijoMenseki.Focus();
                    }
                    else if (writeKeisanMenseki.IsFocused)
                    {
                        previous.Focus();
                    }

                    // ４タブ目（項目がない）
                    else if (writeConcreteChijoTab4.IsFocused)
                    {
                        writeTekinChikaTab4.Focus();
                    }
                    else if (writeNegiriAllTab4.IsFocused)
                    {
                        writeChijoMensekiTab4.Focus();
                    }
                    else if (writeKeisanMensekiTab4.IsFocused)
                    {
                        previous.Focus();
                    }

                    // ５タブ目（項目がない）
                    else if (writeTouName1.IsFocused)
                    {
                        chkTato.Focus();
                    }
                    else if (chkTato.IsFocused)
                    {
                        previous.Focus();
                    }

                    // ６タブ目（項目がない）
                    else if (writeShiahraiJoken.IsFocused)
                    {
                        previous.Focus();
                    }
                    // 工程一覧
                    else if (selectMasterSedai.IsKeyboardFocusWithin)
                    {
                        // Going back from selectMasterSedai skips writeUpdateDT when it is hidden
                        // or disabled and lands on writeRakusatsuKingaku instead. The forward
                        // branch tests the same condition on writeRakusatsuKingaku, so both tests
                        // must change together.
                        if (writeUpdateDT.Visibility == Visibility.Hidden
                            || !writeUpdateDT.IsEnabled)
                        {
                            writeRakusatsuKingaku.Focus();
                        }
                        else
                        {
                            writeUpdateDT.Focus();
                        }

                    }
                    //担当者にフォーカスが当たっていて、かつ案件だったら
                    else if (selectTantosha.IsKeyboardFocusWithin && pjBkKbn == PJ_BK_KBN.PROJECT)
                    {
                        // Matches only for PROJECT. For BUKEN, a focused selectTantosha falls
                        // through to the later branches and, if none match, to the default order.
                        writeRakusatsuKingaku.Focus();
                    }
                    else if (writeBukenCode.IsFocused)
                    {
                        previous.Focus();
                    }
                    else if (writePjCode.IsFocused)
                    {
                        previous.Focus();
                    }
                    else
                    {
                        // No mapping matched, so the flag is cleared, e.Handled stays unset, and
                        // the normal reverse tab order applies.
                        setFocusFlg = false;
                    }

                    break;

                default:

                    // The forward walk mirrors the reverse block above, with each pair's direction
                    // swapped.
                    setFocusFlg = true;
                    //次へボタンにフォーカスが当たっていたら
                    if (next.IsFocused)
                    {
                        // In the forward walk, next wraps to previous, and previous goes into the
                        // first field of the current tab, picking the same targets as setFocus.
                        previous.Focus();
                    }
                    else if (previous.IsFocused)
                    {
                        switch (kojiGaiyo.SelectedIndex)
                        {
                            // 案件概要
                            case (int)FRIST_TAB_INDEX.ANKEN_GAIYO:

                                switch (pjBkKbn)
                                {
                                    case PJ_BK_KBN.PROJECT:
                                        writePjName1.Focus();
                                        break;
                                    case PJ_BK_KBN.BUKEN:
                                        writekojiName1.Focus();
                                        break;
                                }

                                break;

                            // 出力
                            case (int)SECOND_TAB_INDEX.SYUTSURYOKU:

                                switch (pjBkKbn)
                                {
                                    case PJ_BK_KBN.PROJECT:
                                        writePjName1Tab2.Focus();
                                        break;
                                    case PJ_BK_KBN.BUKEN:
                                        selectShishaNameTab2.Focus();
                                        break;
                                }
                                break;

                            // ３タブ目（項目がない）
                            case (int)THIRD_TAB_INDEX.SANTEIMENSEKI:
                                writeKeisanMenseki.Focus();
                                break;

                            // ４タブ目（項目がない）
                            case (int)FORTH_TAB_INDEX.SANTEIMENSEKI:
                                writeKeisanMensekiTab4.Focus();
                                break;

                            // ５タブ目（項目がない）
                            case (int)FIFTH_TAB_INDEX.TSUKO_KOJI:
                                chkTato.Focus();
                                break;

                            // ５タブ目（項目がない）
                            case (int)GYOSHA_TAB_INDEX.GYOSHA:
                                writeShiahraiJoken.Focus();
                                break;

                            // ６タブ目（項目がない）
                            case (int)KOUTEITITYI_TAB_INDEX.KOUTEITITI:
                                switch (pjBkKbn)
                                {
                                    case PJ_BK_KBN.PROJECT:
                                        writePjCode.Focus();
                                        break;
                                    case PJ_BK_KBN.BUKEN:
                                        writeBukenCode.Focus();
                                        break;
                                }

                                break;
                            default:
                                break;
                        }

                    }
                    //スクロールのフォーカスが当たっていたら
                    else if (writeBiko.IsFocused)
                    {
                        // writeBiko is the field the reverse walk enters from next on the first
                        // tab; Tab from it returns to next.
                        next.Focus();

                    }
                    else if (writeYobiNaiyo1.IsFocused)
                    {
                        // Forward steps go from writeYobiNaiyoN to writeYobiMidashiN+1; for
                        // example, writeYobiNaiyo1 goes to writeYobiMidashi2. writeYobiNaiyo9 has
                        // no successor in the chain and goes to next.
                        writeYobiMidashi2.Focus();
                    }
                    else if (writeYobiNaiyo2.IsFocused)
                    {
                        writeYobiMidashi3.Focus();
                    }
                    else if (writeYobiNaiyo3.IsFocused)
                    {
                        writeYobiMidashi4.Focus();
                    }
                    else if (writeYobiNaiyo4.IsFocused)
                    {
                        writeYobiMidashi5.Focus();
                    }
                    else if (writeYobiNaiyo5.IsFocused)
                    {
                        writeYobiMidashi6.Focus();
                    }
                    else if (writeYobiNaiyo6.IsFocused)
                    {
                        writeYobiMidashi7.Focus();
                    }
                    else if (writeYobiNaiyo7.IsFocused)
                    {
                        writeYobiMidashi8.Focus();
                    }
                    else if (writeYobiNaiyo8.IsFocused)
                    {
                        writeYobiMidashi9.Focus();
                    }
                    else if (writeYobiNaiyo9.IsFocused)
                    {
                        next.Focus();
                    }
                    else if (writeNobeYukaAllM2.IsFocused)
                    {
                        // This is the forward direction of the area-field chain listed in the
                        // reverse walk, walked from writeNobeYukaAllM2 back up to
                        // writeShikichiMensekiTab2.
                        writeNobeYukaSokoM2.Focus();
                    }
                    else if (writeNobeYukaSokoM2.IsFocused)
                    {
                        writeKenchikuMensekiAllM2.Focus();
                    }
                    else if (writeKenchikuMensekiAllM2.IsFocused)
                    {
                        writeKenchikuMensekiSokoM2.Focus();
                    }
                    else if (writeKenchikuMensekiSokoM2.IsFocused)
                    {
                        writeSekeiKanri.Focus();
                    }
                    else if (writeSekeiKanri.IsKeyboardFocusWithin)
                    {
                        // 起業者
                        selectKigyosakiTab2.Focus();
                    }
                    else if (selectKigyosakiTab2.IsKeyboardFocusWithin)
                    {
                        writeKojibashoTab2.Focus();
                    }
                    else if (writeKojibashoTab2.IsFocused)
                    {
                        writeOohisashiM2.Focus();
                    }
                    else if (writeOohisashiM2.IsFocused)
                    {
                        writeSekoMensekiAllM2.Focus();
                    }
                    else if (writeSekoMensekiAllM2.IsFocused)
                    {
                        writeSekoMensekiSokoM2.Focus();
                    }
                    else if (writeSekoMensekiSokoM2.IsFocused)
                    {
                        writeChikaMensekiTab2M2.Focus();
                    }
                    else if (writeChikaMensekiTab2M2.IsFocused)
                    {
                        writeSlopeM2.Focus();
                    }
                    else if (writeSlopeM2.IsFocused)
                    {
                        writeKenchikuMensekirampM2.Focus();
                    }
                    else if (writeKenchikuMensekirampM2.IsFocused)
                    {
                        writeShikichiMensekiTab2.Focus();
                    }
                    else if (writeSharoYukaKaju.IsFocused)
                    {
                        next.Focus();
                    }
                    else if (writeYobiNaiyo9Tab2.IsFocused)
                    {
                        next.Focus();
                    }
                    else if (writeChijoMenseki.IsFocused)
                    {
                        writeNegiriAll.Focus();
                    }
                    else if (writeTekinChika.IsFocused)
                    {
                        writeConcreteChijo.Focus();
                    }
                    else if (writeTekinChijo.IsFocused)
                    {
                        writeKenchikuNobe.Focus();
                    }
                    else if (writeHakenNobe.IsFocused)
                    {
                        writeConcreteKomoku1.Focus();
                    }
                    else if (writeMokuhyoRiekiRitsu.IsFocused)
                    {
                        next.Focus();
                    }
                    else if (writeYobi5Tani.IsFocused)
                    {
                        next.Focus();
                    }
                    else if (writeChijoMensekiTab4.IsFocused)
                    {
                        writeNegiriAllTab4.Focus();
                    }
                    else if (writeTekinChikaTab4.IsFocused)
                    {
                        writeConcreteChijoTab4.Focus();
                    }
                    else if (writeTekinChijoTab4.IsFocused)
                    {
                        next.Focus();
                    }
                    else if (tekotsuChijoConTaniTab4.IsFocused)
                    {
                        next.Focus();
                    }
                    else if (chkTato.IsFocused)
                    {
                        writeTouName1.Focus();
                    }
                    else if (writeYobi210.IsFocused)
                    {
                        next.Focus();
                    }
                    else if (writeBikoTab6.IsFocused)
                    {
                        next.Focus();
                    }
                    //落札金額にフォーカスが当たっていたら
                    else if (writeRakusatsuKingaku.IsFocused
                                && (writeUpdateDT.Visibility == Visibility.Hidden || !writeUpdateDT.IsEnabled))
                    {
                        // Reached only when writeUpdateDT is hidden or disabled. Otherwise a
                        // focused writeRakusatsuKingaku matches no branch and default tab order
                        // applies. The target depends on pjBkKbn: selectTantosha for PROJECT,
                        // selectMasterSedai for BUKEN.
                        switch (pjBkKbn)
                        {
                            case PJ_BK_KBN.PROJECT:
                                selectTantosha.Focus();
                                break;
                            case PJ_BK_KBN.BUKEN:
                                selectMasterSedai.Focus();
                                break;
                        }
                    }
                    else if (writeUpdateDT.IsFocused)
                    {
                        // When writeUpdateDT holds focus, Tab passes on to selectMasterSedai, the
                        // control that Shift+Tab from there leads back from.
                        selectMasterSedai.Focus();
                    }
                    else if (selectSonota.IsKeyboardFocusWithin)
                    {
                        next.Focus();
                    }
                    else
                    {
                        // No mapping matched, so the forward move is left to the default tab
                        // order.
                        setFocusFlg = false;
                    }

                    break;
            }

            if (setFocusFlg == true)
            {
                // Only a matched branch marks the event handled. This keeps the default Tab
                // navigation from moving focus a second time after this handler has already moved
                // it.
                e.Handled = setFocusFlg;
            }
        }

        private async void save_Click(object sender, RoutedEventArgs e)
        {
            if (dispFlg == false) return;
            // Cleared before saving, so the prompt below depends only on what this saveProc run
            // leaves in isLoginUserFlg.
            isLoginUserFlg = false;
            Thread.Sleep(10);

            // 概要登録ボタン押下時の処理; saveFlg keeps the result, which Closing hands back as
            // DialogResult, as saveIfUpdated does.
            if (!(this.saveFlg = await saveProc()))
            {
                // A failed save ends the click here with saveFlg false and no prompt.
                return;
            }

            //Messageboxを呼び出す。テキストボックスにには変更する、または変化のあるメッセージの番号が格納されている変数を渡す、YESはhasenYes();を呼び出してメッセージを変更する、NOはアプリ終了
            if (isLoginUserFlg)
            {
                // Shown only when isLoginUserFlg is true after a successful save. Yes runs
                // saveProc a second time; No sets closeFlg.
                var messageResult = MessageBox.Show("ログインユーザと物件担当者が異なります" + System.Environment.NewLine + "更新しますか？", Resource.Display.DLG_UPDATE_000, MessageBoxButton.YesNo, MessageBoxImage.Question);

                //yesだったらメッセージを更新し、noだったら閉じる
                if (messageResult == MessageBoxResult.Yes)
                {
                    // The second result is kept only in this local variable, so saveFlg still
                    // holds the value from the first call.
                    bool result = await saveProc();
                }
                else
                {
                    // closeFlg is a public property; the window does not close itself at this
                    // point.
                    closeFlg = true;
                }

                // Cleared again after the prompt so the flag does not stay true between clicks.
                isLoginUserFlg = false;
            }
        }

        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Closes without calling saveProc, so Closing sees whatever saveFlg holds from an
            // earlier save, or its initial value if none ran.
            Close();
        }

        /// <summary>
        /// Set to true only in save_Click when the user answers No; nothing in this file resets it.
        /// </summary>
        public bool closeFlg { get; set; }

        /// <summary>
        /// 数値だけ入力を許可
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">ルーティングイベントのイベントデータ</param>
        private void intTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            //backspaceにすると…？？問題が出てしまうので、左右を推奨
            if (e.Key != Key.Tab && e.Key != Key.Return && e.Key != Key.D0 && e.Key != Key.D1 && e.Key != Key.D2
                && e.Key != Key.D3 && e.Key != Key.D4 && e.Key != Key.D5 && e.Key != Key.D6 && e.Key != Key.D7
                && e.Key != Key.D8 && e.Key != Key.D9 && e.Key != Key.NumPad0 && e.Key != Key.NumPad1
                && e.Key != Key.NumPad2 && e.Key != Key.NumPad3 && e.Key != Key.NumPad4 && e.Key != Key.NumPad5
                && e.Key != Key.NumPad6 && e.Key != Key.NumPad7 && e.Key != Key.NumPad8 && e.Key != Key.NumPad9
                )
            {
                // Every key other than Tab, Enter, the top-row digits and the numpad digits is
                // marked handled. Backspace, Delete and the arrow keys are therefore suppressed
                // too. Only e.Key is tested, so a modifier held with a digit does not change the
                // outcome.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 入力チェック（物件種別）
        /// </summary>
        /// <returns></returns>
        private bool IsChkInput()
        {
            // The checks run in a fixed order and stop at the first failure, each showing its own
            // message. First come the two groups of three fields passed to isChkDate, which share
            // message WC030_001, then the BUKEN-only checks, then chkHisu.
            if (isChkDate(writeKojiKikanNen1, writeKojiKikanTsuki1, writeKojiKikanNichi1) == false)
            {
                MessageBox.Show(Resource.Message.WC030_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            if (isChkDate(writeKojiKikanNen2, writeKojiKikanTsuki2, writeKojiKikanNichi2) == false)
            {
                MessageBox.Show(Resource.Message.WC030_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            // Receives the parsed value only as an out argument; the check uses nothing but
            // whether parsing succeeded.
            DateTime updateDT;

            // PROJECT, and any other value, skips these checks and goes straight to chkHisu.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.BUKEN:
                    //マスタ世代未対応
                    if (this.selectMasterSedai.SelectedIndex == -1)
                    {
                        // A SelectedIndex of -1 means nothing is selected. Focus moves to the
                        // control before the message box appears, so it is there once the box is
                        // dismissed.
                        this.selectMasterSedai.Focus();// フォーカスを移動する
                        MessageBox.Show(Resource.Message.WC030_004, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                    else if (newFlg == NEW_FLG.UPDATE)
                    {
                        // Checked only when newFlg is UPDATE and selectMasterSedai has a
                        // selection. The text must be non-empty and parse with DateTime.TryParse,
                        // which reads it using the current culture's date format.
                        if (string.IsNullOrEmpty(writeUpdateDT.Text) == true
                            || DateTime.TryParse(writeUpdateDT.Text, out updateDT) == false)
                        {
                            MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                            return false;
                        }
                    }
                    break;
            }

            // chkHisu runs last, and only after every earlier check has passed.
            if (chkHisu() == false)
            {
                return false;
            }

            // Reached only when every check has passed.
            return true;
        }

    }
}
