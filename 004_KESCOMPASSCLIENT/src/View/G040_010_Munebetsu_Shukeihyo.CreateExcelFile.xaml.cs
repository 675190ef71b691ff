/*
 * Fills an xlsx template to produce the 棟別 summary sheet, with the class's shared excelCreator
 * field serving as the open workbook for every helper. createExcelFile opens the template and then
 * runs its steps in a fixed order: it writes the overall floor area and tsubo cells, lays out one
 * column set per building, writes one row per kamoku or saimoku record followed by a total row,
 * and sets the print range. The book is closed in the finally block on every path. Each helper
 * checks excelCreator.ErrorNo after its writes and returns false on the first error; that false
 * travels back up to createExcelFile, which shows an error dialog and stops. Amount and tanka
 * cells are written as formulas, together with a value computed in C#, built from cell names that
 * ExcelUtility.Point2Alphabet derives from column and row points.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Helpers;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;

using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// (UBG040-10)棟別集計表
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        /// <summary>
        /// Excel生成メソッド
        /// </summary>
        /// <param name="tmpFilePath"></param>
        /// <returns></returns>
        private bool createExcelFile(string tmpFilePath)
        {
            //XlsxCreatorオブジェクトの生成
            excelCreator = new XlsxCreator();

            // Everything from OpenBook onward sits inside this try so that the finally closes the
            // book even after an early return. A thrown exception returns false with no dialog,
            // unlike the step failures below, which each show one.
            try
            {
                //テンプレートファイルをオープンする。
                excelCreator.OpenBook(tmpFilePath, string.Empty);

                //オープン処理に失敗したら確認メッセージボックスを表示して異常終了の値を返す
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    // An open failure gets its own message, EZ999_010, while every later step
                    // failure reuses EZ999_007.
                    System.Windows.MessageBox.Show(Resource.Message.EZ999_010, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }

                #region 全ての欄

                //延床、坪を書き込む
                if (!writeNobeyukaTubo(CELL_EXCEL_ALL_NOBEYUKA, CELL_EXCEL_ALL_TSUBO, ioProjectBukenInf.NOBEYUKA_MENSEKI))
                {
                    // The overall area and tsubo cells go first because every overall tsubo-tanka
                    // formula written later refers to CELL_EXCEL_ALL_TSUBO.
                    System.Windows.MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }

                #endregion

                #region 棟別の欄

                //棟数分の欄を作成する。
                if (!createMunebetsuWriteArea())
                {
                    // The building columns must exist before writeKamokuSaimoku runs, since its
                    // per-building tanka formulas refer to the tsubo cells written in this step.
                    System.Windows.MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }

                #endregion

                #region 科目細目と経営を書き込む
                //科目、細目を書き込む
                if (!writeKamokuSaimoku())
                {
                    System.Windows.MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
                #endregion

                //印刷範囲を仕様の範囲に合わせる
                if (!setPrintScope())
                {
                    System.Windows.MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }


                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                //クローズ処理を実行する
                excelCreator.CloseBook(true);
            }

        }


        /// <summary>
        /// 延床、坪を書き込む
        /// </summary>
        /// <param name="nobeyukaCell"></param>
        /// <param name="tuboCell"></param>
        /// <param name="nobeyukaMenseki"></param>
        /// <returns></returns>
        private bool writeNobeyukaTubo(System.Drawing.Point nobeyukaCell, System.Drawing.Point tuboCell, decimal? nobeyukaMenseki)
        {
            //延床を書く
            excelCreator.Pos(nobeyukaCell.X, nobeyukaCell.Y).Value = nobeyukaMenseki;
            // The area is written first because the tsubo cell written next refers to this cell by
            // name, and a failed write stops before that formula is built.
            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }

            //坪を書く。
            //変換表の文字列
            string nobeyukaMensekiCellname = ExcelUtility.Point2Alphabet(new System.Drawing.Point(nobeyukaCell.X, nobeyukaCell.Y));
            // FORMAT_MENSEKI_CONVERT receives the area cell's name and the CHANGE_AREA_RATE
            // resource text, so the tsubo cell stays a formula over the area cell rather than a
            // fixed number.
            string convMensekiFormula = string.Format(FORMAT_MENSEKI_CONVERT, nobeyukaMensekiCellname, Resource.Values.CHANGE_AREA_RATE);
            decimal? mmensekiTubo = (nobeyukaMenseki.HasValue && 0 != nobeyukaMenseki) ? null : nobeyukaMenseki / decimal.Parse(Resource.Values.CHANGE_AREA_RATE);
            excelCreator.Pos(tuboCell.X, tuboCell.Y).Func(convMensekiFormula, mmensekiTubo);
            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 棟数分の欄を作成する。
        /// </summary>
        /// <returns></returns>
        private bool createMunebetsuWriteArea()
        {
            //現在の列
            int nowColumnIndex = CELL_EXCEL_MUNEBETSU_NOBEYUKA.X;
            System.Drawing.Point kbnNnWriteCell;
            System.Drawing.Point nobeyukaWriteCell;
            System.Drawing.Point tuboWriteCell;
            kbnNnWriteCell = new System.Drawing.Point();
            nobeyukaWriteCell = new System.Drawing.Point();
            tuboWriteCell = new System.Drawing.Point();
            // Each building takes RETSUSU_EXCEL_1MUNEBUN columns, starting at the template pair.
            // Before the current pair is filled, both of its columns are copied one step to the
            // right, so an unfilled copy is always waiting for the next building. For example,
            // with a start column of 5 and a step of 2, two buildings copy 5,6 to 7,8 and fill
            // 5,6, then copy 7,8 to 9,10 and fill 7,8, leaving 9 and 10 for the delete after the
            // loop.
            foreach (var dicitem in dicMuneNoBetsuKojiKomokuInfKbn)
            {
                //工事小区分欄・延床坪欄のコピーを行う。工事小区分欄・延床坪欄で1セット
                excelCreator.ColumnCopy(nowColumnIndex, nowColumnIndex + RETSUSU_EXCEL_1MUNEBUN);
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }
                //欄名称のコピーを行う
                excelCreator.ColumnCopy(nowColumnIndex + 1, nowColumnIndex + 1 + RETSUSU_EXCEL_1MUNEBUN);
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }

                //工事小区分欄の名称を書く
                kbnNnWriteCell.X = nowColumnIndex;
                // The section name goes one row above the floor-area row, and writeKbnNnCell
                // merges it across this column and the next so that it heads both the area column
                // and the tsubo column.
                kbnNnWriteCell.Y = CELL_EXCEL_MUNEBETSU_NOBEYUKA.Y - 1;
                //延床の名称を書く
                nobeyukaWriteCell.X = nowColumnIndex;
                nobeyukaWriteCell.Y = CELL_EXCEL_MUNEBETSU_NOBEYUKA.Y;
                //坪の名称を書く
                tuboWriteCell.X = nowColumnIndex + 1;
                // The tsubo cell sits one column right of the area cell, on the tsubo row.
                // writeKamokuRecord, writeSaimokuRecord and writeKeigyo later point their
                // per-building tanka formulas at this same cell.
                tuboWriteCell.Y = CELL_EXCEL_MUNEBETSU_TSUBO.Y;
                //工事小区分欄の名称を書く
                if (!writeKbnNnCell(kbnNnWriteCell, dicitem.Value.KubunNm))
                {
                    return false;
                }
                //物件マスタをもとに延床を書く
                if (!writeNobeyukaTubo(nobeyukaWriteCell, tuboWriteCell, dicitem.Value.NobeyukaMenseki))
                {
                    return false;
                }

                //次の棟を書き込むために、1列分以上ずらす
                nowColumnIndex += RETSUSU_EXCEL_1MUNEBUN;
            }

            //棟数の欄が書き終わったらその列以降は削除する
            excelCreator.ColumnDelete(nowColumnIndex, RETSUSU_EXCEL_1MUNEBUN);
            // The ColumnDelete above removes the spare copied set left to the right of the last
            // building; with no entries in the dictionary, it removes the template set itself at
            // the starting column.
            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Writes the section name into the given cell, then merges that cell with the one to its
        /// right and centres it; FORMAT_SELL joins the two cell names into one range string. Only
        /// the name write is followed by an ErrorNo check.
        /// </summary>
        private bool writeKbnNnCell(System.Drawing.Point kbnNnCell, string kbnNn)
        {
            //工事小区分の名称を書き込む
            excelCreator.Pos(kbnNnCell.X, kbnNnCell.Y).Value = kbnNn;
            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }

            //セルを結合する。
            string kbnNmCellStart = ExcelUtility.Point2Alphabet(new System.Drawing.Point(kbnNnCell.X, kbnNnCell.Y));
            string kbnNmCellend = ExcelUtility.Point2Alphabet(new System.Drawing.Point(kbnNnCell.X + 1, kbnNnCell.Y));
            excelCreator.Cell(string.Format(FORMAT_SELL, kbnNmCellStart, kbnNmCellend)).Attr.MergeCells = true;

            //中央寄せを行う。
            excelCreator.Cell(string.Format(FORMAT_SELL, kbnNmCellStart, kbnNmCellend)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;

            return true;
        }


        /// <summary>
        /// 科目細目を書き込む
        /// </summary>
        /// <returns></returns>
        private bool writeKamokuSaimoku()
        {
            //行数を保持する
            int 行数 = CELL_EXCEL_ALL_HIMOKU.Y;
            // 行数 tracks the row the next record is written to. Each pass first copies that row one
            // row down, so a fresh copy of the row's format always sits just below the last
            // written row. Records are written in KbnbetsuTotal order.
            foreach (var 科目細目欄データ in munebetsuShukeihyoBindData.KbnbetsuTotal)
            {
                //行コピー
                excelCreator.RowCopy(行数, 行数 + 1);
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }

                //科目細目が区分細目の場合は行を2回コピーする。
                if (科目細目欄データ.SaimokuCd == null && 科目細目欄データ.SaimokuFlag == true)
                {
                    // A record with no SaimokuCd and a SaimokuFlag of true is written as a kamoku
                    // heading: 行数 moves down one extra row first, leaving the copied row above it
                    // unwritten. When the first record is such a heading, the row left behind is
                    // the starting row, which RowDelete removes at the end.
                    行数++;
                    excelCreator.RowCopy(行数, 行数 + 1);
                    if (excelCreator.ErrorNo != ErrorNo.NoError)
                    {
                        return false;
                    }

                    if (!writeKamokuRecord(科目細目欄データ, 行数))
                    {
                        return false;
                    }
                }
                else
                {
                    // Any other record is written as a saimoku row at the current 行数, the row that
                    // was just copied downward.
                    if (!writeSaimokuRecord(科目細目欄データ, 行数))
                    {
                        return false;
                    }
                }

                行数++;
            }

            //計算行用に行をコピーする
            excelCreator.RowCopy(行数, 行数 + 1);
            // The total row goes one row below 行数, so the copied row at 行数 stays unwritten between
            // the last record and the total.
            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }

            //計算行を書き込む
            if (!writeKeigyo(行数 + 1))
            {
                return false;
            }

            //科目細目の初期行を最後に削除。
            excelCreator.RowDelete(CELL_EXCEL_ALL_HIMOKU.Y);

            // The starting row is deleted only after everything else is written, because every row
            // above was copied from it.
            return true;
        }
        /// <summary>
        /// 科目欄を書き込む
        /// </summary>
        /// <param name="kamokuRecord"></param>
        /// <param name="writeIndex"></param>
        /// <returns></returns>
        private bool writeKamokuRecord(VmMunebetsuShukeiKbnbetsu kamokuRecord, int writeIndex)
        {
            //科目細目欄
            if (kamokuRecord.KamokuFlag == true)
            {
                // A null KamokuNm falls back to TXT_NO_KAMOKU_NM, the same text that is written
                // when KamokuFlag is not true.
                var writeKamokuNm = kamokuRecord.KamokuNm ?? Resource.Display.TXT_NO_KAMOKU_NM;
                excelCreator.Pos(CELL_EXCEL_ALL_HIMOKU.X, writeIndex).Value = writeKamokuNm;
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }
            }
            else
            {
                excelCreator.Pos(CELL_EXCEL_ALL_HIMOKU.X, writeIndex).Value = Resource.Display.TXT_NO_KAMOKU_NM;
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }
            }

            #region 集計金額欄
            //そこから先の科目細目の数を求める
            int 科目細目数 = munebetsuShukeihyoBindData.KbnbetsuTotal.Where(tList => kamokuRecord.ShumokuCd == tList.ShumokuCd && kamokuRecord.KamokuCd == tList.KamokuCd).Count();
            // 科目細目数 counts every record sharing this ShumokuCd and KamokuCd, the heading itself
            // included, and the subtotal range spans that many rows starting just below the
            // heading. For example, a heading on row 10 with three matching saimoku records gives
            // a count of 4 and a range of rows 11 to 14.
            if (!writeShukeiKingakuCell(CELL_EXCEL_ALL_SHUKEIKINGAKU.X, writeIndex, writeIndex + 1, writeIndex + 科目細目数, kamokuRecord.TotalKg))
            {
                return false;
            }

            //坪単価欄
            if (!writeTuboTnCell(CELL_EXCEL_ALL_TSUBOTANKA.X, writeIndex, CELL_EXCEL_ALL_TSUBO, CELL_EXCEL_ALL_SHUKEIKINGAKU.X, kamokuRecord.TotalTuboTn))
            {
                return false;
            }

            #endregion

            #region 棟数金額欄
            {
                //棟数金額欄を書く
                int nowWriteCoulumIndex = CELL_EXCEL_MUNEBETSU_KINGAKU.X;
                // Building columns are walked in MuneData order from
                // CELL_EXCEL_MUNEBETSU_KINGAKU.X, one RETSUSU_EXCEL_1MUNEBUN step per entry. They
                // line up with the columns built by createMunebetsuWriteArea only while MuneData
                // lists buildings in the same order as dicMuneNoBetsuKojiKomokuInfKbn.
                foreach (var muneItem in kamokuRecord.MuneData)
                {
                    //棟別集計欄
                    if (!writeShukeiKingakuCell(nowWriteCoulumIndex, writeIndex, writeIndex + 1, writeIndex + 科目細目数, muneItem.Value.TotalKg))
                    {
                        return false;
                    }

                    System.Drawing.Point tSUBOTANKAPoint = new System.Drawing.Point();
                    //坪単価欄
                    tSUBOTANKAPoint.X = nowWriteCoulumIndex + 1;
                    // The tanka cell sits one column right of the building's amount cell. Its
                    // formula uses the tsubo cell in that same column on the tsubo row, and the
                    // amount cell to its left on this row.
                    tSUBOTANKAPoint.Y = CELL_EXCEL_MUNEBETSU_TSUBO.Y;
                    if (!writeTuboTnCell(tSUBOTANKAPoint.X, writeIndex, tSUBOTANKAPoint, nowWriteCoulumIndex, muneItem.Value.TotalTuboTn))
                    {
                        return false;
                    }

                    nowWriteCoulumIndex = nowWriteCoulumIndex + RETSUSU_EXCEL_1MUNEBUN;
                }

                return true;
            }
            #endregion
        }

        /// <summary>
        /// 細目欄を書き込む
        /// </summary>
        /// <param name="saimokuRecord"></param>
        /// <param name="writeIndex"></param>
        /// <returns></returns>
        private bool writeSaimokuRecord(VmMunebetsuShukeiKbnbetsu saimokuRecord, int writeIndex)
        {
            //科目細目欄
            if (saimokuRecord.SaimokuFlag)
            {
                // Saimoku names go in the CELL_EXCEL_ALL_KOJIKOMOKU column, not in the column that
                // holds kamoku names. TXT_NO_SAIMOKU_NM replaces the name when SaimokuFlag is
                // false.
                excelCreator.Pos(CELL_EXCEL_ALL_KOJIKOMOKU.X, writeIndex).Value = saimokuRecord.SaimokuNm;
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }
            }
            else
            {
                excelCreator.Pos(CELL_EXCEL_ALL_KOJIKOMOKU.X, writeIndex).Value = Resource.Display.TXT_NO_SAIMOKU_NM;
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }
            }

            #region 集計金額欄
            //金額を書く
            excelCreator.Pos(CELL_EXCEL_ALL_SHUKEIKINGAKU.X, writeIndex).Value = saimokuRecord.TotalKg;
            // A saimoku row holds its amounts as plain values, and only its tanka cells are
            // formulas. The heading rows above build their subtotal formulas over these cells.
            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }
            //坪単価欄
            if (!writeTuboTnCell(CELL_EXCEL_ALL_TSUBOTANKA.X, writeIndex, CELL_EXCEL_ALL_TSUBO, CELL_EXCEL_ALL_SHUKEIKINGAKU.X, saimokuRecord.TotalTuboTn))
            {
                return false;
            }
            #endregion

            #region 棟数金額欄
            {
                //棟数金額欄を書く
                int nowWriteCoulumIndex = CELL_EXCEL_MUNEBETSU_KINGAKU.X;
                foreach (var muneItem in saimokuRecord.MuneData)
                {
                    //棟別集計欄
                    excelCreator.Pos(nowWriteCoulumIndex, writeIndex).Value = muneItem.Value.TotalKg;
                    if (excelCreator.ErrorNo != ErrorNo.NoError)
                    {
                        return false;
                    }

                    System.Drawing.Point tSUBOTANKAPoint = new System.Drawing.Point();
                    //坪単価欄
                    tSUBOTANKAPoint.X = nowWriteCoulumIndex + 1;
                    tSUBOTANKAPoint.Y = CELL_EXCEL_MUNEBETSU_TSUBO.Y;
                    if (!writeTuboTnCell(tSUBOTANKAPoint.X, writeIndex, tSUBOTANKAPoint, nowWriteCoulumIndex, muneItem.Value.TotalTuboTn))
                    {
                        return false;
                    }

                    nowWriteCoulumIndex = nowWriteCoulumIndex + RETSUSU_EXCEL_1MUNEBUN;
                }

                return true;
            }
            #endregion
        }

        /// <summary>
        /// 経常に要する行を書き込む
        /// </summary>
        /// <returns></returns>
        private bool writeKeigyo(int writeIndex)
        {
            //計の合計金額
            var keiTotalKingaku = munebetsuShukeihyoBindData.KbnbetsuTotal.Where(tList => tList.SaimokuCd == null && tList.SaimokuFlag == true);

            //計の全項目がNULLだった場合はNULLを渡す
            decimal? totalKeiKg = keiTotalKingaku.All(x => !x.TotalKg.HasValue) ? (decimal?)null : keiTotalKingaku.Sum(x => x.TotalKg);
            // keiTotalKingaku holds the same heading records that writeKamokuSaimoku writes as
            // kamoku rows. All on an empty or all-null sequence gives true, so totalKeiKg becomes
            // null rather than 0; otherwise Sum skips the null amounts. The range runs from two
            // rows below the amount header down to writeIndex - 1, the row just above the total.
            writeShukeiKingakuCell(CELL_EXCEL_ALL_SHUKEIKINGAKU.X, writeIndex, CELL_EXCEL_ALL_SHUKEIKINGAKU.Y + 2, writeIndex - 1, totalKeiKg);

            decimal? totalTuboKg = null;
            //合計坪に0を渡した場合、算式で0で割ることになりエラーとなるので0の場合はnullを渡す。
            if (totalKeiKg != null && (totalKeiKg != 0))
            {
                // The total's tanka is the total divided by the area converted with
                // CHANGE_AREA_RATE, and it stays null when the area is null or zero. If the area
                // were 300 and the rate 3, the divisor would be 100, and a total of 5,000,000
                // would give 50,000.
                totalTuboKg = (ioProjectBukenInf.NOBEYUKA_MENSEKI == null || ioProjectBukenInf.NOBEYUKA_MENSEKI == 0) ? null : totalKeiKg / (ioProjectBukenInf.NOBEYUKA_MENSEKI / decimal.Parse(Resource.Values.CHANGE_AREA_RATE));
            }
            if (!writeTuboTnCell(CELL_EXCEL_ALL_TSUBOTANKA.X, writeIndex, CELL_EXCEL_ALL_TSUBO, CELL_EXCEL_ALL_SHUKEIKINGAKU.X, totalTuboKg))
            {
                return false;
            }

            // Only the first heading record is visited, because the loop ends with break. The
            // count of its MuneData entries sets how many building column sets receive a total;
            // with no heading records, no building column is written here.
            int laynoColumnIndex = CELL_EXCEL_MUNEBETSU_KINGAKU.X;
            foreach (var columnkei in keiTotalKingaku)
            {
                //棟別計の合計金額
                decimal? totalMuneKei = columnkei.MuneData.All(x => !x.Value.TotalKg.HasValue) ? (decimal?)null : columnkei.MuneData.Sum(x => x.Value.TotalKg);

                //計の全項目がNULLだった場合はNULLを渡す
                for (int i = 0; i < columnkei.MuneData.Count; i++)
                {
                    // Each building's total formula uses the same row range as the overall total,
                    // placed in that building's amount column.
                    if (!writeShukeiKingakuCell(laynoColumnIndex, writeIndex, CELL_EXCEL_ALL_SHUKEIKINGAKU.Y + 2, writeIndex - 1, totalMuneKei))
                    {
                        return false;
                    }

                    decimal? totalMuneTuboKg = null;
                    //合計坪に0を渡した場合、算式で0で割ることになりエラーとなるので0の場合はnullを渡す。
                    if (totalMuneKei != null && (totalMuneKei != 0))
                    {
                        totalMuneTuboKg = (ioProjectBukenInf.NOBEYUKA_MENSEKI == null || ioProjectBukenInf.NOBEYUKA_MENSEKI == 0) ? null : totalMuneKei / (ioProjectBukenInf.NOBEYUKA_MENSEKI / decimal.Parse(Resource.Values.CHANGE_AREA_RATE));
                    }
                    // The tanka formula points at the building's own tsubo cell, one column right
                    // of its amount column on the tsubo row.
                    var munetanka = new System.Drawing.Point(laynoColumnIndex + 1, CELL_EXCEL_MUNEBETSU_TSUBO.Y);
                    if (!writeTuboTnCell(munetanka.X, writeIndex, munetanka, laynoColumnIndex, totalMuneTuboKg))
                    {
                        return false;
                    }

                    laynoColumnIndex = laynoColumnIndex + RETSUSU_EXCEL_1MUNEBUN;
                }

                break;
            }

            return true;
        }

        /// <summary>
        /// 集計金額セルを書く。
        /// </summary>
        /// <param name="columIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <param name="shukeiKg"></param>
        private bool writeShukeiKingakuCell(int columIndex, int rowIndex, int startIndex, int endIndex, decimal? shukeiKg)
        {
            //合計金額計算行
            string 合計金額から金額列の計算開始行目 = ExcelUtility.Point2Alphabet(new System.Drawing.Point(columIndex, startIndex));
            // A null cell name from Point2Alphabet returns false before anything is written to the
            // sheet.
            if (合計金額から金額列の計算開始行目 == null)
            {
                return false;
            }
            string 合計金額から金額列の計算終了行目 = ExcelUtility.Point2Alphabet(new System.Drawing.Point(columIndex, endIndex));
            if (合計金額から金額列の計算終了行目 == null)
            {
                return false;
            }
            // FORMAT_SHUKEI_KINGAKU receives the first and last cell names of the range in this
            // column. The formula goes into (columIndex, rowIndex) with shukeiKg passed beside it,
            // so a null total is passed through as null.
            string 金額セルの算式 = string.Format(FORMAT_SHUKEI_KINGAKU, 合計金額から金額列の計算開始行目, 合計金額から金額列の計算終了行目);
            excelCreator.Pos(columIndex, rowIndex).Func(金額セルの算式, shukeiKg);
            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 坪単価セルを書く
        /// </summary>
        /// <param name="columIndex"></param>
        /// <param name="rowIndex"></param>
        /// <param name="tuboTanka"></param>
        /// <returns></returns>
        private bool writeTuboTnCell(int columIndex, int rowIndex, System.Drawing.Point tuboCellPoint, int shukeiKgcolum, decimal? tuboTanka)
        {
            //坪算式を求める
            string tsuboCellname = ExcelUtility.Point2Alphabet(new System.Drawing.Point(tuboCellPoint.X, tuboCellPoint.Y));
            if (tsuboCellname == null)
            {
                return false;
            }
            // The amount cell is taken from column shukeiKgcolum on the tanka cell's own row,
            // while tuboCellPoint is a fixed cell on the header rows. As a result, every row's
            // tanka formula in a column set refers to the same tsubo cell.
            string tsuboCellCulumname = ExcelUtility.Point2Alphabet(new System.Drawing.Point(shukeiKgcolum, rowIndex));
            if (tsuboCellCulumname == null)
            {
                return false;
            }
            string sIKIKingakuCellName = string.Format(FORMAT_TUBOTANKA, tsuboCellname, tsuboCellCulumname);
            // Callers pass a precomputed tanka as the value beside the formula; writeKeigyo passes
            // null whenever the total or the area is null or zero.
            excelCreator.Pos(columIndex, rowIndex).Func(sIKIKingakuCellName, tuboTanka);
            if (excelCreator.ErrorNo != ErrorNo.NoError)
            {
                return false;
            }

            return true;
        }

    }
}
