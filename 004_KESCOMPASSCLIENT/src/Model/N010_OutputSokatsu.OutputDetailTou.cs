/*
 * Writes each building's column of the summary management workbook through xlsxCreator. For every
 * entry in SokatsuTouList it writes the name and floor area, then the breakdown rows in DISP_NO
 * order, then the cost, margin and price rows below the detail range; building number 0 is also
 * mirrored onto the summary sheet as links back to the main sheet. Subtotal formulas come from
 * keiRowSumDic: setKei adds each plain detail cell to it, and getKei empties it when a subtotal
 * row is reached. Every write goes to the sheet selectExcelSheet last chose, so each switch to the
 * summary sheet is followed by a switch back to editMainSheetName.
 */
using System;
using System.Drawing;
using System.Linq;

using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;

using K_ESCOMPASS_COMMON_LIB.Utility;

using BRATEFEN.Utility;

using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 総括表管理票作成
    /// </summary>
    public partial class N010_OutputSokatsu
    {
        /// <summary>
        /// Holds one category's text settings: a name, a cell address, a symbol, a unit, and the
        /// field keys for the name and unit price of a left and a right column.
        /// </summary>
        private sealed class CategoryMeta
        {
            public string CategoryName { get; set; }
            public string CellAddress { get; set; }
            public string Symbol { get; set; }
            public string Unit { get; set; }            // 單位
            public string LeftNameKey { get; set; }     // 左列名稱欄位鍵
            public string LeftPriceKey { get; set; }    // 左列單價欄位鍵
            public string RightNameKey { get; set; }    // 右列名稱欄位鍵
            public string RightPriceKey { get; set; }   // 右列單價欄位鍵
        }

        /// <summary>
        /// Runs the per-building loop described above and returns true when the loop finishes.
        /// </summary>
        private bool outputDetailTou()
        {
            bool ret = true;
            // True only during the first building's pass, so the breakdown names in the shared
            // name column are written once.
            bool outputSorting = true;
            
            foreach (var touSetei in sokatsuHyo.SokatsuTouList)
            {
                // Every building's breakdown starts again at the first detail row, so rows with
                // the same position line up across building columns.
                int rowCnt = this.detailRowRangeList[0];

                //keiRowSumDicのリストある最後のindexを取得
                this.initKei();

                #region 科目名出力
                //基本情報ワークシートに科目名を出力
                this.xlsxCreator
                    .Pos(this.outputMototeiTouNmCol, this.outputMototeiTouNmRow)
                    .Value = touSetei.SOKATSU_TOU_NM;
                //基本情報ワークシートに延べ床面積を出力
                this.xlsxCreator
                    .Pos(this.outputMototeiTouNmCol, this.outputNobeyukaMensekiRow)
                    .Value = touSetei.SOKATSU_MENSEKI;

                //ただし書きの場合は、別シートも出力を行う
                if (touSetei.SOKATSU_TOU_NO == 0)
                {
                    //総括表ワークシートに科目名を出力
                    this.selectExcelSheet(Files.SHEET_SOKATSUHYO);

                    // The summary sheet's heading cell takes the whole-document total name
                    // (GOKEI_TO_NM), not the building name, but it uses the same area value.
                    this.xlsxCreator
                    .Pos(this.outputMototeiTouNmCol, this.outputMototeiTouNmRow)
                    .Value = this.sokatsuHyo.GOKEI_TO_NM;
                    //総括表ワークシートに延べ床面積を出力
                    this.xlsxCreator
                        .Pos(this.outputMototeiTouNmCol, this.outputNobeyukaMensekiRow)
                        .Value = touSetei.SOKATSU_MENSEKI;

                    //基本情報に戻る
                    this.selectExcelSheet(this.editMainSheetName);
                }
                #endregion

                #region 内訳行
                // Only this building's breakdown rows are taken, sorted by DISP_NO, so rowCnt
                // advances one row per entry in display order.
                var uchiwakeList = this.sokatsuHyo.SokatsuTouUchiKgList
                    .Where(x => x.SOKATSU_TOU_NO == touSetei.SOKATSU_TOU_NO)
                    .OrderBy(x => x.DISP_NO);
                
                foreach (var uchiwake in uchiwakeList)
                {
                    // Because of the flag, the summary-sheet rows below are filled only when
                    // building 0 is the first entry in SokatsuTouList.
                    if (outputSorting)
                    {
                        #region 内訳行
                        //基本情報に出力
                        //名称
                        this.xlsxCreator.Pos(this.outputNmCol, rowCnt).Value = uchiwake.SOKATSU_UCHIWAKE_NM;

                        // Attribute value 3 marks a subtotal row, which gets the shaded,
                        // double-underlined style.
                        if (3 == uchiwake.UCHIWAKE_ZOKUSEI_KBN)
                        {
                            this.setKeiRowStyle(rowCnt);
                        }

                        //ただし書きの場合
                        if (touSetei.SOKATSU_TOU_NO == 0)
                        {
                            // The same row on the summary sheet gets the name and style, with the
                            // style running to DETAIL_ED_COL instead of outputDetailEdCol.
                            this.selectExcelSheet(Files.SHEET_SOKATSUHYO);

                            this.xlsxCreator.Pos(this.outputNmCol, rowCnt).Value = uchiwake.SOKATSU_UCHIWAKE_NM;
                            if (3 == uchiwake.UCHIWAKE_ZOKUSEI_KBN)
                            {
                                this.setKeiRowStyle(rowCnt, DETAIL_ED_COL);
                            }

                            // The summary sheet's amount cell is a link to the KG_COL cell of the
                            // same row on the main sheet.
                            this.xlsxCreator
                                .Pos(this.outputKgCol, rowCnt)
                                .Func(this.getGokeiOnlyPageKgShiki(rowCnt), 0);

                            // Switches back so the amount writes below land on the main sheet.
                            this.selectExcelSheet(this.editMainSheetName);
                        }


                        #endregion
                    }

                    //KG
                    if (3 == uchiwake.UCHIWAKE_ZOKUSEI_KBN)
                    {
                        // A subtotal row gets a formula over the cells gathered since the last
                        // subtotal of its level, with the stored amount passed as the second
                        // argument; KEI_KBN must have a value here, or .Value throws.
                        this.xlsxCreator
                            .Pos(this.outputKgCol, rowCnt)
                            .Func(this.getKei(uchiwake.KEI_KBN.Value), uchiwake.SOKATSU_UCHIWAKE_KG);
                    }
                    else
                    {
                        // A plain row's cell joins all eight subtotal lists before its value is
                        // written, so every later subtotal level can include it.
                        this.setKei(new Point(this.outputKgCol, rowCnt));

                        // Building 0 gets a sum of the other buildings' cells only when its stored
                        // amount equals their total; otherwise the stored number is written as it
                        // is.
                        if (touSetei.SOKATSU_TOU_NO == 0 && this.isOutputGokeiShiki(uchiwake))
                        {
                            this.xlsxCreator
                                .Pos(this.outputKgCol, rowCnt)
                                .Func(this.getGokei(rowCnt), uchiwake.SOKATSU_UCHIWAKE_KG);
                        }
                        else
                        {
                            this.xlsxCreator
                                .Pos(this.outputKgCol, rowCnt)
                                .Value = uchiwake.SOKATSU_UCHIWAKE_KG;
                        }
                    }
                    // Subtotal rows also use a row, so the subtotal formula and the detail rows
                    // share one running position.
                    rowCnt++;
                }
                #endregion

                //特別加算行
                //基準行
                Point syouhiSyohizeiKgPoint = new Point(this.outputKgCol, this.detailRowRangeList[1] + 2);//消費税算定
                // With the row declared just above, these are fixed offsets from the last detail
                // row: two below for the tax base, three below for the department work, five below
                // for the construction price.
                Point btoumfKgPoint = new Point(this.outputKgCol, this.detailRowRangeList[1] + 3);//部門工事
                Point kojiKakakuKgPoint = new Point(this.outputKgCol, this.detailRowRangeList[1] + 5);

                if (touSetei.SOKATSU_TOU_NO == 0)
                {
                    // For building 0 the three special rows on the summary sheet are links to the
                    // same rows on the main sheet.
                    this.selectExcelSheet(Files.SHEET_SOKATSUHYO);

                    this.xlsxCreator
                        .Pos(syouhiSyohizeiKgPoint.X, syouhiSyohizeiKgPoint.Y)
                        .Func(this.getGokeiOnlyPageKgShiki(syouhiSyohizeiKgPoint.Y), 0);
                    this.xlsxCreator
                        .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                        .Func(this.getGokeiOnlyPageKgShiki(btoumfKgPoint.Y), 0);
                    this.xlsxCreator
                        .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                        .Func(this.getGokeiOnlyPageKgShiki(kojiKakakuKgPoint.Y), 0);

                    this.selectExcelSheet(this.editMainSheetName);
                }

                // The tax base row sums its column from the first detail row through the row just
                // after the detail range, as built by getKojiGenka.
                this.xlsxCreator
                    .Pos(syouhiSyohizeiKgPoint.X, syouhiSyohizeiKgPoint.Y)
                    .Func(this.getKojiGenka(syouhiSyohizeiKgPoint.X), touSetei.SOKATSU_KOJIGENKA_KG);

                // The flags below choose which of the department-work and construction-price cells
                // gets a formula and which gets a stored number, so that one cell is always
                // computed from the other.
                if (sokatsuHyo.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == false)
                {
                    // A nonzero price-input kind reaches the formulas where the price is derived
                    // from the margin; zero reaches the ones where the margin is derived from the
                    // price.
                    if (0 != sokatsuHyo.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN)
                    {
                        // A null flag also counts as set here, because only an exact false goes to
                        // the else branch.
                        if (sokatsuHyo.BukenInf.SOKATSU_TOBETSU_ARARI_FLG != false)
                        {
                            //ただし書き
                            if (touSetei.SOKATSU_TOU_NO == 0)
                            {
                                // Building 0's margin is the sum of the other buildings' margin
                                // cells on this row.
                                this.xlsxCreator
                                    .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                    .Func(this.getGokei(btoumfKgPoint.Y), touSetei.SOKATSU_ARARI_KG);
                            }
                            else
                            {
                                // Other buildings hold their own stored margin, and the price
                                // formula below builds on it.
                                this.xlsxCreator
                                    .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                    .Value = touSetei.SOKATSU_ARARI_KG;
                            }

                            //工事価格
                            this.xlsxCreator
                                .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                .Func(String.Format(SHIKI_KOJIKAKAKU,
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(syouhiSyohizeiKgPoint),
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(btoumfKgPoint)),
                                      touSetei.SOKATSU_KOJIKAKAKU_KG);
                        }
                        else
                        {
                            //ただし書き
                            if (touSetei.SOKATSU_TOU_NO == 0)
                            {
                                // With per-building margins off, only building 0 shows a margin
                                // value and a price formula.
                                this.xlsxCreator
                                    .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                    .Value = touSetei.SOKATSU_ARARI_KG;

                                //工事価格
                                this.xlsxCreator
                                    .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                    .Func(String.Format(SHIKI_KOJIKAKAKU,
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(syouhiSyohizeiKgPoint),
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(btoumfKgPoint)),
                                      touSetei.SOKATSU_KOJIKAKAKU_KG);
                            }
                            else
                            {
                                // Other buildings show the cost total in the price cell, and the
                                // three writes below turn that row's price, per-tsubo and ratio
                                // text white.
                                this.xlsxCreator
                                    .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                    .Value = touSetei.SOKATSU_KOJIGENKA_KG;

                                this.xlsxCreator.Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                                this.xlsxCreator.Pos(this.tsubotankaCol, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                                this.xlsxCreator.Pos(this.kgRtCol, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                            }
                        }
                    }
                    else
                    {
                        // In this branch the price is the entered figure, and the margin is
                        // derived from it.
                        if (sokatsuHyo.BukenInf.SOKATSU_TOBETSU_ARARI_FLG != false)
                        {
                            //ただし書き
                            if (touSetei.SOKATSU_TOU_NO == 0)
                            {
                                this.xlsxCreator
                                    .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                    .Func(this.getGokei(btoumfKgPoint.Y), touSetei.SOKATSU_ARARI_KG);

                                //工事価格
                                this.xlsxCreator
                                    .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                    .Func(String.Format(SHIKI_KOJIKAKAKU,
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(syouhiSyohizeiKgPoint),
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(btoumfKgPoint)),
                                                    touSetei.SOKATSU_KOJIKAKAKU_KG);
                            }
                            else
                            {
                                // The margin is price minus tax base; with price in row 5 and tax
                                // base in row 2 below the detail end, the formula reads price cell
                                // minus tax cell.
                                this.xlsxCreator
                                    .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                    .Func(String.Format("={0}-{1}",
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(kojiKakakuKgPoint),
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(syouhiSyohizeiKgPoint)),
                                      touSetei.SOKATSU_ARARI_KG);

                                // The price cell holds the stored price, which the margin formula
                                // above refers to.
                                this.xlsxCreator
                                    .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                    .Value = touSetei.SOKATSU_KOJIKAKAKU_KG;
                            }
                        }
                        else
                        {
                            //ただし書き
                            if (touSetei.SOKATSU_TOU_NO == 0)
                            {
                                // With per-building margins off, building 0 still derives its
                                // margin from its own price and tax base.
                                this.xlsxCreator
                                    .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                    .Func(String.Format("={0}-{1}",
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(kojiKakakuKgPoint),
                                                    BRATEFEN.Utility.ExcelUtility.Point2Alphabet(syouhiSyohizeiKgPoint)),
                                      touSetei.SOKATSU_ARARI_KG);

                                this.xlsxCreator
                                    .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                    .Value = touSetei.SOKATSU_KOJIKAKAKU_KG;
                            }
                            else
                            {
                                // Same white-text treatment as in the matching branch above.
                                this.xlsxCreator
                                    .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                    .Value = touSetei.SOKATSU_KOJIGENKA_KG;

                                this.xlsxCreator.Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                                this.xlsxCreator.Pos(this.tsubotankaCol, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                                this.xlsxCreator.Pos(this.kgRtCol, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                            }
                        }
                    }
                }
                else
                {
                    // When the margin has already been entered, the outcomes are the same as in
                    // the nonzero price-input branch above.
                    if (sokatsuHyo.BukenInf.SOKATSU_TOBETSU_ARARI_FLG != false)
                    {
                        //ただし書き
                        if (touSetei.SOKATSU_TOU_NO == 0)
                        {
                            this.xlsxCreator
                                .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                .Func(this.getGokei(btoumfKgPoint.Y), touSetei.SOKATSU_ARARI_KG);
                        }
                        else
                        {
                            this.xlsxCreator
                                .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                .Value = touSetei.SOKATSU_ARARI_KG;
                        }

                        //工事価格
                        this.xlsxCreator
                            .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                            .Func(String.Format(SHIKI_KOJIKAKAKU,
                                                BRATEFEN.Utility.ExcelUtility.Point2Alphabet(syouhiSyohizeiKgPoint),
                                                BRATEFEN.Utility.ExcelUtility.Point2Alphabet(btoumfKgPoint)),
                                  touSetei.SOKATSU_KOJIKAKAKU_KG);
                    }
                    else
                    {
                        //ただし書き
                        if (touSetei.SOKATSU_TOU_NO == 0)
                        {
                            this.xlsxCreator
                                .Pos(btoumfKgPoint.X, btoumfKgPoint.Y)
                                .Value = touSetei.SOKATSU_ARARI_KG;

                            //工事価格
                            this.xlsxCreator
                                .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                .Func(String.Format(SHIKI_KOJIKAKAKU,
                                                BRATEFEN.Utility.ExcelUtility.Point2Alphabet(syouhiSyohizeiKgPoint),
                                                BRATEFEN.Utility.ExcelUtility.Point2Alphabet(btoumfKgPoint)),
                                  touSetei.SOKATSU_KOJIKAKAKU_KG);
                        }
                        else
                        {
                            // Other buildings again show the cost total in white text.
                            this.xlsxCreator
                                .Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y)
                                .Value = touSetei.SOKATSU_KOJIGENKA_KG;

                            this.xlsxCreator.Pos(kojiKakakuKgPoint.X, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                            this.xlsxCreator.Pos(this.tsubotankaCol, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                            this.xlsxCreator.Pos(this.kgRtCol, kojiKakakuKgPoint.Y).Attr.FontColor = System.Drawing.Color.White;
                        }
                    }
                }

                //ソートの初回出力フラグ
                outputSorting = false;
                //元訂頭数カウンタを計算
                this.outputMototeiTouNmCnt++;
            }

            // No step above sets this to false, so the method returns true once the loop has run.
            return ret;
        }

        /// <summary>
        /// Adds the cell to the lists for subtotal levels 1 through 8; keiRowSumDic must already
        /// have entries for all eight keys.
        /// </summary>
        private void setKei(Point point)
        {
            for (int i = 1; i <= 8; i++)
            {
                this.keiRowSumDic[i].Add(point);
            }
        }

        /// <summary>
        /// Builds the subtotal formula for a level and resets the lists at that level and below,
        /// leaving higher levels untouched so they still span this group. Example: detail cells in
        /// rows 10 to 12, then level 1 at row 13 gives a formula from row 10 to row 12; level 2
        /// lists still hold rows 10 to 12.
        /// </summary>
        private string getKei(int keiKbn)
        {
            string ret = null;

            for (int i = 1; i <= 8; i++)
            {
                // Lower levels are cleared without a formula, so a level 2 subtotal also starts
                // fresh level 1 groups.
                if (i < keiKbn)
                {
                    this.keiRowSumDic[i].Clear();

                    continue;
                }
                else if (i == keiKbn)
                {
                    // The formula spans from the first to the last gathered cell; if nothing was
                    // gathered, or keiKbn is outside 1 to 8, the method returns null.
                    if (0 < this.keiRowSumDic[i].Count)
                    {
                        ret =
                            String.Format(SHIKI_KEI,
                                          BRATEFEN.Utility.ExcelUtility.Point2Alphabet(keiRowSumDic[i][0]),
                                          BRATEFEN.Utility.ExcelUtility.Point2Alphabet(keiRowSumDic[i][keiRowSumDic[i].Count - 1]));
                    }

                    this.keiRowSumDic[i].Clear();
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds a difference formula between KG_COL and column 28 on the given row; kind 2
        /// subtracts column 28 from KG_COL, and every other value subtracts the other way.
        /// </summary>
        private string getSagaku(int row)
        {
            string ret = null;

            string opt1 = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new Point(KG_COL, row));
            string opt2 = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new Point(28, row));

            //差額分だけ控除
            if (this.sokatsuHyo.BukenInf.SOKATSU_SAGAKU_INJI_KBN == 2)
            {
                ret = String.Format("={0}-{1}", opt1, opt2);
            }
            else
            {
                ret = String.Format("={0}-{1}", opt2, opt1);
            }

            return ret;
        }

        /// <summary>
        /// Builds a sum of this row's cells in the other buildings' columns, numbered in list order
        /// past building 0. With two such buildings it gives "=A+B+0", where A is KG_COL plus one
        /// span and B is KG_COL plus two spans.
        /// </summary>
        private string getGokei(int row)
        {
            string ret = "=";

            // The counter goes up only for nonzero buildings, so their order in SokatsuTouList
            // sets which column each one gets.
            int cnt = 1;

            foreach (UdtSokatsuTou sokatsuTou in this.sokatsuHyo.SokatsuTouList)
            {
                if (sokatsuTou.SOKATSU_TOU_NO != 0)
                {
                    string point = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(
                        new Point(KG_COL + MOTOTEI_TOU_NM_COL_SPAN * cnt, row));

                    ret = ret + point + "+";

                    cnt++;
                }
            }

            // The trailing 0 closes the last "+" and leaves a valid "=0" when there are no other
            // buildings.
            ret = ret + "0";

            return ret;
        }

        /// <summary>
        /// Compares building 0's stored amount with the sum of the same DISP_NO row across every
        /// other building, with nulls counted as 0. Example: 100 plus 50 against 150 gives true;
        /// against 160 it gives false.
        /// </summary>
        private bool isOutputGokeiShiki(UdtSokatsuTouUchiKg uchiKg)
        {
            bool ret = false;

            var sum = this.sokatsuHyo.SokatsuTouUchiKgList
                .Where(x => x.DISP_NO == uchiKg.DISP_NO && x.SOKATSU_TOU_NO != 0)
                .Sum(x => x.SOKATSU_UCHIWAKE_KG ?? 0);

            if ((uchiKg.SOKATSU_UCHIWAKE_KG ?? 0) == sum)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Returns a cross-sheet reference to the KG_COL cell of the row on the main sheet, with
        /// the sheet name in single quotes.
        /// </summary>
        private string getGokeiOnlyPageKgShiki(int row)
        {
            string ret = "=";

            ret = ret + "'" + this.editMainSheetName + "'!";

            ret = ret + BRATEFEN.Utility.ExcelUtility.Point2Alphabet(
                        new Point(KG_COL, row));

            return ret;
        }

        /// <summary>
        /// Uses the main sheet's end column; the summary sheet calls the two-argument overload with
        /// its own end column.
        /// </summary>
        private void setKeiRowStyle(int rowCnt)
        {
            this.setKeiRowStyle(rowCnt, this.outputDetailEdCol);
        }

        /// <summary>
        /// Centres the name, fills the row's detail columns with light green, and draws a double
        /// black line under them.
        /// </summary>
        private void setKeiRowStyle(int rowCnt, int detailEd)
        {
            this.xlsxCreator.Pos(this.outputNmCol, rowCnt).Attr.HorizontalAlignment = HorizontalAlignment.Center;
            // 背景色
            this.xlsxCreator.Pos(this.outputDetailStCol, rowCnt, detailEd, rowCnt).Attr.BackColor =
                System.Drawing.Color.FromArgb(255, 204, 255, 204);
            // 下線
            this.xlsxCreator.Pos(this.outputDetailStCol, rowCnt, detailEd, rowCnt).Attr.LineBottom(BorderStyle.Double, System.Drawing.Color.Black);
        }

        /// <summary>
        /// Decimalを持つintにする
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private int? decimalNTointN(decimal? val)
        {
            int? ret = null;

            // Null stays null; the cast truncates toward zero (12.9 gives 12, -3.7 gives -3) and
            // throws OverflowException outside the int range.
            ret = val == null ? (int?)null : (int)val;

            return ret;
        }

        /// <summary>
        /// Builds the SHIKI_KEI formula for a column from the first detail row to one row past the
        /// detail end. Example: a detail range of 10 to 40 covers rows 10 to 41.
        /// </summary>
        private string getKojiGenka(int col)
        {
            string ret = null;

            ret = String.Format(
                SHIKI_KEI,
                BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new Point(col, this.detailRowRangeList[0])),
                BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new Point(col, this.detailRowRangeList[1] + 1))
                )
                ;

            return ret;
        }

        /// <summary>
        /// Excelファイルを開く
        /// </summary>
        private void openExcelFile(string selectSheetNm)
        {
            //Excelファイルを開く
            this.xlsxCreator.OpenBook(this.tempFileFullPath, string.Empty);

            //レポート出力の初めに「総括表」シートをアクティブにしておく
            this.selectExcelSheet(selectSheetNm);
        }

        /// <summary>
        /// Excelファイルを閉じる
        /// </summary>
        private void closeExcelFile()
        {
            // The summary sheet becomes both the sheet being edited and the active sheet, so the
            // saved book opens on it.
            int sheetIndex = this.xlsxCreator.SheetNo2(Files.SHEET_SOKATSUHYO);
            this.xlsxCreator.SheetNo = sheetIndex;
            this.xlsxCreator.ActiveSheet = sheetIndex;

            //Excelファイルを保存して閉じる
            this.xlsxCreator.CloseBook(true);
        }

        /// <summary>
        /// ワークシートをコピーをして追加する
        /// </summary>
        /// <param name="sheetName">追加したいワークシート</param>
        /// <returns>追加状態</returns>
        private bool copyExcelSheet(string sheetName)
        {
            bool ret = false;

            // Works on the file at tempFileFullPath through a hidden Excel instance, separately
            // from xlsxCreator, with alerts turned off so no prompt blocks the save.
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
            app.Visible = false;
            app.DisplayAlerts = false;
            
            try
            {
                Microsoft.Office.Interop.Excel.Workbook book = app.Workbooks.Open(this.tempFileFullPath);
                try
                {
                    dynamic sheet = book.ActiveSheet;
                    try
                    {
                        // The copy is placed right after the source sheet; renaming
                        // book.ActiveSheet relies on Excel making the new copy the active sheet.
                        sheet.Copy(After: sheet);

                        book.ActiveSheet.Name = sheetName;

                        book.Save();
                    }
                    finally
                    {
                        // Each COM object is released in its own finally, innermost first, so the
                        // sheet, the book and Excel are freed even when a step throws.
                        if (sheet != null)
                        { 
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(sheet); 
                        } 
                    } 
                }
                finally
                {
                    if (book != null)
                    { 
                        // Close and Quit are each wrapped in try, so ReleaseComObject still runs
                        // if they fail.
                        try
                        {
                            book.Close();
                        }
                        finally
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(book); 
                        }
                    }
                }
            }
            finally
            {
                if (app != null)
                {
                    try
                    {
                        app.Quit();
                    }
                    finally
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定のExcelシートを選択
        /// </summary>
        /// <param name="selectSheetNm">選択したいシート</param>
        private void selectExcelSheet(string selectSheetNm)
        {
            // Changes only the sheet that later writes go to, not the displayed active sheet.
            int sheetIndex = this.xlsxCreator.SheetNo2(selectSheetNm);
            this.xlsxCreator.SheetNo = sheetIndex;
        }
    }
}
