/*
 * Builds and writes the rows of the estimate workbook. The create and edit methods fill a
 * DObjMitsumorishoExcelWkRetsu with parallel name, summary and symbol line lists, plus
 * per-MOTO_TEI_KBN dictionaries for quantity, unit, unit price, amount and remarks. exportFile
 * passes each row to feedPage and then exportExcel. createSheet and createPage add sheets and
 * pages from the template and advance the counters in mitsumoriPageInf, which judgeFeedPage and
 * getPageKigo read. Shared state includes dobjExcelCreate settings, the current record
 * mitsumorishoExcelWkRetsu, excelCreator and the flags printEnd, kaiPageReqFlg and kaiSheetReqFlg;
 * once printEnd is set, the output loops here stop.
 */
using JalvoRia.ExcelCreator;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積書 Excel帳票出力：シート・ページ・行の作成と書式設定
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        /// <summary>値引行の名称</summary>
        private const string NEBIKI = "値引";

        #region 区分

        /// <summary>入力項目区分</summary>
        private enum NyuryokuKomokuKbn
        {
            DAIKA_ALL = 0,
        }

        /// <summary>印刷意識識別区分</summary>
        private enum CommonKesaiKbn
        {
            NormalMeisai = 0,
        }

        /// <summary>一式根拠印刷区分</summary>
        private enum Iikae
        {
            JouShousai = 0,
            ShikibetuShoutai = 1,
            MitsumoriUtiwake = 2,
            SyuyakuPrt = 3,
            SyuyakuPrt2 = 4,
        }

        /// <summary>明細種別区分（詳細表示）</summary>
        private enum syuaryouHyouji
        {
            ShousaiHyouji = 0,
        }

        /// <summary>印字形式区分</summary>
        private enum Keishiki
        {
            Mitsumori = 0,
            /// <summary>
            /// judgeInjiKeishikiKbn compares MOTO_INJI_KEISHIKI_KBN with this value, 1.
            /// </summary>
            Ishiki_Mitsumori = 1,
        }

        /// <summary>Excel 帳票の行区分</summary>
        private static class ExcelFormClass
        {
            /// <summary>明細データ区分</summary>
            public enum STS_GYO
            {
                HASU = 7,
            }
        }

        /// <summary>罫線区分（-1：なし、0～12：細線～斜破線）と罫線スタイル</summary>
        private static readonly BorderStyle[] LINE_STYLES =
        {
            BorderStyle.Thin, BorderStyle.Medium, BorderStyle.Dashed, BorderStyle.Dotted, BorderStyle.Thick,
            BorderStyle.Double, BorderStyle.Hair, BorderStyle.MediumDashed, BorderStyle.DashDot, BorderStyle.MediumDashDot,
            BorderStyle.DashDotDot, BorderStyle.MediumDashDotDot, BorderStyle.SlantDashDot,
        };

        #endregion

        #region 判定

        /// <summary>
        /// 18行テンプレートで第一階層を載せる鑑か
        /// </summary>
        private bool is18RowDaiichiKaisoOutPut()
        {
            // True only for KAGAMI_TYPE_KBN 2 together with MEISAI_SOGYO_SU 18; any other
            // combination gives false.
            return dobjExcelCreate.KAGAMI_TYPE_KBN == 2 && dobjExcelCreate.MEISAI_SOGYO_SU == 18;
        }

        /// <summary>
        /// 改ページ判定：作成するページ数（0：改ページしない）
        /// </summary>
        private int judgeFeedPage(DObjMitsumorishoExcelWkRetsu excelWkRetsu)
        {
            // A page is needed when the sheet has none yet, when a break was requested through
            // kaiPageReqFlg, or when the row sets kaiPageHanteiFlg.
            if (mitsumoriPageInf.CreatedPage == 0 || kaiPageReqFlg || excelWkRetsu.kaiPageHanteiFlg == true)
            {
                // Clearing the request means one request produces one page; the row's own flag is
                // left as it is.
                kaiPageReqFlg = false;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 内訳の出力対象外判定（true：出力しない）
        /// </summary>
        private bool judgeUchiwakeSkip(UdtDatateikyoUchiwakeInfRet uchiwakeInf, IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetail,
            IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyo, int syoriKbn)
        {
            // Missing or empty details always skip. Otherwise the uchiwake is skipped only when
            // UCHI_ZERO_INJI_FLG is off and every amount is null or 0: amounts 0 and null skip,
            // while 0 and 500 print.
            if (uchiwakeDetail == null || uchiwakeDetail.Count() == 0)
            {
                return true;
            }
            // 金額０の内訳は０印字しない設定のとき出力しない
            return !dobjExcelCreate.UCHI_ZERO_INJI_FLG && uchiwakeDetail.All(x => (x.UCHIWAKE_KG ?? 0) == 0);
        }

        /// <summary>
        /// 明細の出力対象外判定（true：出力しない）
        /// </summary>
        private bool judgeMeisaiSkip(UdtDatateikyoMeisaiInfRet meisaiInf, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> oyaMeisaiDetail, IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyo, int syoriKbn)
        {
            // Empty details always skip. Otherwise rows with MEISAI_SHUBETSU_KBN 0 always print.
            // Other rows skip only when MEI_ZERO_INJI_FLG and SU_ZEROGYO_INJI_FLG are both off and
            // every detail has null or 0 for both amount and quantity, so a detail with quantity 2
            // and amount 0 still prints.
            if (meisaiDetail == null || meisaiDetail.Count() == 0)
            {
                return true;
            }
            // 説明書き以外で金額・数量が０の明細は０行印字しない設定のとき出力しない
            return meisaiInf.MEISAI_SHUBETSU_KBN != 0 && !dobjExcelCreate.MEI_ZERO_INJI_FLG && !dobjExcelCreate.SU_ZEROGYO_INJI_FLG
                && meisaiDetail.All(x => (x.MEISAI_KG ?? 0) == 0 && (x.MEISAI_SU ?? 0) == 0);
        }

        /// <summary>
        /// 明細の印字形式区分（0：個別、1：集約、2：両方）
        /// </summary>
        private int? judgeInjiKeishikiKbn(UdtDatateikyoMeisaiInfRet meisaiInf, int injiIshikiShikibetsuKbn)
        {
            // A null MEISAI_NO is looked up as -1. A meisai listed in any aggregation row set
            // gives 2 when its MOTO_INJI_KEISHIKI_KBN equals Ishiki_Mitsumori (1), and 1
            // otherwise; a meisai not listed gives 0, so the result is never null.
            if (mitsumoriIshikiShuyakuRow.Values.Any(x => x.Contains(meisaiInf.MEISAI_NO ?? -1)))
            {
                return meisaiInf.MOTO_INJI_KEISHIKI_KBN == (int)Keishiki.Ishiki_Mitsumori ? 2 : 1;
            }
            return 0;
        }

        /// <summary>
        /// 内訳のページ番号をクリアするか
        /// </summary>
        private bool? clearPageNo(UdtDatateikyoUchiwakeInfRet uchiwakeInf)
        {
            // True only when SHEET_BUNKATSU_KBN is non-zero and the uchiwake is at hierarchy level
            // 1; the nullable result never carries null here.
            return dobjExcelCreate.SHEET_BUNKATSU_KBN != 0 && uchiwakeInf.UCHIWAKE_KAISO_NO == 1;
        }

        #endregion

        #region データ取得

        /// <summary>
        /// 明細詳細を表示順に並べる（社内管理帳票のみ）
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiDetailRet> getMeisaiDetailOrderdByDispNo(IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail)
        {
            // Outside internal-control reports, the details come back unchanged and in their
            // incoming order.
            if (this.dobjExcelCreate.SHANAI_KANRI_CHOHYO_FLG)
            {
                // The inner join drops details whose MOTO_TEI_KBN has no print setting, and
                // repeats a detail once per matching setting; ToArray fixes the sorted result, so
                // later enumerations do not re-run the join.
                meisaiDetail = (from detail in meisaiDetail
                                join printSeteiDetail in dobjExcelCreate.printSeteiDetail
                                  on detail.MOTO_TEI_KBN equals printSeteiDetail.MOTO_TEI_KBN
                                orderby printSeteiDetail.DISP_NO
                                select detail).ToArray();
            }
            return meisaiDetail;
        }

        /// <summary>
        /// 明細のグループシミュレーション情報
        /// </summary>
        private IEnumerable<UdtGroupSimulation> getUchiwakeGroupSimuData(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf)
        {
            // Keeps the group simulations whose MEISAI_NO appears among the given meisai, in
            // listBuKenGrpSimulation order; ToList takes the result at call time.
            return listBuKenGrpSimulation.Where(g => meisaiInf.Any(m => m.MEISAI_NO == g.MEISAI_NO)).ToList();
        }

        /// <summary>
        /// 明細の備考（摘要欄一行目以降）
        /// </summary>
        private IEnumerable<DObjMitsumorishoTanitsuData> getMeisaiBiko(UdtDatateikyoMeisaiInfRet meisaiInf, UdtDatateikyoMeisaiDetailRet meisaiDetail,
            IEnumerable<UdtDatateikyoKohiDetailRet> kohiInf, IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> keihiInf, int kagamiExecFlg, string excelSheetName)
        {
            // Windows line breaks become "\n" before splitting, so "A\r\nB" gives two lines, "A"
            // and "B"; a null remark still yields one empty line.
            string biko = (meisaiDetail.MEISAI_BIKO ?? string.Empty).Replace("\r\n", "\n");
            return biko.Split('\n').Select(x => new DObjMitsumorishoTanitsuData { mojiData = x, mojiEdit = x }).ToList();
        }

        /// <summary>
        /// 第１・第２階層の工種名（内訳名）
        /// </summary>
        private string get1st2ndKaisoKosyuNm(UdtDatateikyoMeisaiInfRet meisaiInf, long uchiwakeNo, int kaisoKbn)
        {
            // An uchiwake number with no match gives an empty name instead of null.
            var uchiwakeInf = H000_FileExportCommon.GetUchiwakeNoInfData(datateikyoRet.UchiwakeInfRetList, uchiwakeNo);
            return uchiwakeInf?.UCHIWAKE_NM ?? string.Empty;
        }

        /// <summary>
        /// ページ記号（印字ページ番号）
        /// </summary>
        private string getPageKigo(int? detailKbn, string detailWord, UdtDatateikyoUchiwakeInfRet uchiwakeInf, UdtDatateikyoUchiwakeDetailRet uchiwakeDetail,
            UdtDatateikyoMeisaiDetailRet meisaiDetail, int syoriKbn, ref bool kasenFlg, ref string koshuNm)
        {
            // kasenFlg is always reset to false. The text is detailWord followed by the current
            // PrintPage, so "P" with page 12 gives "P12", and a null word gives "12".
            kasenFlg = false;
            return (detailWord ?? string.Empty) + mitsumoriPageInf.PrintPage.ToString();
        }

        /// <summary>
        /// 数値を印字文字列にする（マイナス表示区分 0：-、それ以外：△）
        /// </summary>
        private string convertDecimalItemMoji(decimal value, int mainasuHyojiKbn, int syosuKeta, bool zeroInjiFlg)
        {
            // Zero prints as an empty string unless zeroInjiFlg is set.
            if (value == 0 && !zeroInjiFlg)
            {
                return string.Empty;
            }
            // The sign is removed before formatting and added back afterwards: -1234.5 with one
            // decimal place gives "△1,234.5" with kbn 1 and "-1,234.5" with kbn 0. Separators
            // follow the current culture.
            string moji = Math.Abs(value).ToString("#,##0" + (syosuKeta > 0 ? "." + new string('0', syosuKeta) : string.Empty));
            if (value < 0)
            {
                moji = (mainasuHyojiKbn == 0 ? "-" : "△") + moji;
            }
            return moji;
        }

        #endregion

        #region 行データ作成

        /// <summary>
        /// 明細行の作成
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu createMitsumorishoExcelMeisai(UdtDatateikyoMeisaiInfRet meisaiInf, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyo, UdtDatateikyoMeisaiDetailRet meisaiDetailKbnMin,
            UdtDatateikyoMeisaiInfRet meisaiInfB, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailB,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyoB, UdtDatateikyoMeisaiDetailRet meisaiDetailBKbnMin,
            List<DObjMitsumorishoDaikaNo> daikaNo, List<DObjMitsumorishoBeshiNo> beshiNo,
            int kagamiExecFlg, bool composeFlag, int? injiIshikiKbn, int offsetGyo, bool hyoteiKingakuFlg)
        {
            // Each row starts as a new record, prepared by excelWkRetsuSet before any list is
            // filled.
            var wk = new DObjMitsumorishoExcelWkRetsu();
            excelWkRetsuSet(wk);

            // 名称（部位＋名称）
            var nm = reviseNmList(getBuiNm(meisaiInf, meisaiInfB, composeFlag, offsetGyo),
                getMeisaiNm(meisaiInf, meisaiInfB, meisaiDetailKbnMin, meisaiDetailBKbnMin, composeFlag, injiIshikiKbn, offsetGyo));
            // The D and E lists are filled in step, so index i refers to the same printed line in
            // both.
            wk.nmD.AddRange(nm.mojiData);
            wk.nmE.AddRange(nm.mojiEdit);

            // 摘要
            var tekiyo = getMeisaikeTekiyo(meisaiTekiyo, meisaiTekiyoB, composeFlag, offsetGyo, wk);
            // meisaiDetailKbnMin is dereferenced here and below, so callers must pass a detail.
            tekiyo = reviseTekiyoList(tekiyo, meisaiDetailKbnMin.TEKIYO_KAISHI_KBN, 0);
            wk.tekiyouD.AddRange(tekiyo.mojiData);
            wk.tekiyouE.AddRange(tekiyo.mojiEdit);

            // 記号
            var kigo = reviseRow(new DObjMitsumorishoTanitsuData { mojiData = meisaiDetailKbnMin.KIGO_NM, mojiEdit = meisaiDetailKbnMin.KIGO_NM }, 0);
            wk.kigoD.AddRange(kigo.mojiData);
            wk.kigoE.AddRange(kigo.mojiEdit);

            // 元定区分ごとの数量・単位・単価・金額・備考
            int rowCount = wk.nmD.Count();
            foreach (var detail in meisaiDetail)
            {
                // A null MOTO_TEI_KBN counts as 0, and only the first detail for each kbn is used.
                // Later details with the same kbn are skipped, which also keeps the Dictionary.Add
                // calls below from throwing on duplicate keys.
                int kbn = detail.MOTO_TEI_KBN ?? 0;
                if (wk.suD.ContainsKey(kbn))
                {
                    continue;
                }
                var su = reviseRow(getMeisaiSu(detail), rowCount);
                wk.suD.Add(kbn, su.su);
                wk.suS.Add(kbn, su.mojiEdit);
                var tani = reviseRow(getMeisaiTani(detail, meisaiDetailB), rowCount);
                wk.taniD.Add(kbn, tani.mojiData);
                wk.taniE.Add(kbn, tani.mojiEdit);
                var tanka = reviseRow(getMeisaiTanka(detail, meisaiInf), rowCount);
                wk.tankaD.Add(kbn, tanka.su);
                wk.tankaS.Add(kbn, tanka.mojiEdit);
                // Whether zero amounts print follows MEI_ZERO_INJI_FLG.
                var kin = reviseRow(getMeisaiKg(detail, meisaiInf, injiIshikiKbn, dobjExcelCreate.MEI_ZERO_INJI_FLG), rowCount);
                wk.kinD.Add(kbn, kin.su);
                wk.kinS.Add(kbn, kin.mojiEdit);
                // The remark lines for this kbn come from getMeisaiBiko, one list entry per line.
                var biko = getMeisaiBiko(meisaiInf, detail, null, null, kagamiExecFlg, string.Empty).ToList();
                wk.bikoS.Add(kbn, biko.Select(x => x.mojiData).ToList());
                wk.bikoE.Add(kbn, biko.Select(x => x.mojiEdit).ToList());
            }

            // The row height is the larger of the name and summary line counts, so 2 name lines
            // and 3 summary lines give 3. This call passes 0 where the uchiwake row passes 1, the
            // discount row 2 and the total row 3.
            wk = setExcelWkRetsu(wk, 0, Math.Max(wk.nmD.Count(), wk.tekiyouD.Count()), 0, false, false, false, meisaiInf.PRT_KINTOWARI_KBN);
            // Sheet name and parent uchiwake are taken from the current record, so the row goes to
            // the sheet being written.
            wk.createSeetName = mitsumorishoExcelWkRetsu.createSeetName;
            wk.uchiwakeNo = meisaiInf.UCHIWAKE_NO;
            wk.meisaiNo = meisaiInf.MEISAI_NO;
            wk.oyauchiwakeNo = mitsumorishoExcelWkRetsu.oyauchiwakeNo;
            return wk;
        }

        /// <summary>
        /// 内訳行の作成
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu createMitsumorishoExcelUchiwake(UdtDatateikyoUchiwakeInfRet uchiwakeInf,
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetail, IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyo,
            UdtDatateikyoUchiwakeDetailRet uchiwakeDetailKbnMin, UdtDatateikyoUchiwakeInfRet uchiwakeInfB,
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailB, UdtDatateikyoUchiwakeDetailRet uchiwakeDetailBKbnMin,
            UdtDatateikyoUchiwakeInfRet oyaUchiwakeInf, IEnumerable<UdtDatateikyoUchiwakeDetailRet> oyaUchiwakeDetail,
            UdtDatateikyoUchiwakeDetailRet oyaUchiwakeDetailKbnMin, int syoriKbn)
        {
            var wk = new DObjMitsumorishoExcelWkRetsu();
            excelWkRetsuSet(wk);

            var nm = reviseRow(getUchiwakeNm(uchiwakeInf, uchiwakeDetailKbnMin), 0);
            wk.nmD.AddRange(nm.mojiData);
            wk.nmE.AddRange(nm.mojiEdit);

            var tekiyo = reviseTekiyoList(getUchiwakeTekiyo(uchiwakeInf, uchiwakeTekiyo), uchiwakeDetailKbnMin.TEKIYO_KAISHI_KBN, 0);
            wk.tekiyouD.AddRange(tekiyo.mojiData);
            wk.tekiyouE.AddRange(tekiyo.mojiEdit);

            var kigo = reviseRow(getUchiwakeKigo(uchiwakeInf, uchiwakeDetailKbnMin), 0);
            wk.kigoD.AddRange(kigo.mojiData);
            wk.kigoE.AddRange(kigo.mojiEdit);

            int rowCount = wk.nmD.Count();
            // The same rule applies as for meisai rows: one detail per kbn, with null counting as
            // 0.
            foreach (var detail in uchiwakeDetail)
            {
                int kbn = detail.MOTO_TEI_KBN ?? 0;
                if (wk.suD.ContainsKey(kbn))
                {
                    continue;
                }
                var su = reviseRow(getUchiwakeSuryo(detail, syoriKbn), rowCount);
                wk.suD.Add(kbn, su.su);
                wk.suS.Add(kbn, su.mojiEdit);
                var tani = reviseRow(new DObjMitsumorishoTanitsuData { mojiData = detail.TANI_NM, mojiEdit = detail.TANI_NM }, rowCount);
                wk.taniD.Add(kbn, tani.mojiData);
                wk.taniE.Add(kbn, tani.mojiEdit);
                // Unit price and amount go through addAmountRow, and whether zeros print follows
                // UCHI_ZERO_INJI_FLG.
                addAmountRow(wk.tankaD, wk.tankaS, kbn, detail.UCHIWAKE_TN, rowCount, dobjExcelCreate.UCHI_ZERO_INJI_FLG);
                addAmountRow(wk.kinD, wk.kinS, kbn, detail.UCHIWAKE_KG, rowCount, dobjExcelCreate.UCHI_ZERO_INJI_FLG);
                // Remarks are split on line breaks directly, and the same list instance is stored
                // in both bikoS and bikoE.
                var biko = (detail.UCHIWAKE_BIKO ?? string.Empty).Replace("\r\n", "\n").Split('\n').ToList();
                wk.bikoS.Add(kbn, biko);
                wk.bikoE.Add(kbn, biko);
            }

            // The value 1 marks this as uchiwake data; the height is again the larger of the name
            // and summary line counts.
            wk = setExcelWkRetsu(wk, 0, Math.Max(wk.nmD.Count(), wk.tekiyouD.Count()), 1, false, false, false, uchiwakeInf.PRT_KINTOWARI_KBN);
            wk.createSeetName = mitsumorishoExcelWkRetsu.createSeetName;
            wk.uchiwakeNo = uchiwakeInf.UCHIWAKE_NO;
            // Without a parent, the parent number stays null.
            wk.oyauchiwakeNo = oyaUchiwakeInf?.UCHIWAKE_NO;
            return wk;
        }

        /// <summary>
        /// 金額欄（単価・金額）を１件追加する
        /// </summary>
        private void addAmountRow(Dictionary<int, List<decimal?>> data, Dictionary<int, List<string>> moji, int kbn, decimal? value, int rowCount, bool zeroInjiFlg)
        {
            // A null value prints as empty text but keeps null as its number. A null
            // MAINASU_HYOJI_KBN counts as 0, so negatives use "-", and no decimal places are
            // shown.
            string edit = value.HasValue ? convertDecimalItemMoji(value.Value, dobjExcelCreate.MAINASU_HYOJI_KBN ?? 0, 0, zeroInjiFlg) : string.Empty;
            var row = reviseRow(new DObjMitsumorishoTanitsuData { su = value, mojiData = edit, mojiEdit = edit }, rowCount);
            // Add throws if the kbn is already present, so callers must pass each kbn once.
            data.Add(kbn, row.su);
            moji.Add(kbn, row.mojiEdit);
        }

        /// <summary>
        /// 値引・計行の作成（金額欄のみ）
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu createTotalRow(string name, Dictionary<int, decimal?> kingaku, int meisaiDataKbn, long? uchiwakeNo, long? oyauchiwakeNo)
        {
            var wk = new DObjMitsumorishoExcelWkRetsu();
            excelWkRetsuSet(wk);
            var nm = reviseRow(new DObjMitsumorishoTanitsuData { mojiData = name, mojiEdit = name }, 0);
            wk.nmD.AddRange(nm.mojiData);
            wk.nmE.AddRange(nm.mojiEdit);
            // Only the name and amount columns are filled; zero totals still print as "0", because
            // zeroInjiFlg is passed as true.
            foreach (var kin in kingaku)
            {
                addAmountRow(wk.kinD, wk.kinS, kin.Key, kin.Value, wk.nmD.Count(), true);
            }
            // The height is the name line count.
            wk = setExcelWkRetsu(wk, 0, wk.nmD.Count(), meisaiDataKbn, false, false, false, null);
            wk.createSeetName = mitsumorishoExcelWkRetsu.createSeetName;
            wk.uchiwakeNo = uchiwakeNo;
            wk.oyauchiwakeNo = oyauchiwakeNo;
            return wk;
        }

        /// <summary>値引の合計（元定区分ごと）</summary>
        private static Dictionary<int, decimal?> sumByKbn<T>(IEnumerable<T> details, Func<T, int?> kbn, Func<T, decimal?> value)
        {
            // Null details give an empty map, and a null kbn or a null value counts as 0: (kbn 1,
            // 100), (kbn 1, null) and (kbn 2, 50) give {1: 100, 2: 50}.
            return (details ?? Enumerable.Empty<T>()).GroupBy(x => kbn(x) ?? 0).ToDictionary(g => g.Key, g => (decimal?)g.Sum(x => value(x) ?? 0));
        }

        /// <summary>金額欄の１行目の値を元定区分ごとに足し合わせる</summary>
        private static Dictionary<int, decimal?> addKingaku(Dictionary<int, decimal?> kingaku, Dictionary<int, List<decimal?>> nebiki)
        {
            // The input map is copied, so the caller's dictionary is left unchanged.
            var result = new Dictionary<int, decimal?>(kingaku);
            if (nebiki != null)
            {
                foreach (var n in nebiki)
                {
                    // For each discount column, the first non-null line is subtracted from that
                    // kbn's total, with a missing total counting as 0: totals {1: 1000} and
                    // discounts {1: [null, 200], 2: [50]} give {1: 800, 2: -50}.
                    decimal? v = n.Value.FirstOrDefault(x => x.HasValue);
                    result[n.Key] = (result.ContainsKey(n.Key) ? result[n.Key] ?? 0 : 0) - (v ?? 0);
                }
            }
            return result;
        }

        /// <summary>
        /// 大内訳の値引行
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu editOUchiwakeNebiki()
        {
            // Discounts are summed over the details of all top-level uchiwake, and 2 marks the row
            // as a discount row.
            var oUchiwake = H000_FileExportCommon.GetOoUchiwakeInf(datateikyoRet.UchiwakeInfRetList);
            var details = oUchiwake.SelectMany(x => H000_FileExportCommon.GetUchiwakeNoDetail(datateikyoRet.UchiwakeDetailRetList, x));
            return createTotalRow(NEBIKI, sumByKbn(details, x => x.MOTO_TEI_KBN, x => x.NEBIKI_KG), 2, null, null);
        }

        /// <summary>
        /// 大内訳の合計行
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu editOUchiwakeKei(Dictionary<int, List<decimal?>> nebiki)
        {
            var oUchiwake = H000_FileExportCommon.GetOoUchiwakeInf(datateikyoRet.UchiwakeInfRetList);
            var details = oUchiwake.SelectMany(x => H000_FileExportCommon.GetUchiwakeNoDetail(datateikyoRet.UchiwakeDetailRetList, x));
            // Totals subtract the discount lines passed in, and 3 marks the row as a total row.
            return createTotalRow(KETUGOU_GOUKEI.Trim(), addKingaku(sumByKbn(details, x => x.MOTO_TEI_KBN, x => x.UCHIWAKE_KG), nebiki), 3, null, null);
        }

        /// <summary>
        /// 内訳の値引行
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu editUchiwakeMeisaiNebiki(UdtDatateikyoUchiwakeInfRet oyaUchiwakeInf, IEnumerable<UdtDatateikyoUchiwakeDetailRet> oyaUchiwakeDetail)
        {
            // Both the uchiwake number and the parent number are set to the parent's own number.
            return createTotalRow(NEBIKI, sumByKbn(oyaUchiwakeDetail, x => x.MOTO_TEI_KBN, x => x.NEBIKI_KG), 2,
                oyaUchiwakeInf.UCHIWAKE_NO, oyaUchiwakeInf.UCHIWAKE_NO);
        }

        /// <summary>
        /// 内訳の計行
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu editUchiwakeMeisaiKei(UdtDatateikyoUchiwakeInfRet oyaUchiwakeInf, IEnumerable<UdtDatateikyoUchiwakeDetailRet> oyaUchiwakeDetail,
            UdtDatateikyoUchiwakeDetailRet oyaUchiwakeDetailKbnMin, int syoriKbn, Dictionary<int, List<decimal?>> nebiki)
        {
            // An empty KEI_NM falls back to KETUGOU_KEI with surrounding spaces trimmed.
            string nm = string.IsNullOrEmpty(oyaUchiwakeInf.KEI_NM) ? KETUGOU_KEI.Trim() : oyaUchiwakeInf.KEI_NM;
            return createTotalRow(nm, addKingaku(sumByKbn(oyaUchiwakeDetail, x => x.MOTO_TEI_KBN, x => x.UCHIWAKE_KG), nebiki), 3,
                oyaUchiwakeInf.UCHIWAKE_NO, oyaUchiwakeInf.UCHIWAKE_NO);
        }

        /// <summary>
        /// 階層明細の値引行
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu editKaiMeisaiNebiki(UdtDatateikyoMeisaiInfRet oyaMeisaiInf, IEnumerable<UdtDatateikyoMeisaiDetailRet> oyaMeisaiDetail)
        {
            // The parent number comes from the current record rather than from the meisai.
            var wk = createTotalRow(NEBIKI, sumByKbn(oyaMeisaiDetail, x => x.MOTO_TEI_KBN, x => x.NEBIKI_KG), 2,
                oyaMeisaiInf.UCHIWAKE_NO, mitsumorishoExcelWkRetsu.oyauchiwakeNo);
            wk.meisaiNo = oyaMeisaiInf.MEISAI_NO;
            return wk;
        }

        /// <summary>
        /// 大内訳の明細タイトル行（内訳名を名称欄に設定）
        /// </summary>
        private void editOUchiwakeMeisaiTitle(UdtDatateikyoUchiwakeDetailRet uchiwakeDetail)
        {
            // Changes the current record in place instead of building a new one.
            var rec = mitsumorishoExcelWkRetsu;
            var nm = reviseRow(new DObjMitsumorishoTanitsuData { mojiData = uchiwakeDetail.UCHIWAKE_NM, mojiEdit = uchiwakeDetail.UCHIWAKE_NM }, 0);
            // While hyoshiExecFlg is set, the name is not added, and the title height comes only
            // from lines already present.
            if (!hyoshiExecFlg)
            {
                rec.nmD.AddRange(nm.mojiData);
                rec.nmE.AddRange(nm.mojiEdit);
            }
            // The value 4 marks the uchiwake title.
            setExcelWkRetsu(rec, 0, rec.nmE.Count(), 4, true, true, false, null);
        }

        /// <summary>
        /// 階層明細のタイトル行
        /// </summary>
        private DObjMitsumorishoExcelWkRetsu editKaiMeisaiTitle(UdtDatateikyoMeisaiInfRet oyaMeisaiInf, UdtDatateikyoMeisaiDetailRet oyaMeisaiDetailKbnMin,
            List<DObjMitsumorishoDaikaNo> daikaNo, List<DObjMitsumorishoBeshiNo> oyaBesiNo)
        {
            var rec = mitsumorishoExcelWkRetsu;
            string name = oyaMeisaiDetailKbnMin.MEISAI_NM;
            var nm = reviseRow(new DObjMitsumorishoTanitsuData { mojiData = name, mojiEdit = name }, 0);
            var kigo = reviseRow(new DObjMitsumorishoTanitsuData { mojiData = oyaMeisaiDetailKbnMin.KIGO_NM, mojiEdit = oyaMeisaiDetailKbnMin.KIGO_NM }, 0);
            if (!hyoshiExecFlg)
            {
                rec.nmD.AddRange(nm.mojiData);
                rec.nmE.AddRange(nm.mojiEdit);
                rec.kigoD.AddRange(kigo.mojiData);
                rec.kigoE.AddRange(kigo.mojiEdit);
            }
            // With MEI_TITLE_JIGYOKUHAKU_FLG on, a blank name line follows the title, which raises
            // its height by one.
            if (dobjExcelCreate.MEI_TITLE_JIGYOKUHAKU_FLG && !hyoshiExecFlg) setNextRowSpace(rec);
            // The value 5 marks the meisai title.
            rec = setExcelWkRetsu(rec, 0, rec.nmE.Count(), 5, true, true, false, oyaMeisaiInf.PRT_KINTOWARI_KBN);
            rec.uchiwakeNo = oyaMeisaiInf.UCHIWAKE_NO;
            rec.meisaiNo = oyaMeisaiInf.MEISAI_NO;
            return rec;
        }

        /// <summary>
        /// タイトルの次に空白行を１行入れる
        /// </summary>
        private void setNextRowSpace(DObjMitsumorishoExcelWkRetsu rec)
        {
            // Only the name lists grow, and the title height passed to setExcelWkRetsu is taken
            // from nmE.Count.
            rec.nmD.Add(string.Empty);
            rec.nmE.Add(string.Empty);
        }

        /// <summary>
        /// グループ情報行の追加
        /// </summary>
        private void dspAddGroupInfo(UdtDatateikyoMeisaiInfRet meisaiInf, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyo, UdtDatateikyoMeisaiDetailRet meisaiDetailKbnMin,
            UdtDatateikyoMeisaiInfRet meisaiInfB, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailB,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTekiyoB, UdtDatateikyoMeisaiDetailRet meisaiDetailBKbnMin,
            List<DObjMitsumorishoDaikaNo> daikaNo, List<DObjMitsumorishoBeshiNo> beshiNo,
            int kagamiExecFlg, bool composeFlag, int? injiIshikiKbn, int indentCount, int syoriKbn, int meisaiSyoriKbn,
            IEnumerable<UdtGroupSimulation> groupSimData)
        {
            // A meisai with no group entry adds no row.
            var group = groupSimData?.FirstOrDefault(x => x.MEISAI_NO == meisaiInf.MEISAI_NO);
            if (group == null)
            {
                return;
            }
            // Upper and lower group names are joined with SPACE and empty ones are left out, so
            // "A" and "" give "A".
            string name = string.Join(SPACE, new[] { group.SHUKEI_GROUP_1_NM_UE, group.SHUKEI_GROUP_1_NM_SHITA }.Where(x => !string.IsNullOrEmpty(x)));
            var wk = createTotalRow(name, new Dictionary<int, decimal?>(), 0, meisaiInf.UCHIWAKE_NO, mitsumorishoExcelWkRetsu.oyauchiwakeNo);
            wk.meisaiNo = meisaiInf.MEISAI_NO;
            // Passing grpCdFlg as true makes exportMeisaiRow write the name in the RETSU_GRPINFO
            // column when that setting is present.
            exportFile(wk, syoriKbn, meisaiSyoriKbn, true);
        }

        #endregion

        #region 下位階層

        /// <summary>
        /// 内訳の下位階層（子内訳、明細）を出力する
        /// </summary>
        private void extractUchiwakeJikaiso(IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInf1Kaiso, List<DObjMitsumorishoDaikaNo> daikaNo)
        {
            // The list is copied first, and printEnd is checked on every pass, so output stops
            // between uchiwake.
            foreach (var uchiwakeInf in uchiwakeInf1Kaiso.ToList())
            {
                if (printEnd)
                {
                    return;
                }
                var detail = getUchiwakeDetailOrderdByDispNo(H000_FileExportCommon.GetUchiwakeNoDetail(datateikyoRet.UchiwakeDetailRetList, uchiwakeInf));
                // The detail with the smallest MOTO_TEI_KBN serves as the base; it is null when
                // there are no details.
                var detailKbnMin = detail.OrderBy(x => x.MOTO_TEI_KBN).FirstOrDefault();
                var children = H000_FileExportCommon.GetOyaUchiwakeNoInf(datateikyoRet.UchiwakeInfRetList, uchiwakeInf, true);
                // Child uchiwake are written before this uchiwake's own meisai.
                if (children.Count() > 0)
                {
                    editUchiwakeExcelOut(children, uchiwakeInf, detail, detailKbnMin, daikaNo, 1);
                }
                var meisai = H000_FileExportCommon.GetUchiwakeNoMeisai1Kaiso(shukeiMeisaiInf, uchiwakeInf);
                // Meisai are written only when a base detail exists, so an uchiwake without
                // details never prints meisai.
                if (meisai.Count() > 0 && detailKbnMin != null)
                {
                    editMeisaiExcel(meisai, uchiwakeInf, detail, detailKbnMin, null, null, null, daikaNo, new List<DObjMitsumorishoBeshiNo>(), 2, 0, 0);
                }
            }
        }

        /// <summary>
        /// 明細の下位階層で別紙に出すものを出力する
        /// </summary>
        private void extractMeisaiJikaiso(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf1Kaiso, UdtDatateikyoUchiwakeInfRet oyaUchiwakeInf,
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> oyaUchiwakeDetail, UdtDatateikyoUchiwakeDetailRet oyaUchiwakeDetailKbnMin,
            List<DObjMitsumorishoDaikaNo> daikaNo, List<DObjMitsumorishoBeshiNo> beshiNo)
        {
            // Each entry is removed from the caller's beshiNo before its sheet is written, so a
            // stop through printEnd leaves the rest in the list.
            foreach (var beshi in beshiNo.ToList())
            {
                if (printEnd)
                {
                    return;
                }
                beshiNo.Remove(beshi);
                editBeshiSheet(beshi, BESI);
            }
        }

        /// <summary>
        /// 別紙の出力
        /// </summary>
        private void editBeshi()
        {
            // The list is copied and cleared first, so entries added while these sheets are
            // written stay for a later call.
            var list = meisaiBesshiList.ToList();
            meisaiBesshiList.Clear();
            foreach (var beshi in list)
            {
                editBeshiSheet(beshi, BESI);
            }
        }

        /// <summary>
        /// 代価の出力（１件ずつ）
        /// </summary>
        private void editDaika()
        {
            // Takes one entry per call; an empty daikaNoList makes First throw, so callers must
            // check for entries first.
            var daika = daikaNoList.First();
            daikaNoList.RemoveAt(0);
            editBeshiSheet(daika, DAIKA);
        }

        /// <summary>
        /// 別紙・代価のシートに親明細の下位明細を出力する
        /// </summary>
        private void editBeshiSheet(DObjMitsumorishoBeshiNo beshi, string sheetKind)
        {
            // besshiNo is 1-based: number 3 reads beshiOyaNoList[2], and numbers outside the list
            // write nothing.
            int index = beshi.besshiNo - 1;
            if (index < 0 || index >= beshiOyaNoList.Count)
            {
                return;
            }
            var oyaMeisaiInf = H000_FileExportCommon.GetMeisaiNoInfData(shukeiMeisaiInf, beshiOyaNoList[index]);
            if (oyaMeisaiInf == null)
            {
                return;
            }
            var oyaMeisaiDetail = H000_FileExportCommon.GetMeisaiNoDetail(shukeiMeisaiDetail, oyaMeisaiInf);
            var oyaMeisaiDetailKbnMin = oyaMeisaiDetail.OrderBy(x => x.MOTO_TEI_KBN).FirstOrDefault();
            var uchiwakeInf = H000_FileExportCommon.GetUchiwakeNoInfData(datateikyoRet.UchiwakeInfRetList, oyaMeisaiInf.UCHIWAKE_NO);
            var children = H000_FileExportCommon.GetOyaMeisaiNoInf(shukeiMeisaiInf, oyaMeisaiInf, true);
            // No sheet is started when the uchiwake, a base detail or any child meisai is missing.
            if (uchiwakeInf == null || oyaMeisaiDetailKbnMin == null || children.Count() == 0)
            {
                return;
            }
            var uchiwakeDetail = H000_FileExportCommon.GetUchiwakeNoDetail(datateikyoRet.UchiwakeDetailRetList, uchiwakeInf);
            // kaiSheetReqFlg and a sheet name made of sheetKind and the number are set before
            // editMeisaiExcel writes the children.
            kaiSheetReqFlg = true;
            mitsumorishoExcelWkRetsu.createSeetName = sheetKind + beshi.besshiNo;
            editMeisaiExcel(children, uchiwakeInf, uchiwakeDetail, uchiwakeDetail.OrderBy(x => x.MOTO_TEI_KBN).FirstOrDefault(),
                oyaMeisaiInf, oyaMeisaiDetail, oyaMeisaiDetailKbnMin, new List<DObjMitsumorishoDaikaNo>(), new List<DObjMitsumorishoBeshiNo>(), 3, 0, 0);
        }

        #endregion

        #region シート・ページ・行の出力

        /// <summary>
        /// 行データを出力する（改ページ判定の後、行を書き込む）
        /// </summary>
        private void exportFile(DObjMitsumorishoExcelWkRetsu excelWkRetsu, int syoriKbn = 0, int meisaiSyoriKbn = 0, bool grpCdFlg = false)
        {
            // After printEnd is set, no row is written.
            if (printEnd)
            {
                return;
            }
            // feedPage may return a different record, and that record is the one written.
            excelWkRetsu = feedPage(excelWkRetsu);
            exportExcel(excelWkRetsu, meisaiSyoriKbn, grpCdFlg);
        }

        /// <summary>
        /// テンプレートシートを複写して新しいシートを作る
        /// </summary>
        private void createSheet(string sheetName)
        {
            // An empty name falls back to the template sheet's name. Characters that Excel forbids
            // in sheet names are removed, and the name is cut to Excel's 31-character limit.
            string name = string.IsNullOrEmpty(sheetName) ? dobjExcelCreate.TemplateSheet : sheetName;
            foreach (char c in new[] { '[', ']', ':', '*', '?', '/', '\\', '\r', '\n' })
            {
                name = name.Replace(c.ToString(), string.Empty);
            }
            name = name.Length > 31 ? name.Substring(0, 31) : name;
            string unique = name;
            // A taken name gets "(2)", "(3)" and so on, with the base shortened to stay within 31
            // characters: if "Sheet" exists the result is "Sheet(2)", and a taken 31-character
            // name becomes its first 28 characters plus "(2)".
            for (int i = 2; excelCreator.SheetNames().Contains(unique); i++)
            {
                string suffix = "(" + i + ")";
                unique = (name.Length + suffix.Length > 31 ? name.Substring(0, 31 - suffix.Length) : name) + suffix;
            }
            // The template is copied to the end and selected, and only the sheet-level counters
            // restart at 0; BookPage and PrintPage keep counting across sheets.
            excelCreator.CopySheet(excelCreator.SheetNo2(dobjExcelCreate.TemplateSheet), excelCreator.SheetCount, unique);
            excelCreator.SheetNo = excelCreator.SheetCount - 1;
            plusSheetCnt++;
            mitsumoriPageInf.CurrentSheet = unique;
            mitsumoriPageInf.CreatedPage = 0;
            mitsumoriPageInf.SheetPage = 0;
            mitsumoriPageInf.CurrentRow = 0;
        }

        /// <summary>
        /// ページを作成する（シート末尾の原紙ページを複写して前に挿入する）
        /// </summary>
        private void createPage(int pageCount, int kinCount, int? uchiwakeNo, int? oyauchiwakeNo)
        {
            // A missing PAGE_SOGYO_SU counts as 0; in that case only the counters move.
            int pageRows = dobjExcelCreate.PAGE_SOGYO_SU ?? 0;
            for (int i = 0; i < pageCount; i++)
            {
                // The first page of a sheet uses the template rows already there. Each later page
                // copies the pageRows rows starting at top and inserts the copy at top, pushing
                // those rows down. On the kagami sheet the first page is KAGAMI1_SOUGYOUSU rows
                // tall, so with 40-row pages, a 30-row first page and CreatedPage 2, top is 30 +
                // 40 = 70; on other sheets it is 40 × 2 = 80.
                if (mitsumoriPageInf.CreatedPage > 0 && pageRows > 0)
                {
                    int top = excelCreator.SheetName == kagamiSheetName
                        ? (KAGAMI1_SOUGYOUSU[dobjExcelCreate.TEMPLATE_KBN ?? 0] ?? 0) + pageRows * (mitsumoriPageInf.CreatedPage - 1)
                        : pageRows * mitsumoriPageInf.CreatedPage;
                    excelCreator.Pos(0, top, Math.Max(excelCreator.GetMaxArea().X, 0), top + pageRows - 1).Copy();
                    excelCreator.RowInsertCopied(top);
                }
                // Every counter advances by one per page, including CreatedPage for a first page
                // that copies nothing.
                mitsumoriPageInf.CreatedPage++;
                mitsumoriPageInf.SheetPage++;
                mitsumoriPageInf.BookPage++;
                mitsumoriPageInf.CurrentPage++;
                mitsumoriPageInf.PrintPage++;
            }
        }

        /// <summary>
        /// 明細行を書き込む
        /// </summary>
        private void exportMeisaiRow(DObjMitsumorishoExcelWkRetsu excelWkRetsu, int shoriMeisaiKbn, bool grpCdFlg)
        {
            // getOutRowNo gives a sheet row for each line; a negative entry means that line is not
            // written.
            List<int> outRow = getOutRowNo(excelWkRetsu);
            // The name column is RETSU_GRPINFO for group rows when that setting is present,
            // otherwise RETSU_NM; int.Parse throws if the setting is not a number.
            int nmRetsu = int.Parse(grpCdFlg && !string.IsNullOrEmpty(dobjExcelCreate.RETSU_GRPINFO) ? dobjExcelCreate.RETSU_GRPINFO : dobjExcelCreate.RETSU_NM);
            // The columns for each kbn follow the kbn's position in the sorted union of quantity
            // and amount keys, not its value: keys {0, 2} put kbn 0 at offset 0 and kbn 2 at
            // offset 5.
            var kbnList = excelWkRetsu.suD.Keys.Union(excelWkRetsu.kinD.Keys).OrderBy(x => x).ToList();
            for (int i = 0; i < outRow.Count; i++)
            {
                int row = outRow[i];
                if (row < 0)
                {
                    continue;
                }
                writeCell(dobjExcelCreate.RETSU_KIGO, 0, row, excelWkRetsu.kigoE, i);
                writeCell(nmRetsu.ToString(), 0, row, excelWkRetsu.nmE, i);
                writeCell(dobjExcelCreate.RETSU_TEKIYO, 0, row, excelWkRetsu.tekiyouE, i);
                for (int j = 0; j < kbnList.Count; j++)
                {
                    int kbn = kbnList[j];
                    int offset = j * 5;
                    // A kbn missing from one dictionary passes null, so that cell stays unwritten.
                    writeCell(dobjExcelCreate.RETSU_SU, offset, row, excelWkRetsu.suS.ContainsKey(kbn) ? excelWkRetsu.suS[kbn] : null, i);
                    writeCell(dobjExcelCreate.RETSU_TANI, offset, row, excelWkRetsu.taniE.ContainsKey(kbn) ? excelWkRetsu.taniE[kbn] : null, i);
                    writeCell(dobjExcelCreate.RETSU_TANKA, offset, row, excelWkRetsu.tankaS.ContainsKey(kbn) ? excelWkRetsu.tankaS[kbn] : null, i);
                    writeCell(dobjExcelCreate.RETSU_GAKU, offset, row, excelWkRetsu.kinS.ContainsKey(kbn) ? excelWkRetsu.kinS[kbn] : null, i);
                    writeCell(dobjExcelCreate.RETSU_BIKO, offset, row, excelWkRetsu.bikoE.ContainsKey(kbn) ? excelWkRetsu.bikoE[kbn] : null, i);
                }
            }
        }

        /// <summary>
        /// 列番号（文字列）の列に、一覧の index 番目の文字を書き込む
        /// </summary>
        private void writeCell(string retsu, int offset, int row, List<string> values, int index)
        {
            int col;
            // Nothing is written when there is no list, the index is past its end, the text is
            // empty, or the column setting is not a number.
            if (values == null || index >= values.Count || string.IsNullOrEmpty(values[index]) || !int.TryParse(retsu, out col))
            {
                return;
            }
            // The text goes through AddApostropheIfStartsWithEqual before it is written as a
            // string.
            excelCreator.Pos(col + offset, row).Str = AddApostropheIfStartsWithEqual(values[index]);
        }

        #endregion

        #region 書式設定

        /// <summary>罫線区分を罫線スタイルにする（-1・範囲外：なし）</summary>
        private static BorderStyle toBorderStyle(int? lineStyleKbn)
        {
            // The kbn is an index into LINE_STYLES: 0 gives Thin, 4 Thick and 12 SlantDashDot,
            // while null, -1 or 13 give None.
            return lineStyleKbn.HasValue && lineStyleKbn.Value >= 0 && lineStyleKbn.Value < LINE_STYLES.Length
                ? LINE_STYLES[lineStyleKbn.Value] : BorderStyle.None;
        }

        /// <summary>
        /// 範囲に罫線を引く
        /// </summary>
        private void setBorderLine(int? x1, int? y1, int? x2, int? y2, int? lineStyleKbn, BoxType boxType)
        {
            // Any missing coordinate leaves the sheet unchanged; borders are always black.
            if (!x1.HasValue || !y1.HasValue || !x2.HasValue || !y2.HasValue)
            {
                return;
            }
            excelCreator.Pos(x1.Value, y1.Value, x2.Value, y2.Value).Attr.Box(boxType, toBorderStyle(lineStyleKbn), xlColor.Black);
        }

        /// <summary>
        /// 明細範囲の内側の罫線を引く（提供形式では外枠のみ）
        /// </summary>
        private void setInnerBorderLine(int x1, int y1, int x2, int y2, int? lineStyleKbn, BoxType boxType, bool teikyoKeishikiFlg)
        {
            // In teikyo format, the requested box type is replaced by a plain outer box.
            excelCreator.Pos(x1, y1, x2, y2).Attr.Box(teikyoKeishikiFlg ? BoxType.Box : boxType, toBorderStyle(lineStyleKbn), xlColor.Black);
        }

        /// <summary>
        /// 範囲のフォントサイズを設定する（区分はポイント数、未設定・０以下は変更しない）
        /// </summary>
        private void setFont(int? x1, int? y1, int? x2, int? y2, object fontKbn)
        {
            double size;
            // fontKbn is parsed from its text, so "10.5" gives 10.5 points; unreadable text, or a
            // size of 0 or less, changes nothing.
            if (!x1.HasValue || !y1.HasValue || !x2.HasValue || !y2.HasValue || fontKbn == null
                || !double.TryParse(fontKbn.ToString(), out size) || size <= 0)
            {
                return;
            }
            excelCreator.Pos(x1.Value, y1.Value, x2.Value, y2.Value).Attr.FontSize = size;
        }

        /// <summary>
        /// 範囲のフォントに下線を付ける
        /// </summary>
        private void setFontULine(int x1, int y1, int x2, int y2)
        {
            var attr = excelCreator.Pos(x1, y1, x2, y2).Attr;
            // The OR keeps any styles already set, such as bold or italic.
            attr.FontStyle = attr.FontStyle | JalvoRia.ExcelCreator.FontStyle.Underline;
        }

        /// <summary>
        /// 範囲のマイナス表示形式を設定する（区分 0：-、それ以外：△）
        /// </summary>
        private void setMinusFormat(int x1, int y1, int x2, int y2, int mainasuHyojiKbn, int syosuKeta, bool zeroInjiFlg, decimal? value)
        {
            // Produces an Excel positive;negative;zero format: kbn 1 with two decimal places and
            // zeroInjiFlg off gives #,##0.00;"△"#,##0.00;"", so zero shows blank, while
            // zeroInjiFlg on shows zero as 0.
            string number = "#,##0" + (syosuKeta > 0 ? "." + new string('0', syosuKeta) : string.Empty);
            string minus = mainasuHyojiKbn == 0 ? "-" + number : "\"△\"" + number;
            excelCreator.Pos(x1, y1, x2, y2).Attr.Format = number + ";" + minus + (zeroInjiFlg ? ";0" : ";\"\"");
        }

        /// <summary>
        /// 数量欄の小数点位置の区切り線（明細行数分）
        /// </summary>
        private void setDecimalPointLine(int retsu, int kaishiGyo, int vCount, bool SU_ISHO, int hensu = 0)
        {
            // SU_ISHO picks SYOSUTEN_ICHI as the position argument, otherwise
            // SURYO_COMMA_ICHI_100.
            setCommaPointLine(retsu, kaishiGyo, SU_ISHO ? SYOSUTEN_ICHI : SURYO_COMMA_ICHI_100, vCount, SU_ISHO, hensu);
        }

        /// <summary>
        /// 金額・数量欄の桁区切り線（明細行数分、列の右罫線を点線で引く）
        /// </summary>
        private void setCommaPointLine(int retsu, int kaishiGyo, double ichi, int vCount, bool SU_ISHO, int hensu = 0)
        {
            if (vCount <= 0)
            {
                return;
            }
            // A hair-line right border is drawn on column retsu + hensu for vCount rows, so
            // kaishiGyo 10 with vCount 3 covers rows 10 to 12.
            excelCreator.Pos(retsu + hensu, kaishiGyo, retsu + hensu, kaishiGyo + vCount - 1).Attr.Box(BoxType.Right, BorderStyle.Hair, xlColor.Black);
        }

        /// <summary>
        /// 画像を置く（位置は行の先頭からのポイント）
        /// </summary>
        private void setImageObject(int row, decimal pos, byte[] image, int kbn)
        {
            // Null or empty image data places nothing.
            if (image == null || image.Length == 0)
            {
                return;
            }
            // The image is anchored at column 0 of the row, offset by pos; the stream and the
            // decoded image are disposed after AddImage returns.
            using (var stream = new MemoryStream(image))
            using (var picture = Image.FromStream(stream))
            {
                excelCreator.Pos(0, row).Drawing.AddImage(picture, (double)pos, 0, 0, 0, 1, 1);
            }
        }

        /// <summary>
        /// グループコード列を結合する（結合した列数を返す）
        /// </summary>
        private int setGroupCodeSheet(int midashiGyo)
        {
            int retsu;
            // A blank or non-numeric RETSU_GRPCD returns 0 and writes nothing; otherwise
            // GRPCD_RETSU_NM is written as the heading at midashiGyo, and 1 is returned.
            if (string.IsNullOrEmpty(dobjExcelCreate.RETSU_GRPCD) || !int.TryParse(dobjExcelCreate.RETSU_GRPCD, out retsu))
            {
                return 0;
            }
            excelCreator.Pos(retsu, midashiGyo).Str = dobjExcelCreate.GRPCD_RETSU_NM;
            return 1;
        }

        #endregion
    }
}
