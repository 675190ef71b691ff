/*
 * Helpers for the quotation Excel export decide which cover, breakdown and detail rows to skip.
 * They build each breakdown or detail work row and hand it to exportFile, number attachment (別紙)
 * and unit-price (代価) references, and keep the breakdown symbol counter in mitsumoriPageInf.
 * Afterword page references take three steps: addAtogakiInf records the sheet and cell of a
 * breakdown row, addAtogakiPageInf fills the page text into the first matching record, and
 * setAtogakiInf later appends that text into the recorded cells. The remaining methods turn
 * quantities and amounts into padded display strings. All of them read settings from the shared
 * dobjExcelCreate object and update shared fields, so that object must be filled before they run.
 */
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using DObject = K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {

        /// <summary>
        /// 表紙用・内訳用明細コメント出力制御
        /// </summary>
        /// <param name="meisaiInf">処理対象行</param>
        /// <returns>出力可否</returns>
        private bool? judgeMeisaiComent(UdtDatateikyoMeisaiInfRet meisaiInf)
        {
            // 明細属性区分（1:コメント）
            if (dobjExcelCreate.detailComment == false && meisaiInf.MEISAI_ZOKUSEI_KBN == 1)
            {
                // Returns true only for a comment row (MEISAI_ZOKUSEI_KBN 1) while detailComment
                // is off; the return type is nullable, but only true or false is returned.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 表紙用・内訳用明細小計出力制御
        /// </summary>
        /// <param name="meisaiInf">処理対象行</param>
        /// <returns>出力可否</returns>
        private bool? judgeMeisaiSyokei(UdtDatateikyoMeisaiInfRet meisaiInf)
        {
            // 明細属性区分（3:小計）
            if (dobjExcelCreate.meisaiSyokei == false && meisaiInf.MEISAI_ZOKUSEI_KBN == 3)
            {
                // Returns true only for a subtotal row (MEISAI_ZOKUSEI_KBN 3) while meisaiSyokei
                // is off; null is never returned.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 僅少な範囲の出力を行うかの制御
        /// （対象の出力先情報）
        /// </summary>
        /// <param name="syoriKbn">出力先情報 0:表紙 1:内訳 2:明細</param>
        /// <returns></returns>
        private bool judgeKobetsuHani(int syoriKbn)
        {
            // Each output target is checked against its own flag: 0 uses OUCHIWAKE_OUTPUT_FLG, 1
            // UCHIWAKE_OUTPUT_FLG and 2 MEISAI_OUTPUT_FLG. True comes back when that flag is off,
            // and any other syoriKbn falls through to false.
            switch (syoriKbn)
            {
                case 0:
                    if (dobjExcelCreate.OUCHIWAKE_OUTPUT_FLG == false)
                    {
                        return true;
                    }
                    break;

                case 1:
                    if (dobjExcelCreate.UCHIWAKE_OUTPUT_FLG == false)
                    {
                        return true;
                    }
                    break;

                case 2:
                    if (dobjExcelCreate.MEISAI_OUTPUT_FLG == false)
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// 出力先情報が明細の場合の出力不要判定
        /// ①明細金額内訳区分が10～14の場合、明細の出力フラグが無効なら"true"を戻し出力不要とする
        /// ②それ以外の場合、二次・三次明細の出力フラグが無効なら"true"を戻し出力不要とする
        /// </summary>
        /// <param name="meisaiDetail">明細詳細情報</param>
        /// <param name="syoriKbn">出力先情報</param>
        /// <returns>戻り値:出力要不要</returns>
        private bool? judgeKbn2MeisaiKobetsuHani(IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail, int syoriKbn)
        {
            // Only syoriKbn 3 is judged, and every other value returns false. The row with the
            // smallest MOTO_TEI_KBN decides: with rows at MOTO_TEI_KBN 2 and 0, the
            // MEISAI_KIN_UCHI_KBN of the 0 row is used.
            if (syoriKbn == 3)
            {
                var selectDatateikyoMeisaiDetailRet = meisaiDetail.OrderBy(x => x.MOTO_TEI_KBN).FirstOrDefault();
                switch (selectDatateikyoMeisaiDetailRet.MEISAI_KIN_UCHI_KBN)
                {
                    // Kinds 10 to 14 depend on KAIMEISAI_OUTPUT_FLG: when it is set, break leads
                    // to false (output), and when it is clear, true (no output) is returned.
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                        //①
                        if (dobjExcelCreate.KAIMEISAI_OUTPUT_FLG) break;
                        return true;
                    // Every other kind is left out only when NIJISANJMEISAI_OUTPUT_FLG is off.
                    default:
                        //②
                        if (dobjExcelCreate.NIJISANJMEISAI_OUTPUT_FLG == false) return true;
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// 別紙・代価番号設定処理
        /// 出力行に「別紙」「代価」の文字列を追加する
        /// </summary>
        /// <param name="besiKbn">別紙区分</param>
        /// <returns>別紙・代価番号編集済み内訳項目名</returns>
        private string getBesiNo(int besiKbn)
        {
            string BESIDAIKA = string.Empty;

            // Under the DALRIVO option with beshiflg_dalrivo set, the attachment counter and
            // beshiOyaNoList are reset on every call, even for unit-price rows, so every
            // attachment label gets the number 1.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.DALRIVO && beshiflg_dalrivo)
            {
                meisaiBesshiNo.besshiNo = 0;
                this.beshiOyaNoList = new List<long?>();
            }

            switch (besiKbn)
            {
                // 1:別紙
                case 1:
                    // The counters in meisaiBesshiNo persist between calls, so numbering
                    // continues: a counter at 2 becomes 3 and gives BESI followed by "3".
                    meisaiBesshiNo.besshiNo += 1;
                    BESIDAIKA = BESI + meisaiBesshiNo.besshiNo.ToString();
                    break;
                // 2:代価
                case 2:
                    // Unit-price numbers are zero-padded to three digits: a counter at 6 becomes 7
                    // and gives DAIKA + "007". Kinds other than 1 and 2 return an empty string and
                    // leave both counters unchanged.
                    meisaiBesshiNo.daikaNo += 1;
                    BESIDAIKA = DAIKA + string.Format("{0:D3}", meisaiBesshiNo.daikaNo);
                    break;
                default:
                    break;

            }

            return BESIDAIKA;
        }

        /// <summary>
        /// 明細行数の取得制御
        /// </summary>
        /// <returns></returns>
        private int getMeisaiRowCnt()
        {
            // A detail takes two physical rows when TEIKYO_KEISHIKI_FLG is true and one otherwise.
            // setAtogakiInf and editAtogakiInf use this to choose between one cell holding two
            // lines and two separate cells.
            if (dobjExcelCreate.TEIKYO_KEISHIKI_FLG == true)
            {
                return 2;
            }

            return 1;
        }

        /// <summary>
        /// 内訳記号処理の初期化処理（見積書出力ページ情報の初期化）
        /// </summary>
        /// <param name="uchiwakeInf">内訳情報</param>
        private void createUchiwakeKigoInit(UdtDatateikyoUchiwakeInfRet uchiwakeInf)
        {
            // These defaults stay when no matching level or symbol entry is found below: kigoKubun
            // -1 and a reset count of 0.
            mitsumoriPageInf.kigoKubun = -1;   // 見積書出力ページ情報.内訳記号区分
            mitsumoriPageInf.kigoResetCount = 0;    // 見積書出力ページ情報.内訳記号リセット件数
            // 判定条件
            // ・処理中階層情報.物件_NO == 内訳情報.物件_NO
            // ・処理中階層情報.内訳階層_NO == 内訳情報.内訳階層_NO
            // ・処理中階層情報.書式_NO == 先頭の階層情報.書式_NO
            var PrintKaiso = dobjExcelCreate.printKaisoSetei.Where(kaiso =>
                                                        kaiso.BUKEN_NO == uchiwakeInf.BUKEN_NO
                                                        && kaiso.KAISO_LEVEL_NO == uchiwakeInf.UCHIWAKE_KAISO_NO
                                                        && kaiso.SHOSHIKI_NO == dobjExcelCreate.printKaisoSetei.First().SHOSHIKI_NO);

            // A level matches only if it also has the format number of the first printKaisoSetei
            // entry, so levels of other formats are ignored.
            if (PrintKaiso.Count() == 0)
            {
                return;
            }

            // The symbol entry sought is the one shown just before the level's start position:
            // KAISHI_ICHI 3 selects UCHIWAKE_KIGO_DISP_NO 2.
            var kigoIsshiki = uchiwakeKigoList.Where(isshiki =>
                                                    isshiki.UCHIWAKE_KIGO_KBN == PrintKaiso.First().UCHIWAKE_KIGO_NO
                                                    && isshiki.UCHIWAKE_KIGO_DISP_NO == PrintKaiso.First().KAISHI_ICHI - 1);

            if (kigoIsshiki.Count() == 0)
            {
                return;
            }

            mitsumoriPageInf.kigoKubun = kigoIsshiki.First().UCHIWAKE_KIGO_KBN.Value;
            // Starting the count at the previous position means the first increment in
            // updateUchiwakeKigo lands on the start position itself (2 becomes 3).
            mitsumoriPageInf.kigoResetCount = kigoIsshiki.First().UCHIWAKE_KIGO_DISP_NO.Value;
        }

        /// <summary>
        /// 内訳記号リセット判定
        /// </summary>
        /// <param name="uchiwakeInf">内訳情報Tableデータ行情報</param>
        private void updateUchiwakeKigo(UdtDatateikyoUchiwakeInfRet uchiwakeInf)
        {
            // 見積書出力ページ情報の内訳記号リセット件数をUPする
            // 内訳情報が仕上・特記・比較増減・鑑行・消費税行でないとき
            if (uchiwakeInf.PRINT_AUTOKIGO_SKIP_FLG == false
                 && uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 1
                    && uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 2
                    && uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 3
                    && uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 4
                    && uchiwakeInf.SHOHIZEI_FLG == false)
            {
                // Ordinary breakdown rows advance the symbol counter. Rows flagged to skip auto
                // symbols, attribute kinds 1 to 4 and consumption-tax rows do not.
                mitsumoriPageInf.kigoResetCount += 1;
            }
            // 科目別モードが内訳属性の場合
            else if (dobjExcelCreate.KAMOKUBETSU_MODE == 1)
            {
                // When KAMOKUBETSU_MODE is 1, the rows excluded above advance the counter as well,
                // so every row counts.
                mitsumoriPageInf.kigoResetCount += 1;
            }
        }

        /// <summary>
        /// 内訳項目名処理
        /// 内訳の部単位で出力させる
        /// </summary>
        /// <param name="uchiwakeInf">内訳情報Tableデータ行情報</param>
        /// <param name="uchiwakeDetail">内訳明細情報Tableデータ行情報</param>
        /// <param name="seetName">シート名</param>
        /// <param name="syoriKbn">出力先情報 0:表紙 1:内訳</param>
        private void editUchiwakeKaisobetsu(UdtDatateikyoUchiwakeInfRet uchiwakeInf, UdtDatateikyoUchiwakeDetailRet uchiwakeDetail, string seetName, int syoriKbn)
        {
            // 見積書記載情報
            this.mitsumorishoExcelWkRetsu = new DObject.DObjMitsumorishoExcelWkRetsu();

            // 見積書記載情報の出力
            excelWkRetsuSet(mitsumorishoExcelWkRetsu);

            // ヘッダー
            editHeader(syoriKbn);

            // Breakdown-level output has no detail row, so editFooter receives freshly
            // constructed, empty detail objects.
            UdtDatateikyoMeisaiInfRet MeisaiInf = new UdtDatateikyoMeisaiInfRet();
            UdtDatateikyoMeisaiDetailRet MeisaiDetail = new UdtDatateikyoMeisaiDetailRet();

            // フッター
            editFooter(uchiwakeInf, uchiwakeDetail, MeisaiInf, MeisaiDetail, syoriKbn);

            // 出力先別の編集
            switch (syoriKbn)
            {
                // 表紙
                case 0:
                    // 鑑表示オプションが有効な場合
                    if (kagamiSheetName != null)
                    {
                        // On the cover with a kagami sheet name present, kagamiUchiwakeExec is
                        // set. A deep copy of dobjExcelCreate is kept in dobjExcelCreateBackup
                        // before setKagamiPageData(0) runs, so the settings as they were before
                        // that call stay available.
                        kagamiUchiwakeExec = true;

                        // 見積書出力情報を退避しておく
                        dobjExcelCreateBackup = CommonUtility.DeepCopy(dobjExcelCreate);

                        // 鑑要印刷
                        setKagamiPageData(0);
                    }
                    editOUchiwakeMeisaiTitle(uchiwakeDetail);
                    // Cover sheets take the explicit seetName when one is given, and otherwise the
                    // project's BUKEN_NM_1.
                    if (seetName == null)
                    {
                        mitsumorishoExcelWkRetsu.createSeetName = projectBukenInf.BUKEN_NM_1;
                    }
                    else
                    {
                        mitsumorishoExcelWkRetsu.createSeetName = seetName;
                    }
                    break;

                case 1:
                    // 内訳
                    editUchiwakeMeisaiTitle(uchiwakeInf, uchiwakeDetail);
                    // 見積書記載情報.ページクリアフラグ
                    mitsumorishoExcelWkRetsu.pageClearFlg = clearPageNo(uchiwakeInf);
                    // 内訳名
                    if (seetName == null)
                    {
                        // Without an explicit name the breakdown sheet takes UCHIWAKE_NM with CRLF
                        // pairs removed: "A\r\nB" becomes "AB". A null name leaves createSeetName
                        // null.
                        if (uchiwakeInf.UCHIWAKE_NM != null)
                        {
                            this.mitsumorishoExcelWkRetsu.createSeetName = uchiwakeInf.UCHIWAKE_NM.Replace("\r\n", "");
                        }
                        else
                        {
                            this.mitsumorishoExcelWkRetsu.createSeetName = null;
                        }
                    }
                    else
                    {
                        mitsumorishoExcelWkRetsu.createSeetName = seetName;
                    }
                    break;
            }

            // 見積書記載情報＋改行情報を出力
            this.exportFile(this.mitsumorishoExcelWkRetsu, syoriKbn, -1, false);
        }

        ///<summary>
        /// 明細行の出力
        /// 内訳の部明細の行単位で出力させる
        /// </summary>
        /// <param name="oraUchiwakeInf">内訳情報Tableデータ行情報</param>
        /// <param name="oyaUchiwakeDetailKbnMin">内訳明細情報Tableデータ行情報</param>
        /// <param name="oyaMeisaiInf">明細情報</param>
        /// <param name="oyaMeisaiDetailKbnMin">明細詳細情報</param>
        /// <param name="daikaNo">代価番号リスト</param>
        /// <param name="oyaBesiNo">別紙番号リスト</param>
        /// <param name="syoriKbn">出力先情報</param>
        /// <param name="meisaiSyoriKbn">明細処理区分</param>
        /// <param name="composeFlag">合成対象フラグ</param>
        private void editMeisaiKaisobetsu(UdtDatateikyoUchiwakeInfRet oraUchiwakeInf, UdtDatateikyoUchiwakeDetailRet oyaUchiwakeDetailKbnMin, UdtDatateikyoMeisaiInfRet oyaMeisaiInf, UdtDatateikyoMeisaiDetailRet oyaMeisaiDetailKbnMin, List<DObject.DObjMitsumorishoDaikaNo> daikaNo, List<DObject.DObjMitsumorishoBeshiNo> oyaBesiNo, int syoriKbn, int meisaiSyoriKbn, bool composeFlag)
        {
            // 見積書記載情報
            DObject.DObjMitsumorishoExcelWkRetsu excelWkRetsu = new DObject.DObjMitsumorishoExcelWkRetsu();
            // 見積書記載情報の出力
            this.excelWkRetsuSet(excelWkRetsu);

            // ヘッダー
            editHeader(syoriKbn);

            // フッター
            editFooter(oraUchiwakeInf, oyaUchiwakeDetailKbnMin, oyaMeisaiInf, oyaMeisaiDetailKbnMin, syoriKbn);

            // 内訳名 or 明細
            switch (syoriKbn)
            {
                // 内訳
                case 2:
                    // For syoriKbn 2 and 3, the object filled by excelWkRetsuSet is replaced by
                    // the one the title method returns; any other value keeps the original object.
                    excelWkRetsu = editUchiwakeMeisaiTitle(oraUchiwakeInf, oyaUchiwakeDetailKbnMin);
                    // 見積書記載情報.ページクリアフラグ
                    excelWkRetsu.pageClearFlg = clearPageNo(oraUchiwakeInf);
                    break;
                // 明細
                case 3:

                    excelWkRetsu = editKaiMeisaiTitle(oyaMeisaiInf, oyaMeisaiDetailKbnMin, daikaNo, oyaBesiNo);
                    break;

                default:
                    break;
            }

            // シートの分冊キー対象の場合、Excel見積書情報.Sheet名を上書きする
            if (kaiSheetReqFlg)
            {
                // 対象オプションの場合
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.DALRIVO)
                {
                    // 鑑要フラグがYESの場合
                    if (dobjExcelCreate.MITSUMORISHO_FLG == true)
                    {
                        // 分冊見積シート作成区分が工区の場合
                        if (dobjExcelCreate.SHEET_BUNKATSU_KBN == 0 && dobjExcelCreate.uchiwakeShiteiNoList != null)
                        {
                            // 指定番号存在数分ループ
                            foreach (UdtReadUchiwakeTreeRetShitei uchiwakeShiteiNo in dobjExcelCreate.uchiwakeShiteiNoList)
                            {
                                // 明細のみ出力の場合
                                if (dobjExcelCreate.UCHIWAKE_OUTPUT_FLG == false && dobjExcelCreate.MEISAI_OUTPUT_FLG == true)
                                {
                                    // 印刷区分が1（出力する）の場合
                                    if (uchiwakeShiteiNo.SHITEI_PRINT_KBN != 1)
                                    {
                                        // In detail-only output (UCHIWAKE_OUTPUT_FLG off,
                                        // MEISAI_OUTPUT_FLG on), the sheet name comes from the
                                        // first listed entry that is both printed
                                        // (SHITEI_PRINT_KBN 1) and of breakdown kind. Entries
                                        // failing either test are passed over.
                                        continue;
                                    }
                                    // 内訳情報が内訳の場合
                                    if (uchiwakeShiteiNo.UCHIWAKE_SHUBETSU_KBN != (int)Common.UchiwakeSyubetsu.UCHIWAKE)
                                    {
                                        continue;
                                    }
                                    if (uchiwakeShiteiNo.UCHIWAKE_NM != null)
                                    {
                                        excelWkRetsu.createSeetName = uchiwakeShiteiNo.UCHIWAKE_NM.Replace("\r\n", "");
                                    }
                                    else
                                    {
                                        excelWkRetsu.createSeetName = null;
                                    }
                                    // The break stops at the first qualifying entry; if none
                                    // qualifies, createSeetName keeps the value set by the title
                                    // method.
                                    break;
                                }
                                else
                                {
                                    // 印刷区分が1（出力する）の場合
                                    if (uchiwakeShiteiNo.SHITEI_PRINT_KBN == 1)
                                    {
                                        // Outside detail-only output, any printed entry qualifies
                                        // and the first one is used.
                                        if (uchiwakeShiteiNo.UCHIWAKE_NM != null)
                                        {
                                            excelWkRetsu.createSeetName = uchiwakeShiteiNo.UCHIWAKE_NM.Replace("\r\n", "");
                                        }
                                        else
                                        {
                                            excelWkRetsu.createSeetName = null;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When SHEET_BUNKATSU_KBN is not 0 or the list is null, the sheet name
                            // falls back to the current breakdown's UCHIWAKE_NM with CRLF removed.
                            if (oraUchiwakeInf.UCHIWAKE_NM != null)
                            {
                                excelWkRetsu.createSeetName = oraUchiwakeInf.UCHIWAKE_NM.Replace("\r\n", "");
                            }
                            else
                            {
                                excelWkRetsu.createSeetName = null;
                            }
                        }
                    }
                    else
                    {
                        // Without MITSUMORISHO_FLG, the same current-breakdown name rule applies.
                        if (oraUchiwakeInf.UCHIWAKE_NM != null)
                        {
                            excelWkRetsu.createSeetName = oraUchiwakeInf.UCHIWAKE_NM.Replace("\r\n", "");
                        }
                        else
                        {
                            excelWkRetsu.createSeetName = null;
                        }
                    }
                }
                else
                {
                    // Under any other option code, only the current breakdown name is used.
                    if (oraUchiwakeInf.UCHIWAKE_NM != null)
                    {
                        excelWkRetsu.createSeetName = oraUchiwakeInf.UCHIWAKE_NM.Replace("\r\n", "");
                    }
                    else
                    {
                        excelWkRetsu.createSeetName = null;
                    }
                }
            }

            // 見積書記載情報＋改行情報を出力
            if (composeFlag)
            {
                // 合成対象の場合は、改シートと改ページ判定を無効にする。
                excelWkRetsu.kaiSeetFlg = false;
                // Rows being composed reach exportFile with both kaiSeetFlg and kaiPageHanteiFlg
                // cleared.
                excelWkRetsu.kaiPageHanteiFlg = false;
            }

            // Unlike editUchiwakeKaisobetsu, which passes -1, this passes the caller's
            // meisaiSyoriKbn through to exportFile.
            this.exportFile(excelWkRetsu, syoriKbn, meisaiSyoriKbn, false);
        }

        ///<summary>
        /// 汎用名称マスタから指定区分の名称を取得する
        /// </summary>
        /// <param name="categoryNo">カテゴリNo</param>
        /// <param name="hanyoKbn">汎用区分</param>
        /// <returns>名称</returns>
        private string getHanyoName(int categoryNo, int hanyoKbn)
        {
            // The master is first narrowed to the given category, with false passed as the third
            // argument.
            IEnumerable<UdtHanyoNameRet> selectMaster = HanyoNameUtility.GetHanyoNameList(this.hanyoNameMaster, categoryNo, false);


            // An empty category returns null; otherwise the first entry whose HANYO_MEISHO_KBN
            // equals hanyoKbn supplies the name.
            if (selectMaster.Count() > 0)
            {
                string list = selectMaster.Where(x => x.HANYO_MEISHO_KBN == hanyoKbn).Select(x => x.HANYO_NM).First();

                return list;
            }

            return null;
        }

        /// <summary>
        /// 後書情報を編集し、変数に格納する
        /// </summary>
        /// <param name="excelWkRetsu">Excel行情報</param>
        /// <param name="outX">出力Excel行Ｘ座標</param>
        /// <param name="outY">出力Excel行Ｙ座標</param>
        private void addAtogakiInf(DObject.DObjMitsumorishoExcelWkRetsu excelWkRetsu, int outX, int outY)
        {
            // ページ印刷位置区分（2:なし）
            if (dobjExcelCreate.BIKO_PAGE_INJI_ICHI_KBN == 2)
            {
                // BIKO_PAGE_INJI_ICHI_KBN 2 means no page reference is printed, so nothing is
                // recorded.
                return;
            }
            // 内訳以外は対象外
            if (excelWkRetsu.uchiwakeNo == null)
            {
                // Rows without a uchiwakeNo are not recorded.
                return;
            }
            // 後書対象情報に追加
            DObject.DObjMitsumorishoAtoInf mitsumorishoAtoInf = new DObject.DObjMitsumorishoAtoInf();
            // The record keeps the current sheet name and cell position so setAtogakiInf can come
            // back to that cell later. pageInfo stays unset until addAtogakiPageInf fills it.
            mitsumorishoAtoInf.uchiwakeNo = excelWkRetsu.uchiwakeNo;
            mitsumorishoAtoInf.meisaiNo = excelWkRetsu.meisaiNo;
            mitsumorishoAtoInf.sheetname = excelCreator.SheetName;
            mitsumorishoAtoInf.pos_x = outX;
            mitsumorishoAtoInf.pos_y = outY;
            mitsumorishoAtoInf.targetUchiwakeNo = null;
            mitsumorishoAtoInf.targetMeisaiNo = null;
            // リスト追加
            mitsumorishoAtoInfList.Add(mitsumorishoAtoInf);
        }

        /// <summary>
        /// 後書情報を編集し、変数に格納する
        /// </summary>
        /// <param name="excelWkRetsu">Excel行情報</param>
        /// <param name="pageInfo">印刷後ページ情報</param>
        private void addAtogakiPageInf(DObject.DObjMitsumorishoExcelWkRetsu excelWkRetsu, string pageInfo)
        {
            // Only the first record matching by uchiwakeNo, or failing that by meisaiNo, is
            // handled. The loop breaks on it whether or not pageInfo was written.
            foreach (DObject.DObjMitsumorishoAtoInf mitsumorishoAtoInf in mitsumorishoAtoInfList)
            {
                // 対象が内訳の場合
                if (mitsumorishoAtoInf.uchiwakeNo != null && mitsumorishoAtoInf.uchiwakeNo == excelWkRetsu.uchiwakeNo)
                {
                }
                else if (mitsumorishoAtoInf.meisaiNo != null && mitsumorishoAtoInf.meisaiNo == excelWkRetsu.meisaiNo)
                {
                }
                else
                {
                    // 条件が一致しない場合
                    continue;
                }

                // An existing pageInfo is kept, so the first page reported for a record wins: a
                // record given "P2" and then "P5" keeps "P2".
                if (mitsumorishoAtoInf.pageInfo == null)
                {
                    mitsumorishoAtoInf.pageInfo = pageInfo;
                }
                break;
            }
        }

        /// <summary>
        /// 後書用処理
        /// 出力完了時に集約配列に格納した後書情報を編集する
        /// </summary>
        private void setAtogakiInf()
        {
            string value = null;
            string value2 = null;
            // Nothing is done when no records were collected.
            if (mitsumorishoAtoInfList.Count() == 0)
            {
                return;
            }
            int sheetNo;
            int posY;
            foreach (DObject.DObjMitsumorishoAtoInf mitsumorishoAtoInf in mitsumorishoAtoInfList)
            {
                // シート存在チェック
                if (mitsumorishoAtoInf.sheetname != null)
                {
                    // The sheet is found by name with a linear search; when no name matches,
                    // sheetNo ends equal to SheetCount and the record is skipped.
                    for (sheetNo = 0; sheetNo < excelCreator.SheetCount; sheetNo++)
                    {
                        if (excelCreator.SheetName2(sheetNo) == mitsumorishoAtoInf.sheetname)
                        {
                            break;
                        }
                    }
                    // シートが存在する場合
                    if (excelCreator.SheetCount > sheetNo)
                    {
                        // Selecting the sheet by number makes the Pos reads and writes below act
                        // on that sheet.
                        excelCreator.SheetNo = sheetNo;
                        // 表示フラグが無効の場合
                        if (dobjExcelCreate.DISP_FLG == false)
                        {
                            // The stored row is moved up by MEISAI_SOGYO_SU when DISP_FLG is off
                            // and by PAGE_SOGYO_SU otherwise: pos_y 40 with a value of 5 addresses
                            // row 35.
                            posY = mitsumorishoAtoInf.pos_y - (int)dobjExcelCreate.MEISAI_SOGYO_SU.Value;
                        }
                        else
                        {
                            posY = mitsumorishoAtoInf.pos_y - (int)dobjExcelCreate.PAGE_SOGYO_SU.Value;
                        }
                        // 値がない場合は空文字
                        value = ((string)excelCreator.Pos(mitsumorishoAtoInf.pos_x, posY).Value) ?? string.Empty;
                        // Empty cells read as empty strings so the edits can append. The cell
                        // below is read only in the two-row layout; otherwise value2 is not used.
                        if (getMeisaiRowCnt() == 2)
                        {
                            value2 = (string)excelCreator.Pos(mitsumorishoAtoInf.pos_x, posY + 1).Value ?? string.Empty;
                        }

                        // 後書情報作成
                        editAtogakiInf(ref value, ref value2, mitsumorishoAtoInf.pageInfo);
                        // The edited text is written back to the same cells it was read from.
                        excelCreator.Pos(mitsumorishoAtoInf.pos_x, posY).Value = value;
                        if (getMeisaiRowCnt() == 2)
                        {
                            excelCreator.Pos(mitsumorishoAtoInf.pos_x, posY + 1).Value = value2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 後書情報編集処理
        /// </summary>
        /// <param name="value">Excel行状態</param>
        /// <param name="value2">Excel行状態（2行目）</param>
        /// <param name="pageInfo">印刷後ページ情報</param>
        private void editAtogakiInf(ref string value, ref string value2, string pageInfo)
        {
            if (getMeisaiRowCnt() == 1)
            {
                // In the one-row layout a single cell holds upper and lower text separated by
                // "\n". A newline is appended when it is missing, so Split yields at least two
                // parts.
                if (value.IndexOf("\n") < 0)
                {
                    value += "\n";
                }
                string[] colValues = value.Split("\n".ToArray());

                // 印刷位置判定
                // 備考印刷位置区分（0:上段）
                if (dobjExcelCreate.BIKO_PAGE_INJI_ICHI_KBN == 0)
                {
                    if (colValues.Count() > 0)
                    {
                        // 上段備考情報を作成
                        colValues[0] = addPageInf(colValues[0], pageInfo);
                    }
                }
                else
                {
                    if (colValues.Count() > 1)
                    {
                        // 下段備考情報を作成
                        colValues[1] = addPageInf(colValues[1], pageInfo);
                    }
                }
                // Only the first two parts are joined back. For example, "A" becomes "A\n" and
                // splits into "A" and "". With lower placement and pageInfo "P3", it is written as
                // "A\nP3".
                value = colValues[0] + "\n" + colValues[1];
            }
            else
            {
                // 印刷位置判定
                // 備考印刷位置区分（0:上段）
                if (dobjExcelCreate.BIKO_PAGE_INJI_ICHI_KBN == 0)
                {
                    // In the two-row layout the upper setting edits the first cell and any other
                    // setting edits the second.
                    value = addPageInf(value, pageInfo);
                }
                else
                {
                    value2 = addPageInf(value2, pageInfo);
                }
            }
        }

        /// <summary>
        /// 後書情報編集処理を行う
        /// </summary>
        /// <param name="value">Excel行状態</param>
        /// <param name="pageInfo">印刷後ページ情報</param>
        private string addPageInf(string value, string pageInfo)
        {
            // バリューに情報がすでに書かれている場合
            if (value.Length > 0)
            {
                value += "　";
            }

            return value + pageInfo;
        }

        /// <summary>
        /// セル数量の表示用の編集を行う。
        /// </summary>
        /// <param name="suryo">数量</param>
        /// <param name="decimalDigit">小数点以下桁数</param>
        /// <param name="SU_SHOSU_INJI_FLG">数量の小数印刷フラグ</param>
        private string cnvSuryoPdfFomat(decimal suryo, int? decimalDigit, Boolean SU_SHOSU_INJI_FLG)
        {
            decimal buffer = suryo;
            // NULLの場合 =0
            if (decimalDigit == null)
            {
                // A missing digit count is treated as 0.
                decimalDigit = 0;
            }

            string baseValue = "#,0.";
            string conv = baseValue;

            // The format always allows four decimals and forces zeros only for the configured
            // digits: 2 gives "#,0.00##" and 0 gives "#,0.####".
            if (decimalDigit != 0)
            {
                // 指定桁数分は0で埋め、4桁まで表示する
                conv = baseValue.PadRight(baseValue.Length + (int)decimalDigit, '0').PadRight(baseValue.Length + 4, '#');
            }
            else
            {
                // 小数点以下4桁まで表示する
                conv = baseValue + "####";
            }
            // With 1234.5 and 2 digits this gives "1,234.50".
            string value = buffer.ToString(conv);

            // 小数点以下の桁数
            int columnSuryobinSum = -1;
            // The visible decimal count is measured from the point: "1,234.50" gives 2, and a
            // string without a point leaves -1.
            if (value.IndexOf(".") > -1)
            {
                // 数量の小数点以下桁数（実際）
                columnSuryobinSum = value.Substring(value.IndexOf(".")).Length - 1;
            }

            // 小数点以下実質数量桁数
            if (columnSuryobinSum > 0)
            {
                // Trailing spaces pad the decimals out to four positions so values line up:
                // "1,234.50" gets two spaces.
                value = value.PadRight(value.Length + 4 - columnSuryobinSum);
            }
            else
            {
                // 小数点以下設定数量桁数
                if (decimalDigit < 4 && decimalDigit != null)
                {
                    // When no point is printed, the padding covers the four decimals plus one for
                    // the point itself when the digit count is 0. With 0 digits, 12 gives "12"
                    // followed by five spaces, the width of ".####".
                    int paddingCount = 0;
                    if (decimalDigit == 0)
                    {
                        // 小数点分
                        paddingCount += 1;
                    }
                    value = value.PadRight(value.Length + 4 - (int)decimalDigit + paddingCount);
                }
            }

            if (SU_SHOSU_INJI_FLG)
            {
                // With SU_SHOSU_INJI_FLG set, InsertMinusSpace is applied and then every "."
                // becomes a space.
                value = this.InsertMinusSpace(value);
                value = value.Replace(".", " ");
            }

            // マイナス表示区分が0または1の場合、マイナス記号を▲で表示
            if (dobjExcelCreate.MAINASU_HYOJI_KBN == 0 || dobjExcelCreate.MAINASU_HYOJI_KBN == 1)
            {
                // MAINASU_HYOJI_KBN settings 0 and 1 show minus as '▲'; other settings keep '-'.
                value = value.Replace("-", "▲");
            }

            return value;
        }

        /// <summary>
        /// セル金額の表示用の編集を行う。
        /// </summary>
        /// <param name="gaku">金額</param>
        private string cnvGakuPdfFomat(decimal gaku)
        {
            decimal buffer = gaku;

            string baseValue = "#,0";
            string conv = baseValue;

            // The "#,0" format rounds to a whole number with group separators: -1234567 gives
            // "-1,234,567".
            string value = buffer.ToString(conv);
            value = this.InsertMinusSpace(value);
            // After InsertMinusSpace, group commas become spaces and any '.' is removed, so the
            // digits of "-1,234,567" read "1 234 567".
            value = value.Replace(",", " ");
            value = value.Replace(".", "");

            // マイナス表示区分が0または1の場合、マイナス記号を▲で表示
            if (dobjExcelCreate.MAINASU_HYOJI_KBN == 0 || dobjExcelCreate.MAINASU_HYOJI_KBN == 1)
            {
                // With MAINASU_HYOJI_KBN 0 or 1, that '-' is shown as '▲'.
                value = value.Replace("-", "▲");
            }

            return value;
        }

        /// <summary>
        /// セル金額（文字列）の表示用の編集を行う。
        /// </summary>
        /// <param name="gaku">金額</param>
        private string cnvStrGakuPdfFomat(string gaku)
        {
            // Applies the same comma and point replacements to an amount already formatted as
            // text, without rounding or minus handling: "1,234,567" becomes "1 234 567".
            string value = gaku.Replace(",", " ");
            value = value.Replace(".", "");

            return value;
        }
    }
}
