/*
 * Checks the window's edited print settings, gives numbers to new rows, can copy one chosen row's
 * values onto the others, sends everything to the server and, on success, clears change markers
 * and stores a comparison copy. The method reads and changes the shared misumoriPrintSeteiData
 * object. Its printsetei rows own child rows in printSeteiDatail, printKaisoSetei, printBikoSetei
 * and printIshikiSetei, linked only by equal SHOSHIKI_NO. The child rows are gathered into lazy
 * LINQ sequences on wsMitsumoriPrintSetei, so what they hold depends on the SHOSHIKI_NO values
 * when they are enumerated. The flags ikatsu, selectionChanged and mstSeteiFlg decide whether the
 * copy step runs and which service endpoint is called.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Visibility = System.Windows.Visibility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region "Methods"

        /// <summary>
        /// 見積書出力用設定データの更新処理
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> UpdateMitsumoriPrintSeteiData()
        {
            #region " 見積書出力設定セット "

            this.keep_SentakuMitsumoriNo();
            // The input check runs after keep_SentakuMitsumoriNo and before saveGroupPrintControl,
            // so a failed check returns before saveGroupPrintControl and before any row is changed
            // below.
            if (!this.inputCheck())
            {
                return false;
            }
            this.saveGroupPrintControl();

            WsMitsumoriPrintSeteiData wsMitsumoriPrintSetei = new WsMitsumoriPrintSeteiData();
            // Starts at -1 and is raised to the largest non-null SHOSHIKI_NO, so new rows are
            // numbered from one past it; when no row has a number, the first new row gets 0.
            int? SHOSHIKI_NO = -1;

            foreach (UdtMstPrintSetei item in this.misumoriPrintSeteiData.printsetei)
            {
                if (item.SHOSHIKI_NO > SHOSHIKI_NO && item.SHOSHIKI_NO.HasValue)
                {
                    SHOSHIKI_NO = item.SHOSHIKI_NO;
                }
            }

            IEnumerable<UdtMstPrintSetei> printsetei = this.misumoriPrintSeteiData.printsetei;
            // Saving goes ahead only if at least one row has NOHIN_HOSOKU_KEIYAKU_SHOSHIKI_SENTAKU
            // true and a BUKEN_NO; otherwise the method returns true without sending a request or
            // showing a message.
            printsetei = printsetei.OrderByDescending(n => n.SHOSHIKI_NO)
                    .Where(n => n.NOHIN_HOSOKU_KEIYAKU_SHOSHIKI_SENTAKU == true);
            printsetei = printsetei.Where(n => n.BUKEN_NO != null);

            if (printsetei.Count() == 0)
            {
                return true;
            }

            IEnumerable<UdtMstPrintSetei> SeteiData = this.misumoriPrintSeteiData.printsetei;
            // From here printsetei means every row, not just the filtered ones, sorted by
            // SHOSHIKI_NO descending. The sort is deferred, so each later foreach sorts again
            // using the numbers current at that moment.
            printsetei = SeteiData.OrderByDescending(n => n.SHOSHIKI_NO);
            wsMitsumoriPrintSetei.printsetei = printsetei;

            foreach (UdtMstPrintSetei items in printsetei)
            {
                #region ■見積書出力設定追加
                // Rows with no change marker are marked DATA_INS, and the row's marker is then
                // copied onto each of its child rows.
                if (items.UPDATE_CD == null)
                {
                    items.UPDATE_CD = DATA_INS;
                }
                // A negative SHOSHIKI_NO marks a row that has no number yet. Example: the largest
                // existing number is 3 and the new rows are -1 and -2; descending order visits -1
                // first, which gets 4, then -2, which gets 5.
                if (items.SHOSHIKI_NO < 0)
                {
                    SHOSHIKI_NO = SHOSHIKI_NO + 1;
                }

                // This Where is deferred and compares with items.SHOSHIKI_NO at the time it is
                // enumerated. The children are renumbered here, while the row keeps its negative
                // number until the end of the loop body, so both sides end with the same number
                // and the sequence still returns these children when the request is built.
                IEnumerable<UdtMstPrintSeteiDetail> printSeteiDetailtbl = this.misumoriPrintSeteiData.printSeteiDatail.Where(n => n.SHOSHIKI_NO == items.SHOSHIKI_NO);

                foreach (UdtMstPrintSeteiDetail printSeteiDetail in printSeteiDetailtbl)
                {
                    printSeteiDetail.UPDATE_CD = items.UPDATE_CD;
                    if (items.SHOSHIKI_NO < 0)
                    {
                        printSeteiDetail.SHOSHIKI_NO = SHOSHIKI_NO;
                    }
                }

                if (wsMitsumoriPrintSetei.printSeteiDatail == null)
                {
                    wsMitsumoriPrintSetei.printSeteiDatail = printSeteiDetailtbl;
                }
                else
                {
                    // Union merges each row's children into one sequence for the request and drops
                    // duplicates by the child type's equality.
                    wsMitsumoriPrintSetei.printSeteiDatail = wsMitsumoriPrintSetei.printSeteiDatail.Union(printSeteiDetailtbl);
                }

                IEnumerable<UdtMstPrintKaisoSetei> printKaisoSeteitbl = this.misumoriPrintSeteiData.printKaisoSetei.Where(n => n.SHOSHIKI_NO == items.SHOSHIKI_NO);
                foreach (UdtMstPrintKaisoSetei printKaisoSetei in printKaisoSeteitbl)
                {
                    // A printKaisoSetei row without UCHIWAKE_KIGO_NO has its KAISHI_ICHI cleared;
                    // a row with a code gets KAISHI_ICHI 1 if it had none.
                    if (printKaisoSetei.UCHIWAKE_KIGO_NO == null)
                    {
                        printKaisoSetei.KAISHI_ICHI = null;
                    }
                    if (printKaisoSetei.UCHIWAKE_KIGO_NO != null)
                    {
                        if (printKaisoSetei.KAISHI_ICHI == null)
                        {
                            printKaisoSetei.KAISHI_ICHI = 1;
                        }
                    }

                    printKaisoSetei.UPDATE_CD = items.UPDATE_CD;
                    if (printKaisoSetei.SHOSHIKI_NO < 0)
                    {
                        printKaisoSetei.SHOSHIKI_NO = SHOSHIKI_NO;
                    }
                }

                if (wsMitsumoriPrintSetei.printKaisoSetei == null)
                {
                    wsMitsumoriPrintSetei.printKaisoSetei = printKaisoSeteitbl;
                }
                else
                {
                    wsMitsumoriPrintSetei.printKaisoSetei = wsMitsumoriPrintSetei.printKaisoSetei.Union(printKaisoSeteitbl);
                }

                IEnumerable<UdtMstPrintBikoSetei> printBikoSeteitbl = this.misumoriPrintSeteiData.printBikoSetei.Where(n => n.SHOSHIKI_NO == items.SHOSHIKI_NO);
                foreach (UdtMstPrintBikoSetei printBikoSetei in printBikoSeteitbl)
                {
                    printBikoSetei.UPDATE_CD = items.UPDATE_CD;
                    // A missing INJI_ICHI_KBN is sent as 0.
                    printBikoSetei.INJI_ICHI_KBN = printBikoSetei.INJI_ICHI_KBN == null ? 0 : printBikoSetei.INJI_ICHI_KBN;
                    if (printBikoSetei.SHOSHIKI_NO < 0)
                    {
                        printBikoSetei.SHOSHIKI_NO = SHOSHIKI_NO;
                    }
                }

                if (wsMitsumoriPrintSetei.printBikoSetei == null)
                {
                    wsMitsumoriPrintSetei.printBikoSetei = printBikoSeteitbl;
                }
                else
                {
                    wsMitsumoriPrintSetei.printBikoSetei = wsMitsumoriPrintSetei.printBikoSetei.Union(printBikoSeteitbl);
                }

                IEnumerable<UdtMstPrintIshikiSetei> printIshikiSeteitbl = this.misumoriPrintSeteiData.printIshikiSetei.Where(n => n.SHOSHIKI_NO == items.SHOSHIKI_NO);
                foreach (UdtMstPrintIshikiSetei printIshikiSetei in printIshikiSeteitbl)
                {
                    printIshikiSetei.UPDATE_CD = items.UPDATE_CD;
                    if (printIshikiSetei.SHOSHIKI_NO < 0)
                    {
                        printIshikiSetei.SHOSHIKI_NO = SHOSHIKI_NO;
                    }
                }

                if (wsMitsumoriPrintSetei.printIshikiSetei == null)
                {
                    wsMitsumoriPrintSetei.printIshikiSetei = printIshikiSeteitbl;
                }
                else
                {
                    wsMitsumoriPrintSetei.printIshikiSetei = wsMitsumoriPrintSetei.printIshikiSetei.Union(printIshikiSeteitbl);
                }

                // The row is renumbered last, so the child filters above matched its old negative
                // number during this pass.
                if (items.SHOSHIKI_NO < 0)
                {
                    items.SHOSHIKI_NO = SHOSHIKI_NO;
                }
                #endregion
            }
            #endregion

            #region ■一括設定
            // In bulk mode the source row is the one with SENTAKU_FLG true. When selectionChanged
            // is set, the source is instead the first row with a BUKEN_NO, taken in descending
            // SHOSHIKI_NO order.
            if (this.ikatsu)
            {
                UdtMstPrintSetei selected = printsetei.FirstOrDefault(n => n.SENTAKU_FLG == true);
                if (this.selectionChanged)
                {
                    selected = printsetei.FirstOrDefault(n => n.BUKEN_NO != null);
                }
                // Every other printsetei row, including rows with no BUKEN_NO, receives the source
                // row's values.
                IEnumerable<UdtMstPrintSetei> uchidatalink = wsMitsumoriPrintSetei.printsetei.Where(n => n.SHOSHIKI_NO != selected.SHOSHIKI_NO);
                foreach (UdtMstPrintSetei itemuch in uchidatalink)
                {
                    if (selected.SHOSHIKI_NO != itemuch.SHOSHIKI_NO)
                    {
                        #region ■展開内容
                        // CopyDataObject overwrites the target with the source's values, so the
                        // identity and naming fields are saved first and written back after. Any
                        // field not restored here takes the source row's value.
                        int? oldBUKEN_NO = itemuch.BUKEN_NO;
                        int? oldSHOSHIKI_NO = itemuch.SHOSHIKI_NO;
                        int? oldDISP_NO = itemuch.DISP_NO;
                        bool? oldSENTAKU_FLG = itemuch.SENTAKU_FLG;
                        string oldSHOSHIKI_NM = itemuch.SHOSHIKI_NM;
                        int? oldTEMPLATE_KBN = itemuch.TEMPLATE_KBN;
                        bool? oldSHANAI_KANRI_CHOHYO_FLG = itemuch.SHANAI_KANRI_CHOHYO_FLG;
                        DateTime? oldCREATE_DT = itemuch.CREATE_DT;
                        string oldCREATE_LOGIN_ID = itemuch.CREATE_LOGIN_ID;
                        DataObjectUtility.CopyDataObject(selected, itemuch);
                        itemuch.BUKEN_NO = oldBUKEN_NO;
                        itemuch.SHOSHIKI_NO = oldSHOSHIKI_NO;
                        itemuch.DISP_NO = oldDISP_NO;
                        itemuch.SENTAKU_FLG = oldSENTAKU_FLG;
                        itemuch.SHOSHIKI_NM = oldSHOSHIKI_NM;
                        itemuch.TEMPLATE_KBN = oldTEMPLATE_KBN;
                        itemuch.SHANAI_KANRI_CHOHYO_FLG = oldSHANAI_KANRI_CHOHYO_FLG;
                        itemuch.CREATE_DT = oldCREATE_DT;
                        itemuch.CREATE_LOGIN_ID = oldCREATE_LOGIN_ID;
                        #endregion
                    }
                }

                #region ■根柄設定アイテムID

                // UCHIWAKE_KIGO_NO codes 1 through 16 are copied across formats. For each code,
                // the source row's printKaisoSetei entry is copied onto every entry with that code
                // under any SHOSHIKI_NO, and each entry keeps its own BUKEN_NO, SHOSHIKI_NO and
                // KAISO_LEVEL_NO. Rows in printSeteiDatail, printBikoSetei and printIshikiSetei
                // are not copied.
                for (int i = 1; i <= 16; i++)
                {
                    UdtMstPrintKaisoSetei itemID_selected = wsMitsumoriPrintSetei.printKaisoSetei.FirstOrDefault(n => n.SHOSHIKI_NO == selected.SHOSHIKI_NO && n.UCHIWAKE_KIGO_NO == i);
                    IEnumerable<UdtMstPrintKaisoSetei> itemIDuchidatalink = wsMitsumoriPrintSetei.printKaisoSetei.Where(n => n.UCHIWAKE_KIGO_NO == i);
                    foreach (UdtMstPrintKaisoSetei itemidUch in itemIDuchidatalink)
                    {
                        int? oldBUKEN_NO = itemidUch.BUKEN_NO;
                        int? oldSHOSHIKI_NO = itemidUch.SHOSHIKI_NO;
                        int? oldKAISO_LEVEL_NO = itemidUch.KAISO_LEVEL_NO;

                        DataObjectUtility.CopyDataObject(itemID_selected, itemidUch);

                        itemidUch.BUKEN_NO = oldBUKEN_NO;
                        itemidUch.SHOSHIKI_NO = oldSHOSHIKI_NO;
                        itemidUch.KAISO_LEVEL_NO = oldKAISO_LEVEL_NO;
                    }
                }

                #endregion
            }
            #endregion

            #region ■サーバー書込実行

            // mstSeteiFlg chooses the endpoint: WritePrintSeteiData when it is false and
            // WritePrintSeteiMstData when it is true. Both endpoints receive the same request
            // object.
            if (this.mstSeteiFlg == false)
            {
                var g010_mitsumoriShoshikiMainService = EsHttpClient.Instance;
                HttpResponseMessage HttpResponse = await g010_mitsumoriShoshikiMainService.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/WritePrintSeteiData", wsMitsumoriPrintSetei);
                string status = ServiceUtility.GetStatus(HttpResponse);

                // The status text is parsed into this endpoint's status enum. On ERROR the method
                // stops with the UPDATE_CD markers and the new numbers still on the rows, so a
                // retry sends them as they now stand.
                if ((ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA), status) == ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA.ERROR)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            else
            {
                var g010_mitsumoriShoshikiMainService = EsHttpClient.Instance;
                HttpResponseMessage HttpResponse = await g010_mitsumoriShoshikiMainService.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/WritePrintSeteiMstData", wsMitsumoriPrintSetei);
                string status = ServiceUtility.GetStatus(HttpResponse);

                if ((ServiceStatusConstant.G010_WRITE_PRINT_SETEI_MST_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_WRITE_PRINT_SETEI_MST_DATA), status) == ServiceStatusConstant.G010_WRITE_PRINT_SETEI_MST_DATA.ERROR)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            #endregion

            // After a successful write, each row and its children lose their UPDATE_CD, matched by
            // the SHOSHIKI_NO values assigned above.
            foreach (UdtMstPrintSetei items in printsetei)
            {
                #region ■画面Row設定

                items.UPDATE_CD = null;

                IEnumerable<UdtMstPrintSeteiDetail> printSeteiDetailtbl = this.misumoriPrintSeteiData.printSeteiDatail.Where(n => n.SHOSHIKI_NO == items.SHOSHIKI_NO);
                foreach (UdtMstPrintSeteiDetail printSeteiDetail in printSeteiDetailtbl)
                {
                    printSeteiDetail.UPDATE_CD = null;
                }

                IEnumerable<UdtMstPrintKaisoSetei> printKaisoSeteitbl = this.misumoriPrintSeteiData.printKaisoSetei.Where(n => n.SHOSHIKI_NO == items.SHOSHIKI_NO);
                foreach (UdtMstPrintKaisoSetei printKaisoSetei in printKaisoSeteitbl)
                {
                    printKaisoSetei.UPDATE_CD = null;
                }

                IEnumerable<UdtMstPrintBikoSetei> printBikoSeteitbl = this.misumoriPrintSeteiData.printBikoSetei.Where(n => n.SHOSHIKI_NO == items.SHOSHIKI_NO);
                foreach (UdtMstPrintBikoSetei printBikoSetei in printBikoSeteitbl)
                {
                    printBikoSetei.UPDATE_CD = null;
                }

                IEnumerable<UdtMstPrintIshikiSetei> printIshikiSeteitbl = this.misumoriPrintSeteiData.printIshikiSetei.Where(n => n.SHOSHIKI_NO == items.SHOSHIKI_NO);
                foreach (UdtMstPrintIshikiSetei printIshikiSetei in printIshikiSeteitbl)
                {
                    printIshikiSetei.UPDATE_CD = null;
                }
                #endregion
            }

            #region ■修正比較データに画面データをセット

            // The comparison data is taken after the markers have been cleared, so it matches the
            // state just written to the server.
            this.misumoriPrintSeteiData_Hikaku = CommonUtility.DeepCopy(this.misumoriPrintSeteiData);

            #endregion
            System.Windows.MessageBox.Show(Message.IH040_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);


            // Result is set to true only on this path, after a confirmed write.
            this.Result = true;
            return true;
        }

        #endregion
    }
}
