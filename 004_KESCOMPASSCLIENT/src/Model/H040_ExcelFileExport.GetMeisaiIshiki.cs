/*
 * Writes estimate detail rows and breakdown rows into the Excel output of the partial
 * H040_ExcelFileExport class, reading the datateikyoRet lists and sharing the class's work and
 * flag fields. getMeisaiIshiki builds one detail page for each matching ishiki record and exports
 * each page through exportFile. It sums the exported weight per MOTO_TEI_KBN, then writes one
 * closing fraction row that holds the gap between each detail's full weight and that sum.
 * editUchiwakeExcelOut writes one level of breakdown rows under a parent row, handing each written
 * row to the next as carry-over, then writes the discount and total rows and extracts the next
 * level through extractUchiwakeJikaiso. getMeisaiIshiki returns at the first empty lookup, and
 * editUchiwakeExcelOut returns once printEnd is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Publicクラス
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// 見積形式sheet写し出し
        /// </summary>
        /// <param name="meisaiInf">明細情報テーブルレコード(鏡覧)</param>
        /// <param name="meisaiDetail">明細詳細テーブルレコード(鏡覧)</param>
        /// <param name="meisaiTekiyo">明細摘要テーブルレコード(鏡覧)</param>
        /// <param name="meisaiDetailKbnMin">明細詳細テーブルレコード(t71元__TEI_KBN降順1位 鏡覧)</param>
        /// <param name="meisaiInfB">明細情報テーブルレコード(番号順終頁用)</param>
        /// <param name="meisaiDetailB">明細詳細テーブルレコード(番号順終頁用)</param>
        /// <param name="meisaiTekiyoB">明細摘要テーブルレコード(番号順終頁用)</param>
        /// <param name="meisaiDetailBKbnMin">明細詳細テーブルレコード(t71元__TEI_KBN降順1位 番号順終頁用)</param>
        /// <param name="daikaNo">代価番号List</param>
        /// <param name="beshiNo">別紙番号List</param>
        /// <param name="composeFlag">戒出力フラグ</param>
        /// <param name="injiIshikiKbn">印刷意識区分</param>
        private void getMeisaiIshiki(
            UdtDatateikyoMeisaiInfRet meisaiInf,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyo,
            UdtDatateikyoMeisaiDetailRet meisaiDetailKbnMin,
            UdtDatateikyoMeisaiInfRet meisaiInfB,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailB,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyoB,
            UdtDatateikyoMeisaiDetailRet meisaiDetailBKbnMin,
            List<DObjMitsumorishoDaikaNo> daikaNo, 
            List<DObjMitsumorishoBeshiNo> beshiNo, 
            bool composeFlag,
            int? injiIshikiKbn)
        {
            // Reused for each page built in the loop and then for the fraction row; each use
            // starts from a new object prepared by excelWkRetsuSet.
            DObjMitsumorishoExcelWkRetsu wk;
            // Holds the sum of MEISAI_KG over the detail rows of every exported page, e.g. pages
            // carrying 40 and 59.7 for category 1 give {1: 99.7}.
            Dictionary<int, decimal> meisaiKg = new Dictionary<int, decimal>();//元定区分別の重量累計
            // Turns true once any detail's weight difference is non-zero; only then is the
            // fraction row exported at the end.
            bool hasuRevId = false;//端数行出力有無
            // Passed to every reviseRow call for the fraction row; true only for the TEMPLATE_KBN
            // values tested below.
            bool tekiyoRowAdd = false;
            UdtDatateikyoMeisaiInfRet meisaiInfIshiki;//意識別の明細情報
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailIshiki;//意識別の明細詳細

            //明細用のsheetに書き出し
            IEnumerable<UdtDatateikyoIshikiDetailRet> meisaiIshikiDetailList;//明細別合計情報List
            // The lookup uses the caller's lowest-category detail; that parameter is reassigned
            // inside the loop, so this lookup must stay ahead of it.
            meisaiIshikiDetailList = H000_FileExportCommon.GetMeisaiNoIshiki(datateikyoRet.IshikiDetailRetList, meisaiDetailKbnMin);
            // An empty list returns before the fraction row is built, so nothing at all is
            // written.
            if (meisaiIshikiDetailList.Count() == 0)
            {
                //定非０の件数=意識区分非０の件数であれば、本来ループしてきたものが空集合になる各場合はない。
                return;
            }
            foreach (var ishikiDetail in meisaiIshikiDetailList)
            {
                //DObjMitsumorishoExcelWkRetsu init
                wk = new DObjMitsumorishoExcelWkRetsu();
                excelWkRetsuSet(wk);

                //鏡内訳イメージ作成
                //　鏡代入、明細初期化
                IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInfList;//明細情報
                // Kinds 2 and 3 find the page's detail record through GetMeisaiMotoData; every
                // other kind, including any unlisted value, goes through GetIshikiMeisaiNo.
                switch (ishikiDetail.INJI_ISHIKI_SHIKIBETSU_KBN)
                {
                    case 2:
                    case 3:
                        meisaiInfList = H000_FileExportCommon.GetMeisaiMotoData(datateikyoRet.MeisaiInfRetList, ishikiDetail);//明細手配01番取得
                        // An empty result returns from the whole method, not just this iteration,
                        // so later ishiki records and the fraction row are skipped; the empty
                        // checks below behave the same way.
                        if (meisaiInfList.Count() == 0)
                        {
                            return;
                        }
                        meisaiInfIshiki = meisaiInfList.FirstOrDefault();
                        break;
                    default:
                        meisaiInfList = H000_FileExportCommon.GetIshikiMeisaiNo(datateikyoRet.MeisaiInfRetList, ishikiDetail);//明細手配意識番取得
                        if (meisaiInfList.Count() == 0)
                        {
                            return;
                        }
                        meisaiInfIshiki = meisaiInfList.FirstOrDefault();
                        break;
                }
                meisaiDetailIshiki = H000_FileExportCommon.GetMeisaiNoDetail(datateikyoRet.MeisaiDetailRetList, meisaiInfIshiki);//明細手配番取得
                if (meisaiDetailIshiki.Count() == 0)
                {
                    return;
                }
                // Rows are put in display order before the lowest MOTO_TEI_KBN row is taken, so
                // with ties the stable OrderBy keeps the first row in display order.
                meisaiDetailIshiki = getMeisaiDetailOrderdByDispNo(meisaiDetailIshiki);
                meisaiDetailKbnMin = meisaiDetailIshiki.OrderBy(x => x.MOTO_TEI_KBN).FirstOrDefault();
                if (meisaiDetailKbnMin == null)
                {
                    return;
                }
                meisaiTekiyo = H000_FileExportCommon.GetMeisaiNoTekiyo(
                    datateikyoRet.MeisaikeTekiyoRetList, meisaiDetailKbnMin);//明細摘要手配番取得
                if (meisaiTekiyo.Count() == 0)
                {
                    return;
                }

                // kagamiExecFlg 1 and offsetGyo 0 build the page as a cover-breakdown image, and
                // the B records of the previously exported page are passed in for continuation.
                wk = createMitsumorishoExcelMeisai(meisaiInfIshiki, meisaiDetailIshiki, meisaiTekiyo, meisaiDetailKbnMin,
                    meisaiInfB, meisaiDetailB, meisaiTekiyoB, meisaiDetailBKbnMin, daikaNo, beshiNo,
                    kagamiExecFlg: 1, composeFlag: composeFlag, injiIshikiKbn : injiIshikiKbn, offsetGyo: 0, hyoteiKingakuFlg: false);

                // A page without name rows is not exported, is not counted in the weight sums and
                // does not replace the saved B records.
                if (wk.nmD.Count() != 0)
                {
                    exportFile(wk, 2, 0);
                    //osahoki tei別累積代入
                    foreach (var det in meisaiDetailIshiki)
                    {
                        // MOTO_TEI_KBN and MEISAI_KG are read through Value, so both must be
                        // non-null or InvalidOperationException is thrown.
                        if (!meisaiKg.ContainsKey(det.MOTO_TEI_KBN.Value))
                        {
                            meisaiKg.Add(det.MOTO_TEI_KBN.Value, det.MEISAI_KG.Value);
                        }
                        else
                        {
                            meisaiKg[det.MOTO_TEI_KBN.Value] = meisaiKg[det.MOTO_TEI_KBN.Value] + det.MEISAI_KG.Value;
                        }
                    }
                    //次頁用に明細退避
                    meisaiInfB = meisaiInfIshiki;
                    meisaiDetailB = meisaiDetailIshiki;
                    meisaiTekiyoB = meisaiTekiyo;
                    meisaiDetailBKbnMin = meisaiDetailKbnMin;
                }
            }
            //最後の行に端数を出力する
            //　項目名取得
            var offsetRow = getMeisaiRowCnt();
            wk = new DObjMitsumorishoExcelWkRetsu();
            excelWkRetsuSet(wk);
            DObjMitsumorishoTanitsuData tanData1 = new DObjMitsumorishoTanitsuData();
            DObjMitsumorishoTanitsuData tanData2 = new DObjMitsumorishoTanitsuData();
            DObjMitsumorishoHoseiData aa = new DObjMitsumorishoHoseiData();

            //最下行の名称列
            tanData1.mojiData = meisaiInf.BUI_NM;
            // The name column pairs the section name of the caller's meisaiInf with the first
            // detail name of meisaiDetail, prefixed by a full-width space; First throws if
            // meisaiDetail is empty.
            tanData1.mojiEdit = meisaiInf.BUI_NM;
            tanData2.mojiEdit = addCharaCrlfStr("　", meisaiDetail.First().MEISAI_NM);
            tanData2.mojiData = tanData2.mojiEdit;
            //s EY1059-003 手配を4列、改行付に対応
            aa = reviseNmList(tanData1, tanData2);
            wk.nmD.AddRange(aa.mojiData);
            wk.nmE.AddRange(aa.mojiEdit);
            //e EY1059-003 手配を4列、改行付に対応

            //最下行の摘要欄
            tanData2.mojiEdit = TEKIYO_HASU;
            tanData2.mojiData = TEKIYO_HASU;
            //s EY1059-003 手配を4列、改行付に対応
            aa = reviseRow(tanData2, wk.nmD.Count() - offsetRow);
            wk.tekiyouD.AddRange(aa.mojiData);
            wk.tekiyouE.AddRange(aa.mojiEdit);
            //e EY1059-003 手配を4列、改行付に対応

            IEnumerable<UdtDatateikyoKohiDetailRet> kohiInfList = new List<UdtDatateikyoKohiDetailRet>(); ;
            IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> uchiwakeKeihiInfList = new List<UdtDatateikyoUchiwakeKeihiInfRet>(); ;
            //　TEMPLATE_KBN by kao 数値、重量、合計の行作りに使う
            if (dobjExcelCreate.TEMPLATE_KBN == 10
                || dobjExcelCreate.TEMPLATE_KBN == 13
                || dobjExcelCreate.TEMPLATE_KBN == COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6)
            {
                // Templates 10, 13 and COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6 get the extra-row flag
                // in reviseRow.
                tekiyoRowAdd = true;
            }
            // Each column array has one slot per detail row, and all slots are filled before the
            // last item triggers a reviseRow over the whole array.
            int indexCnt = meisaiDetail.Count();
            DObjMitsumorishoTanitsuData[] tbsDataN = new DObjMitsumorishoTanitsuData[indexCnt];
            DObjMitsumorishoTanitsuData[] tbsDataTanitu = new DObjMitsumorishoTanitsuData[indexCnt];
            DObjMitsumorishoTanitsuData[] tbsDataTanka = new DObjMitsumorishoTanitsuData[indexCnt];
            DObjMitsumorishoTanitsuData[] tbsDataM = new DObjMitsumorishoTanitsuData[indexCnt];
            DObjMitsumorishoTanitsuData[] tbsDataBiko = new DObjMitsumorishoTanitsuData[indexCnt];
            decimal d;
            //　端数調整なので、数量と重量以外は表示しない
            //　端数調整は下から2行目にします
            //　設定行数、行数値を増やしています
            int cnt = 0;
            string hasuStr;
            //ループで回すが基本１ループ
            foreach (var det in meisaiDetail)
            {
                //数量
                d = meisaiKg[det.MOTO_TEI_KBN.Value];
                // This column gets the detail's full weight minus the sum from the exported pages,
                // e.g. 100 - 99.7 = 0.3; the dictionary indexer throws KeyNotFoundException if no
                // exported page carried this MOTO_TEI_KBN.
                tanData2.su = det.MEISAI_KG - d;
                // Formatting follows the sign display setting MAINASU_HYOJI_KBN, whose Value must
                // be set; PDF output with TANKA_KG_KUGIRI_INJI_FLG also gets the PDF number
                // format.
                hasuStr = convertDecimalItemMoji(tanData2.su.Value, dobjExcelCreate.MAINASU_HYOJI_KBN.Value, 0, true);

                if (dobjExcelCreate.PdfFlag && dobjExcelCreate.TANKA_KG_KUGIRI_INJI_FLG.GetValueOrDefault())
                {
                    tanData2.mojiEdit = cnvStrGakuPdfFomat(hasuStr);
                }
                else
                {
                    tanData2.mojiEdit = hasuStr;
                }
                tbsDataM[cnt] = tanData2;

                // True only for the last item, since cnt runs from 0 to Count-1; the whole column
                // is then laid out once and stored under that item's MOTO_TEI_KBN.
                if ((meisaiDetail.Count() - 1) <= cnt)
                {
                    aa = reviseRow(tbsDataM, wk.nmD.Count() - offsetRow, tekiyoRowAdd);
                    wk.kinD.Add(det.MOTO_TEI_KBN.Value, aa.su);
                    wk.kinS.Add(det.MOTO_TEI_KBN.Value, aa.mojiEdit);
                }

                //重量
                if (tanData2.su < 0)
                {
                    // The quantity takes MEISAI_SU with the sign of the weight difference: -0.3 kg
                    // with quantity 5 gives -5, and +0.3 kg gives 5, with the display text left
                    // empty.
                    tanData2.su = det.MEISAI_SU * -1;
                    tanData2.mojiEdit = string.Empty;
                    hasuRevId = true;
                }
                else if (tanData2.su > 0)
                {
                    tanData2.su = det.MEISAI_SU;
                    tanData2.mojiEdit = string.Empty;
                    hasuRevId = true;
                }
                else
                {
                    // A zero difference leaves this item's remaining columns blank, and cnt is
                    // still advanced so the last-item test fires for the following items.
                    tbsDataN[cnt] = tbsDataTanitu[cnt] = tbsDataTanka[cnt] = tbsDataBiko[cnt] = new DObjMitsumorishoTanitsuData();
                    cnt++;
                    continue;
                }
                tbsDataN[cnt] = tanData2;

                // When the last item's difference is zero, this block and the later column blocks
                // are never reached, so the quantity, unit, unit price and remarks columns are not
                // added to wk.
                if ((meisaiDetail.Count() - 1) <= cnt)
                {
                    aa = reviseRow(tbsDataN, wk.nmD.Count() - offsetRow, tekiyoRowAdd);
                    wk.suD.Add(det.MOTO_TEI_KBN.Value, aa.su);
                    wk.suS.Add(det.MOTO_TEI_KBN.Value, aa.mojiEdit);
                }

                //単位
                tanData2.mojiData = det.TANI_NM;
                // The unit name fills both the data text and the display text.
                tanData2.mojiEdit = det.TANI_NM;
                tbsDataTanitu[cnt] = tanData2;
                if ((meisaiDetail.Count() - 1) <= cnt)
                {
                    aa = reviseRow(tbsDataTanitu, wk.nmD.Count() - offsetRow, tekiyoRowAdd);
                    wk.taniD.Add(det.MOTO_TEI_KBN.Value, aa.mojiData);
                    wk.taniE.Add(det.MOTO_TEI_KBN.Value, aa.mojiEdit);
                }
                //単価
                tanData2.su = det.MEISAI_TN;
                // The unit price is carried as a number with empty display text.
                tanData2.mojiEdit = string.Empty;
                tbsDataTanka[cnt] = tanData2;
                if ((meisaiDetail.Count() - 1) <= cnt)
                {
                    aa = reviseRow(tbsDataTanka, wk.nmD.Count() - offsetRow, tekiyoRowAdd);
                    wk.tankaD.Add(det.MOTO_TEI_KBN.Value, aa.su);
                    wk.tankaS.Add(det.MOTO_TEI_KBN.Value, aa.mojiEdit);
                }

                //摘要一行目
                var tanitsuDataEnum = getMeisaiBiko(meisaiInf, det, kohiInfList, uchiwakeKeihiInfList
                    , kagamiExecFlg: 0, excelSheetName: string.Empty);

                // Only the first remark line goes into the array slot; any further lines are
                // merged below when the last item is reached.
                tbsDataBiko[cnt] = tanitsuDataEnum.First();
                if ((meisaiDetail.Count() - 1) <= cnt)
                {
                    aa = reviseRow(tbsDataBiko, wk.nmD.Count() - offsetRow, tekiyoRowAdd);
                    //merge追加分
                    DObjMitsumorishoHoseiData merge;
                    // Each further remark line replaces the last slot and is laid out again, and
                    // its lines are appended only while tanitsuCnt does not exceed the remark
                    // lines already in wk; with two tekiyouD lines and four remarks, only the
                    // second and third are appended.
                    for (var tanitsuCnt = 1; tanitsuCnt < tanitsuDataEnum.Count(); tanitsuCnt++)
                    {
                        tbsDataBiko[cnt] = tanitsuDataEnum.ElementAt(tanitsuCnt);
                        merge = reviseRow(tbsDataBiko, wk.nmD.Count() - offsetRow, tekiyoRowAdd);
                        //data
                        if (tanitsuCnt <= wk.tekiyouD.Count) { aa.mojiData.AddRange(merge.mojiData); }
                        //data
                        if (tanitsuCnt <= wk.tekiyouE.Count) { aa.mojiEdit.AddRange(merge.mojiEdit); }
                    }
                    // The merged remarks are stored under the last item's MOTO_TEI_KBN, like the
                    // other columns.
                    wk.bikoS.Add(det.MOTO_TEI_KBN.Value, aa.mojiData);
                    wk.bikoE.Add(det.MOTO_TEI_KBN.Value, aa.mojiEdit);
                }
                cnt++;
            }

            if (hasuRevId)
            {
                // The fraction row is laid out from row 0 to the current name-row count with the
                // HASU status and kaiSeetFlg set, then exported; when every difference is zero
                // nothing is written.
                wk = setExcelWkRetsu(wk, 0, wk.nmD.Count(), (int)ExcelFormClass.STS_GYO.HASU,
                     kaiPageFlg: false, kaiSeetFlg: true, pageClearFlg: false, prtKintouwariKbn: meisaiInf.PRT_KINTOWARI_KBN);
                exportFile(wk, 2, 0);
            }
        }

        /// <summary>
        /// 内訳用のsheetに写し出し
        /// </summary>
        /// <param name="uchiwakeInf1Kaiso">内訳(1階層)情報テーブルレコード</param>
        /// <param name="oyaUchiwakeInf">親内訳欄情報テーブルレコード(明細端数頁親内訳情報)</param>
        /// <param name="oyaUchiwakeDetail">親内訳欄詳細テーブルレコード(明細端数頁親内訳詳細)</param>
        /// <param name="oyaUchiwakeDetailKbnMin">親内訳欄詳細テーブルレコード(最小区分の親内訳詳細)</param>
        /// <param name="mitsumorishoDaikaNoList">見積書代価No情報テーブル</param>
        /// <param name="syoriKbn">処理区分</param>
        private void editUchiwakeExcelOut(
            IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInf1Kaiso,
            UdtDatateikyoUchiwakeInfRet oyaUchiwakeInf,
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> oyaUchiwakeDetail,
            UdtDatateikyoUchiwakeDetailRet oyaUchiwakeDetailKbnMin,
            List<DObjMitsumorishoDaikaNo> mitsumorishoDaikaNoList,
            int syoriKbn)
        {
            // printEnd stops output after an error, and it is checked again at each loop step.
            if (printEnd)//エラー時ループ脱出待ち
            {
                return;
            }

            DObjMitsumorishoExcelWkRetsu wk;
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailList;//内訳詳細レコードList
            // Together with the two carry-over fields below, this holds the last row actually
            // written at this level; it starts empty and is passed to
            // createMitsumorishoExcelUchiwake for the next row.
            UdtDatateikyoUchiwakeInfRet uchiwakeInbotan2Tra = new UdtDatateikyoUchiwakeInfRet();//印刷区分と処理区分で対応するt17(連動する内訳)
            IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyoList;//摘要テーブルレコード
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> carryOverDetailList = new List<UdtDatateikyoUchiwakeDetailRet>();
            UdtDatateikyoUchiwakeDetailRet carryOverKbnMin = new UdtDatateikyoUchiwakeDetailRet();
            UdtDatateikyoUchiwakeDetailRet uchiwakeDetailKbnMin;
            Dictionary<int, List<decimal?>> work;

            //改ページの場合は、turun対象が変わる、対象がなければ何もしない
            //実施内訳が変わらない場合
            if (hyoshiUchiwakeInf != null)
            {
                // Only the first entries of the two lists are compared, and First throws if either
                // list is empty.
                var row1 = uchiwakeInf1Kaiso.Select(x => x.OYA_UCHIWAKE_NO).First();
                var row2 = hyoshiUchiwakeInf.Select(x => x.OYA_UCHIWAKE_NO).First();
                // When this level shares the cover's parent, the cover is exported and a new sheet
                // named after the parent is requested; the method then only extracts the next
                // level and writes no rows here.
                if (row1 == row2)
                {
                    //表紙に行き、改sheetなので改seetの命題から挙げ直す、
                    exportHyoshi(false);
                    kaiSheetReqFlg = true;
                    mitsumorishoExcelWkRetsu.createSeetName = oyaUchiwakeInf.UCHIWAKE_NM;
                    if (kagamiUchiwakeExec)
                    {
                        //鏡内訳を書き出した後に板内訳を書き出すときは鏡に戻ります
                        dobjExcelCreate = CommonUtility.DeepCopy(dobjExcelCreateBackup);
                        kagamiUchiwakeExec = false;
                    }
                    OuchiOutputFlg = false;

                    //改ページ対象内訳を抽出
                    extractUchiwakeJikaiso(uchiwakeInf1Kaiso, mitsumorishoDaikaNoList);
                    kaiPageReqFlg = false;
                    return;
                }
            }
            //備付品の場合は1～2改ページ、維持改ページ
            if (dobjExcelCreate.SHEET_BUNKATSU_KBN == 1
                || dobjExcelCreate.SHEET_BUNKATSU_KBN == 2)
            {
                // With SHEET_BUNKATSU_KBN 1 every call requests a new sheet; with 2 only when the
                // first level number is above 2 or null, since a null makes the <= test false.
                if (!(uchiwakeInf1Kaiso.FirstOrDefault().UCHIWAKE_KAISO_NO <= 2)
                    || dobjExcelCreate.SHEET_BUNKATSU_KBN == 1)
                {
                    kaiSheetReqFlg = true;
                }
            }

            //覧改sheet 最初の内訳用の特別な改対策分(ここ)の覧改sheet(件が1つの場合処理に流れない)
            //  内訳欄出す
            editUchiwakeKaisobetsu(oyaUchiwakeInf, oyaUchiwakeDetailKbnMin, null, syoriKbn);
            uchiwakeInbotan2Tra = new UdtDatateikyoUchiwakeInfRet();
            carryOverDetailList = new List<UdtDatateikyoUchiwakeDetailRet>();
            carryOverKbnMin = new UdtDatateikyoUchiwakeDetailRet();
            // Marker numbering starts from the first row of this level and moves on through
            // updateUchiwakeKigo only for rows that are actually exported.
            createUchiwakeKigoInit(uchiwakeInf1Kaiso.First());
            //親共用内訳input enum forech
            foreach (var uchiwakeInf in uchiwakeInf1Kaiso)
            {
                if (printEnd)//エラー時ループ脱出待ち
                {
                    return;
                }

                uchiwakeDetailList = H000_FileExportCommon.GetUchiwakeNoDetail(
                    datateikyoRet.UchiwakeDetailRetList, uchiwakeInf);

                uchiwakeDetailList = getUchiwakeDetailOrderdByDispNo(uchiwakeDetailList);

                // The lowest MOTO_TEI_KBN row selects the remarks; with no detail rows it is null
                // and is passed on as null.
                uchiwakeDetailKbnMin = uchiwakeDetailList.OrderBy(x => x.MOTO_TEI_KBN).FirstOrDefault();
                uchiwakeTekiyoList = H000_FileExportCommon.GetUchiwakeNoTekiyo(
                    datateikyoRet.UchiwakeTekiyoRetList, uchiwakeDetailKbnMin);

                //出力対象判定
                if (!judgeUchiwakeSkip(uchiwakeInf, uchiwakeDetailList, datateikyoRet.UchiwakeTekiyoRetList, syoriKbn))
                {
                    // targetSkip keeps the first decision made for each UCHIWAKE_NO, and later
                    // calls do not overwrite it.
                    if (!targetSkip.ContainsKey(uchiwakeInf.UCHIWAKE_NO))
                    {
                        targetSkip.Add(uchiwakeInf.UCHIWAKE_NO, false);
                    }

                    //処理区分で出し分け
                    wk = createMitsumorishoExcelUchiwake(uchiwakeInf, uchiwakeDetailList, uchiwakeTekiyoList,
                        uchiwakeDetailKbnMin, uchiwakeInbotan2Tra, carryOverDetailList, carryOverKbnMin,
                        oyaUchiwakeInf, oyaUchiwakeDetail, oyaUchiwakeDetailKbnMin, syoriKbn);

                    // A row that yields no lines is not exported and does not advance the marker,
                    // but it still becomes the carry-over.
                    if (wk.gyoSu >= 1)
                    {
                        exportFile(wk, syoriKbn);
                        updateUchiwakeKigo(uchiwakeInf);
                    }
                }
                else
                {

                    if (!targetSkip.ContainsKey(uchiwakeInf.UCHIWAKE_NO))
                    {
                        targetSkip.Add(uchiwakeInf.UCHIWAKE_NO, true);
                    }
                    // Skipped rows leave the carry-over unchanged, so the next written row is
                    // paired with the last written one.
                    continue;
                }

                //次回の関数引数内で使うため、変数の受渡し
                uchiwakeInbotan2Tra = uchiwakeInf;
                carryOverDetailList = uchiwakeDetailList;
                carryOverKbnMin = uchiwakeDetailKbnMin;
            }
            //End of for each

            switch (syoriKbn)
            {
                // Kind 0 writes the discount row, then the total built from that discount's kinD
                // amounts; kind 1 does the same against the parent breakdown; any other kind
                // writes no closing rows.
                case 0:
                    wk = editOUchiwakeNebiki();
                    work = wk.kinD;
                    exportFile(wk, syoriKbn);
                    wk = editOUchiwakeKei(work);
                    exportFile(wk, syoriKbn);
                    
                    break;
                case 1:
                    {
                        wk = editUchiwakeMeisaiNebiki(oyaUchiwakeInf, oyaUchiwakeDetail);
                        work = wk.kinD;
                        exportFile(wk, syoriKbn);
                        wk = editUchiwakeMeisaiKei(oyaUchiwakeInf, oyaUchiwakeDetail, oyaUchiwakeDetailKbnMin, syoriKbn, work);
                        exportFile(wk, syoriKbn);
                        break;
                    }
            }
            // The settings restore and next-level extraction are the same as in the cover branch,
            // but here they run after the closing rows.
            if (kagamiUchiwakeExec)
            {
                //鏡内訳を書き出した後に板内訳を書き出すときは鏡に戻ります
                dobjExcelCreate = CommonUtility.DeepCopy(dobjExcelCreateBackup);
                kagamiUchiwakeExec = false;
            }
            OuchiOutputFlg = false;

            //改ページ対象内訳を抽出
            extractUchiwakeJikaiso(uchiwakeInf1Kaiso, mitsumorishoDaikaNoList);
            // The page-break request is cleared only after the next level has been extracted, as
            // in the cover branch.
            kaiPageReqFlg = false;
        }
    }
}
