/*
 * Sends a child-screen request from the estimate input window to the handler that opens that
 * screen or runs that action. The request kind picks the handler, and the state of ActivePanel
 * (the column of its active cell, its DataKbn and whether spreadMeisho is visible) picks between
 * variants or skips the request. The application's OptionCode also narrows two branches. Some
 * handlers are awaited, so the call finishes only after they complete; others are called directly.
 * The shortcut-key flag is read only by the parts-selection branch.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows.Interop;
using System.Drawing.Printing;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using System.Windows.Automation.Peers;
using K_ESCOMPASS_CLIENT.View;
using static K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant;
using System.Security.Cryptography;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互動作ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 子画面呼出処理
        /// </summary>
        /// <param name="child_Kbn"></param>
        /// <param name="shcutKeyFlg"></param>
        private async Task callChildWindow(CHILD_KBN child_Kbn, bool shcutKeyFlg = false)
        {
            // Any kind with no case here falls through the switch and does nothing.
            switch (child_Kbn)
            {
                // The column header info is looked up from the name of the active cell's column,
                // so the screen that opens depends on where the cursor sits.
                case CHILD_KBN.REF_MST:
                    // マスタ参照
                    DObjMitsumoriColumnHeader genba = E010_MitsumoriCommon.GetColumnHeaderInfo(ActivePanel.Spread.ActiveCell.Position.ColumnName);
                    // Master reference works only under the K_ESCOMPASS option code; under any
                    // other option code nothing opens.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K_ESCOMPASS)
                    {
                        // Only the MEISAI_NM column opens the material master and only TEKIYO_NM
                        // opens the description master; for any other column nothing happens.
                        switch (genba.ItemName)
                        {
                            case "MEISAI_NM":
                                showMstZairyo();
                                break;
                            case "TEKIYO_NM":
                                showMstTekiyo();
                                break;
                        }
                    }
                    break;

                case CHILD_KBN.MST_BUI:
                    showMstBui();
                    break;

                case CHILD_KBN.MST_ZAIRYO:
                    showMstZairyo();
                    break;

                case CHILD_KBN.MST_TEKIYO:
                    showMstTekiyo();
                    break;

                case CHILD_KBN.MST_BUBUN:
                    showMstBubun();
                    break;

                case CHILD_KBN.MST_TYPE:
                    showMstType();
                    break;

                case CHILD_KBN.MST_HEYA:
                    showMstHeya();
                    break;

                case CHILD_KBN.MST_TANKA:
                    showMstTanka();
                    break;
                case CHILD_KBN.MST_GAIBU_TANKA:
                    showMstGaibuTanka();
                    break;

                case CHILD_KBN.BUKEN_SETEI:
                    showBukenSetei();
                    break;

                case CHILD_KBN.HYOSHI_KAGAMI:
                    showHyoshiKagami();
                    break;

                // This handler and the unit and rounding masters below are awaited, so control
                // returns to the caller only after they finish.
                case CHILD_KBN.MST_BANGO:
                    // 資材登録番号マスタ
                    await showBangoMaster();
                    break;

                case CHILD_KBN.MST_TANI:
                    // 単位マスタ
                    await showTaniMaster();
                    break;

                case CHILD_KBN.MST_HASU:
                    // 端数マスタ
                    await showHasuMaster();
                    break;

                case CHILD_KBN.MST_KYOURYOKU_GYOUSHA:
                    // 協力業者マスタ
                    showKyouryokuGyoushaMaster();
                    break;

                // A visible spreadMeisho takes priority and opens the detail variant of the
                // learning master. Otherwise the plain variant opens only when the panel holds
                // MEISAI data, and for any other case nothing opens.
                case CHILD_KBN.MST_GAKUSHU:
                    // 学習マスタ
                    if (ActivePanel.spreadMeisho.IsVisible)
                    {
                        await showGakushuMasterMeisai();
                    }
                    else if (ActivePanel.DataKbn == DATA_KBN.MEISAI)
                    {
                        await showGakushuMaster();
                    }
                    break;

                case CHILD_KBN.SOUKATSU_HYO:
                    //総括表
                    showSelectSoukatsuHyo();
                    break;

                case CHILD_KBN.LOGIN_INF:
                    //登録情報
                    showLoginInf();
                    break;

                case CHILD_KBN.NAME_SAVE:
                    //名称保存/呼出
                    showNameSave();
                    break;

                case CHILD_KBN.OUTPUT_EXCEL_REUPTAKE:
                    // 再取り込み用Excel出力
                    await OnExcelReuptakeOutPut();
                    break;

                case CHILD_KBN.INPUT_EXCEL_REUPTAKE:
                    // 再取り込み用Excel取込
                    await OnExcelReuptakeInput();
                    break;
                case CHILD_KBN.MITSUMORI_HIDE_SETING:
                    //見積非表示設定
                    await MitsumoriHiddenSettingCall();
                    break;
                case CHILD_KBN.CHARACTER_RECOGNITION_REAPPLICATION:
                    // 文字認識再適用
                    await CharRecogReapplicationCall();
                    // This case uses return instead of break; nothing follows the switch, so the
                    // effect is the same.
                    return;
                case CHILD_KBN.DATA_CHECK:
                    await escDataCheck_Click();
                    break;
                case CHILD_KBN.SHUKEI_GROUP_REF:
                    // The click handler is reused with a null sender and null event arguments, as
                    // if it had been raised with none.
                    shukeiGroupRef_Click(null, null);
                    break;
                case CHILD_KBN.HANYO_KENSAKU:
                    // 汎用検索
                    showHanyoKensaku();
                    break;
                case CHILD_KBN.SL_MITSUMORI_WARIMODOSHI:
                    await checkShoshikiNo();
                    break;
                 case CHILD_KBN.CODE_SHUKEI_BUKEN_SAKUSEI:
                    // コード集計表作成
                    await RibbonCodeShukeiClick();
                    break;
                // All five user-code kinds share one handler, and the kind is passed on so it can
                // tell which master to show.
                case CHILD_KBN.MST_USER_CD_1:
                case CHILD_KBN.MST_USER_CD_2:
                case CHILD_KBN.MST_USER_CD_3:
                case CHILD_KBN.MST_USER_CD_4:
                case CHILD_KBN.MST_USER_CD_5:
                    // ユーザーコードマスタ
                    showUserCdMaster(child_Kbn);
                    break;
                case CHILD_KBN.ONE_CLICK_LCA:
                    // 各種LCA分析
                    showOneClickLCA();
                    break;

                case CHILD_KBN.DETAIL:
                    // 内訳詳細・明細詳細
                    switch (ActivePanel.DataKbn)
                    {
                        case DATA_KBN.UCHIWAKE:
                            showUchiwakeDetail();
                            break;
                        case DATA_KBN.MEISAI:
                            showMeisaiDetail();
                            break;
                    }
                    break;

                case CHILD_KBN.UPLOAD:
                    showUploadAsync();
                    break;

                case CHILD_KBN.FILE_LIST:
                    showFileListAsync();
                    break;

                case CHILD_KBN.PRINT:
                    // 印刷機能
                    showPrintAsync();
                    break;
                case CHILD_KBN.PRINT_EXCEL:
                    //Excel出力処理
                    printExcel();
                    break;
                // Both supplier-specific Excel kinds share one handler, which receives the kind to
                // tell the two outputs apart.
                case CHILD_KBN.PRINT_EXCEL_GYOUSHABETSU_TEISHUTSU:
                case CHILD_KBN.PRINT_EXCEL_GYOUSHABETSU_SHANAI:
                    //協力業者別出力
                    showOutputGyoushabetsuExcel(child_Kbn);
                    break;

                case CHILD_KBN.KAMOKU_SAIMOKU:
                    // 科目細目検索
                    switch (ActivePanel.DataKbn)
                    {
                        case DATA_KBN.UCHIWAKE:
                            // Under K_BOUKA, an active cell in the USER_CODE2_TXT column opens the
                            // user code 2 master, as if MST_USER_CD_2 had been requested; any
                            // other column opens the subject and sub-item search.
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K_BOUKA)
                            {
                                DObjMitsumoriColumnHeader saimoku_colum = E010_MitsumoriCommon.GetColumnHeaderInfo(ActivePanel.Spread.ActiveCell.Position.ColumnName);
                                if (saimoku_colum.ItemName == "USER_CODE2_TXT")
                                {
                                    //ユーザーコードマスタ（ユーザーコード2マスタ）
                                    showUserCdMaster(CHILD_KBN.MST_USER_CD_2);
                                    // This break and the one in the else branch leave the UCHIWAKE
                                    // case early, which gives the same result as reaching its
                                    // final break.
                                    break;
                                }
                                else
                                {
                                    //科目細目検索
                                    showKamokuSaimoku();
                                    break;
                                }
                            }
                            else
                            {
                                //科目細目検索
                                showKamokuSaimoku();
                            }
                            break;
                        // Subject and sub-item search is offered only for UCHIWAKE data; any other
                        // data kind does nothing.
                        default:
                            break;
                    }
                    break;

                case CHILD_KBN.SIMULATION:
                    // シミュレーション
                    showSimulationScreen();
                    break;

                // The three supplier-comparison kinds share one screen handler, and the kind is
                // passed through to select which comparison to show.
                case CHILD_KBN.KYORYOKUGAUSHAHIKAKU_DENKI:
                case CHILD_KBN.KYORYOKUGAUSHAHIKAKU_EISEI:
                case CHILD_KBN.KYORYOKUGAUSHAHIKAKU_KUCHO:
                    // 協力業者比較
                    showKyoryokugaishaHikakuScreen(child_Kbn);
                    break;

                case CHILD_KBN.BUZAI_SELECT:
                    // 部材選択
                    if (!ActivePanel.ShowBuzaiSelectFlg)
                    {
                        // A wait cursor is shown while the pane loads the property info
                        // asynchronously, and setting it back to null restores the normal cursor.
                        Mouse.OverrideCursor = Cursors.Wait;
                        await ActivePanel.WinBuzaiSelect.OpenPaneAsync(ActivePanel.BukenInfo, ActivePanel);
                        ActivePanel.ShowBuzaiSelectFlg = true;
                        Mouse.OverrideCursor = null;
                    }

                    // Once the pane is open, No2_Click runs for MEISAI data, or for UCHIWAKE data
                    // when spreadMeisho is visible, and receives the shortcut-key flag. For any
                    // other data kind, or UCHIWAKE data with spreadMeisho hidden, the pane is
                    // opened but nothing further runs.
                    switch (ActivePanel.DataKbn)
                    {
                        case DATA_KBN.MEISAI:
                            No2_Click(shcutKeyFlg);
                            break;
                        case DATA_KBN.UCHIWAKE:
                            if (ActivePanel.spreadMeisho.IsVisible)
                            {
                                No2_Click(shcutKeyFlg);
                                break;
                            }
                            break;
                    }

                    break;
            }

        }
    }
}
