/*
 * Handles two events on the name spread and fills the candidate cost grid spcKouho for a detail
 * row. A double-click either applies pending changes (when BtnHenkou is checked) or saves the
 * selected index, switches the screen to edit mode and reloads the detail. A paste replaces the
 * grid's own paste with spreadMeisaiPaste and then repeats the check-and-apply steps if editing.
 * getKohiInit first checks the display units against the unit-price input method, clears spcKouho,
 * and fills it from a process list picked by input method and estimate style. Where it does not
 * return early, it rewires the grid's key handler and moves the active cell to the spcLblTvFlag
 * column.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_CUSTOM;

using K_COLLECTION_COMMON_LIB;

using BRATEFEN;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region イベント処理
        /// <summary>
        /// ダブルクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void spreadMeisho_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // 変更中の場合
            if (BtnHenkou.IsChecked == true)
            {
                // エラーチェック
                await clsChkLib.funcSoudaChk(_mitsuBody);
                // 明細変更処理
                await Task.Run(() => funcMeisaiHenkou());
            }
            else
            {
                // フォーカス値退避
                _meisai = fevmitsu.SelectedIndex;
                // 明細変更処理：画面項目をEdit状態に設定する
                await Task.Run(() => funcEditModeChange());
                // 一行目データ再取得
                await Task.Run(() => funcMeisaiHenkou());
            }
        }

        #endregion

        /// <summary>
        /// 項登機工情報を取得し、コストスプレッドの各初期項目にあてる
        /// </summary>
        /// <param name="seko"></param>
        /// <param name="yoto"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private async Task<bool> getKohiInit(UdtReadSekoListRet seko, UdtReadYotoListRet yoto, int rowIndex)
        {
            //表示単位(M)がm2・m3
            if (_mitsuMeisai.hyoujitani_kbn.value == "72" || _mitsuMeisai.hyoujitani_kbn.value == "73")
            {
                // 単価入力方法がm2・m3の場合
                switch (yoto.TankaNyuuryokuHouhou)
                {
                    // Display unit "72" or "73" accepts only unit-price input method "2" or "3".
                    // Any other value shows the alert and clears hyoujitani_kbn, but the break
                    // leaves only the switch, so the method carries on.
                    case "2":
                    case "3":
                        break;
                    default:
                        // メッセージボックスで表示し、処理を抜ける
                        blnFindDlgCmp = await clsChkLib.funcErrDivShow(MessageStyle.AlertInfo, "単価入力方法を見直してください！", "");
                        _mitsuMeisai.hyoujitani_kbn.value = "";
                        break;
                }
            }
            //表示単位(W)がm2・m3
            if (_mitsuMeisai.hyoujitani_kbn_w.value == "72" || _mitsuMeisai.hyoujitani_kbn_w.value == "73")
            {
                // 単価入力方法がm2・m3の場合
                switch (yoto.TankaNyuuryokuHouhou)
                {
                    // This is the same test for the W-side unit and runs on its own, so one call
                    // can show the alert twice and clear both units.
                    case "2":
                    case "3":
                        break;
                    default:
                        // メッセージボックスで表示し、処理を抜ける
                        blnFindDlgCmp = await clsChkLib.funcErrDivShow(MessageStyle.AlertInfo, "単価入力方法を見直してください！", "");
                        _mitsuMeisai.hyoujitani_kbn_w.value = "";
                        break;
                }
            }
            // 項目初期化
            spcSpreadClear(spcKouho, true);
            // Input method "9" takes this branch only when kyk_tok_cd equals neither system-info
            // value read under keys "9590" and "9591". Otherwise the else branch runs, even for
            // method "9".
            if (_mitsuMeisai.nyuryoku_houhou_w.value == "9" && !_mitsuBody.kyk_tok_cd.Equals(clsSysLib.funcGetSysInfValue("9590"))
                && !_mitsuBody.kyk_tok_cd.Equals(clsSysLib.funcGetSysInfValue("9591")))
            {
                //--------------  入力方法が項登機工、項登機工(B-BOX)、項登機工(LOW-E)  -------------- 
                // 材工見積方式の場合、品目・品名フィルタ使用不可、テキスト入力１選択不可
                UdtReadKouteiListRet[] rtn_kouteiK;
                // BUZAI_ONLY and KOUTEI_ONLY estimates query the process list with an empty item
                // code. All other styles filter it by the row's hinmoku_cd.
                switch (_mitsuBody.mitumoristyle.value)
                {
                    case C_MitsumoriStyle.BUZAI_ONLY:
                    case C_MitsumoriStyle.KOUTEI_ONLY:
                        rtn_kouteiK = await clsComLibKouteiCAL.funcGetKouteiListBM("");
                        break;
                    default:
                        rtn_kouteiK = await clsComLibKouteiCAL.funcGetKouteiListBM(_mitsuMeisai.hinmoku_cd.value);
                        break;
                }

                // An empty list breaks out, leaving spcKouho cleared, and goes on to the focus
                // handling. Two or more entries fill the grid and return funcSpcInitSet's result
                // at once, skipping the handler rewiring and cursor move.
                switch (rtn_kouteiK.Length)
                {
                    case 0:
                        break;
                    // With exactly one entry, the method returns early only if some field differs.
                    // When all of them match, the grid is refilled from the same entry and the method
                    // goes on to the focus handling below.
                    case int n when (n == 1):

                        // 品目曖昧検索
                        var seko_nisugata_cd_ktanka = clsChkLib.funcGetTankaKomokuSeiseki(seko.NisugataCode, 0);
                        // Arguments 0 and 1 give two derived codes for the same packing code, and
                        // tanka1_kbn passes the comparison if it equals either one.
                        var seko_nisugata_cd_tanka = clsChkLib.funcGetTankaKomokuSeiseki(seko.NisugataCode, 1);
                        //リストを検索
                        if (_mitsuMeisai.yotou_hinmoku_cd.value.Equals(rtn_kouteiK[0].YoutoHinmokuCode)
                         && _mitsuMeisai.koutei_cd_kouhi_btn.value.Equals(rtn_kouteiK[0].KouteiCode)
                         && _mitsuMeisai.region_kbn.value.Equals(rtn_kouteiK[0].RgnCode)
                         && (_mitsuMeisai.tanka1_kbn.value.Equals(seko_nisugata_cd_ktanka) || _mitsuMeisai.tanka1_kbn.value.Equals(seko_nisugata_cd_tanka))
                         && _mitsuMeisai.tanka1_kbn_cd.value.Equals(seko.NisugataCode)
                         && _mitsuMeisai.yotou_henkou_flg.value.Equals(rtn_kouteiK[0].YotoHenkoFlg)
                         && _mitsuMeisai.kanriKoumoku1.value.Equals(seko.KanriKoumokuIchi)
                         && _mitsuMeisai.kanriKoumoku2.value.Equals(seko.KanriKoumokuNi))
                        {
                            // 初期項目セット
                            await funcSpcInitSet(rtn_kouteiK);
                        }
                        else
                        {
                            // 初期項目セット
                            var kekka = await funcSpcInitSet(rtn_kouteiK);
                            // If any stored field differs from the single entry, the fill result
                            // is returned here and the cursor is not moved.
                            return kekka;
                        }

                        // Only the fully matched single entry reaches this break, and the method
                        // then ends in the shared focus code with true.
                        break;
                    default:
                        // 初期項目セット
                        var ret = await funcSpcInitSet(rtn_kouteiK);
                        return ret;
                }
            }
            else
            {
                //--------------  入力方法が品名          -------------- 
                // フィルタ使用可
                // 工程マスタの値
                UdtReadKouteiListRet[] rtn_koutei_ichi = null;
                // This repeats the style-dependent query of the other branch, but here the result
                // only decides the load flags set below.
                switch (_mitsuBody.mitumoristyle.value)
                {
                    case C_MitsumoriStyle.BUZAI_ONLY:
                    case C_MitsumoriStyle.KOUTEI_ONLY:
                        rtn_koutei_ichi = await clsComLibKouteiCAL.funcGetKouteiListBM("");
                        break;
                    default:
                        rtn_koutei_ichi = await clsComLibKouteiCAL.funcGetKouteiListBM(_mitsuMeisai.hinmoku_cd.value);
                        break;
                }

                // 単価明細_工程１が存在しない場合、工程マスタの値より、新規行を作成し、パスを取得する
                if (spcKouho.ActiveRowIndex < 0)
                {
                    // This path runs only while spcKouho has no active row. The new row is built
                    // from the path list for the row's process code and region, not from
                    // rtn_koutei_ichi.
                    UdtReadKouteiListRet[] rtn_komokuList;

                    // パスを取得
                    rtn_komokuList = await clsComLibKouteiCAL.funcGetKouteiList_path(_mitsuMeisai.koutei_cd_kouhi_btn.value, _mitsuMeisai.region_kbn.value);

                    // 新規行にレコードセット
                    funcSpcNewRowSet(rtn_komokuList);

                    // 行選択―番上の行にセット
                    spcKouho.ActiveRowIndex = 0;

                    // 行インデックスを退避する
                    rowIndex = spcKouho.ActiveRowIndex;

                    // ①
                    if (rtn_koutei_ichi.Length == 0)
                    {
                        // Both branches set _KouteiLoad to 1. The else-if is reached only for a
                        // non-empty list, which also sets the two flags below.
                        _KouteiLoad = 1;
                    }
                    // ④
                    else if (rtn_koutei_ichi.Length != 0)
                    {
                        // 初期項目をセットする
                        _KouteiLoad = 1;
                        // _muSotoBoardFrag set here does not outlast this call, because it is
                        // reset to 0 after the branches.
                        _muSotoBoardFrag = 1;
                        // _muridasiFrag is not reset in this method, so it stays 1 after a
                        // non-empty list was loaded here.
                        _muridasiFrag = 1;
                    }
                }
            }

            // 外部ボードフラグ＝１の場合
            if (_muSotoBoardFrag == 1)
            {
                // After any call that reaches this point, _muSotoBoardFrag reads 0, whatever
                // branch ran.
                _muSotoBoardFrag = 0;
            }
            // The handler is removed before it is added, so repeated calls leave
            // spcKouho_PreviewKeyDown attached once rather than stacking duplicates.
            spcKouho.KXamDataGridPreviewKeyDown -= spcKouho_PreviewKeyDown;
            spcKouho.KXamDataGridPreviewKeyDown += spcKouho_PreviewKeyDown;
            // 開始位置へ移動する
            spcKouho.ActiveRow.Cells[spcKouho.ActiveColumn.Index].IsActive = false;
            // The old active cell is deactivated, IsFocusedChanging is cleared, and then the
            // spcLblTvFlag cell of the same row is activated. This moves the cursor without
            // leaving two active cells.
            spcKouho.IsFocusedChanging = false;
            spcKouho.ActiveRow.Cells[spcLblTvFlag.Index].IsActive = true;
            // Every path that reaches the focus code returns true, including an empty process list
            // and a matching single entry.
            return true;
        }
        /// <summary>
        /// 貼付イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void spreadMeisho_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            // 明細スプレッドへの貼付は spreadMeisaiPaste が行う（貼付けた数量・単価の計算、更新区分、元に戻す）
            e.Handled = true;
            // Setting e.Handled stops the grid's built-in paste so that only spreadMeisaiPaste
            // writes the cells. Unlike the double-click, a paste outside change mode does nothing
            // more.
            await this.spreadMeisaiPaste();
            // 変更中の場合
            if (BtnHenkou.IsChecked == true)
            {
                // フォーカス値退避
                _meisai = fevmitsu.SelectedIndex;
                // エラーチェック
                await clsChkLib.funcSoudaChk(_mitsuBody);
                // 明細変更処理
                await Task.Run(() => funcMeisaiHenkou());
            }
        }
    }
}
