/*
 * Builds an analysis-sheet workbook from a template. The constructor stores the company name,
 * issue count and item list, then calls createFile to fill a temporary copy of the template. It
 * copies the result into the target folder as 分析表_<company>.xlsx and removes the temporary
 * directory. createFile walks the items in order: an item whose BUNSEKI_SHUKEI_CD is null or
 * equals its own BUNSEKIHYO_NO becomes a coloured total row, and every other item becomes a detail
 * row. Each total row gets SUM and ratio formulas over the detail rows below it, written only when
 * the next total row or the end of the list is reached, so sumRow carries the open group between
 * iterations.
 */
using System.Collections.Generic;
using System.IO;
using System.Collections;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public class G010_Bunsekihyo
    {
        
        #region 定数
        #region Excelセル

        /// <summary>分析表Excel</summary>
        private enum BUNSEKIHYO_COL : int
        {
            /// <summary>
            /// Values serve both as Pos column indices (code, name and summary go to 1–3) and,
            /// through Int2Alphabet, as column letters inside formulas.
            /// </summary>
            分析表コード = 1,
            機器名称 = 2,
            設備概要 = 3,
            定価 = 4,
            回答 = 5,
            掛率 = 6,
            メーカー = 7,
            代理店 = 8
        }
        private enum BUNSEKIHYO_ROW : int
        {
            /// <summary>
            /// Only the difference of these two values is used, giving 2 - 1 + 1 = 2 as the number
            /// of rows deleted at the end of createFile.
            /// </summary>
            項目1行目 = 1,
            項目2行目 = 2
        }
        
        #endregion

        #region 初期値定義

        /// <summary>計算式_SUM用フォーマット文字列</summary>
        private const string SUM_FORMAT_STR = "=SUM({0}{1}:{0}{2})";

        /// <summary>計算式_割り算SUM用フォーマット文字列(0除算時0)</summary>
        private const string DIV_FORMAT_STR_SUM = "=IF({1}{0}=0,0,{2}{0}/{1}{0})";

        /// <summary>計算式_割り算用フォーマット文字列(0除算時スラ")</summary>
        private const string DIV_FORMAT_STR = "=IF({1}{0}=0,\"\",{2}{0}/{1}{0})";

        /// <summary>集計行色用フォーマット文字列(黄色系)</summary>
        private const string SUM_ROW_COLOR = "#FFD8E4BC";

        /// <summary>ForでループさせるリストのExcel記載行番号の始まり</summary>
        private const int LOOP_START_ROW_NO = 4;

        #endregion

        #endregion

        #region プロパティ

        /// <summary>画面から受け取ったリスト</summary>
        IEnumerable<UdtBunsekihyo> bunsekihyoList { get; set; }

        /// <summary>
        /// Issue count, written on the header with a resource text appended.
        /// </summary>
        string times { get; set; }

        /// <summary>
        /// Company name, used both in a header cell and in the output file name.
        /// </summary>
        string kaishaNm { get; set; }

        /// <summary>集計行の記載開始位置</summary>
        int sumRow { get; set; }
        #endregion

        #region _分析表

        /// <summary>
        /// Excel出力メイン処理
        /// </summary>
        /// <param name="list">分析表リスト</param>
        /// <param name="folderPath">出力フォルダ</param>
        public G010_Bunsekihyo(string kaishaNm,string times, List<UdtBunsekihyo> list , string folderPath)
        {
            this.kaishaNm = kaishaNm;
            this.times = times;
            bunsekihyoList = list;

            //Excel生成
            FileInfo fileInfo = createFile();

            // Overwrites any existing workbook of the same name; if this copy throws,
            // deleteDirectory is never reached and the temp directory stays.
            fileInfo.CopyTo(Path.Combine(folderPath, "分析表_" + this.kaishaNm + ".xlsx"), true);


            //テンポラリ削除
            deleteDirectory(fileInfo.Directory);
            
        }
        #region _印刷単位によるExcel作成_

        /// <summary>
        /// Copies the template into a fresh temp directory and edits that copy, so the template
        /// next to the executable is not modified; returns the temp file after the book is closed
        /// and recalculated.
        /// </summary>
        private FileInfo createFile()
        {
            JalvoRia.ExcelCreator.Xlsx.XlsxCreator wk = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();
            DirectoryInfo tempDir = FileUtility.CreateTempDirectory();
            FileInfo baseFileInfo = new FileInfo(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location)
                , Properties.Settings.Default.TEMPLATE_PATH, "分析表.xlsx"));
            FileInfo fileInfo = new FileInfo(Path.Combine(tempDir.FullName, "分析表.xlsx"));
            baseFileInfo.CopyTo(fileInfo.FullName);
            
            wk.OpenBook(fileInfo.FullName, string.Empty);
            wk.SheetName = "分析表";
            wk.Pos(4, 1).Value = kaishaNm;                             //会社名
            wk.Pos(6, 1).Value = times + Resource.Display.TXT_TIMES;    //作成回数
            
            // Cell addresses use rowCount for the row being filled, while Pos calls for that same
            // row are given rowCount - 1.
            int rowCount = LOOP_START_ROW_NO;
            // sumRow starts at LOOP_START_ROW_NO (4), which the literal 4 in the total-row test
            // relies on.
            this.sumRow = rowCount;

            // isEndFlag is false only before the first item; every iteration ends by setting it
            // true, so from the second item on any total row closes the preceding group.
            bool isEndFlag = false;

            foreach (var bunsekihyo in bunsekihyoList)
            {
                
                //テンプレート書式コピー
                wk.RowCopy(rowCount, rowCount + 1);

                //書式設定
                if ( bunsekihyo.BUNSEKIHYO_NO.ToString() == bunsekihyo.BUNSEKI_SHUKEI_CD || bunsekihyo.BUNSEKI_SHUKEI_CD == null)
                {
                    //色付け
                    for (int colNo = 1; colNo <= 8; colNo++)
                    {
                        // Shades columns 2–9 (Int2Alphabet of 1 + colNo for colNo 1–8) with
                        // SUM_ROW_COLOR.
                        wk.Cell(ExcelUtility.Int2Alphabet(1 + colNo) + rowCount).Attr.BackColor = (System.Drawing.Color)new System.Drawing.ColorConverter().ConvertFrom(SUM_ROW_COLOR);
                    }

                    //合計行作成
                    if (this.sumRow != 4 || isEndFlag)
                    {
                        // Closes the previous group: a total at row 4, details at rows 5 and 6 and
                        // the next total at row 7 give a SUM over rows 5 to 6, placed on row 4.
                        wk.Pos(4, sumRow - 1).Func(string.Format(SUM_FORMAT_STR, ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.回答), sumRow + 1, rowCount - 1));
                        wk.Pos(5, sumRow - 1).Func(string.Format(SUM_FORMAT_STR, ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.掛率), sumRow + 1, rowCount - 1));
                        // Ratio of the two column totals on the group's own row, shown as 0 when
                        // the 回答-column value on that row is 0.
                        wk.Pos(6, sumRow - 1).Func(string.Format(DIV_FORMAT_STR_SUM, sumRow, ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.回答), ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.掛率)));
                        isEndFlag = false;
                    }

                    // This row becomes the open group whose formulas are written later.
                    this.sumRow = rowCount;

                }
                else
                {
                    // Detail rows get a per-row ratio that is left blank when the 回答-column cell
                    // is 0.
                    wk.Pos(6, rowCount - 1).Func(string.Format(DIV_FORMAT_STR, rowCount, ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.回答), ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.掛率)));
                }
                
                // Code, name and summary are written for total and detail rows alike.
                wk.Pos((int)BUNSEKIHYO_COL.分析表コード, rowCount - 1).Value = bunsekihyo.BUNSEKIHYO_NO;
                wk.Pos((int)BUNSEKIHYO_COL.機器名称, rowCount - 1).Value = bunsekihyo.KIKI_NM;
                wk.Pos((int)BUNSEKIHYO_COL.設備概要, rowCount - 1).Value = bunsekihyo.SETSUBI_GAIYO;

                rowCount++;
                isEndFlag = true;
            }

            //最終行の計算式
            wk.Pos(4, sumRow - 1).Func(string.Format(SUM_FORMAT_STR, ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.回答), sumRow + 1, rowCount - 1));
            // Together with the lines around it, closes the last open group, whose detail rows run
            // to rowCount - 1, the last row filled in the loop.
            wk.Pos(5, sumRow - 1).Func(string.Format(SUM_FORMAT_STR, ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.掛率), sumRow + 1, rowCount - 1));
            wk.Pos(6, sumRow - 1).Func(string.Format(DIV_FORMAT_STR_SUM, sumRow, ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.回答), ExcelUtility.Int2Alphabet((int)BUNSEKIHYO_COL.掛率)));

            //見出し行削除
            wk.RowDelete(rowCount - 1, BUNSEKIHYO_ROW.項目2行目 - BUNSEKIHYO_ROW.項目1行目 + 1);

            //終端行に罫線
            for (int colNo = 1; colNo <= 8; colNo++)
            {
                // Draws a bottom border under the last filled row across the same columns 2–9.
                wk.Cell(ExcelUtility.Int2Alphabet(1 + colNo) + (rowCount - 1)).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin);
            }

            //ワークシート終了処理
            wk.InitFormulaAnswer = true;
            // The book is closed before the file is handed to RecalcExcelFile.
            wk.CloseBook(true);

            // 作成したExcelファイルの再計算を行う
            ExcelUtility.RecalcExcelFile(fileInfo);

            return fileInfo;
        }


        #endregion
        #endregion

        #region _テンポラリ削除

        /// <summary>
        /// テンポラリ削除
        /// </summary>
        /// <param name="delDir"></param>
        private void deleteDirectory(DirectoryInfo delDir)
        {
            // Any failure while deleting the directory and its contents is ignored, so leftover
            // temp files do not stop the export.
            try
            {
                //ディレクトリ配下含め削除
                delDir.Delete(true);
            }
            catch
            {
                //削除できなかったら放置
            }
        }
        #endregion
    }
}
