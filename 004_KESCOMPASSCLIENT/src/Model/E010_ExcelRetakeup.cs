/*
 * Builds the retake-up breakdown workbook from an Excel template. SetOutputDataInfo stores the
 * items, the subject name and two summary values in fields. MakeExcel then opens the template
 * under the output path, fills the title and the row-2 captions, writes one sheet row per item
 * through outPutRow, draws borders, sets the print layout and closes the book. The shared
 * XlsxCreator is created only in the constructor and is disposed at the end of MakeExcel, so an
 * instance supports one SetOutputDataInfo call followed by one MakeExcel call. Cell addresses are
 * built as ExcelUtility.Int2Alphabet of a COLUMN_ constant plus a row number, while border and
 * print calls use zero-based Pos coordinates where A1 is (0, 0).
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Display = K_ESCOMPASS_CLIENT.Resource.Display;
using Files = K_ESCOMPASS_CLIENT.Resource.Files;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010 内訳書編集（リテイクアップ） Excel出力
    /// </summary>
    public class E010_ExcelRetakeup
    {
        /// <summary>Excel出力用のExcelCreator</summary>
        private XlsxCreator excelCreator;

        /// <summary>Excel出力用のデータリスト</summary>
        private List<UdtExcelReuptake> dataList;

        /// <summary>伝票摘要・値1</summary>
        private string tanka1;

        /// <summary>伝票摘要・値2</summary>
        private string tanka2;

        /// <summary>Format(上揃え、文字列型)の書式を設定</summary>
        private string STR_FORMAT = "@";

        /// <summary>歩掛りの書式を設定</summary>
        private string BUGAKARI_FORMAT = "0.0000_);[赤](0.0000)";

        /// <summary>数値の書式を設定</summary>
        private string NUMERIC_FORMAT = "#,##0_ ;[赤]-#,##0";

        /// <summary>Excelテンプレートのパスを取得、設定</summary>
        private string MST_EXCEL_TEMPLATE_PATH;

        /// <summary>Excelテンプレートの名称を取得・設定</summary>
        private string TEMPLATE_FILE_NAME;

        /// <summary>件名</summary>
        private string bukenName;

        /// <summary>行Noを出力する列</summary>
        private const int COLUMN_ROW_NO = 1;

        /// <summary>IDを出力する列</summary>
        private const int COLUMN_ROW_ID_NO = 2;

        /// <summary>解説Noを出力する列</summary>
        private const int COLUMN_KAISO_NO = 3;

        /// <summary>属性を出力する列</summary>
        private const int COLUMN_ATTRIBUTE = 4;

        /// <summary>Excelの出力列（外訳・調合率記号）</summary>
        private const int COLUMN_GAIBU_TEI_KAKE_RT = 5;

        /// <summary>Excelの出力列（外訳・回数種別記号）</summary>
        private const int COLUMN_GAIBU_KOHI_SHUBETSU = 6;

        /// <summary>Excelの出力列（外訳・歩掛り）</summary>
        private const int COLUMN_GAIBU_BUGAKARI = 7;

        /// <summary>Excelの出力列（外訳・名称）</summary>
        private const int COLUMN_GAIBU_MEISHO = 8;

        /// <summary>Excelの出力列（外訳・規格）</summary>
        private const int COLUMN_GAIBU_KIKAKU = 9;

        /// <summary>Excelの出力列（外訳・数量）</summary>
        private const int COLUMN_GAIBU_SURYO = 10;

        /// <summary>Excelの出力列（外訳・単位）</summary>
        private const int COLUMN_GAIBU_TANI = 11;

        /// <summary>Excelの出力列（外訳・単価）</summary>
        private const int COLUMN_GAIBU_TANKA = 12;

        /// <summary>Excelの出力列（外訳・定価）</summary>
        private const int COLUMN_GAIBU_TEIKA = 13;

        /// <summary>Excelの出力列（外訳・KG）</summary>
        private const int COLUMN_GAIBU_KG = 14;

        /// <summary>Excelの出力列（外訳・外部コードコード）</summary>
        private const int COLUMN_GAIBU_GAIBU_CD = 15;

        /// <summary>Excelの出力列（外訳・備考１）</summary>
        private const int COLUMN_GAIBU_BIKO_1 = 16;

        /// <summary>Excelの出力列（外訳・備考２）</summary>
        private const int COLUMN_GAIBU_BIKO_2 = 17;

        /// <summary>Excelの出力列（外訳・備考３）</summary>
        private const int COLUMN_GAIBU_BIKO_3 = 18;

        /// <summary>Excelの出力列（標準明細・名称）</summary>
        private const int COLUMN_MEISHO = 19;

        /// <summary>Excelの出力列（標準明細・規格）</summary>
        private const int COLUMN_KIKAKU = 20;

        /// <summary>Excelの出力列（標準明細・（控除明細）係数）</summary>
        private const int COLUMN_NET_SURYO = 21;

        /// <summary>Excelの出力列（標準明細・（控除明細）数量）</summary>
        private const int COLUMN_NET_TANI = 22;

        /// <summary>Excelの出力列（標準明細・（控除明細）基準単位）</summary>
        private const int COLUMN_NET_KIJUN_TN = 23;

        /// <summary>Excelの出力列（標準明細・（控除明細）定価単位）</summary>
        private const int COLUMN_NET_TEIKA = 24;

        /// <summary>Excelの出力列（標準明細・（控除明細）基準KG）</summary>
        private const int COLUMN_NET_KIJUN_KG = 25;

        /// <summary>Excelの出力列（標準明細・（控除明細）単価）</summary>
        private const int COLUMN_NET_TANKA = 26;

        /// <summary>Excelの出力列（標準明細・（控除明細）定価KG）</summary>
        private const int COLUMN_NET_KG = 27;

        /// <summary>Excelの出力列（標準明細・（控除明細）備考）</summary>
        private const int COLUMN_NET_BIKO = 28;

        /// <summary>Excelの出力列（標準明細・（提出明細）数量）</summary>
        private const int COLUMN_TEISHUTSU_SURYO = 29;

        /// <summary>Excelの出力列（標準明細・（提出明細）単位）</summary>
        private const int COLUMN_TEISHUTSU_TANI = 30;

        /// <summary>Excelの出力列（標準明細・（提出明細）単価）</summary>
        private const int COLUMN_TEISHUTSU_TANKA = 31;

        /// <summary>Excelの出力列（標準明細・（提出明細）定価KG）</summary>
        private const int COLUMN_TEISHUTSU_KG = 32;

        /// <summary>Excelの出力列（標準明細・（提出明細）備考）</summary>
        private const int COLUMN_TEISHUTSU_BIKO = 33;

        /// <summary>Excelの出力列（マスタ設定用・明細コード）</summary>
        private const int COLUMN_MEISHO_MST_CD = 34;

        /// <summary>Excelの出力列（マスタ設定用・適用コード）</summary>
        private const int COLUMN_TEKIYO_MST_CD = 35;

        /// <summary>Excelの出力列（マスタ設定用・セットコード）</summary>
        private const int COLUMN_SET_MST_CD = 36;

        /// <summary>
        /// 改行コード
        /// </summary>
        private const string STR_LF = "\n";

        /// <summary>
        /// セルのa1のポイント
        /// </summary>
        private readonly Point CELL_A1 = new Point(0, 0);

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public E010_ExcelRetakeup()
        {
            // ExcelCreatorのIFを初期化
            this.excelCreator = new XlsxCreator();

            // Excelテンプレート名
            this.TEMPLATE_FILE_NAME = Files.FILE_EXCL_RETAKEUP;

            // 各種パス設定
            // アプリケーションのパス
            this.MST_EXCEL_TEMPLATE_PATH = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                Properties.Settings.Default.TEMPLATE_PATH,
                this.TEMPLATE_FILE_NAME);
        }

        /// <summary>
        /// データのセット
        /// </summary>
        /// <param name="excelReuptakeList">内訳明細情報</param>
        /// <param name="bukenNm">件名</param>
        /// <param name="tanka1">伝票摘要_値１</param>
        /// <param name="tanka2">伝票摘要_値２</param>
        public void SetOutputDataInfo(List<UdtExcelReuptake> excelReuptakeList, string bukenNm, string tanka1, string tanka2)
        {
            // The list is kept by reference and is not read until MakeExcel. If this method is
            // never called, dataList stays null and MakeExcel's loop throws; its catch turns that
            // into a message box and a false result.
            this.dataList = excelReuptakeList;
            this.bukenName = bukenNm;
            // tanka1 prefixes the row-2 captions of the net-detail columns and tanka2 those of the
            // submitted-detail columns in MakeExcel. A null value leaves those captions unchanged,
            // since C# string concatenation treats null as empty.
            this.tanka1 = tanka1;
            this.tanka2 = tanka2;
        }

        /// <summary>
        /// 内訳書編集（リテイクアップ）Excel出力処理（本処理）
        /// </summary>
        /// <param name="pathName">出力先のパス名</param>
        /// <returns>処理の成否</returns>
        internal bool MakeExcel(string pathName)
        {
            // Every exit path runs the finally block, including the early false return and the
            // catch, so the creator is always closed and disposed.
            try
            {
                // 指定したテンプレートExcelを指定のパスのExcelへオープンする
                this.excelCreator.OpenBook(pathName, this.MST_EXCEL_TEMPLATE_PATH);
                // The result of OpenBook is read from ErrorNo; any value other than NoError shows
                // the open-file error dialog and returns before any cell is written.
                if (this.excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    MessageBox.Show(Message.ED040_003, Display.DLG_OPEN_FILE_ERROR, MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
                    // The finally block still runs after this return, so CloseBook and Dispose are
                    // called even though nothing was written.
                    return false;
                }

                // 件名出力
                this.excelCreator.Pos(0, 0).Value = bukenName;

                // 適用コードを設定する為に現在時刻を出力
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEKIYO_MST_CD) + 1).Value = DateTime.Now;

                // 見出し文言
                var captions = CaptionChangeUtility.captionChangeList.Where(i => i.HANYO_MEISHO_KBN == 90).Select(i => i.HANYO_NM)
                    .FirstOrDefault();

                // 見出し変更
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(5) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(5) + 2).Value;
                // Row 2 holds the template's column captions, and each one is rebuilt as a prefix
                // plus its current text. The external-breakdown columns take as prefix the first
                // captionChangeList entry whose HANYO_MEISHO_KBN is 90. If no entry matches,
                // captions is null and a caption "Qty" stays "Qty". Running these lines twice on
                // the same book would add the prefix twice.
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(8) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(8) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(9) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(9) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_SURYO) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_SURYO) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TANI) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TANI) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TANKA) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TANKA) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_KG) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_KG) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_1) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_1) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_2) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_2) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_3) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_3) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(6) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(6) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(7) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(7) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TEIKA) + 2).Value = captions + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TEIKA) + 2).Str;
                // The net-detail captions use tanka1 as their prefix instead of the general
                // caption; for example, tanka1 "A" and a template caption "Qty" give "AQty".
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_SURYO) + 2).Value = tanka1 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_SURYO) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_TANI) + 2).Value = tanka1 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_TANI) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_TANKA) + 2).Value = tanka1 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_TANKA) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_KG) + 2).Value = tanka1 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_KG) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_BIKO) + 2).Value = tanka1 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_NET_BIKO) + 2).Str;
                // The submitted-detail captions are prefixed with tanka2 in the same way.
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_SURYO) + 2).Value = tanka2 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_SURYO) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_TANI) + 2).Value = tanka2 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_TANI) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_TANKA) + 2).Value = tanka2 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_TANKA) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_KG) + 2).Value = tanka2 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_KG) + 2).Str;
                this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_BIKO) + 2).Value = tanka2 + this.excelCreator.Cell(ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_BIKO) + 2).Str;

                // データ部の開始行
                var row = 3;

                // Data rows start at sheet row 3, directly under the caption row, and row advances
                // by one per item. For example, 5 items fill rows 3 to 7 and leave row at 8.
                foreach (var dataItem in this.dataList)
                {
                    // 行情報
                    this.outPutRow(dataItem, row);

                    row = row + 1;
                }

                // max is the larger of the used data range and the reserved area in each
                // direction. It is taken after all rows are written, so it covers the new data.
                var max = this.getMaxData(this.excelCreator);
                string columnMaxValue = ExcelUtility.Int2Alphabet(max.X + 1);

                // row - 2 turns the next free one-based row into the zero-based index of the last
                // written row. With 5 items, row is 8 and 6 is the zero-based index of sheet row
                // 7. With an empty list, row stays 3 and maxY is 1, the caption row, so borders
                // and the print area still cover the header.
                this.setBorder(row - 2);

                // 用紙の向きをA3横に設定
                this.excelCreator.Size(JalvoRia.ExcelCreator.PageOrientation.Landscape, 30, PaperKind.A3);
                // The print area runs from A1 to column max.X and down to the last data row, using
                // the same zero-based row index passed to setBorder.
                this.excelCreator.PrintArea(0, 0, max.X, row - 2);

                // 処理成功時
                return true;
            }
            catch (Exception er)
            {
                // Any exception from writing, formatting or a null dataList is shown as its
                // message text and reported as false. The partly written book is still closed in
                // the finally block.
                MessageBox.Show(er.Message);
                return false;
            }
            finally
            {
                // The creator is created only in the constructor and is disposed here, so each
                // export needs a new instance of this class.
                this.excelCreator.CloseBook(true);
                this.excelCreator.Dispose();
            }
        }

        /// <summary>
        /// 罫線を設定する
        /// </summary>
        /// <param name="maxY">データを出力した最大行</param>
        private void setBorder(int maxY)
        {
            // The column span comes from this freshly computed extent, while the row span comes
            // from the caller's maxY.
            Point max = this.getMaxData(this.excelCreator);

            // The steps are ordered so that later, thin lines replace earlier hairlines on shared
            // edges. First the left edge of column 0 is cleared for rows 0 to maxY. Then hairlines
            // cover the block. Then thin lines mark the caption row, the outer frame and the group
            // separators.
            this.excelCreator.Pos(0, 0, 0, maxY).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.None, System.Drawing.Color.Transparent);
            // A hairline bottom edge goes under every row from 0 to maxY across columns 0 to max.X
            // - 1, giving each data row a faint separator.
            this.excelCreator.Pos(0, 0, max.X - 1, maxY).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Hair, System.Drawing.Color.Black);
            // Hairline left and right edges start at row 1, so title row 0 gets no vertical lines.
            this.excelCreator.Pos(0, 1, max.X - 1, maxY).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Hair, System.Drawing.Color.Black);
            this.excelCreator.Pos(0, 1, max.X - 1, maxY).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Hair, System.Drawing.Color.Black);
            // Caption row 1 gets thin top and bottom edges, which replace the hairline bottom
            // drawn above.
            this.excelCreator.Pos(0, 1, max.X - 1, 1).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            this.excelCreator.Pos(0, 1, max.X - 1, 1).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            // Thin left and right edges on the first and last columns form the outer frame from
            // the caption row down to maxY.
            this.excelCreator.Pos(0, 1, 0, maxY).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            this.excelCreator.Pos(max.X - 1, 1, max.X - 1, maxY).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            // Thin right edges mark the group boundaries at Pos column 3 and at the columns given
            // by the COLUMN_GAIBU_BIKO_2, COLUMN_MEISHO, COLUMN_NET_KG and COLUMN_TEISHUTSU_KG
            // constants. Here those constants are used directly as zero-based Pos indices.
            this.excelCreator.Pos(3, 1, 3, maxY).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            this.excelCreator.Pos(COLUMN_GAIBU_BIKO_2, 1, COLUMN_GAIBU_BIKO_2, maxY).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            this.excelCreator.Pos(COLUMN_MEISHO, 1, COLUMN_MEISHO, maxY).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            this.excelCreator.Pos(COLUMN_NET_KG, 1, COLUMN_NET_KG, maxY).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            this.excelCreator.Pos(COLUMN_TEISHUTSU_KG, 1, COLUMN_TEISHUTSU_KG, maxY).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            // The last written row gets a thin bottom edge to close the frame. It is set after the
            // hairline pass, so it wins on that edge.
            this.excelCreator.Pos(0, maxY, max.X - 1, maxY).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);

            // 出力した範囲内のフォント情報を変更
            this.excelCreator.Pos(this.CELL_A1.X, this.CELL_A1.Y, max.X, max.Y).Attr.FontName = "ＭＳゴシック";
        }

        /// <summary>
        /// ワークシートの全入力域と印刷予約範囲を合わせた、最大の領域を確保したサイズを取得する
        /// </summary>
        /// <param name="excelCreator">エクセルのXLSXCreator</param>
        /// <returns>最大の領域</returns>
        private Point getMaxData(XlsxCreator excelCreator)
        {
            // Both extents are queried with MaxEndPoint.All and combined component by component; a
            // data extent of (36, 10) and an area of (40, 5) give (40, 10).
            Point val = excelCreator.GetMaxData(JalvoRia.ExcelCreator.MaxEndPoint.All);
            Point area = excelCreator.GetMaxArea(JalvoRia.ExcelCreator.MaxEndPoint.All);

            return new Point
            {
                X = val.X > area.X ? val.X : area.X,
                Y = val.Y > area.Y ? val.Y : area.Y
            };
        }

        /// <summary>
        /// ROUNDUP関数の式を作成する
        /// </summary>
        /// <param name="val">エクセルの項目の値</param>
        /// <param name="keta">桁数</param>
        /// <returns>ROUNDUP関数の式</returns>
        string makeRoundUp(object val, int keta)
        {
            // The formula is built by plain concatenation with no quoting, so val must already be
            // a cell address or a formula fragment. makeRoundUp("X3", 4) returns ROUNDUP(X3,4).
            return "ROUNDUP(" + val + "," + keta + ")";
        }

        /// <summary>
        /// IFERROR関数の式を作成する
        /// </summary>
        /// <param name="val">エクセルの項目の値</param>
        /// <param name="a">エラー時の値</param>
        /// <returns>IFERROR関数の式</returns>
        string makeIfError(object val, string a)
        {
            // The fallback is inserted verbatim, so a blank result needs a two-quote string, as
            // outPutRow passes. makeIfError("A1/B1", "0") returns IFERROR(A1/B1,0).
            return "IFERROR(" + val + "," + a + ")";
        }

        #region 行作成
        /// <summary>
        /// 行の作成
        /// </summary>
        /// <param name="dataItem">出力するデータ</param>
        /// <param name="rowIndex">行</param>
        private void outPutRow(UdtExcelReuptake dataItem, int rowIndex)
        {
            // Each block sets cellPosition to one field's column letter and appends rowIndex. A
            // null field writes nothing, but on the formatted columns the number format is still
            // applied to the empty cell.
            string cellPosition;
            string att;
            string att2;
            string val;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_ROW_NO);
            // The sequence number is derived from the sheet row, so the first data row 3 shows 1
            // and row 7 shows 5.
            this.excelCreator.Cell(cellPosition + rowIndex).Value = rowIndex - 2;

            // The literals 2, 3 and 4 used here and below equal COLUMN_ROW_ID_NO, COLUMN_KAISO_NO
            // and COLUMN_ATTRIBUTE, so changing those constants does not move these three columns.
            cellPosition = ExcelUtility.Int2Alphabet(2);
            // The row ID is written as uppercase hexadecimal with every zero replaced by the
            // letter O; for example, 255 becomes FF and 4096 becomes 1OOO. A null ID writes null,
            // and the cell then gets the text format @.
            this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GYO_ID_NO == null ? null : ((long)(dataItem.GYO_ID_NO)).ToString("X").Replace('0', 'O');

            // 文字列型
            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.STR_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(3);
            // KAISO_NO is written even when null, unlike most later fields, which are skipped on
            // null.
            this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.KAISO_NO;

            cellPosition = ExcelUtility.Int2Alphabet(4);
            // The attribute label comes from the first matching branch, so the order of these
            // tests decides the label.
            val = string.Empty;

            // A non-detail row with no attribute class (null or 0) and a hierarchy number gets the
            // hierarchy label. A detail row, or one without KAISO_NO, falls through to the later
            // tests.
            if (dataItem.IS_MEISAI_FLG == false &&
                (dataItem.ZOKUSEI_KBN == null || dataItem.ZOKUSEI_KBN == 0) &&
                dataItem.KAISO_NO != null)
            {
                val = Display.CMP_KAISO;
            }
            else if (dataItem.ZOKUSEI_KBN == 1 ||
                     dataItem.ZOKUSEI_KBN == 2)
            {
                // Classes 1 and 2 are tested before the exclusion flags, so a comment row with
                // HAIJO_FLG_1 set still shows the comment label.
                val = Display.CMP_COMMENT;
            }
            else if (dataItem.HAIJO_FLG_1 == true ||
                     dataItem.HAIJO_FLG_2 == true)
            {
                // Either exclusion flag gives the eliminate label, and this test comes before
                // class 3, so an excluded total row shows the eliminate label instead of a total
                // label.
                val = Display.TXT_ELIMINATE;
            }
            else if (dataItem.ZOKUSEI_KBN == 3)
            {
                // Class 3 maps KEI_KBN 1, 2 and 3 to Display.TXT_SHOKEI, TXT_CHUKEI and
                // TXT_DAIKEI. Any other KEI_KBN, including null, leaves val empty.
                if (dataItem.KEI_KBN == 1)
                    val = Display.TXT_SHOKEI;
                if (dataItem.KEI_KBN == 2)
                    val = Display.TXT_CHUKEI;
                if (dataItem.KEI_KBN == 3)
                    val = Display.TXT_DAIKEI;
            }
            else
            {
                val = string.Empty;
            }

            // When no branch produced a label, nothing is written and the template's cell content
            // stays as it is.
            if (!string.IsNullOrWhiteSpace(val))
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = val;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TEI_KAKE_RT);
            // The code is written only when present, but the text format @ is applied either way,
            // so the cell is text-formatted even when empty.
            if (dataItem.GAIBU_TEI_KAKERITSU_CD != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_TEI_KAKERITSU_CD;
            }

            // 文字列型
            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.STR_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_KOHI_SHUBETSU);
            if (dataItem.GAIBU_KOSU_SHUBETSU_CD != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_KOSU_SHUBETSU_CD;
            }

            // 文字列型
            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.STR_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BUGAKARI);
            // Values use the four-decimal format with negatives in red parentheses; for example,
            // 1.5 shows as 1.5000 and -0.25 as (0.2500).
            if (dataItem.GAIBU_BUGAKARI != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_BUGAKARI;
            }

            // 歩掛り書式
            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.BUGAKARI_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_MEISHO);
            if (dataItem.GAIBU_NM != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_NM;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_KIKAKU);
            if (dataItem.GAIBU_KIKAKU_NM != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_KIKAKU_NM;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_SURYO);
            // NUMERIC_FORMAT shows thousands separators and red negatives; for example, 12345
            // shows as 12,345 and -500 as red -500.
            if (dataItem.GAIBU_SU != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_SU;
            }

            // 数値型
            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_KG);
            // The KG cell holds a formula instead of a fixed number. It multiplies the quantity
            // rounded up to 4 decimals by the unit price rounded up to an integer, rounds the
            // product up again, and wraps it in IFERROR so an error shows blank. For example,
            // quantity 2.00005 and price 99.2 give 2.0001 * 100 = 200.01, shown as 201. The
            // formula refers to the price cell by address, so it does not matter that GAIBU_TN is
            // written further down.
            att = makeRoundUp(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_SURYO) + rowIndex, 4) + "*" + makeRoundUp(ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TANKA) + rowIndex, 0);
            att2 = makeIfError(makeRoundUp(att, 0), "\"\"");
            // Func gets the same formula in both branches; only its second argument differs,
            // GAIBU_KG when present or an empty string otherwise. When GAIBU_KG exists it is also
            // written as the value first.
            if (dataItem.GAIBU_KG != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_KG;
                this.excelCreator.Cell(cellPosition + rowIndex).Func(att2, dataItem.GAIBU_KG);
            }
            else
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Func(att2, string.Empty);
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            // GAIBU_TN fills the price cell that the KG formula above refers to.
            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TANKA);
            if (dataItem.GAIBU_TN != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_TN;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TEIKA);
            if (dataItem.GAIBU_TEIKA_KG != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_TEIKA_KG;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            // The external code and unit name get no format here, so they keep whatever format the
            // template cell has.
            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_GAIBU_CD);
            if (dataItem.GAIBU_BUZAI_CD != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_BUZAI_CD;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_TANI);
            if (dataItem.GAIBU_TANI_NM != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.GAIBU_TANI_NM;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_1);
            // Remarks are normalised to LF line breaks and lose one leading break: a value of CRLF
            // followed by abc becomes abc, while two leading LFs leave one. Null becomes empty,
            // and empty or whitespace-only remarks are not written.
            val = dataItem.GAIBU_BIKO_1 == null ? string.Empty : dataItem.GAIBU_BIKO_1.Replace("\r\n", STR_LF);
            if (val.StartsWith(STR_LF))
            {
                // STR_LF.Count() is the LINQ character count of a one-character string, so exactly
                // one character is removed.
                val = val.Remove(0, STR_LF.Count());
            }

            if (!string.IsNullOrWhiteSpace(val))
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = val;
            }
            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_2);
            // GAIBU_BIKO_2 gets the same line-break handling as GAIBU_BIKO_1.
            val = dataItem.GAIBU_BIKO_2 == null ? string.Empty : dataItem.GAIBU_BIKO_2.Replace("\r\n", STR_LF);
            if (val.StartsWith(STR_LF))
            {
                val = val.Remove(0, STR_LF.Count());
            }

            if (!string.IsNullOrWhiteSpace(val))
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = val;
            }
            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_GAIBU_BIKO_3);
            // GAIBU_BIKO_3 gets the same line-break handling as GAIBU_BIKO_1.
            val = dataItem.GAIBU_BIKO_3 == null ? string.Empty : dataItem.GAIBU_BIKO_3.Replace("\r\n", STR_LF);
            if (val.StartsWith(STR_LF))
            {
                val = val.Remove(0, STR_LF.Count());
            }

            if (!string.IsNullOrWhiteSpace(val))
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = val;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_MEISHO);
            if (dataItem.MEISAI_NM != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.MEISAI_NM;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_KIKAKU);
            if (dataItem.TEKIYO_NM != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.TEKIYO_NM;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_NET_SURYO);
            // The net-detail block writes SURYO_1, TANI_NM_1, KIJUN_TN, TEIKA_KG, KIJUN_KG,
            // TANKA_1, KG_1 and BIKO_1. The submitted block writes SURYO_2, TANI_NM_2, TANKA_2,
            // KG_2 and BIKO_2. The numeric columns get NUMERIC_FORMAT even when left empty.
            if (dataItem.SURYO_1 != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.SURYO_1;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_NET_TANI);
            if (dataItem.TANI_NM_1 != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.TANI_NM_1;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_NET_KIJUN_TN);
            if (dataItem.KIJUN_TN != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.KIJUN_TN;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_NET_TEIKA);
            if (dataItem.TEIKA_KG != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.TEIKA_KG;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_NET_KIJUN_KG);
            if (dataItem.KIJUN_KG != null)
            {
                // KIJUN_KG is the only field passed through CommonUtility.EffectiveDigit before
                // being written; the other numeric fields are written unchanged.
                this.excelCreator.Cell(cellPosition + rowIndex).Value = CommonUtility.EffectiveDigit(dataItem.KIJUN_KG);
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_NET_TANKA);
            if (dataItem.TANKA_1 != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.TANKA_1;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_NET_KG);
            if (dataItem.KG_1 != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.KG_1;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_NET_BIKO);
            // BIKO_1 gets the same line-break handling as the external remarks.
            val = dataItem.BIKO_1 == null ? string.Empty : dataItem.BIKO_1.Replace("\r\n", STR_LF);
            if (val.StartsWith(STR_LF))
            {
                val = val.Remove(0, STR_LF.Count());
            }

            if (!string.IsNullOrWhiteSpace(val))
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = val;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_SURYO);
            if (dataItem.SURYO_2 != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.SURYO_2;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_TANI);
            if (dataItem.TANI_NM_2 != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.TANI_NM_2;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_TANKA);
            if (dataItem.TANKA_2 != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.TANKA_2;
            }

            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_KG);
            if (dataItem.KG_2 != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.KG_2;
            }
            this.excelCreator.Cell(cellPosition + rowIndex).Attr.Format = this.NUMERIC_FORMAT;

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_TEISHUTSU_BIKO);
            // BIKO_2 is normalised the same way before being written.
            val = dataItem.BIKO_2 == null ? string.Empty : dataItem.BIKO_2.Replace("\r\n", STR_LF);
            if (val.StartsWith(STR_LF))
            {
                val = val.Remove(0, STR_LF.Count());
            }
            if (!string.IsNullOrWhiteSpace(val))
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = val;
            }

            // The master-code columns receive MEISHO_CD and TEKIYO_CD from row 3 down, below the
            // current time that MakeExcel writes to row 1 of the TEKIYO column.
            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_MEISHO_MST_CD);
            if (dataItem.MEISHO_CD != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.MEISHO_CD;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_TEKIYO_MST_CD);
            if (dataItem.TEKIYO_CD != null)
            {
                this.excelCreator.Cell(cellPosition + rowIndex).Value = dataItem.TEKIYO_CD;
            }

            cellPosition = ExcelUtility.Int2Alphabet(COLUMN_SET_MST_CD);
            // The set-code column is always written with an empty string and never with data from
            // the item.
            this.excelCreator.Cell(cellPosition + rowIndex).Value = string.Empty;
        }
        #endregion
    }
}
