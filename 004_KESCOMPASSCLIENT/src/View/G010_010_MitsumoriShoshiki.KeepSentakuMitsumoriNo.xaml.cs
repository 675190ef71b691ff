/*
 * Saves the window's edits for the chosen format number into the working print-setting data.
 * keep_SentakuMitsumoriNo first calls keepFooterShosai and saveGroupPrintControl. It then compares
 * the screen state with the baseline copy in misumoriPrintSeteiData_Hikaku and marks
 * mstPrintSetei.UPDATE_CD with DATA_INS when something differs. Last, it copies the shanai, kaiso,
 * biko and ishiki view-model rows into the matching lists of misumoriPrintSeteiData, adding
 * entries for rows with no format number yet and updating entries for rows that have one. The
 * comparison must run before the write-back, because the write-back stamps mitsumorishoshikiNo
 * onto new rows, and a null mitsumorishoshikiNo is one of the signals the comparison reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_KBL_LIB;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
    /// </summary>	
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        /// <summary>
        /// Returns nothing; its results are side effects on mstPrintSetei.UPDATE_CD, on the rows'
        /// mitsumorishoshikiNo, and on the four detail lists of misumoriPrintSeteiData, which are
        /// replaced by new lists rather than changed in place.
        /// </summary>
        private void keep_SentakuMitsumoriNo()
        {
            // These two calls come before the null check on choiceShoshikiNo, so they run even
            // when no format is selected.
            this.keepFooterShosai();
            this.saveGroupPrintControl();
            //選択書式番号がなければ終了
            if (this.choiceShoshikiNo == null)
            {
                // With no format number nothing is compared or stored, and UPDATE_CD keeps
                // whatever value it already had.
                return;
            }

            //更新対象データがあるかチェックのためフラグを初期化
            bool dataCheck = false;

            //更新担当者にデータがあったら更新対象データにする
            if (this.mstPrintSetei.UPDATE_CD != null)
            {
                //更新対象データにする
                dataCheck = true;
            }

            // 見積書式印刷制御テーブルチェック
            if (!dataCheck)
            {
                // The baseline row is looked up by format number in the comparison copy, not the
                // working copy; when none exists, a new empty object stands in so the comparison
                // still runs against default values.
                UdtMstPrintSetei initData =
                    this.misumoriPrintSeteiData_Hikaku.printsetei.Where(x => x.SHOSHIKI_NO == this.choiceShoshikiNo)
                        .FirstOrDefault();
                if (initData == null)
                {
                    initData = new UdtMstPrintSetei();
                }
                //除外項目を指定
                List<string> exclusionColumn = new List<string> { "SENTAKU_FLG" };

                // SENTAKU_FLG is excluded, so changing only that flag does not by itself count as
                // a change.
                if (CommonUtility.CompareDataObject<UdtMstPrintSetei>(initData, this.mstPrintSetei, exclusionColumn) == false)
                {
                    //更新対象データにする
                    dataCheck = true;
                }
            }

            // 社内管理帳票データチェック
            if (!dataCheck)
            {
                // Shanai rows are checked only when the flag equals true; otherwise edits to those
                // rows do not count here.
                if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == true)
                {
                    foreach (VmMitsumoriShanaiInf items in this.mitsumoriShanaiInf)
                    {
                        // A row with no format number has not yet been stored for this format, so
                        // it counts as a change without any further comparison.
                        if (items.mitsumorishoshikiNo == null)
                        {
                            //更新対象データにする
                            dataCheck = true;
                            break;
                        }

                        // The baseline detail is matched on both format number and MOTO_TEI_KBN,
                        // one entry per shanai row.
                        UdtMstPrintSeteiDetail initData =
                            this.misumoriPrintSeteiData_Hikaku.printSeteiDatail.Where(
                                x => x.SHOSHIKI_NO == this.choiceShoshikiNo && x.MOTO_TEI_KBN == items.mototeiKbn).FirstOrDefault();
                        if (initData == null)
                        {
                            initData = new UdtMstPrintSeteiDetail();
                        }

                        // Any row with heiki false counts as a change whatever its title, so the
                        // title comparison below only runs for rows with heiki true.
                        if (items.heiki == false)
                        {
                            //更新対象データにする
                            dataCheck = true;
                            break;
                        }
                        else
                        {
                            // For a row with heiki true and no baseline entry, the title is
                            // compared with the empty object's title.
                            if (items.title != initData.SHANAIKANRI_CHOHYO_TITLE)
                            {
                                //更新対象データにする
                                dataCheck = true;
                                break;
                            }
                        }
                    }
                }
            }

            // 見積書式印刷制御テーブル（階層設定）チェック
            if (!dataCheck)
            {
                // Kaiso rows have no format-number check and a missing baseline is not itself a
                // change; only the two fields below are compared against the baseline or an empty
                // object.
                foreach (VmMitsumoriKaisoInf items in this.mitsumoriKaisoInf)
                {
                    UdtMstPrintKaisoSetei initData =
                        this.misumoriPrintSeteiData_Hikaku.printKaisoSetei.Where(
                            x => x.SHOSHIKI_NO == choiceShoshikiNo && x.KAISO_LEVEL_NO == items.kaisoLevelNo).FirstOrDefault();
                    if (initData == null)
                    {
                        initData = new UdtMstPrintKaisoSetei();
                    }

                    if (initData.UCHIWAKE_KIGO_NO != items.uchiwakekigoNo)
                    {
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }

                    // The first differing field in the first differing row ends the loop, since
                    // one difference is enough.
                    if (initData.KAISHI_ICHI != items.kaishiichi)
                    {
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }
                }
            }

            // 見積書式印刷制御テーブル（備考設定）チェック
            if (!dataCheck)
            {
                // Biko rows count as changed when untagged, when no baseline entry exists, or when
                // the print position or display order differs.
                foreach (VmMitsumoriSetsubiBikoInf items in this.mitsumoriSetsubiBikoInf)
                {
                    if (items.mitsumorishoshikiNo == null)
                    {
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }

                    UdtMstPrintBikoSetei initData =
                        this.misumoriPrintSeteiData_Hikaku.printBikoSetei.Where(
                            x => x.SHOSHIKI_NO == choiceShoshikiNo && x.BIKORAN_INJI_NAIYO_KBN == items.injinaiyoKbn)
                            .FirstOrDefault();
                    // Unlike the kaiso check, a missing baseline entry for a biko row is itself a
                    // change.
                    if (initData == null)
                    {
                        initData = new UdtMstPrintBikoSetei();
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }

                    // INJI_ICHI_KBN is compared with injiichiKbn, and DISP_NO with hyojijunNo
                    // below.
                    if (initData.INJI_ICHI_KBN != items.injiichiKbn)
                    {
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }

                    if (initData.DISP_NO != items.hyojijunNo)
                    {
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }
                }
            }

            // 見積書式印刷制御テーブル（意匠印刷区分設定）チェック
            if (!dataCheck)
            {
                // Ishiki rows follow the same three tests as biko rows, with
                // ISHIKI_KONKYO_INJI_KBN as the one compared field.
                foreach (VmMitsumoriIshikiUchiInjiInf items in this.mitsumoriIshikiUchiInjiInf)
                {
                    if (items.mitsumorishoshikiNo == null)
                    {
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }

                    UdtMstPrintIshikiSetei initData =
                        this.misumoriPrintSeteiData_Hikaku.printIshikiSetei.Where(
                            x => x.SHOSHIKI_NO == choiceShoshikiNo
                                 && x.INJI_ISHIKI_SHIKIBETSU_KBN == items.ishikishubetsuKbn).FirstOrDefault();
                    if (initData == null)
                    {
                        initData = new UdtMstPrintIshikiSetei();
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }

                    if (initData.ISHIKI_KONKYO_INJI_KBN != items.ishikiinjiKbn)
                    {
                        //更新対象データにする
                        dataCheck = true;
                        break;
                    }
                }
            }

            //鏡フォント区分がなければ更新データフラグを折る
            if (mstPrintSetei.KAGAMI_FONT_KBN == null)
            {
                // A null KAGAMI_FONT_KBN cancels every change found above, but only in the local
                // flag; an UPDATE_CD that was already set is not cleared.
                dataCheck = false;
            }
            // 変更があった場合に更新データにする。
            if (dataCheck == true
                && this.mstPrintSetei.UPDATE_CD == null)
            {
                // UPDATE_CD is set only while it is null, so an existing code is never overwritten
                // with DATA_INS.
                this.mstPrintSetei.UPDATE_CD = DATA_INS;
            }

            // 社内管理帳票データの格納
            if (this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == true)
            {
                // The write-back for shanai rows uses the same flag test as the check, so with the
                // flag not true these rows are not stored.
                foreach (VmMitsumoriShanaiInf items in this.mitsumoriShanaiInf)
                {
                    if (items.mitsumorishoshikiNo == null)
                    {
                        // The row is stamped before the new entry is built, so a later call sends
                        // it to the update branch instead of adding it again.
                        items.mitsumorishoshikiNo = this.choiceShoshikiNo;

                        UdtMstPrintSeteiDetail printSeteiDetail = new UdtMstPrintSeteiDetail();
                        printSeteiDetail.SHANAIKANRI_CHOHYO_TITLE = items.title;
                        printSeteiDetail.MOTO_TEI_KBN = items.mototeiKbn;
                        printSeteiDetail.SHOSHIKI_NO = this.choiceShoshikiNo;
                        printSeteiDetail.BUKEN_NO = this.bukenNo;
                        printSeteiDetail.DISP_NO = items.DispNo;
                        printSeteiDetail.SELECT_FLG = items.heiki;

                        // Working on a copy and assigning it back only after an add leaves the
                        // property untouched when an entry that CompareDataObject reports equal
                        // already exists.
                        var data = this.misumoriPrintSeteiData.printSeteiDatail.ToList();

                        if (!data.Any(x => CommonUtility.CompareDataObject(x, printSeteiDetail)))
                        {
                            data.Add(printSeteiDetail);
                            this.misumoriPrintSeteiData.printSeteiDatail = data;
                        }
                    }
                    else
                    {
                        // Tagged rows are looked up in the working copy, not the baseline, by
                        // format number and MOTO_TEI_KBN.
                        UdtMstPrintSeteiDetail initData =
                            this.misumoriPrintSeteiData.printSeteiDatail.Where(
                                x => x.SHOSHIKI_NO == this.choiceShoshikiNo && x.MOTO_TEI_KBN == items.mototeiKbn).FirstOrDefault();
                        if (initData != null)
                        {
                            var data = this.misumoriPrintSeteiData.printSeteiDatail.ToList();
                            // Every entry with the same format number and MOTO_TEI_KBN gets the
                            // title, display number and heiki value, not just the first match.
                            for (int i = 0; i < data.Count; i++)
                            {
                                if (data[i].SHOSHIKI_NO == initData.SHOSHIKI_NO
                                    && data[i].MOTO_TEI_KBN == initData.MOTO_TEI_KBN)
                                {
                                    data[i].SHANAIKANRI_CHOHYO_TITLE = items.title;
                                    data[i].DISP_NO = items.DispNo;
                                    data[i].SELECT_FLG = items.heiki;
                                }
                            }
                            this.misumoriPrintSeteiData.printSeteiDatail = data;
                        }
                        else if (initData == null)
                        {
                            initData = new UdtMstPrintSeteiDetail();
                        }
                    }
                }
            }

            //階層データの格納
            foreach (VmMitsumoriKaisoInf items in this.mitsumoriKaisoInf)
            {
                // Kaiso rows never add entries here; only entries whose format number and level
                // match the looked-up entry are updated.
                UdtMstPrintKaisoSetei initData =
                    this.misumoriPrintSeteiData.printKaisoSetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo && x.KAISO_LEVEL_NO == items.kaisoLevelNo)
                        .FirstOrDefault();
                if (initData == null)
                {
                    initData = new UdtMstPrintKaisoSetei();
                }

                //内訳記号番号・開始位置を更新
                var data = this.misumoriPrintSeteiData.printKaisoSetei.ToList();
                // Every matching entry receives both uchiwakekigoNo and kaishiichi from the
                // current row.
                for (int i = 0; i < data.Count; i++)
                {
                    if (data[i].SHOSHIKI_NO == initData.SHOSHIKI_NO
                        && data[i].KAISO_LEVEL_NO == initData.KAISO_LEVEL_NO)
                    {
                        data[i].UCHIWAKE_KIGO_NO = items.uchiwakekigoNo;
                        data[i].KAISHI_ICHI = items.kaishiichi;
                    }
                }
                // The list is reassigned on every iteration, even when no entry matched.
                this.misumoriPrintSeteiData.printKaisoSetei = data;
            }

            // 設備品備考データの格納
            foreach (VmMitsumoriSetsubiBikoInf items in this.mitsumoriSetsubiBikoInf)
            {
                if (items.mitsumorishoshikiNo == null)
                {
                    // The row is tagged with the current format number, so on a later call it
                    // takes the update path and its print position and order are kept.
                    items.mitsumorishoshikiNo = this.choiceShoshikiNo;

                    UdtMstPrintBikoSetei printBikoSetei = new UdtMstPrintBikoSetei();
                    printBikoSetei.INJI_ICHI_KBN = items.injiichiKbn;
                    printBikoSetei.BIKORAN_INJI_NAIYO_KBN = items.injinaiyoKbn;
                    printBikoSetei.DISP_NO = items.hyojijunNo;
                    printBikoSetei.SHOSHIKI_NO = this.choiceShoshikiNo;
                    printBikoSetei.BUKEN_NO = this.bukenNo;

                    var data = this.misumoriPrintSeteiData.printBikoSetei.ToList();
                    // Anonymous objects with the same property names, types and order have value
                    // equality, so Contains matches on the three fields: an existing entry with
                    // the same bukenNo, format number and injinaiyoKbn as the new row makes
                    // Contains true, and nothing is added.
                    var list = data.Select(item => new { item.BUKEN_NO, item.SHOSHIKI_NO, item.BIKORAN_INJI_NAIYO_KBN }).ToArray();
                    if (!list.Contains(
                                new
                                {
                                    printBikoSetei.BUKEN_NO,
                                    printBikoSetei.SHOSHIKI_NO,
                                    printBikoSetei.BIKORAN_INJI_NAIYO_KBN
                                }))
                    {
                        data.Add(printBikoSetei);
                    }

                    // The list is reassigned whether or not an entry was added.
                    this.misumoriPrintSeteiData.printBikoSetei = data;
                }
                else
                {
                    // Tagged biko rows are matched in the working copy by format number and
                    // injinaiyoKbn.
                    UdtMstPrintBikoSetei initData =
                        this.misumoriPrintSeteiData.printBikoSetei.Where(
                            x => x.SHOSHIKI_NO == choiceShoshikiNo && x.BIKORAN_INJI_NAIYO_KBN == items.injinaiyoKbn)
                            .FirstOrDefault();
                    if (initData == null)
                    {
                        initData = new UdtMstPrintBikoSetei();
                    }

                    //印字位置区分・表示順を更新
                    var data = this.misumoriPrintSeteiData.printBikoSetei.ToList();
                    // All entries with the matching keys take the row's print position and display
                    // order.
                    for (int i = 0; i < data.Count; i++)
                    {
                        if (data[i].SHOSHIKI_NO == initData.SHOSHIKI_NO
                            && data[i].BIKORAN_INJI_NAIYO_KBN == initData.BIKORAN_INJI_NAIYO_KBN)
                        {
                            data[i].INJI_ICHI_KBN = items.injiichiKbn;
                            data[i].DISP_NO = items.hyojijunNo;
                        }
                    }
                    this.misumoriPrintSeteiData.printBikoSetei = data;
                }
            }

            // 意匠・印刷区分データの格納
			foreach (VmMitsumoriIshikiUchiInjiInf items in this.mitsumoriIshikiUchiInjiInf)
            {
                if (items.mitsumorishoshikiNo == null)
                {
                    // Untagged ishiki rows are appended with no duplicate check, unlike the shanai
                    // and biko branches.
                    UdtMstPrintIshikiSetei printIshikiSetei = new UdtMstPrintIshikiSetei();
                    printIshikiSetei.ISHIKI_KONKYO_INJI_KBN = items.ishikiinjiKbn;
                    printIshikiSetei.INJI_ISHIKI_SHIKIBETSU_KBN = items.ishikishubetsuKbn;
                    printIshikiSetei.SHOSHIKI_NO = this.choiceShoshikiNo;
                    printIshikiSetei.BUKEN_NO = this.bukenNo;

                    // The row is tagged with the current format number, so on a later call it
                    // takes the update path instead of adding another row.
                    items.mitsumorishoshikiNo = this.choiceShoshikiNo;

                    var data = this.misumoriPrintSeteiData.printIshikiSetei.ToList();
                    data.Add(printIshikiSetei);
                    this.misumoriPrintSeteiData.printIshikiSetei = data;
                }
                else
                {
                    UdtMstPrintIshikiSetei initData =
                        this.misumoriPrintSeteiData.printIshikiSetei.Where(
                            x => x.SHOSHIKI_NO == choiceShoshikiNo
                                 && x.INJI_ISHIKI_SHIKIBETSU_KBN == items.ishikishubetsuKbn).FirstOrDefault();
                    if (initData == null)
                    {
                        initData = new UdtMstPrintIshikiSetei();
                    }

                    if (initData != null)
                    {
                        var data = this.misumoriPrintSeteiData.printIshikiSetei.ToList();
                        // Each entry with the same format number and INJI_ISHIKI_SHIKIBETSU_KBN
                        // takes the row's ishikiinjiKbn, and the copied list then replaces the
                        // stored one.
                        for (int i = 0; i < data.Count; i++)
                        {
                            if (data[i].SHOSHIKI_NO == initData.SHOSHIKI_NO
                                && data[i].INJI_ISHIKI_SHIKIBETSU_KBN == initData.INJI_ISHIKI_SHIKIBETSU_KBN)
                            {
                                data[i].ISHIKI_KONKYO_INJI_KBN = items.ishikiinjiKbn;
                            }
                        }
                        this.misumoriPrintSeteiData.printIshikiSetei = data;
                    }
                }
            }
        }

    }
}
