/*
 * Exports the rows and columns currently visible in an estimate grid to an .xlsx workbook built
 * from a template. It writes the building name in the top-left cell, the column headers on the
 * second row and the data from the third row, then adds the export time, borders, column widths,
 * A3 landscape page setup and a page-number footer. printExcel asks for a target file and hands it
 * to makeExcel, which walks the grid in one of three ways depending on the planning-line flag and
 * whether view-model rows were supplied. Each value goes through outPutTextToCell, which picks
 * number, percentage, decimal or text formatting from the column-index lists given to the
 * constructor and asks colorListCheck for a background colour. colorListCheck also records colours
 * in previouRowsCellColor so later rows of the same group can reuse them, which makes the order in
 * which rows and cells are written significant.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Holds everything for a single export. The constructor captures the grid, the column lists
    /// and the row data, and makeExcel then fills excelKikakuIndex and previouRowsCellColor as it
    /// goes, so both are working state of the current export rather than configuration.
    /// </summary>
    public class E010_MitsumoriPrintExcel
    {
        // テンプレートのシート名
        private const String TEMPLATE_FILE_NAME = "見積書入力EXCEL.xlsx";
        /// <summary>
        /// Compared with the grid's Name in the constructor; a match switches on detail-list mode,
        /// which reads colours and hidden-row flags from spreadMeisho_UDT instead of spread_UDT.
        /// </summary>
        private const String SPREAD_MEISHO = "spreadMeisho";
        private const String SPREAD_TSUJO = "spread";

        # region privateメンバ変数

        // 書式文字列作成用
        private System.Text.StringBuilder sb;

        // 見積グリッド
        private GC_CLIENT_CUSTOM.KSpreadGrid spread { get; set; }

        // 企画書用フラグ
        private Boolean isKikakuLine { get; set; }

        // 列番号のリスト(0起算)
        private List<int> colList { get; set; }

        // 列番号のリスト(0起算)
        private List<int> newcolList { get; set; }

        // 物件情報
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf bukenInfo { get; set; }

        // 数字系列番号のリスト(0起算)
        private List<int> suujiList { get; set; }

        // 単価系列番号のリスト(0起算)
        private List<int> tankaList { get; set; }

        // 色系列番号リスト(0起算)
        private List<int> colorList { get; set; }

        // 列幅リスト
        private List<double> widthList { get; set; }

        // 物件名称
        private String bukenName { get; set; }

        // 見積グリッドの種類
        private String bknSpread { get; set; }

        // 小数点表示列リスト(0起算)
        private List<int> decimalList { get; set; }

        // 明長表示の場合の見積UDT
        private List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll> spreadMeisho_UDT { get; set; }

        // 見積グリッドのUDT　※汎用モード（スプレッドグリッドメイン）使用時はUDTを使わないでスプレッドの値を参照する
        private System.Collections.ObjectModel.ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView> spread_UDT { get; set; }
        
        // 明長表示かどうかのフラグ
        private Boolean isMeisaiIchiran { get; set; }

        // 企画書改行のある列
        private List<int> excelKikakuIndex { get; set; }

        // パーセント系の列
        private List<int> percentColList { get; set; }

        // テンプレート
        private String MST_EXCEL_TEMPLATE_PATH = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Properties.Settings.Default.TEMPLATE_PATH, TEMPLATE_FILE_NAME);

        // ユーザー設定の背景色変更したセル
        private List<Tuple<Int32, Int32>> userColorChangedPos = new List<Tuple<Int32, Int32>>();

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="spd"></param>
        public E010_MitsumoriPrintExcel(GC_CLIENT_CUSTOM.KSpreadGrid spd, K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf bukenInfo, List<int> list, Boolean isKikaku, List<int> suujiL,
            List<int> tankaL, List<int> clist, List<double> wList, List<int> decList, String bknspread, List<Tuple<Int32, Int32>> userColorChangedPos,
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll> readMeisaiAll, System.Collections.ObjectModel.ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView> normalMode, List<int> percentColList)
        {
            // The index lists hold 0-based grid column indexes, not sheet column positions;
            // outPutTextToCell and colorListCheck test them against cell.Position.Column.
            this.spread = spd;
            this.bukenInfo = bukenInfo;
            this.isKikakuLine = isKikaku;
            this.colList = list;
            this.suujiList = suujiL;
            this.tankaList = tankaL;
            this.colorList = clist;
            this.widthList = wList;
            this.decimalList = decList;
            this.percentColList = percentColList;
            this.bknSpread = bknspread;
            this.userColorChangedPos = userColorChangedPos;
            // A null sequence leaves spreadMeisho_UDT null, which colorListCheck treats as no
            // colour. In detail-list mode makeExcel indexes this list by grid row index, so it
            // must line up with the grid's rows, hidden ones included.
            this.spreadMeisho_UDT = readMeisaiAll?.ToList();
            this.spread_UDT = normalMode;
            // The grid is cast to FrameworkElement only to read its Name; detail-list mode is
            // chosen purely by that name.
            this.isMeisaiIchiran = ((System.Windows.FrameworkElement)spread).Name == SPREAD_MEISHO;
            this.sb = new System.Text.StringBuilder();
            // Every enum value gets its own empty dictionary here because colorListCheck and
            // makeExcel index previouRowsCellColor by category directly, and a missing key would
            // throw KeyNotFoundException.
            this.previouRowsCellColor = new Dictionary<PREVIOUS_COLUMN_TYPE, Dictionary<int, int?>>();
            foreach (PREVIOUS_COLUMN_TYPE value in Enum.GetValues(typeof(PREVIOUS_COLUMN_TYPE)))
            {
                this.previouRowsCellColor[value] = new Dictionary<int, int?>();
            }
        }

        /// <summary>
        /// excelをだす
        /// </summary>
        public void printExcel()
        {
            //物件名称の取得
            this.bukenName = String.Empty;
            // The export name comes from the first non-empty building name, checking BUKEN_NM_1
            // before BUKEN_NM_2. If both are empty it stays empty. It is used both as the default
            // file name and as the text of the top-left cell.
            if (this.bukenInfo.BUKEN_NM_1 != String.Empty)
            {
                this.bukenName = this.bukenInfo.BUKEN_NM_1;
            }
            else if (this.bukenInfo.BUKEN_NM_2 != String.Empty)
            {
                this.bukenName = this.bukenInfo.BUKEN_NM_2;
            }
            //ファイルの保存先を指定するダイアログボックスを開く
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            //はじめのファイル名を指定する
            //はじめに「ファイル名」で表示される文字列を指定する
            sfd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            sfd.FileName = this.bukenName;
            // Nothing is written when the dialog is cancelled. On OK the wait cursor is set before
            // the export, which runs on the calling thread.
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Mouse.OverrideCursor = Cursors.Wait;
                this.makeExcel(sfd.FileName);
            }
        }

        /// <summary>
        /// excelファイルの作成
        /// </summary>
        /// <param name="pathname"></param>
        private void makeExcel(String pathname)
        {
            //明長一覧の非表示（中訳）の場合、Excel吐き出し時に行を削除して出力する処理
            Int32? removeChuwakeIndex = null;

            // The using block disposes the creator on every exit path. CloseBook at its end saves
            // the file, so the message after the block only appears once saving has returned.
            using (XlsxCreator excelCreator = new XlsxCreator())
            {
                // excelファイル作成
                excelCreator.OpenBook(pathname, this.MST_EXCEL_TEMPLATE_PATH);
                //出力開始行格納変数
                Int32 startRow = 2;
                // input物件名部分を出力
                excelCreator.Pos(0, 0).Value = this.bukenName;

                //EXCELの見出しの列を記入
                Int32 resultCol = 0;
                // rowsize is the 0-based sheet row of the next data line. Headers therefore go to
                // rowsize - 1, which is row index 1 and the second sheet row, and the building
                // name sits above them in row 0.
                Int32 rowsize = startRow;
                //見出し文字列
                List<string> strlist_header = new List<string>();
                //データ文字列
                List<List<string>> strlist_data = new List<List<string>>();

                //企画書改行予定の列名保持リスト
                excelKikakuIndex = new List<Int32>();

                // visibleColumnIndex keeps the grid indexes of the output columns for the
                // spread-mode branch, while resultCol counts output positions; the two differ as
                // soon as a hidden column sits to the left.
                List<int> visibleColumnIndex = new List<Int32>();
                foreach (var column in this.spread.Columns.Where(x => x.IsVisible))
                {
                    if (column.IsVisible)
                    {
                        // Header text is read from the first column-header row with every ▼ marker
                        // removed.
                        excelCreator.Pos(resultCol, rowsize - 1).Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.spread).ColumnHeader[0, column.Index].Text.Replace("▼", "");
                    }
                    else
                    {
                        excelCreator.Pos(resultCol, rowsize - 1).Value = column.Header;
                    }
                    visibleColumnIndex.Add(column.Index);
                    //見積大区分の場合、excelKikakuIndexに、列名を追加
                    if (this.colList.Contains(column.Index))
                    {
                        // The output position is stored rather than the grid index, because
                        // convertToTsvRow compares it with the position of each tab-separated
                        // field. Example: grid columns 0 to 3, with column 1 hidden and column 3
                        // in colList, give output position 2.
                        excelKikakuIndex.Add(resultCol);
                    }
                    resultCol++;
                }
                // Three write paths follow. Planning-line output is grouped by management number
                // when view-model rows exist, and written row by row when they do not. Spread mode
                // goes through the grid's clipboard text, so multi-line cells can expand into
                // several sheet rows.
                if (this.isKikakuLine)
                {
                    //企画書出力の場合
                    if (this.spread_UDT != null)
                    {
                        var rows = this.spread.Rows.Where(x => x.IsVisible);
                        // Each visible row's Tag must be a VmMeisaiView. Rows are grouped by its
                        // KanriNo, and GroupBy keeps groups in order of first appearance with rows
                        // in grid order, so a group's rows are written together.
                        var spreadRowsKGroup = rows.GroupBy(x => (x.Tag as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView).KanriNo);
                        foreach (var item in spreadRowsKGroup)
                        {
                            // Remembers the first sheet row of this group so the colour pass below
                            // can revisit exactly the rows just written.
                            Int32 tankaKyotsuRowStart = rowsize;
                            foreach (var row in item)
                            {
                                resultCol = 0;
                                //情報取得(管理TYPE,画面クリア)
                                foreach (var cell in row.Cells.Where(x => this.isVisivleCell(x)))
                                {
                                    //EXCEL記入データ作成
                                    this.outPutTextToCell(rowsize, resultCol, cell.Text, cell, excelCreator);
                                    resultCol++;
                                }
                                rowsize++;
                            }
                            // minIndex starts at the grid row index of the group's first row and
                            // advances by one per sheet row, so the lock check reads grid rows
                            // minIndex, minIndex + 1 and so on alongside sheet rows
                            // tankaKyotsuRowStart onward.
                            Int32 minIndex = item.First().Index;
                            for (Int32 i = tankaKyotsuRowStart; i < rowsize; i++)
                            {
                                //出力EXCELのスタイル設定
                                foreach (KeyValuePair<PREVIOUS_COLUMN_TYPE, Dictionary<int, int?>> row in this.previouRowsCellColor)
                                {
                                    // Only categories that recorded at least one colour while this
                                    // group was written take part.
                                    Boolean isAnyValue = row.Value.Any(x => x.Value.HasValue);
                                    if (isAnyValue)
                                    {
                                        // Only the first recorded entry of a category is used. Its
                                        // key, the grid column colorListCheck saw, is used
                                        // directly as the sheet column, and its colour is painted
                                        // on every row of the group whose grid cell in that column
                                        // is not locked.
                                        KeyValuePair<int, int?> firstCol = row.Value.FirstOrDefault();
                                        if (!this.spread.Cells[minIndex, firstCol.Key].InheritedLocked)
                                        {
                                            excelCreator.Pos(firstCol.Key, i).Attr.BackColor = this.getCommentBrush(firstCol.Value);
                                        }
                                    }
                                }
                                minIndex++;
                            }
                            // The category dictionaries are emptied after each group, so colours
                            // recorded for one management number never carry into the next.
                            foreach (KeyValuePair<PREVIOUS_COLUMN_TYPE, Dictionary<int, int?>> row in previouRowsCellColor)
                            {
                                row.Value.Clear();
                            }

                        }
                    }
                    else
                    {
                        // Cells are written the same way as above, but rows go out one at a time
                        // in grid order and no group colour pass follows.
                        foreach (var row in this.spread.Rows.Where(x => x.IsVisible))
                        {
                            resultCol = 0;
                            // When view-model rows are present outside detail-list mode, an M row
                            // empties every category before its cells are written. The colours
                            // colorListCheck then records from that row are the ones the following
                            // T rows pick up.
                            if (!this.isMeisaiIchiran && this.spread_UDT != null)
                            {
                                var rowItem = this.spread_UDT[row.Index];
                                if (rowItem.KanriRowType == "M")
                                {
                                    foreach (var item in previouRowsCellColor)
                                    {
                                        item.Value.Clear();
                                    }
                                }
                            }
                            //情報取得(管理TYPE,画面クリア)
                            foreach (var cell in row.Cells.Where(x => this.isVisivleCell(x)))
                            {
                                //EXCEL記入データ作成
                                this.outPutTextToCell(rowsize, resultCol, cell.Text, cell, excelCreator);
                                resultCol++;
                            }
                            rowsize++;
                        }
                    }

                }
                else
                {
                    String rowStrVal = string.Empty;
                    // それ以外の画面（スプレッドモード）
                    rowsize = startRow;
                    Boolean isChuwakeChecked = false;
                    foreach (var row in this.spread.Rows.Where(x => x.IsVisible))
                    {
                        // In detail-list mode, the first visible row whose data is flagged hidden
                        // by the filter and has no UCHIWAKE_NO is remembered by its sheet row.
                        // isChuwakeChecked stops the search after the first hit, so at most one
                        // such row is removed at the end.
                        if (!isChuwakeChecked && this.isMeisaiIchiran)
                        {
                            var frow = this.spreadMeisho_UDT[row.Index];
                            if (frow.FILTER_HIDDEN_FLG == true)
                            {
                                if (!frow.UCHIWAKE_NO.HasValue)
                                {
                                    removeChuwakeIndex = rowsize;
                                    isChuwakeChecked = true;
                                }
                            }
                        }

                        //◆汎用モードで行属性情報がM以外、Tutikonatoの時はクリアしない
                        if (!this.isMeisaiIchiran && this.spread_UDT != null)
                        {
                            // spread_UDT is indexed by grid row index, so its positions must line
                            // up with the grid's rows, hidden ones included.
                            var rowItem = this.spread_UDT[row.Index];
                            if (rowItem.KanriRowType == "M")
                            {
                                foreach (var item in previouRowsCellColor)
                                {
                                    item.Value.Clear();
                                }
                            }
                        }

                        // The row is read back below as the grid's tab-separated clipboard text
                        // across all ColumnCount columns, then split by convertToTsvRow into one
                        // or more output rows. Fields in that result are addressed with resultCol,
                        // the output column counter.
                        resultCol = 0;
                        strlist_header.Clear();

                        //改行付きの文字列を取得
                        strlist_data = this.convertToTsvRow(this.spread.GetClipValue(row.Index, 0, 1, this.spread.ColumnCount));

                        String strVal = String.Empty;
                        // 情報出力
                        foreach (var cell in row.Cells.Where(x => visibleColumnIndex.Contains(x.Position.Column)))
                        {                            
                            // Columns in colList may spread over several sheet rows: line n of the
                            // cell goes to sheet row rowsize + n. Example: a cell reading A, B and
                            // C on three lines gives strlist_data three rows, written to rowsize,
                            // rowsize + 1 and rowsize + 2.
                            if (this.colList.Any(x => x == cell.Position.Column))
                            {
                                // フル明のセルを含むか
                                Int32 colHontaiCount = 0;
                                foreach (var hontaiStr in strlist_data)
                                {
                                    strVal = strlist_data[colHontaiCount][resultCol];
                                    //EXCEL記入データ作成
                                    this.outPutTextToCell(rowsize + colHontaiCount, resultCol, strVal, cell, excelCreator);
                                    colHontaiCount++;
                                }
                            }
                            else
                            {
                                // Other columns take only the first output row; their fields in
                                // the extra rows are empty anyway.
                                strVal = strlist_data[0][resultCol];
                                this.outPutTextToCell(rowsize, resultCol, strVal, cell, excelCreator);
                            }
                            resultCol++;
                        }
                        // convertToTsvRow always returns at least one row, so this only skips
                        // ahead by the extra lines. With three lines, rowsize moves by 2 here and
                        // by 1 below, and the next grid row starts three sheet rows further down.
                        if (strlist_data.Any())
                        {
                            rowsize += strlist_data.Count - 1;
                        }

                        rowsize++;
                    }
                    
                }

                #region excelファイルスタイル調整
                // 最大座標を取得
                System.Drawing.Point pos = this.getMaxData(excelCreator);

                // 右上へ日付出力
                String strpos = ExcelUtility.Int2Alphabet(pos.X + 1);
                // strpos is the letter name of the last used column (pos.X is 0-based, hence + 1)
                // and bounds the header-row range below. The time stamp goes into row 0 of that
                // same last column, so it lies inside the extent already measured.
                String dateString = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
                excelCreator.Pos(pos.X, 0).Value = dateString;

                //EXCELの行列に合わせて枠幅やヘッダーの色がつくようにする
                this.borderSetting(excelCreator);

                //列幅設定
                this.setColWidth(excelCreator);

                // &P and &N are Excel's current-page and page-count codes, so the footer reads
                // like 2/5.
                excelCreator.Footer("", "", "&P/&N");
                excelCreator.Size(PageOrientation.Landscape, 30, System.Drawing.Printing.PaperKind.A3);

                // 日時出力部分の背景色をデフォルトに
                excelCreator.Cell("A2").RowHeight = 30;
                // Centres the header row, sheet row 2 at index 1, both ways from column A to the
                // last used column; the row is made 30 high just above.
                excelCreator.Cell("A2" + ":" + strpos + "2").Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                excelCreator.Cell("A2" + ":" + strpos + "2").Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Center;

                #endregion

                // The hidden row is deleted only after borders, widths and alignment have been
                // applied with it still in place. removeChuwakeIndex is a 0-based sheet row index.
                if (this.isMeisaiIchiran && removeChuwakeIndex != null)
                {
                    excelCreator.RowDelete(removeChuwakeIndex.Value, 1);
                }

                // Excel保存
                excelCreator.CloseBook(true);
            }
            // Shown after the using block, so it appears only when building and saving returned
            // without an exception.
            MessageBox.Show(Message.IE010_069, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// セルの背景色取得
        /// </summary>
        /// <returns></returns>
        private Int32? colorListCheck(GrapeCity.Windows.SpreadGrid.Cell item)
        {
            Int32 colnum = item.Position.Column;
            // Columns outside colorList never get a colour and record nothing in
            // previouRowsCellColor.
            if (this.colorList.Contains(item.Position.Column) == false)
            {
                return null;
            }

            Int32? colorValue = null;
            if (this.isMeisaiIchiran)
            {
                // Detail-list mode reads stored colours straight from the row's data by column
                // name and never touches previouRowsCellColor.
                if (this.spreadMeisho_UDT == null)
                {
                    return null;
                }
                // Grid rows out of range, negative ones included, give no colour rather than an
                // exception.
                if (0 > item.Position.Row || item.Position.Row >= this.spreadMeisho_UDT.Count)
                {
                    return null;
                }
                switch (item.Position.ColumnName)
                {
                    case "MEISAI_COMMENT":
                        return this.spreadMeisho_UDT[item.Position.Row].MEISAI_COMMENT_COLOR;
                    case "MEISAI_COMMENT_2":
                        return this.spreadMeisho_UDT[item.Position.Row].MEISAI_COMMENT_COLOR_2;
                    case "MEISAI_NM_0":
                        return this.spreadMeisho_UDT[item.Position.Row].MEI_MEISHO_COLOR_0;
                    case "MEISAI_NM_1":
                        return this.spreadMeisho_UDT[item.Position.Row].MEI_MEISHO_COLOR_1;
                    case "TEKIYO_NM_0":
                        return this.spreadMeisho_UDT[item.Position.Row].MEI_TEKIYO_COLOR_0;
                    case "TEKIYO_NM_1":
                        return this.spreadMeisho_UDT[item.Position.Row].MEI_TEKIYO_COLOR_1;
                    case "MEISAI_SU_0_STR":
                        return this.spreadMeisho_UDT[item.Position.Row].MEI_SURYO_COLOR_0;
                    case "MEISAI_SU_1_STR":
                        return this.spreadMeisho_UDT[item.Position.Row].MEI_SURYO_COLOR_1;
                    case "TEIKA_KG_STR":
                        return this.spreadMeisho_UDT[item.Position.Row].MEI_TEIKA_COLOR;
                    default:
                        return null;
                }
            }
            else
            {
                if (this.spread_UDT == null)
                {
                    return null;
                }
                // Outside detail-list mode, the column name is mapped to an item name and a
                // MototeiKbn value. For name, remark and quantity columns, MototeiKbn 0 or 1 is
                // used as the MeisaiDetail index.
                var columnHeaderInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(item.Position.ColumnName);
                K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView row = null;
                if (0 <= item.Position.Row && item.Position.Row < this.spread_UDT.Count)
                {
                    row = this.spread_UDT[item.Position.Row];
                }
                else
                {
                    return null;
                }
                // Only M and T rows can carry a colour; any other row type returns null.
                switch (row.KanriRowType)
                {
                    // On an M row, name, remark and comment colours are also recorded by grid
                    // column for the group pass in makeExcel and for the T rows that follow.
                    // Quantity and list-price colours are returned but not recorded.
                    case "M":
                        switch (columnHeaderInfo.ItemName)
                        {
                            case "MEISAI_COMMENT":
                                colorValue = row.MeisaiKihon.MEISAI_COMMENT_COLOR;
                                if (colorValue.HasValue)
                                {
                                    previouRowsCellColor[PREVIOUS_COLUMN_TYPE.COMMENT1].Add(item.Position.Column, colorValue);
                                }
                                break;
                            case "MEISAI_COMMENT_2":
                                colorValue = row.MeisaiKihon.MEISAI_COMMENT_COLOR_2;
                                if (colorValue.HasValue)
                                {
                                    previouRowsCellColor[PREVIOUS_COLUMN_TYPE.COMMENT2].Add(item.Position.Column, colorValue);
                                }
                                break;
                            case "MEISAI_NM":
                                if (columnHeaderInfo.MototeiKbn == 0)
                                {
                                    colorValue = row.MeisaiDetail[(Int32)columnHeaderInfo.MototeiKbn].MEI_MEISHO_COLOR;
                                    if (colorValue.HasValue)
                                    {
                                        previouRowsCellColor[PREVIOUS_COLUMN_TYPE.MEISHO].Add(item.Position.Column, colorValue);
                                    }
                                }
                                else if (columnHeaderInfo.MototeiKbn == 1)
                                {
                                    colorValue = row.MeisaiDetail[(Int32)columnHeaderInfo.MototeiKbn].MEI_MEISHO_COLOR;
                                    if (colorValue.HasValue)
                                    {
                                        previouRowsCellColor[PREVIOUS_COLUMN_TYPE.MEISHO].Add(item.Position.Column, colorValue);
                                    }
                                }
                                break;
                            case "TEKIYO_NM":
                                if (columnHeaderInfo.MototeiKbn == 0)
                                {
                                    colorValue = row.MeisaiDetail[(Int32)columnHeaderInfo.MototeiKbn].MEI_TEKIYO_COLOR;
                                    if (colorValue.HasValue)
                                    {
                                        // Within one clearing cycle the first colour recorded for
                                        // a column is kept. This row still returns its own colour,
                                        // but the record is left unchanged.
                                        if (previouRowsCellColor[PREVIOUS_COLUMN_TYPE.KIKAKU].ContainsKey(item.Position.Column))
                                        {
                                            break;
                                        }
                                        previouRowsCellColor[PREVIOUS_COLUMN_TYPE.KIKAKU].Add(item.Position.Column, colorValue);
                                    }
                                }
                                else if (columnHeaderInfo.MototeiKbn == 1)
                                {
                                    colorValue = row.MeisaiDetail[(Int32)columnHeaderInfo.MototeiKbn].MEI_TEKIYO_COLOR;
                                    if (colorValue.HasValue)
                                    {
                                        if (previouRowsCellColor[PREVIOUS_COLUMN_TYPE.KIKAKU].ContainsKey(item.Position.Column))
                                        {
                                            break;
                                        }
                                        previouRowsCellColor[PREVIOUS_COLUMN_TYPE.KIKAKU].Add(item.Position.Column, colorValue);
                                    }
                                }
                                break;
                            case "MEISAI_SU":
                                if (columnHeaderInfo.MototeiKbn == 0)
                                {
                                    colorValue = row.MeisaiDetail[(Int32)columnHeaderInfo.MototeiKbn].MEI_SURYO_COLOR;
                                }
                                else if (columnHeaderInfo.MototeiKbn == 1)
                                {
                                    colorValue = row.MeisaiDetail[(Int32)columnHeaderInfo.MototeiKbn].MEI_SURYO_COLOR;
                                }
                                break;
                            case "TEIKA_KG":
                                colorValue = row.MeisaiKihon.MEI_TEIKA_COLOR;
                                break;
                        }
                        break;
                    // A T row has no colour of its own. Its TEKIYO_NM columns reuse whatever the
                    // last M row recorded under KIKAKU for the same grid column, and all its other
                    // columns get none.
                    case "T":
                        switch (columnHeaderInfo.ItemName)
                        {
                            case "TEKIYO_NM":
                                if (columnHeaderInfo.MototeiKbn == 0)
                                {
                                    if (this.previouRowsCellColor[PREVIOUS_COLUMN_TYPE.KIKAKU].Any())
                                    {
                                        // A column that KIKAKU does not hold gets no colour.
                                        this.previouRowsCellColor[PREVIOUS_COLUMN_TYPE.KIKAKU].TryGetValue(item.Position.Column, out colorValue);
                                    }
                                }
                                else if (columnHeaderInfo.MototeiKbn == 1)
                                {
                                    if (this.previouRowsCellColor[PREVIOUS_COLUMN_TYPE.KIKAKU].Any())
                                    {
                                        this.previouRowsCellColor[PREVIOUS_COLUMN_TYPE.KIKAKU].TryGetValue(item.Position.Column, out colorValue);
                                    }
                                }
                                break;
                        }
                        break;
                }
                return colorValue;
            }
        }

        /// <summary>
        /// 手入力画面の場合で明長表示か否かで異なる、色変更したセルのリスト
        /// </summary>
        private Dictionary<PREVIOUS_COLUMN_TYPE, Dictionary<Int32, Int32?>> previouRowsCellColor { get; set; }

        /// <summary>
        /// Categories of recorded cell colour, each keying one column-to-colour dictionary in
        /// previouRowsCellColor. MEISHO, KIKAKU, COMMENT1 and COMMENT2 are filled from the name,
        /// TEKIYO_NM and the two comment columns respectively.
        /// </summary>
        private enum PREVIOUS_COLUMN_TYPE
        {
            /// <summary>
            /// 明細書名称
            /// </summary>
            MEISHO = 0,
            /// <summary>
            /// 企画
            /// </summary>
            KIKAKU = 1,
            /// <summary>
            /// 明細コメント１
            /// </summary>
            COMMENT1 = 2,
            /// <summary>
            /// 明細コメント２
            /// </summary>
            COMMENT2 = 3
        }
        
        /// <summary>
        /// 列幅設定
        /// </summary>
        /// <param name="excelCreator"></param>
        private void setColWidth(XlsxCreator excelCreator)
        {
            // excelWidthIndex walks every grid column, hidden ones included. widthListColIndex
            // counts only visible columns and picks both the width entry and the sheet column, so
            // widthList is read as one width per visible column, in order.
            Int32 excelWidthIndex = 0;
            Int32 widthListColIndex = 0;
            //widthListColIndexがwidthListの列数を越えてはいけない
            foreach (var column in this.spread.Columns)
            {
                if (!((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.spread).Columns[excelWidthIndex].IsVisible)
                {
                    excelWidthIndex++;
                    continue;
                }
                // Visible columns beyond the end of widthList keep the template's width.
                if (widthListColIndex >= this.widthList.Count())
                {
                    break;
                }
                String col = ExcelUtility.Int2Alphabet(widthListColIndex + 1);
                //列幅指定
                var colWidth = (this.widthList[widthListColIndex] - 12 + 10) / 7 + 1;
                excelCreator.Cell(col).ColWidth = colWidth;
                excelWidthIndex++;
                widthListColIndex++;
            }

        }

        /// <summary>
        /// セルが見えているかどうか判定する（画面表示で見えないカラムはexcelに不要な為、出力しないようにする）
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Boolean isVisivleCell(GrapeCity.Windows.SpreadGrid.Cell cell)
        {
            // Visibility is taken from the grid column at the cell's column index, so every cell
            // of a hidden column is dropped whatever the cell's own state.
            return ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.spread).Columns[cell.Position.Column].IsVisible == true;
        }

        /// <summary>
        /// 色設定
        /// </summary>
        /// <param name="excelCreator"></param>
        private void setColor(XlsxCreator excelCreator, List<List<String>> strlist_clr)
        {
        }

        /// <summary>
        /// 枠線設定
        /// </summary>
        /// <param name="excelCreator"></param>
        private void borderSetting(XlsxCreator excelCreator)
        {
            // 枠を作る
            System.Drawing.Point pos = this.getMaxData(excelCreator);
            // Ranges run start column, start row, end column, end row, with column before row as
            // in the two-argument Pos calls. Column A loses its left border on every row; then
            // hair lines go on bottoms from row 0, and on left and right sides from the header row
            // down.
            excelCreator.Pos(0, 0, 0, pos.Y).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.None, System.Drawing.Color.Transparent);
            excelCreator.Pos(0, 0, pos.X, pos.Y).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Hair, System.Drawing.Color.Black);
            excelCreator.Pos(0, 1, pos.X, pos.Y).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Hair, System.Drawing.Color.Black);
            excelCreator.Pos(0, 1, pos.X, pos.Y).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Hair, System.Drawing.Color.Black);
            // The thin lines are applied after the hair lines and override them on the header
            // row's top and bottom and on the table's outer left, right and bottom edges, so this
            // order matters.
            excelCreator.Pos(0, 1, pos.X, 1).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            excelCreator.Pos(0, 1, pos.X, 1).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            excelCreator.Pos(0, 1, 0, pos.Y).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            excelCreator.Pos(pos.X, 1, pos.X, pos.Y).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
            excelCreator.Pos(0, pos.Y, pos.X, pos.Y).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);

        }

        /// <summary>
        /// シートの座標で最大の座標を取得
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Point getMaxData(XlsxCreator excelCreator)
        {
            // Takes, per axis, the larger of the two points the library reports for the visible
            // area; both are 0-based, as the + 1 before Int2Alphabet in makeExcel shows.
            System.Drawing.Point pos1 = excelCreator.GetMaxData(MaxEndPoint.VisibleArea);
            System.Drawing.Point pos2 = excelCreator.GetMaxArea(MaxEndPoint.VisibleArea);
            return new System.Drawing.Point
            {
                X = (pos1.X > pos2.X ? pos1.X : pos2.X),
                Y = (pos1.Y > pos2.Y ? pos1.Y : pos2.Y)
            };
        }

        /// <summary>
        /// 数値判定
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private Boolean IsDigitsOnly(string str)
        {
            // Commas and dots are stripped before the check, so 1,234.5 passes while -5, 12% or a
            // number followed by a unit fails. An empty string passes because the loop never runs.
            if (str.Contains(",") || str.Contains("."))
            {
                str = str.Replace(",", "").Replace(".", "");
            }
            foreach (char c in str)
            {
                if (c < '0' || '9' < c)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// バックグラウンドブラシ生成
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private System.Drawing.Color getCommentBrush(int? value)
        {
            // The stored integer is read as packed ARGB, with alpha in the top byte. A missing
            // value gives default(Color).
            if (value.HasValue == true)
            {
                return System.Drawing.Color.FromArgb(Convert.ToInt32(value.Value));
            }
            return default(System.Drawing.Color);
        }

        /// <summary>
        /// 改行文字列使用
        /// </summary>
        /// <returns></returns>
        private List<String> splitNewLine(String text)
        {
            var vals = text ?? String.Empty;
            return vals.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).ToList();
        }

        /// <summary>
        /// テキストをセルに出力する（グリッド上での改行も反映させる）
        /// </summary>
        /// <param name="excelRowIndex"></param>
        /// <param name="excelColumnIndex"></param>
        /// <param name="cellText"></param>
        /// <param name="cell"></param>
        /// <param name="excelCreator"></param>
        private void outPutTextToCell(Int32 excelRowIndex, Int32 excelColumnIndex, String cellText, GrapeCity.Windows.SpreadGrid.Cell cell, XlsxCreator excelCreator)
        {
            // Null text is treated as empty. pos is the A1-style address of the same cell that
            // Pos(excelColumnIndex, excelRowIndex) reaches; for example, column 0, row 2 gives A3.
            cellText = cellText ?? string.Empty;
            Int32 colnum = cell.Position.Column;
            Int32 rownum = cell.Position.Row;
            var colAb = BRATEFEN.Utility.ExcelUtility.Int2Alphabet(excelColumnIndex + 1);
            String pos = colAb + (excelRowIndex + 1).ToString();
            //数字が入る列の場合
            if (this.suujiList.Contains(colnum))
            {
                // For number columns, plain integers (commas allowed) are tried first. Otherwise,
                // a percent column or text containing % is stored as a fraction, and only then
                // does the cell's own value type decide. Text that matches none of these is not
                // written to the sheet here.
                if (!String.IsNullOrEmpty(cellText))
                {
                    Int32 valInt = 0;
                    // Example: 1,234 becomes the number 1234, shown as 1,234.
                    if (Int32.TryParse(cellText.Replace(",",""), out valInt))
                    {
                        excelCreator.Cell(pos).Long = valInt;
                        excelCreator.Cell(pos).Attr.Format = "###,###,###,##0";
                    }
                    else if (this.percentColList.Contains(colnum) || cellText.Contains("%"))
                    {
                        var cellStr = cellText.Replace("%", "");
                        Double valDecimal = 0;
                        if (Double.TryParse(cellStr, out valDecimal))
                        {
                            excelCreator.Pos(excelColumnIndex, excelRowIndex).Attr.Format = "0.00%";
                            // Example: 12.5% is stored as 0.125 and shown as 12.50%.
                            excelCreator.Pos(excelColumnIndex, excelRowIndex).Double = valDecimal / 100;
                        }
                    }
                    else if (cell.Value is Nullable<int> )
                    {
                        // A boxed int in cell.Value matches the test above, since nullable types
                        // box to their underlying value.
                        excelCreator.Cell(pos).Value = cell.Value as Nullable<Int32>;
                        excelCreator.Cell(pos).Attr.Format = "###,###,###,##0";
                    }
                    else if (cell.Value is String)
                    {
                        var val = cell.Value as String;
                        decimal result = 0;
                        if (decimal.TryParse(val, out result))
                        {
                            excelCreator.Cell(pos).Value = result;
                            // The decimal scale sits in bits 16 to 23 of the fourth GetBits
                            // element and sets how many zeros follow the point. So 12.50 has scale
                            // 2 and gets the format #,0.00, while 12 gets #,0.
                            Int32 decimalLength = decimal.GetBits(result)[3] >> 16 & 0x000000FF;
                            sb.Clear();
                            sb.Append("#,0");
                            if (decimalLength > 0)
                            {
                                sb.Append(".");
                                for (Int32 i = 0; i < decimalLength; i++)
                                {
                                    sb.Append("0");
                                }
                            }
                            excelCreator.Cell(pos).Attr.Format = sb.ToString();
                        }
                    }
                    else if (cell.Value is Nullable<decimal>)
                    {
                        excelCreator.Cell(pos).Value = cell.Value as Nullable<decimal>;
                        excelCreator.Cell(pos).Attr.Format = "###,###,###,##0";
                    }
                    // Right alignment applies to every non-empty number-column cell, whichever
                    // branch above ran.
                    excelCreator.Cell(pos).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
                }
                //単価が入る列の場合
                if (this.tankaList.Contains(colnum) && !String.IsNullOrEmpty(cellText))
                {
                    // The unit-price check sits inside the number-column branch, so it only
                    // affects columns that are also in suujiList. It changes alignment and format
                    // only, never the value already written.
                    if (IsDigitsOnly(cellText))
                    {
                        excelCreator.Cell(pos).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
                        excelCreator.Cell(pos).Attr.Format = "###,###,###,##0"; // 0端数しか使われないことは稀であるので小数点は表示しない
                    }
                    else
                    {
                        excelCreator.Cell(pos).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Left;
                    }

                }
                // Percent columns are converted again after everything above, overriding a value
                // stored as an integer. For example, 15 is first written as 15 and then replaced
                // by 0.15, shown as 15.00%.
                if (this.percentColList.Contains(colnum))
                {
                    var cellStr = cellText.Replace("%", "");
                    Double valDecimal = 0;
                    if (Double.TryParse(cellStr, out valDecimal))
                    {
                        excelCreator.Pos(excelColumnIndex, excelRowIndex).Attr.Format = "0.00%";
                        excelCreator.Pos(excelColumnIndex, excelRowIndex).Double = valDecimal/100;
                    }
                }
            }
            //小数が入る列の場合
            else if (this.decimalList.Contains(colnum))
            {
                Double valDecimal = 0;
                // Decimal columns show four places, so 2.5 appears as 2.5000; text that does not
                // parse is written unchanged.
                if (Double.TryParse(cellText, out valDecimal))
                {
                    excelCreator.Cell(pos).Double = valDecimal;
                    excelCreator.Cell(pos).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
                    excelCreator.Cell(pos).Attr.Format = "#,##0.0000";
                }
                else
                {
                    excelCreator.Pos(excelColumnIndex, excelRowIndex).Value = cellText;
                }
            }
            //文章になる場合
            else
            {
                String strContentTxt = cellText;
                String cellstr = String.Empty;
                bool headerL = false;
                // From sheet row index 2 on, text that starts with a line break loses its leading
                // CR characters and then its leading LF characters. Because the two trims run one
                // after the other, only the first of several leading line breaks is removed;
                // header rows 0 and 1 keep the text as it is.
                if (excelRowIndex > 1 && !String.IsNullOrEmpty(cellText) && cellText.StartsWith("\r\n"))
                {
                    cellstr = cellText.TrimStart('\r');
                    cellstr = cellstr.TrimStart('\n');
                    headerL = true;
                }

                if (headerL)
                {
                    excelCreator.Pos(excelColumnIndex, excelRowIndex).Value = cellstr;
                }
                else
                {
                    excelCreator.Pos(excelColumnIndex, excelRowIndex).Value = strContentTxt;
                }

                //企画関連の行は左詰
                excelCreator.Pos(excelColumnIndex, excelRowIndex).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Left;
                Double doubleValue = 0;
                //「0024」などの場合、数値に変換し「24」になるのを防ぐ
                if (Double.TryParse(strContentTxt, out doubleValue) && !strContentTxt.Contains("."))
                {
                    // The number test uses the untrimmed text, and TryParse fails on empty text,
                    // so First() only sees a non-empty string. Whole numbers without a leading
                    // zero or comma, such as 24, become numbers, while 0024 and 1,000 get the text
                    // format @ and stay as written.
                    if (!((strContentTxt ?? string.Empty).First().ToString() == "0") && !strContentTxt.Contains(","))
                    {
                        excelCreator.Pos(excelColumnIndex, excelRowIndex).Double = doubleValue;
                    }
                    else
                    {
                        excelCreator.Pos(excelColumnIndex, excelRowIndex).Attr.Format = "@";
                    }

                }
                else
                {
                    // Text containing a dot, such as 3.5, and text that does not parse at all also
                    // get the text format.
                    excelCreator.Pos(excelColumnIndex, excelRowIndex).Attr.Format = "@";
                }

            }

            //色変更分
            var cellColor = this.colorListCheck(cell);
            // Called for every written cell, and on M rows it also fills previouRowsCellColor as a
            // side effect. The background is set last, on top of whatever format the branches
            // above chose.
            if (cellColor.HasValue)
            {
                excelCreator.Cell(pos).Attr.BackColor = this.getCommentBrush(cellColor);
            }
        }

        /// <summary>
        /// csv出力用リスト作成
        /// TSVの改行列を出力する列数で分割する
        /// </summary>
        /// <param name="tsvData">TSVの改行列</param>
        /// <returns>出力したい行数で分割した改行列</returns>
        private List<List<string>> convertToTsvRow(string tsvData)
        {
            // Turns one row of clipboard text into output rows. The first row holds all
            // tab-separated fields; each further row holds the next line of every multi-line field
            // at an excelKikakuIndex position, with empty strings elsewhere.
            List<List<string>> results = new List<List<string>>();

            // 末尾に改行が存在していて
            // 文字列に「\t」が存在する場合は、最後の改行を削除する
            string copySrc = tsvData;
            // Trailing CRLFs are removed only when a tab is present, that is, when the row has
            // more than one field; a single-field row keeps them.
            if (copySrc.Contains("\t"))
            {
                while (copySrc.EndsWith("\r\n"))
                {
                    var startIndex = copySrc.Length - "\r\n".Length;
                    copySrc = copySrc.Remove(startIndex, "\r\n".Length);
                }
            }

            string[] newLine = { "\r\n" };
            string[] tab = { "\t" };
            List<string> strList = copySrc.Split(tab, StringSplitOptions.None).ToList();
            Int32 idx = 0;

            // 同じ列長の空文字リストを作成
            List<string> emptyList = new List<string>();
            // emptyList gets one empty string per field and is the shape every extra output row
            // starts from.
            foreach (string col in strList)
            {
                emptyList.Add(String.Empty);
            }

            // 複数企画改行の対応策
            // ※TSV形式で変換された複数企画グリッドを企画列と一致させ、企画改行毎に分割する
            var keikakuStrList = new List<List<String>>();
            var keikakuintIndexList = new List<Int32>();
            Int32 strCount = strList.Count;
            for (Int32 strIndex = 0; strIndex < strCount; strIndex++)
            {
                String str = strList[strIndex];
                // 改行が存在し「"」で囲まれている場合、
                // 外側の「"」を消してエスケープされた「"」を戻す
                if (str.Length > 2 && str.StartsWith("\"") && str.EndsWith("\"") && str.Contains("\r\n"))
                {
                    // A quoted field containing a line break loses its outer quotes, and each
                    // doubled quote becomes one again. For example, "ab""c" with a break inside
                    // becomes ab"c with the break. Quoted fields without a break are left as they
                    // are.
                    System.Text.StringBuilder hog = new System.Text.StringBuilder();
                    hog.Append(str);
                    hog.Remove(hog.Length - 1, 1);
                    hog.Remove(0, 1);
                    hog.Replace("\"\"", "\"");
                    strList[strIndex] = hog.ToString();
                }

                // 見積大区分列の場合は改行区切りでリストにする
                if (excelKikakuIndex.Contains(idx))
                {
                    // idx equals strIndex here, so field positions are compared directly with the
                    // output positions stored in excelKikakuIndex.
                    keikakuStrList.Add(strList[strIndex].Split(newLine, StringSplitOptions.None).ToList());
                    keikakuintIndexList.Add(idx);
                }
                idx++;
            }

            // results[0] is the same list object as strList, so the first-line assignments below
            // change it in place.
            results.Add(strList);

            // ↓エクセル貼り付けで改行毎に行を追加する。（フル明の内訳部分で改行貼り付けが可能になる）
            Int32 maxEnterCount = keikakuStrList.Any() ? keikakuStrList.Max(x => x.Count()) : 0;
            // Example: two such fields with lines A, B, C and D give maxEnterCount 3. Row 0 gets A
            // and D, the next row gets B and an empty string, and the last gets C and an empty
            // string, because shorter lists are padded with empty strings as they run out.
            for (Int32 rowIndex = 0; rowIndex < maxEnterCount; rowIndex++)
            {
                List<String> addedRowEnterStrList = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(emptyList);
                Int32 keikakuListIdx = 0;
                foreach (Int32 colIndex in keikakuintIndexList)
                {
                    if (rowIndex == 0)
                    {
                        results[0][colIndex] = keikakuStrList[keikakuListIdx][rowIndex];
                    }
                    else
                    {
                        if (keikakuStrList[keikakuListIdx].Count <= rowIndex)
                        {
                            keikakuStrList[keikakuListIdx].Add(string.Empty);
                        }
                        addedRowEnterStrList[colIndex] = keikakuStrList[keikakuListIdx][rowIndex];                        
                    }
                    keikakuListIdx++;
                }
                // Row 0 is results[0] itself, so new rows are only appended from the second line
                // on; with no multi-line fields, results stays a single row.
                if (rowIndex != 0)
                {
                    results.Add(addedRowEnterStrList);
                }
            }

            return results;
        }
    }
}
