/*
 * Builds the workbook from a template. CreateExcelFile resets per-run state, loads the template,
 * aggregates data and writes pages through exportHyoshi, editUchiwakeExcelOut, editBeshi and
 * editDaika. It then walks the sheets to move unit columns, merge heading cells, place header and
 * footer images and draw borders. Afterwards it deletes empty or template sheets, can add a
 * unit-price reference sheet and trailing text, renames sheets under one OptionCode, and saves and
 * closes the book unless kaiPageInfGetFlg is set. Cell, column and drawing calls act on the
 * excelCreator sheet selected by SheetNo, so each step sets SheetNo first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using UDt = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using ccc = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using System.IO.Compression;
using System.Net.Http;
using System.Drawing;
using System.Windows;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        public H040_ExcelFileExport()
        {

        }

        /// <summary>
        /// [概 要] 改ページ判定を設定し、ヘッダを編集する。
        /// </summary>
        /// <param name="excelWkRetsu"></param>
        private void excelWkRetsuSet(DObjMitsumorishoExcelWkRetsu excelWkRetsu)
        {
            // The flag is set on the passed object, while the field below is only created when
            // null, so an existing field instance is kept and reused.
            excelWkRetsu.kaiPageHanteiFlg = true;

            if (mitsumorishoExcelWkRetsu == null)
            {
                mitsumorishoExcelWkRetsu = new DObjMitsumorishoExcelWkRetsu();
            }

            // editHeader1 runs after the field is guaranteed non-null.
            editHeader1();
        }

        /// <summary>
        /// Excelファイルを作成する
        /// </summary>
        public bool CreateExcelFile()
        {
            // ローカル変数初期設定
            initLocalVariable();

            // dObjExcelCreateの初期化
            initData();

            // テンプレートExcelファイル読み込み
            if (!createTemplateFile()) return false;

            // 同一部材を集計する
            shukeiDoitsuBuzai();

            // Runs after shukeiDoitsuBuzai and before the breakdown data is read, so any grouping
            // it does works on the already aggregated rows.
            syuyakuNormalMeisaiIshiki();

            // 内訳書データを取得
            oUchiwakeInf = H000_FileExportCommon.GetOoUchiwakeInf(datateikyoRet.UchiwakeInfRetList).OrderBy(x => x.UCHIWAKE_DISP_NO_PATH);

            // テンプレート工事規模表内訳情報を取得
            if (dataTekiyoHyoshi != null)
            {
                // Left unassigned when dataTekiyoHyoshi is null, so hyoshiUchiwakeInf keeps
                // whatever value it already had.
                hyoshiUchiwakeInf = H000_FileExportCommon.GetOoUchiwakeInf(dataTekiyoHyoshi.UchiwakeInfRetList);
            }

            // 表紙出力
            if (!dobjExcelCreate.KAGAMI_OUTPUT_FLG && !dobjExcelCreate.YOKOSHO_OUTPUT_FLG && !dobjExcelCreate.OUCHIWAKE_OUTPUT_FLG && !dobjExcelCreate.UCHIWAKE_OUTPUT_FLG && !dobjExcelCreate.MEISAI_OUTPUT_FLG && !dobjExcelCreate.KAIMEISAI_OUTPUT_FLG)
            {
                // exportHyoshi(true) runs only when all six output flags are false.
                exportHyoshi(true);
            }

            // These empty objects and the empty list are working containers handed to
            // editUchiwakeExcelOut together with a starting value of 0.
            var oUchiwakeInfRet = new UdtDatateikyoUchiwakeInfRet();
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> oUchiwakeMeisaiInfRetList = new List<UdtDatateikyoUchiwakeDetailRet>();
            UdtDatateikyoUchiwakeDetailRet oUchiwakeMeisaiInfRet = new UdtDatateikyoUchiwakeDetailRet();

            List<DObjMitsumorishoDaikaNo> daikaYakumonoNoList = new List<DObjMitsumorishoDaikaNo>();

            //グループシミュレーション情報がある場合のみ設定
            if (datateikyoRet.BukenGroupSimulationList != null
                && (datateikyoRet.BukenGroupSimulationList.Count() > 0))
            {
                // Assigned only when the list has entries; otherwise listBuKenGrpSimulation keeps
                // its previous value.
                listBuKenGrpSimulation = datateikyoRet.BukenGroupSimulationList;
            }

            // 内訳書出力
            if (oUchiwakeInf.Count() != 0)
            {
                // Counting oUchiwakeInf enumerates the ordered query, which is sorted by
                // UCHIWAKE_DISP_NO_PATH, so output follows that path order.
                editUchiwakeExcelOut(
                    oUchiwakeInf
                    , oUchiwakeInfRet
                    , oUchiwakeMeisaiInfRetList
                    , oUchiwakeMeisaiInfRet
                    , daikaYakumonoNoList
                    , 0);

                // When printEnd is set by the breakdown output, the separate-sheet and daika pages
                // are skipped but exportRnngaiPagekei still runs.
                if (!this.printEnd)
                {
                    if (meisaiBesshiList.Count > 0)
                    {
                        this.editBeshi();
                    }

                    // The loop ends only when editDaika removes entries from daikaNoList; each
                    // call must shrink the list or this loop never returns.
                    while (daikaNoList.Count() > 0)
                    {
                        this.editDaika();
                    }
                }
                this.exportRnngaiPagekei();
            }

            // テンプレートのシートをすべて削除する
            if (!this.deleteTemplateSheet()) return false;

            // If the current sheet has no used rows after the template sheets are removed, it is
            // deleted. Its index is looked up from its own name.
            Point end_area = excelCreator.GetMaxArea();
            if (end_area.Y <= 0)
            {
                string templeteName = this.excelCreator.SheetName;
                int templateSheetNo = this.excelCreator.SheetNo2(templeteName);
                this.excelCreator.DeleteSheet(templateSheetNo, 1);
            }

            // シート数分繰り返す
            for (int i = 0; i < excelCreator.SheetCount; i++)
            {
                // The listed sheet names fall through to break and get none of the edits below.
                switch (excelCreator.SheetName2(i))
                {
                    case KAGAMI_DATA:
                    case KAGAMI_YOKOSYO_DATA:
                    case KAGAMI_YOKO:
                    case KAGAMI_TATE:
                        break;
                    default:
                        {
                            // 要項書のシートは対象外
                            if (excelCreator.SheetName2(i).StartsWith(KAGAMI_YOKOSYO, StringComparison.Ordinal))
                            {
                                break;
                            }

                            //システム種毎にヘッダ処理対応
                            if (((App)Application.Current).OptionCode == ccc.OPT_CODE.鈴与 &&
                                (excelCreator.SheetName2(i) == KAGAMI_YOKO_MITSUMORI_PRIROZA || excelCreator.SheetName2(i) == KAGAMI_YOKO_UCHIWAKE_PRIROZA ||
                                excelCreator.SheetName2(i) == KAGAMI_TATE_MITSUMORI_PRIROZA || excelCreator.SheetName2(i) == KAGAMI_TATE_UCHIWAKE_PRIROZA))
                            {
                                break;
                            }

                            // Compared with true, so a null flag behaves like false. SheetNo is
                            // set so the column operations act on sheet i.
                            if (dobjExcelCreate.TANI_SU_INJIICHI_FLG == true)
                            {
                                excelCreator.SheetNo = i;

                                int index = 0;

                                foreach (UdtMstPrintSeteiDetail sPrintSeteiDetail in dobjExcelCreate.printSeteiDetail)
                                {
                                    // The start column comes from parsing RETSU_SU, which throws
                                    // if it is not numeric, and each detail steps five columns on.
                                    // With RETSU_SU "10", index 0 gives column 10 and index 1
                                    // gives column 15. The three calls insert a column, copy the
                                    // column two places to the right into it and delete that
                                    // source, so the sheet keeps its column count.
                                    int nColunm = int.Parse(dobjExcelCreate.RETSU_SU) + index * 5;
                                    excelCreator.ColumnInsert(nColunm, 1);
                                    excelCreator.ColumnCopy(nColunm + 2, nColunm);
                                    excelCreator.ColumnDelete(nColunm + 2, 1);

                                    // 2行目のセルの列の幅を変える
                                    excelCreator.Cell(ExcelUtility.Point2Alphabet(new Point(nColunm, dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth = this.RETSU_TANI_WIDTH;
                                    // On a library error the method returns false at once, leaving
                                    // the book open and later sheets unprocessed.
                                    if (excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
                                    {
                                        return false;
                                    }
                                    // For templates other than 9, 11 and 12, this break leaves the
                                    // foreach after the first detail, so only one unit column is
                                    // moved.
                                    if (!(dobjExcelCreate.TEMPLATE_KBN == 9 ||
                                        dobjExcelCreate.TEMPLATE_KBN == 11 ||
                                        dobjExcelCreate.TEMPLATE_KBN == 12))
                                    {
                                        break;
                                    }

                                    // 1行目のセルの列の幅を変える
                                    if (index == 0)
                                    {
                                        // For index 0 the width set just above is overwritten with
                                        // RETSU_TANI_WIDTH_FIRST.
                                        excelCreator.Cell(ExcelUtility.Point2Alphabet(new Point(nColunm, dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth = this.RETSU_TANI_WIDTH_FIRST;
                                    }

                                    index++;
                                }
                            }

                            // The merge is skipped for in-house sheets, and under one OptionCode
                            // also for templates 3 to 6 and for template 1 when dentetsuFlg is
                            // set.
                            if (this.dobjExcelCreate.TEMPLATE_KBN != null &&
                                this.dobjExcelCreate.SHANAI_KANRI_CHOHYO_FLG == false)
                            {
                                if (!((((App)Application.Current).OptionCode == ccc.OPT_CODE.gardetia) &&
                                        (dobjExcelCreate.TEMPLATE_KBN == 3 ||
                                        dobjExcelCreate.TEMPLATE_KBN == 6 ||
                                        dobjExcelCreate.TEMPLATE_KBN == 4 ||
                                        dobjExcelCreate.TEMPLATE_KBN == 5 ||
                                        (dobjExcelCreate.TEMPLATE_KBN == 1 && dentetsuFlg))
                                    ))
                                {
                                    //どこまでヘッダ保存するか設定する
                                    if (PAGE_MIGISITA_MEISAI_RETU.Count() > dobjExcelCreate.TEMPLATE_KBN.Value &&
                                        excelCreator.Cell("A1").Value != null)
                                    {
                                        // The merge spans row 0 from column 0 to column num - 1.
                                        // For example, num 8 covers eight columns.
                                        var num = PAGE_MIGISITA_MEISAI_RETU[dobjExcelCreate.TEMPLATE_KBN.Value].Value;
                                        var startAlfabetHeader = ExcelUtility.Point2Alphabet(new Point(0, 0));
                                        var endAlfabet = ExcelUtility.Point2Alphabet(new Point(num - 1, 0));

                                        var mergeArea = startAlfabetHeader + ":" + endAlfabet;

                                        //各内訳書で帳票見出しを残す場所を明確化
                                        excelCreator.Cell(mergeArea).Attr.MergeCells = true;

                                    }

                                }

                            }
                            //ヘッダ・フッタ画像の設定
                            var headerImage = headerImg.Where(x => x.Item2 == excelCreator.SheetName2(i)).ToArray();
                            // Image tuples hold the image in Item1 and the sheet name in Item2.
                            // Only the first matching image is used for every placement entry of
                            // that sheet.
                            if (headerImage.Count() > 0)
                            {
                                excelCreator.SheetNo = i;
                                //Excelシートにヘッダ画像を設定
                                foreach (var xy in headerImgPrm.Where(x => x.Item1 == excelCreator.SheetName2(i)).ToArray())
                                {
                                    // Each placement tuple gives the row in Item1, used with
                                    // column 0, and the remaining six values go straight to
                                    // AddImage.
                                    excelCreator.Pos(0, xy.Item2.Item1).Drawing.AddImage(headerImage.First().Item1
                                        , xy.Item2.Item2
                                        , xy.Item2.Item3
                                        , xy.Item2.Item4
                                        , xy.Item2.Item5
                                        , xy.Item2.Item6
                                        , xy.Item2.Item7);
                                }
                            }
                            var footerImage = footerImg.Where(x => x.Item2 == excelCreator.SheetName2(i)).ToArray();
                            if (footerImage.Count() > 0)
                            {
                                excelCreator.SheetNo = i;
                                //Excelシートにフッタ画像を設定
                                foreach (var xy in footerImgPrm.Where(x => x.Item1 == excelCreator.SheetName2(i)).ToArray())
                                {
                                    // Footer images are placed the same way as header images, from
                                    // footerImg and footerImgPrm.
                                    excelCreator.Pos(0, xy.Item2.Item1).Drawing.AddImage(footerImage.First().Item1
                                        , xy.Item2.Item2
                                        , xy.Item2.Item3
                                        , xy.Item2.Item4
                                        , xy.Item2.Item5
                                        , xy.Item2.Item6
                                        , xy.Item2.Item7);
                                }
                            }
                            // Under this one OptionCode, template 9 sheets get border lines drawn
                            // at fixed positions for each row group.
                            if (((App)Application.Current).OptionCode == ccc.OPT_CODE.JFE防蝕)
                            {
                                // 内枠外枠罫線設定
                                excelCreator.SheetNo = i;
                                if (this.dobjExcelCreate.TEMPLATE_KBN == 9)
                                {
                                    // Outer edges are cleared with None. The inner style comes
                                    // from getBorderStyle, and Hair is used whenever that call
                                    // reports an unrecognized setting.
                                    var sotoBorders = BorderStyle.None;
                                    var getBorder = getBorderStyle(getBorderPrm.innerBorder);
                                    var innerBorders = getBorder.Item2 ? BorderStyle.Hair : getBorder.Item1;
                                    xlColor fontColor = xlColor.Black;
                                    // Border drawing is skipped when the stored row count for this
                                    // sheet name has no value.
                                    int? borderRowMax = this.shanaiBorder[excelCreator.SheetName2(i)];
                                    if (borderRowMax.HasValue)
                                    {
                                        for (var upRow = 0; upRow <= borderRowMax.Value - 1; upRow++)
                                        {
                                            int loop = this.dobjExcelCreate.printSeteiDetail.Count();
                                            //明細登録開始行
                                            var nColunm = upRow * (KAGAMI2_FOOTER_R_GYO[9].Value + 1) + this.dobjExcelCreate.MEISAI_KAISHI_GYO.Value - 3;
                                            //明細登録開始列
                                            int sColunm = int.Parse(dobjExcelCreate.RETSU_SU);

                                            if (dobjExcelCreate.TANI_SU_INJIICHI_FLG == true)
                                            {
                                                switch (loop)
                                                {
                                                    case 1:
                                                        // Setting the right edge of one cell and the left
                                                        // edge of the next clears both sides of the shared
                                                        // boundary.
                                                        excelCreator.Pos(sColunm, nColunm, sColunm, nColunm).Attr.LineLeft(innerBorders, fontColor);
                                                        excelCreator.Pos(sColunm, nColunm, sColunm, nColunm).Attr.LineRight(sotoBorders, fontColor);
                                                        excelCreator.Pos(sColunm + 1, nColunm, sColunm + 1, nColunm).Attr.LineLeft(sotoBorders, fontColor);
                                                        break;
                                                    case 2:
                                                        excelCreator.Pos(sColunm, nColunm, sColunm, nColunm).Attr.LineLeft(innerBorders, fontColor);
                                                        excelCreator.Pos(sColunm, nColunm, sColunm, nColunm).Attr.LineRight(sotoBorders, fontColor);
                                                        excelCreator.Pos(sColunm + 1, nColunm, sColunm + 1, nColunm).Attr.LineLeft(sotoBorders, fontColor);

                                                        // With two details, the second boundary is five
                                                        // columns on, matching the five-column step used
                                                        // when the unit columns were moved.
                                                        excelCreator.Pos(sColunm + 5, nColunm, sColunm + 5, nColunm).Attr.LineRight(sotoBorders, fontColor);
                                                        excelCreator.Pos(sColunm + 6, nColunm, sColunm + 6, nColunm).Attr.LineLeft(sotoBorders, fontColor);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                switch (loop)
                                                {
                                                    // Without the unit flag, only three or four details
                                                    // draw the inner right line, and other counts draw
                                                    // nothing.
                                                    case 3:
                                                    case 4:
                                                        excelCreator.Pos(sColunm, nColunm, sColunm, nColunm).Attr.LineRight(innerBorders, fontColor);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Ends the default case for this sheet.
                            break;
                        }
                }
            }

            // 最終シートが空の場合は削除する
            if (((App)Application.Current).OptionCode == ccc.OPT_CODE.gardetia)
            {
                // Under this client option, the last sheet (index SheetCount - 1) is checked for
                // emptiness after all sheet edits, and it is deleted when no rows are used.
                excelCreator.SheetNo = excelCreator.SheetCount - 1;
                // end_area is reused to hold the last sheet's extent.
                end_area = excelCreator.GetMaxArea();
                if (end_area.Y <= 0)
                {
                    string templeteName = this.excelCreator.SheetName;
                    int templateSheetNo = this.excelCreator.SheetNo2(templeteName);
                    this.excelCreator.DeleteSheet(templateSheetNo, 1);
                }
            }

            // 単価参照シートを追加
            if (dobjExcelCreate.KEISANSHIKI_FLG == true)
            {
                // Compared with true, so a null flag adds no sheet.
                this.exportTankaSansyo();
            }
            //帳票に後書きを表示させる
            this.setAtogakiInf();

            // テンプレート区分が指定されていない場合はテンプレートシートを削除する
            if (!dobjExcelCreate.TEMPLATE_KBN.HasValue)
            {
                // With no template number, the template sheet is found by its stored name and
                // deleted.
                excelCreator.DeleteSheet(this.excelCreator.SheetNo2(dobjExcelCreate.TemplateSheet), 1);
            }
            else
            {
                if(((App)Application.Current).OptionCode == ccc.OPT_CODE.JFE防蝕)
                {
                    int? kaganum = null;
                    int? mitsumoriJoken = null;

                    List<string> sheetNameList = new List<string>();
                    //シートをもう一度調べて、シート名を再セットする。
                    for (int sheetNum = 0; sheetNum < excelCreator.SheetCount; sheetNum++)
                    {
                        string sheetName = excelCreator.SheetName2(sheetNum);
                        int sheetNo =  excelCreator.SheetNo2(sheetName);
                        sheetNameList.Add(sheetName);
                        // If both sheets of a pair exist, the later index wins.
                        if (dobjExcelCreate.KAGAMI_OUTPUT_FLG)
                        {
                            if (sheetName == KAGAMI_YOKO || sheetName == KAGAMI_TATE)
                            {
                                kaganum = sheetNum;
                            }
                        }
                        if (dobjExcelCreate.YOKOSHO_OUTPUT_FLG)
                        {
                            if (sheetName == YOKOSHO_1_YOKO || sheetName == YOKOSHO_1_TATE)
                            {
                                mitsumoriJoken = sheetNum;
                            }
                        }
                    }
                    //鑑のシート名をセット
                    if (kaganum != null)
                    {
                        var kagamiSheetName = excelCreator.SheetName2(kaganum.Value);
                        sheetNameList.Add("鑑");

                        // The new name is added to the list of every current sheet name, the list
                        // is passed through CreateExcelSheetNameList, and the last entry returned
                        // becomes the sheet's new name.
                        sheetNameList = (List<string>)ExcelUtility.CreateExcelSheetNameList(sheetNameList, ExcelUtility.EXCEL_SHEET_TYPE.ROUND_BRACKET, 26);
                        excelCreator.SheetNo = kaganum.Value;
                        excelCreator.SheetName = sheetNameList[sheetNameList.Count -1];
                    }
                    //要項書のシート名をセット
                    if (mitsumoriJoken != null)
                    {
                        var sheetName = excelCreator.SheetName2(mitsumoriJoken.Value);
                        sheetNameList.Add(MITSUMORI_JOKENSHO);

                        // Uses the same renaming steps as above on the list that already includes
                        // the first rename's result.
                        sheetNameList = (List<string>)ExcelUtility.CreateExcelSheetNameList(sheetNameList, ExcelUtility.EXCEL_SHEET_TYPE.ROUND_BRACKET, 26);
                        excelCreator.SheetNo = mitsumoriJoken.Value;
                        excelCreator.SheetName = sheetNameList[sheetNameList.Count - 1];
                    }
                }
            }
            if (((App)Application.Current).OptionCode == ccc.OPT_CODE.gardetia)
            {
                // Under this one OptionCode, templates 3 to 6 have their formulas recalculated
                // when the file is opened.
                if (this.dobjExcelCreate.TEMPLATE_KBN == 3 ||
                    this.dobjExcelCreate.TEMPLATE_KBN == 6 ||
                    this.dobjExcelCreate.TEMPLATE_KBN == 4 ||
                    this.dobjExcelCreate.TEMPLATE_KBN == 5)
                {

                    // 全シートの再計算を読み込み時計算有効に変更
                    excelCreator.FullCalcOnLoad = true;
                }
            }
            // When kaiPageInfGetFlg is true the book stays open and unsaved, yet the method still
            // returns true.
            if (this.kaiPageInfGetFlg == false)
            {
                //ファイルを保存して閉じる
                excelCreator.CloseBook(true);
            }

            return true;
        }
        
        /// <summary>
        /// 罫線のスタイルを取得する
        /// </summary>
        /// <param name="getBorderPrm">設定する罫線</param>
        /// <returns></returns>
        private Tuple<BorderStyle, bool> getBorderStyle(getBorderPrm getBorderPrm)
        {
            BorderStyle borderStyle = BorderStyle.None;
            bool dachRe = false;
            int? val;
            // innerBorder reads SOTO_LINE_STYLE_KBN and any other argument reads
            // UCHI_LINE_STYLE_KBN.
            if (getBorderPrm == getBorderPrm.innerBorder)
            {
                val = this.dobjExcelCreate.SOTO_LINE_STYLE_KBN;
            }
            else
            {
                val = this.dobjExcelCreate.UCHI_LINE_STYLE_KBN;
            }
            // Values -1 to 12 map to fixed styles. For example, 0 gives Thin and 6 gives Hair.
            switch (val)
            {
                case -1:
                    borderStyle = BorderStyle.None;
                    break;
                case 0:
                    borderStyle = BorderStyle.Thin;
                    break;
                case 1:
                    borderStyle = BorderStyle.Medium;
                    break;
                case 2:
                    borderStyle = BorderStyle.Dashed;
                    break;
                case 3:
                    borderStyle = BorderStyle.Dotted;
                    break;
                case 4:
                    borderStyle = BorderStyle.Thick;
                    break;
                case 5:
                    borderStyle = BorderStyle.Double;
                    break;
                case 6:
                    borderStyle = BorderStyle.Hair;
                    break;
                case 7:
                    borderStyle = BorderStyle.MediumDashed;
                    break;
                case 8:
                    borderStyle = BorderStyle.DashDot;
                    break;
                case 9:
                    borderStyle = BorderStyle.MediumDashDot;
                    break;
                case 10:
                    borderStyle = BorderStyle.DashDotDot;
                    break;
                case 11:
                    borderStyle = BorderStyle.MediumDashDotDot;
                    break;
                case 12:
                    borderStyle = BorderStyle.SlantDashDot;
                    break;
                default:
                    borderStyle = BorderStyle.None;
                    // null or any value outside -1 to 12 returns None with the flag set, which
                    // callers can check to pick their own fallback.
                    dachRe = true;
                    break;
            }
            return new Tuple<BorderStyle, bool>(borderStyle, dachRe);
        }

        /// <summary>
        /// ローカル変数初期化
        /// </summary>
        private void initLocalVariable()
        {
            // dobjExcelCreate must already be set because TemplateSheet is read here, before
            // initData runs.
            mitsumorishoAtoInfList = new List<DObjMitsumorishoAtoInf>();
            mitsumoriPageInf = new DObjMitsumoriPageInf();
            mitsumoriPageInf.MotoSheet = dobjExcelCreate.TemplateSheet;
            mitsumoriPageInf.CurrentSheet = dobjExcelCreate.TemplateSheet;
            mitsumoriIshikiShuyakuRow = new Dictionary<long, List<long>>();
            // The page counter restarts at 1 for each workbook built.
            rangaiPage = 1;
        }
    }
}
