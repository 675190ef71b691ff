/*
 * Fills an Excel analysis/comparison template with building data and aggregated comparison rows,
 * then shows a generated workbook in a spread grid and saves it as .xlsx on request.
 * loadDataToExcel writes into the caller's XlsxCreator and also fills the caller's cellAttr and
 * bindInfo dictionaries, keyed by (column, row), with formatting and update targets for those
 * cells. It returns the number of data rows added, and the row layout of the generated sheet
 * depends on that number. GetSpreadView then loads a produced file into a KSpreadGrid, trims the
 * grid and locks it, and excelSheetSave writes the grid back to a user-chosen file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using JalvoRia.ExcelCreator.Xlsx;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows.Forms;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析・比較
    /// </summary>
    public partial class G090_Bunseki
    {

        /// <summary>
        /// Writes the building header block on the parameter sheet, then adds one row per
        /// aggregation key starting at row 10. It returns how many rows were added, which equals
        /// the number of bukenSyukeDict entries. The book is opened here and saved and closed
        /// before returning, so the XlsxCreator must not already have a book open.
        /// </summary>
        public static int loadDataToExcel(XlsxCreator excel, //Excel書式情報格納先
                                           string fileFullName, //Excel書式ファイル絶対パス
                                           UdtBunsekiHikakuKG param,//帳票パラメータ
                                           UdtIOBunsekiSubject bukenSubject,
                                           Dictionary<int, UdtBukenInf> bukenInfDict,
                                           Dictionary<int, string> sedaiKanriNMDict,
                                           Dictionary<Tuple<string, string, string, string>, Dictionary<int, Tuple<decimal, string, string, string>>> bukenSyukeDict,//建物集計(比較/率)解析用
                                           IEnumerable<UdtBunsekiHikakuBiko> bunsekHikaBikoList,
                                           Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr> cellAttr,//セルの書式設定（Key:列インデックス、Value:属性)
                                           Dictionary<G090_CellExtensions.Pair, UdtBunsekiHikakuBiko> bindInfo,
                                           decimal shikiichi,
                                           string shukeichi_name
        )
        {
            Dictionary<int, int> bindBukenNo = new Dictionary<int, int>();
            //行を挿入するとセルの塗りつぶし、セルの数式が引き継がれるが入力規則が引き継がれない為、
            //新規で開いて、その列だけ1行おきに入力規則を設定する。またはEXCELの方で1行おきに入力規則を設定する。
            //Javaで色々するのは難しかったので、EXCELで設定する方法にする。

            //テンプレート取得
            excel.OpenBook(fileFullName, string.Empty);

            string column1 = shukeichi_name;
            // The aggregate name goes to column 3, row 0 of the parameter sheet.
            setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 3, 0, column1);

            //建物情報書込み
            foreach (var buken in bukenInfDict)
            {
                // Each building key k fills column 2 + k, so building 1 lands in column 3, the
                // same column hidden below when BUKEN_01_NO is null. A null entry writes nothing
                // in its column.
                UdtBukenInf buken_inf = buken.Value;
                if (buken_inf == null)
                {
                    bindBukenNo[buken.Key] = 2 + buken.Key;
                    continue;
                }

                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 1, buken_inf.BUKEN_NM_1);
                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 2, buken_inf.KENCHIKUNUSHI_NM);
                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 3, buken_inf.SEKEI_JIMUSHO_NM);
                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 4, buken_inf.GAIBU_GRADE_NM);
                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 5, buken_inf.NAIBU_GRADE_NM);
                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 6, buken_inf.KUIKO_SHUBETSU_NM ?? string.Empty);
                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 7, buken_inf.SEIGAISAN_NM);
                // This is a plain indexer, so every key of bukenInfDict that has a non-null
                // building must also be present in sedaiKanriNMDict, or a KeyNotFoundException is
                // thrown.
                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 8, sedaiKanriNMDict[buken.Key]);
                setCell(excel, Resource.Display.BTN_BUNSEKI_PARAMETER, 2 + buken.Key, 11, buken_inf.NYUSATSU_KEISHIKI_NM);
            }

            excel.SheetName = Resource.Display.BTN_BUNSEKI_PARAMETER;
            // The Pair keys put the column first, so this entry sets row auto-fit on column 0, row
            // 8.
            cellAttr[new G090_CellExtensions.Pair(0, 8)] = new G090_CellExtensions.Attr() { RowAutoFit = true };

            //建物数分の列を非表示にする

            if (bukenSubject.BUKEN_01_NO == null) cellAttr[new G090_CellExtensions.Pair(3, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            // Setting width 0 hides a building column whose slot is empty. For example, when
            // BUKEN_05_NO is null, column 7 (= 2 + 5) is hidden.
            if (bukenSubject.BUKEN_02_NO == null) cellAttr[new G090_CellExtensions.Pair(4, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            if (bukenSubject.BUKEN_03_NO == null) cellAttr[new G090_CellExtensions.Pair(5, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            if (bukenSubject.BUKEN_04_NO == null) cellAttr[new G090_CellExtensions.Pair(6, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            if (bukenSubject.BUKEN_05_NO == null) cellAttr[new G090_CellExtensions.Pair(7, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            if (bukenSubject.BUKEN_06_NO == null) cellAttr[new G090_CellExtensions.Pair(8, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            if (bukenSubject.BUKEN_07_NO == null) cellAttr[new G090_CellExtensions.Pair(9, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            if (bukenSubject.BUKEN_08_NO == null) cellAttr[new G090_CellExtensions.Pair(10, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            if (bukenSubject.BUKEN_09_NO == null) cellAttr[new G090_CellExtensions.Pair(11, 0)] = new G090_CellExtensions.Attr() { Width = 0 };
            if (bukenSubject.BUKEN_10_NO == null) cellAttr[new G090_CellExtensions.Pair(12, 0)] = new G090_CellExtensions.Attr() { Width = 0 };


            // The row currently being filled. Row 10 is the formatted row that serves as the model
            // for every data row.
            int currentRow = 10;
            int insertedRowCounts = 0;

            //見出しに紐づくマス数が変動する為骨子書式の見出しを探して1行毎行挿入して消費箇所を増やす。
            //行挿入追加くん
            foreach (var pair in bukenSyukeDict.OrderBy(x => x.Key))
            {
                // Before the row is written, its formatting and formulas are copied one row down.
                // That keeps a blank formatted row ahead of the next iteration.
                excel.RowCopy(currentRow);
                excel.RowInsert(currentRow + 1, 1);
                excel.RowPaste(currentRow + 1);
                //建物集計(比較/率)解析用KEYからなんやかんや引っ張ってくるよ
                var dataKey = pair.Key;

                //中項目名
                var item1 = pair.Value.Where(x => x.Key == 12).Select(y => y.Value.Item2).FirstOrDefault();
                // Key 12 is the entry preferred for row labels. If its name is empty, the first
                // non-empty name in dictionary order is used. If every name is empty, the label
                // ends up as the last entry's value.
                if (string.IsNullOrEmpty(item1))
                {
                    //中項目がNULLの場合4建物全てにNULLが入っているとは限らない(コード台帳をいじる奴がバグの可能性)。項目名が空白の場合は情報を拾う。
                    foreach (var item in pair.Value)
                    {
                        item1 = item.Value.Item2;
                        if (!string.IsNullOrEmpty(item1)) break;
                    }
                }

                //項目名
                var item2 = pair.Value.Where(x => x.Key == 12).Select(y => y.Value.Item3).FirstOrDefault();
                if (string.IsNullOrEmpty(item2))
                {
                    //項目名がNULLの場合4建物全てにNULLが入っているとは限らない(コード台帳をいじる奴がバグの可能性)。項目名が空白の場合は情報を拾う。
                    foreach (var item in pair.Value)
                    {
                        item2 = item.Value.Item3;
                        if (!string.IsNullOrEmpty(item2)) break;
                    }
                }
                // Column 0 gets the middle item name and column 1 gets the item name.
                excel.Pos(0, currentRow).Value = item1;
                excel.Pos(1, currentRow).Value = item2;

                // 比較値
                var value = pair.Value.Where(x => x.Key != 12).Select(y => y.Value.Item1);

                // Only the non-12 keys count toward the minimum, maximum and average. When key 12
                // is the only entry, the else branch writes the values with no highlighting.
                if (value != null && value.Count() != 0)
                {
                    // 比較値から最大値、最小値の逆引き判定
                    var minVal = value.Min();
                    var maxVal = value.Max();
                    var aveVal = pair.Value.Where(x => x.Key != 12).Select(x => x.Value.Item1).Average();
                    foreach (var kvp in pair.Value)
                    {
                        excel.Pos(kvp.Key + 2, currentRow).Value = kvp.Value.Item1;
                        if (kvp.Key != 12 && kvp.Value != null)
                        {
                            var sss = kvp.Value.Item1;
                            // Every cell equal to the minimum or the maximum is shaded, so ties
                            // shade several cells.
                            if (kvp.Value.Item1 == minVal || kvp.Value.Item1 == maxVal)
                            {
                                excel.Pos(kvp.Key + 2, currentRow).Attr.BackColor = Color.LightYellow;
                            }
                        }
                        // The key-12 cell, in column 14, turns red when its distance from the
                        // average of the other buildings exceeds average × shikiichi. For example,
                        // with values 100, 120 and 80 the average is 100. With shikiichi 0.1 the
                        // limit is 10, so a key-12 value of 115 (distance 15) is flagged and 108
                        // is not.
                        if (kvp.Key == 12 && Math.Abs(aveVal - kvp.Value.Item1) > aveVal * shikiichi)
                        {
                            excel.Pos(kvp.Key + 2, currentRow).Attr.BackColor = Color.Red;
                        }
                    }
                }
                else
                {
                    foreach (var kvp in pair.Value)
                    {
                        excel.Pos(kvp.Key + 2, currentRow).Value = kvp.Value.Item1;
                    }
                }


                //Dbからとってきた参考を摘み食い
                var valueFromDb = bunsekHikaBikoList.Where(x => x.SHUMOKU_CD == dataKey.Item1 && x.KAMOKU_CD == dataKey.Item2 && x.SAIMOKU_CD == dataKey.Item3).Select(x => x.BIKO).FirstOrDefault();

                // Column 15 holds the note stored for the same type, subject and detail codes. The
                // fourth key element is not used in this match.
                excel.Pos(15, currentRow).Value = valueFromDb;
                //テキストボックス属性設定
                cellAttr[new G090_CellExtensions.Pair
                             (15, currentRow)]
                             = new G090_CellExtensions.Attr() { Lock = false, Calculable = true };

                //Daoで更新対象に使う情報を設定
                bindInfo[new G090_CellExtensions.Pair 
                        (15, currentRow)] 
                        = new UdtBunsekiHikakuBiko()
                {
                    BUKEN_NO = bukenSubject.BUKEN_NO,
                    SHUMOKU_CD = dataKey.Item1,
                    KAMOKU_CD = dataKey.Item2,
                    SAIMOKU_CD = dataKey.Item3
                };
                currentRow++;
                insertedRowCounts++;
            }
            //1行分消費しないと行の高さによってずれる場合がある
            excel.RowDelete(currentRow, 2);
            currentRow = currentRow - 2;

            // Makes Excel recalculate all formulas when the file is opened, because the inserted
            // rows shift the cells that formulas refer to.
            excel.FullCalcOnLoad = true;

            excel.CloseBook(true);

            return insertedRowCounts;
        }

        public static void setCell(XlsxCreator excel, string sheetName, int x, int y, object value)
        {
            // Switches the active sheet on every call, so later Pos calls on the same creator
            // target this sheet.
            excel.SheetName = sheetName;
            excel.Pos(x, y).Value = value;
        }

        /// <summary>
        /// Excel特定情報を数値化
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="spread"></param>
        /// <param name="sentakuColumnInfo"></param>
        /// <returns>戻り値</returns>
        public IEnumerable<UdtBunsekiParam> GetSpreadView(XlsxCreator excelCreator, KSpreadGrid spread, UdtExcelKakoInfo sentakuColumnInfo)
        {
            IEnumerable<UdtBunsekiParam> bunsekiParam = null;
            bunsekiParam = new List<UdtBunsekiParam>();
            //作成した時に入力した行と列
            Point maxData = getMaxData(excelCreator);
            // Works on a deep copy, so the caller's selection info is left unchanged.
            UdtExcelKakoInfo kakoInfo = CommonUtility.DeepCopy(sentakuColumnInfo);

            ExcelOpenSettings settings = new ExcelOpenSettings();
            settings.SheetIndex = kakoInfo.SHEET_NO;   // シートを指定
            // Loads the downloaded file into the grid, using the sheet index from the copy.
            spread.OpenExcel(kakoInfo.DOWNLOAD_FILE_PATH, settings);

            foreach (var r in spread.Rows)
            {
                var param = new UdtBunsekiParam();
                if (r.Index < maxData.Y + 1)
                {
                    foreach (var c in r.Cells)
                    {
                        var colno = c.Position.Column;
                        if (colno > maxData.X + 1) continue;
                    }
                }
            }
            // 出力時に列数が足りないと値にエラーがでるので値が配置されていないことはありえないので値が無い場合は行数・列数を固定に変更
            if (spread.RowCount > maxData.Y + 1)
            {
                // Cuts the grid down to the extent reported by getMaxData (Y rows and X columns,
                // counted from zero, so plus one each). Rows and columns past the data are not
                // shown.
                spread.RowCount = maxData.Y + 1;
            }

            if (spread.ColumnCount > maxData.X + 1)
            {
                spread.ColumnCount = maxData.X + 1;
            }
            // The grid is protected after loading. Cells marked unlocked in the template can still
            // be edited, assuming the grid honours cell lock flags.
            spread.Protected = true;

            return bunsekiParam;
        }

        public static bool excelSheetSave(KSpreadGrid spread)
        {
            // Excelとして保存する
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            // Only .xlsx files are offered in the dialog.
            saveFileDialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            // Returns false when the user cancels, and nothing is written. Otherwise the grid is
            // saved to the chosen path and the method returns true.
            if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return false;

            spread.SaveExcel(saveFileDialog.FileName, null);
            return true;
        }


    }
}
