/*
 * Writes one level of estimate detail rows to the Excel output and then adds that level's closing
 * rows. editMeisaiExcel walks the given rows in order, sends each to exportFile through a builder
 * chosen by the row kind, and calls itself for the child rows of each heading (MEISAI_KIN_UCHI_KBN
 * 10), using that heading as the new parent with syoriKbn 3. After the loop it writes discount and
 * total rows for the parent breakdown (syoriKbn 2) or for the parent detail (syoriKbn 3), runs
 * editBeshi when needed, and finishes with extractMeisaiJikaiso. The calls share instance state:
 * kaiSheetReqFlg, hasuChoseiCd, mitsumoriIshikiShuyakuRow, the subtotal stores meisaiSMLKeiKg and
 * meisaiSMLKeiKgY, and meisaiBesshiList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積書出力（見積書Excel）クラス
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        //--------
        //method
        //--------

                         #region "明細１ページ分の見積書をEXCEL出力する"
        /// <summary>
        /// 明細１ページ分の見積書をEXCEL出力する。
        /// </summary>
        /// <param name="meisaiInf1Kaiso">明細データ</param>
        /// <param name="oyaUchiwakeInf">親内訳情報</param>
        /// <param name="oyaUchiwakeDetail">親内訳詳細情報</param>
        /// <param name="oyaUchiwakeDetailKbnMin">親内訳詳細情報（1データ）</param>
        /// <param name="oyaMeisaiInf">親明細情報</param>
        /// <param name="oyaMeisaiDetail">親明細詳細情報</param>
        /// <param name="oyaMeisaiDetailKbnMin">親明細詳細情報（1データ）</param>
        /// <param name="daikaNo">代価番号</param>
        /// <param name="oyaBesiNo">べシ番号</param>
        /// <param name="syoriKbn">実行時処理区分</param>
        /// <param name="meisaiSyoriKbn">明細まとめ区分（0：明細から集計作成/1：原紙から作成）</param>
        /// <param name="indentCount">インデント数</param>
        private void editMeisaiExcel(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf1Kaiso, UdtDatateikyoUchiwakeInfRet oyaUchiwakeInf,
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> oyaUchiwakeDetail, UdtDatateikyoUchiwakeDetailRet oyaUchiwakeDetailKbnMin,
            UdtDatateikyoMeisaiInfRet oyaMeisaiInf, IEnumerable<UdtDatateikyoMeisaiDetailRet> oyaMeisaiDetail,
            UdtDatateikyoMeisaiDetailRet oyaMeisaiDetailKbnMin
            , List<DObjMitsumorishoDaikaNo> daikaNo, List<DObjMitsumorishoBeshiNo> oyaBesiNo
            , int syoriKbn, int meisaiSyoriKbn, int indentCount)
        {
            // Key of the one-set summary group that was last exported; -1 means none yet, so the
            // first row of any group is exported.
            long ikkatsuMeisaiNoFirst = -1;
            // Hold deep copies of a heading row, which become the parent arguments of the
            // recursive call for its children.
            UdtDatateikyoMeisaiInfRet meisaiInfPrev = null;
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailOrderbyPrev = null;
            UdtDatateikyoMeisaiDetailRet theMeisaiDetailPrev = null;
            // Reused for every row built in this call; each value is passed to exportFile straight
            // away.
            DObjMitsumorishoExcelWkRetsu oneMitsumoriRow;

            // Filled only when the MODE5_PRINT_GRP_INFO setting is on, and only read by
            // dspAddGroupInfo.
            IEnumerable<UdtGroupSimulation> groupSimData = null;

            //indent数保存用（明細行で上書きされる）
            int parentIndentCount = indentCount;

            // Set once the group data is loaded and cleared after its first use, so group info is
            // added at most once per call.
            bool printGrpInfo = false;

            //明細結び区分（一括作成の場合に使用）
            bool isMusubiKbn;
            //改別小計および改結びの追加行
            bool isKaibetsuReq = ((dobjExcelCreate.SHEET_BUNKATSU_KBN == 1 || dobjExcelCreate.SHEET_BUNKATSU_KBN == 2)
                && oyaUchiwakeInf.UCHIWAKE_KAISO_NO == 1 && meisaiInf1Kaiso.Count() > 0 && meisaiInf1Kaiso.First().MEISAI_KAISO == 1);

            // The flag is only set here, never cleared, so once it is true it stays true for later
            // calls on the same instance.
            if (isKaibetsuReq)
            {
                kaiSheetReqFlg = true;
            }
            // 三見積明細結び区分判定
            if (syoriKbn == 3)
            {
                // When syoriKbn is 3, oyaMeisaiDetailKbnMin must not be null. The recursive call
                // below always passes a deep copy of the heading's first detail.
                if (oyaMeisaiDetailKbnMin.MEISAI_KIN_UCHI_KBN == 10)
                {
                    // A parent that is itself a heading (kind 10) makes this level a closing part;
                    // later this skips some explanation rows, raises the indent of child headings
                    // and holds back editBeshi.
                    isMusubiKbn = true;
                }
                else
                {
                    isMusubiKbn = false;
                }
                // Stored on the instance, so the rounding code of this parent stays in effect for
                // later calls until it is set again.
                this.hasuChoseiCd = oyaMeisaiInf.HASU_CHOSEI_CD;
            }
            else
            {
                isMusubiKbn = false;
            }
            // Runs before any row of this level is exported, so its output comes before the rows.
            this.editMeisaiKaisobetsu(oyaUchiwakeInf, oyaUchiwakeDetailKbnMin, oyaMeisaiInf, oyaMeisaiDetailKbnMin, daikaNo, oyaBesiNo
                , syoriKbn, meisaiSyoriKbn, isMusubiKbn);

            // The previous-row objects start as empty instances instead of null, so the builders
            // get an empty previous row for the first row.
            UdtDatateikyoMeisaiInfRet meisaiInfBefore = new UdtDatateikyoMeisaiInfRet();
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailOrderbyBefore = new List<UdtDatateikyoMeisaiDetailRet>();
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyoBefore = new List<UdtDatateikyoMeisaiTekiyoRet>();
            UdtDatateikyoMeisaiDetailRet theMeisaiDetailBefore = new UdtDatateikyoMeisaiDetailRet();
            // Each call gets a fresh list; it is also the list passed on to child calls and to
            // extractMeisaiJikaiso.
            List<DObjMitsumorishoBeshiNo> beshiNoList = new List<DObjMitsumorishoBeshiNo>();

            if(K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE5_PRINT_GRP_INFO == true)
            {
                // Loaded once for all rows of this level.
                groupSimData = getUchiwakeGroupSimuData(meisaiInf1Kaiso);
                printGrpInfo = true;
            }

            foreach (UdtDatateikyoMeisaiInfRet meisaiInf in meisaiInf1Kaiso)
            {
                // Rows with no aggregated detail produce no output and leave the previous-row
                // objects unchanged.
                IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailOrderby = H000_FileExportCommon.GetMeisaiNoDetail(this.shukeiMeisaiDetail, meisaiInf);
                if (meisaiDetailOrderby.Count() <= 0)
                {
                    continue;
                }
                // After sorting, the first detail (theMeisaiDetail) is the row's lead detail. It
                // is used to look up the notes and to decide if the row is a heading.
                meisaiDetailOrderby = getMeisaiDetailOrderdByDispNo(meisaiDetailOrderby);
                UdtDatateikyoMeisaiDetailRet theMeisaiDetail = meisaiDetailOrderby.Select(x => x).FirstOrDefault();
                IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyo = H000_FileExportCommon.GetMeisaiNoTekiyo(this.datateikyoRet.MeisaikeTekiyoRetList, theMeisaiDetail);

                // When judgeMeisaiSkip returns true the row is dropped before any output; the
                // previous-row objects and the heading handling are skipped too.
                if (this.judgeMeisaiSkip(meisaiInf, meisaiDetailOrderby,
                                      oyaMeisaiDetail,
                                      meisaiTekiyo, syoriKbn)) continue;

                // Kind 0 is an explanation row and 1 to 4 are normal or one-set rows. Any other
                // value, null included, goes to the amount branch in default.
                int? siki = meisaiInf.MEISAI_SHUBETSU_KBN;
                switch(siki)
                {
                    //説明書き行
                    case 0:
                        //説明書き有効、且つ見積用の時
                        if (!dobjExcelCreate.MEISAI_OUTPUT_FLG && dobjExcelCreate.KAIMEISAI_OUTPUT_FLG)
                        {
                            // Only in a closing part whose settings show level details but not
                            // details: such explanation rows are skipped and the previous-row
                            // objects are not updated.
                            if (isMusubiKbn)
                            {
                                continue;
                            }
                        }
                        // The returned kind selects the output: 1 gives the one-set summary only,
                        // 0 the normal row only, and 2 gives both, summary first.
                        int? shikiKbn = judgeInjiKeishikiKbn(meisaiInf, 0);
                        if (shikiKbn == 1 || shikiKbn == 2)
                        {
                            List<long> row = null;
                            long iKeyFirst = -1;
                            // Finds the summary group whose member list holds this row's number;
                            // the key of that group tells one group from another.
                            foreach (KeyValuePair<long, List<long>> iKey in this.mitsumoriIshikiShuyakuRow)
                            {
                                List<long> checkRow = iKey.Value;
                                if (checkRow.Contains(meisaiInf.MEISAI_NO.Value))
                                {
                                    row = iKey.Value;
                                    iKeyFirst = iKey.Key;
                                    break;
                                }
                            }
                            // A row that belongs to no group is skipped completely, even when kind
                            // 2 would also ask for the normal row.
                            if (row == null) continue;
                            // Only the first row of a run in one group exports the summary. For
                            // example, rows 5 and 6 in group 5: row 5 sets the key to 5 and
                            // exports, and row 6 finds 5 == 5 and exports nothing.
                            if (ikkatsuMeisaiNoFirst != iKeyFirst)
                            {
                                ikkatsuMeisaiNoFirst = iKeyFirst;
                                oneMitsumoriRow = editNormalIshiki(meisaiInf, theMeisaiDetail, row);
                                // An empty name list means there is nothing to print; continue
                                // skips the normal path and the previous-row update as well.
                                if (oneMitsumoriRow.nmD.Count() == 0) continue;
                                exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);
                            }
                        }

                        if (shikiKbn == 0 || shikiKbn == 2)
                        {
                            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE5_PRINT_GRP_INFO == true)
                            {
                                // Group info goes out only for syoriKbn 2 with a group-info column
                                // set, just before the first normal explanation row of this call.
                                if (printGrpInfo && !string.IsNullOrWhiteSpace(this.dobjExcelCreate.RETSU_GRPINFO) && syoriKbn == 2)
                                {
                                    this.dspAddGroupInfo(meisaiInf, meisaiDetailOrderby, meisaiTekiyo, theMeisaiDetail, meisaiInfBefore, meisaiDetailOrderbyBefore, meisaiTekiyoBefore, theMeisaiDetailBefore, daikaNo, beshiNoList,
                                                            1, isMusubiKbn, shikiKbn, indentCount, syoriKbn, meisaiSyoriKbn, groupSimData);
                                    printGrpInfo = false;
                                }
                            }
                            // Unlike the calls in the other branches, this one passes the judged
                            // format kind and the current indent.
                            oneMitsumoriRow = createMitsumorishoExcelMeisai(meisaiInf, meisaiDetailOrderby, meisaiTekiyo, theMeisaiDetail,
                                                meisaiInfBefore, meisaiDetailOrderbyBefore, meisaiTekiyoBefore, theMeisaiDetailBefore, daikaNo, beshiNoList,
                                                1, isMusubiKbn, shikiKbn, indentCount, false);
                            if (oneMitsumoriRow.nmD.Count() == 0) continue;
                            exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);
                        }

                        // Recorded so the next row's builder can compare itself with this one.
                        meisaiInfBefore = meisaiInf;
                        meisaiDetailOrderbyBefore = meisaiDetailOrderby;
                        meisaiTekiyoBefore = meisaiTekiyo;
                        theMeisaiDetailBefore = theMeisaiDetail;

                        break;

                    //通常行・一式結行
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        // One-set detail rows for this row's number; with none, the row is printed
                        // as a plain row.
                        IEnumerable<UdtDatateikyoIshikiDetailRet> ishikiRows = datateikyoRet.IshikiDetailRetList.Where(isshiki => isshiki.MEISAI_NO == meisaiInf.MEISAI_NO);
                    if (ishikiRows == null || ishikiRows.Count() == 0)
                    {
                        oneMitsumoriRow = createMitsumorishoExcelMeisai(meisaiInf, meisaiDetailOrderby, meisaiTekiyo, theMeisaiDetail,
                       meisaiInfBefore, meisaiDetailOrderbyBefore, meisaiTekiyoBefore, theMeisaiDetailBefore, daikaNo, beshiNoList, 1,
                       isMusubiKbn, 0, 0, false);
                        if (oneMitsumoriRow.nmD.Count() == 0) continue;
                        exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);
                    }
                    else
                    {
                        //改区分の取得
                        int? isNormalShiki = judgeInjiKeishikiKbn(meisaiInf, ishikiRows.FirstOrDefault().INJI_ISHIKI_SHIKIBETSU_KBN);
                        // The format kind is judged from the first one-set row only.
                        if (isNormalShiki == 1 || isNormalShiki == 2)
                        {
                            oneMitsumoriRow = createMitsumorishoExcelMeisai(meisaiInf, meisaiDetailOrderby, meisaiTekiyo, theMeisaiDetail,
                       meisaiInfBefore, meisaiDetailOrderbyBefore, meisaiTekiyoBefore, theMeisaiDetailBefore, daikaNo, beshiNoList, 0,
                       isMusubiKbn, 0, 0, false);
                            if (oneMitsumoriRow.nmD.Count() == 0) continue;
                            exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);
                            // Updating the previous-row objects here means that, for kind 2,
                            // getMeisaiIshiki gets the row just exported as its previous row.
                            meisaiInfBefore = meisaiInf;
                            meisaiDetailOrderbyBefore = meisaiDetailOrderby;
                            meisaiTekiyoBefore = meisaiTekiyo;
                            theMeisaiDetailBefore = theMeisaiDetail;
                        }

                        if (isNormalShiki == 0 || isNormalShiki == 2)
                        {
                            // Handles the one-set expansion for kinds 0 and 2; unlike the other
                            // branches, it returns no row to export here.
                            getMeisaiIshiki(meisaiInf, meisaiDetailOrderby, meisaiTekiyo, theMeisaiDetail,
                                meisaiInfBefore, meisaiDetailOrderbyBefore,
                                meisaiTekiyoBefore, theMeisaiDetailBefore, daikaNo, beshiNoList, isMusubiKbn, isNormalShiki);
                        }
                    }
                    
                    meisaiInfBefore = meisaiInf;
                    meisaiDetailOrderbyBefore = meisaiDetailOrderby;
                    meisaiTekiyoBefore = meisaiTekiyo;
                    theMeisaiDetailBefore = theMeisaiDetail;

                    break;

                    //金額系
                    default:
                        // Amount rows do not update the previous-row objects, so the next row
                        // still compares with the last explanation or normal row.
                        oneMitsumoriRow = createMitsumorishoExcelMeisai(meisaiInf, meisaiDetailOrderby, meisaiTekiyo, theMeisaiDetail,
                                        meisaiInfBefore, meisaiDetailOrderbyBefore, meisaiTekiyoBefore, theMeisaiDetailBefore, daikaNo, beshiNoList, 0,
                                        isMusubiKbn, 0, 0, false);
                        if (oneMitsumoriRow.nmD.Count() == 0) continue;
                        exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);

                        break;
                }

                // 見出しの場合
                if (theMeisaiDetail.MEISAI_KIN_UCHI_KBN == 10)
                {
                    //一式結びの場合
                    if (isMusubiKbn)
                    {
                        //見積書一括作成の場合は結び部のインデントを明細１段分下げる
                        indentCount++;
                    }

                    //印字される結び書きが想定される印字レベルを計算
                    //見出しIndantレベル + 1
                    int printBackIndent = indentCount + 1;

                    //見出しレベルのキーが登録されている場合
                    if (this.meisaiSMLKeiKg.ContainsKey(printBackIndent))
                    {
                        //小計合計の保存用配列が既にあるため、初期化する
                        foreach (int sortGrp in this.meisaiSMLKeiKg[printBackIndent].Keys)
                        {
                            // Clears the 10 running values of each sort group at this print level,
                            // so the heading starts its subtotals from zero.
                            for (int ii = 0; ii < 10; ii++)
                            {
                                this.meisaiSMLKeiKg[printBackIndent][sortGrp][ii] = 0;
                            }
                        }
                        // Both stores get a level key at the same time (in the else branch), so a
                        // key found in meisaiSMLKeiKg is also in meisaiSMLKeiKgY.
                        foreach (int sortGrp in this.meisaiSMLKeiKgY[printBackIndent].Keys)
                        {
                                // Clears the row lists of each column key at this level, matching
                                // the reset of the amounts.
                                this.meisaiSMLKeiKgY[printBackIndent][sortGrp].Clear();
                        }
                    }
                    else
                    {
                        //保存用のコレクションにキーを追加し、初期化する
                        decimal?[] ArrayMeisaiSMLKeiKg = new decimal?[10];
                        // Makes a template array of 10 zeros.
                        for (int ii = 0; ii < 10; ii++)
                        {
                            ArrayMeisaiSMLKeiKg[ii] = 0;
                        }
                        // Each of the 13 column keys gets its own copy through ToArray, so an
                        // update to one column never changes another.
                        this.meisaiSMLKeiKg.Add(printBackIndent, new Dictionary<int, decimal?[]>()
								{
									{10,ArrayMeisaiSMLKeiKg.ToArray() },
									{11,ArrayMeisaiSMLKeiKg.ToArray() },
									{12,ArrayMeisaiSMLKeiKg.ToArray() },
									{13,ArrayMeisaiSMLKeiKg.ToArray() },
									{COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6,ArrayMeisaiSMLKeiKg.ToArray() },
									{BIKO_HOSEI_OPCD_6,ArrayMeisaiSMLKeiKg.ToArray() },
									{16,ArrayMeisaiSMLKeiKg.ToArray() },
									{17,ArrayMeisaiSMLKeiKg.ToArray() },
									{18,ArrayMeisaiSMLKeiKg.ToArray() },
									{19,ArrayMeisaiSMLKeiKg.ToArray() },
									{20,ArrayMeisaiSMLKeiKg.ToArray() },
									{21,ArrayMeisaiSMLKeiKg.ToArray() },
									{22,ArrayMeisaiSMLKeiKg.ToArray() }
								});

                        // Same 13 keys as in meisaiSMLKeiKg, each with its own empty map of row
                        // lists.
                        this.meisaiSMLKeiKgY.Add(printBackIndent, new Dictionary<int, Dictionary<int, List<int>>>()
								{
									{10,new Dictionary<int, List<int>>() },
									{11,new Dictionary<int, List<int>>() },
									{12,new Dictionary<int, List<int>>() },
									{13,new Dictionary<int, List<int>>() },
									{COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6,new Dictionary<int, List<int>>() },
									{BIKO_HOSEI_OPCD_6,new Dictionary<int, List<int>>() },
									{16,new Dictionary<int, List<int>>() },
									{17,new Dictionary<int, List<int>>() },
									{18,new Dictionary<int, List<int>>() },
									{19,new Dictionary<int, List<int>>() },
									{20,new Dictionary<int, List<int>>() },
									{21,new Dictionary<int, List<int>>() },
									{22,new Dictionary<int, List<int>>() }
								});

                    }
                }

                //明細項目区分区分＝[10]の場合のみ
                if (theMeisaiDetail.MEISAI_KIN_UCHI_KBN == 10)
                {
                    // The child call gets deep copies as its parent, separate from meisaiInf,
                    // whose objects may also be the previous-row objects blanked just below.
                    meisaiInfPrev = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(meisaiInf);
                    meisaiDetailOrderbyPrev = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(meisaiDetailOrderby);
                    theMeisaiDetailPrev = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(theMeisaiDetail);

                    //下位の明細取得
                    IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInfRetListChild = H000_FileExportCommon.GetOyaMeisaiNoInf(this.shukeiMeisaiInf, meisaiInfPrev, true);
                    // The children are sent out at once, so they come right after their heading;
                    // syoriKbn 3 makes the child call close with this heading's discount and total
                    // rows.
                    if (meisaiInfRetListChild.Count() > 0)
                    {
                        UdtDatateikyoMeisaiInfRet oyaMeisaiInfCopy = meisaiInfPrev;
                        IEnumerable<UdtDatateikyoMeisaiDetailRet> oyaMeisaiDetailCopy = meisaiDetailOrderbyPrev;
                        UdtDatateikyoMeisaiDetailRet oyaMeisaiDetailKbnMinCopy = theMeisaiDetailPrev;

                        editMeisaiExcel(meisaiInfRetListChild, oyaUchiwakeInf, oyaUchiwakeDetail, oyaUchiwakeDetailKbnMin,
                                        oyaMeisaiInfCopy, oyaMeisaiDetailCopy, oyaMeisaiDetailKbnMinCopy
                                        , daikaNo, beshiNoList, 3, 0, indentCount);
                    }

                    // Name fields are blanked on the previous-row objects; in cases 0 to 4 these
                    // are the same objects as the heading row itself.
                    meisaiInfPrev = null;
                    //前データクリア
                    meisaiInfBefore.KEI_NM = String.Empty;
                    theMeisaiDetailBefore.MEISAI_NM = String.Empty;
                }

                //indent数を１から通算に戻す
                indentCount = parentIndentCount;

            }

            // Runs once after all rows, so the closing rows come after the last detail row and
            // after any child levels.
            switch (syoriKbn)
            {
                //見積書（五本明細有り）の場合
                case 2:

                    //値引き行取得
                    oneMitsumoriRow = editUchiwakeMeisaiNebiki(oyaUchiwakeInf, oyaUchiwakeDetail);
                    // The discount row's amounts are passed to the total row builder, so the
                    // discount must be built first.
                    Dictionary<int, List<decimal?>> kinResult = oneMitsumoriRow.kinD;
                    exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);

                    //合計行取得
                    oneMitsumoriRow = editUchiwakeMeisaiKei(oyaUchiwakeInf, oyaUchiwakeDetail, oyaUchiwakeDetailKbnMin, syoriKbn, kinResult);                   
                    exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);
                    break;

                //見積書（三見積）の場合
                case 3:

                    //値引き金額行取得
                    bool? fromUchiwake   = judgeKbn2MeisaiKobetsuHani(oyaMeisaiDetail, syoriKbn);

                    // A null result counts as true: !null is null and ?? turns it into false. So
                    // the level closing rows are written only when the check returns an explicit
                    // false.
                    if (!fromUchiwake ?? false)
                    {
                        // When the parent's first detail is a heading (kind 10), no discount or
                        // total row is written for this level.
                        int? oyaLastdetailKbn = oyaMeisaiDetail.First().MEISAI_KIN_UCHI_KBN;
                        if (oyaLastdetailKbn != 10)
                        {
                            oneMitsumoriRow = editKaiMeisaiNebiki(oyaMeisaiInf, oyaMeisaiDetail);
                            // The parent's detail kind is copied onto each closing row before it
                            // is exported.
                            oneMitsumoriRow.oyaMeisaiKinUchiKbn = oyaMeisaiDetail.First().MEISAI_KIN_UCHI_KBN;
                            exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);

                            //合計行取得
                            oneMitsumoriRow = editKaiMeisaiKei(oyaMeisaiInf, oyaMeisaiDetail, oyaMeisaiDetailKbnMin);
                            oneMitsumoriRow.oyaMeisaiKinUchiKbn = oyaMeisaiDetail.First().MEISAI_KIN_UCHI_KBN;
                            exportFile(oneMitsumoriRow, syoriKbn, meisaiSyoriKbn, false);
                        }
                    }
                    break;
            }

            // The separate-sheet output is done here only when this level is not a closing part
            // and at least one separate-sheet entry exists.
            if(!isMusubiKbn && meisaiBesshiList.Count > 0) {
                editBeshi();
            }

            //次階層の明細を抽出
            extractMeisaiJikaiso(meisaiInf1Kaiso, oyaUchiwakeInf, oyaUchiwakeDetail, oyaUchiwakeDetailKbnMin, daikaNo, beshiNoList);

        }

        /// <summary>
        /// Sorts breakdown details by display number for internal control reports; for any other
        /// report the input comes back as it is.
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeDetailRet> getUchiwakeDetailOrderdByDispNo(IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetail1u)
        {

            //社内管理帳票の場合
            if (this.dobjExcelCreate.SHANAI_KANRI_CHOHYO_FLG)
            {
                // An inner join keeps only details with a matching print setting; a detail that
                // matches more than one setting comes out once for each match. ToArray runs the
                // query once, here.
                uchiwakeDetail1u =
                                    (from uchiwakeDetail in uchiwakeDetail1u
                                     join printSeteiDetail in dobjExcelCreate.printSeteiDetail
                                       on uchiwakeDetail.MOTO_TEI_KBN equals printSeteiDetail.MOTO_TEI_KBN
                                     orderby printSeteiDetail.DISP_NO
                                     select uchiwakeDetail
                                     ).ToArray(); 
            }

            // For non-internal reports this is the same sequence that was passed in.
            return uchiwakeDetail1u;
        }

        #endregion


    }
}
