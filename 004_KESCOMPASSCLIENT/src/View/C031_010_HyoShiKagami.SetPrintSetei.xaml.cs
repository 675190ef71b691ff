/*
 * Edits the detail rows of the yokosho body grid, applies the chosen fonts to the print workbook,
 * normalizes the tax-rate input and runs the print-settings dialog. Row insert and delete work on
 * the grid and on mstYokoDetailSelect, whose UdtMstYokoDetail items are the grid rows' DataItem.
 * Page numbers come from the title selected in yokoshoTitle. setPrintSetei stores the report
 * types, font and start page from the dialog in fields and marks the selected print-setting
 * record. setKagamiYokoFont reads mstPrintSetei and needs excelCreator to hold the sheets and
 * LAST_CELL_DICTIONARY to hold each sheet's last cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using System.IO;
using K_ESCOMPASS_CLIENT.Resource;
using System.Threading.Tasks;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_010_HyoShiKagami
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region ｲﾍﾞﾝﾄ

        /// <summary>
        /// 行削除ｸﾘｯｸ
        /// </summary>
        private void cMenuDelRow_Click(object sender, RoutedEventArgs e)
        {
            // Saves the cell that was selected before deletion so the same row and column index
            // can be reselected afterwards; that index then holds whatever row moved up into it.
            // Assumes at least one selected range.
            var oldrow = yokoshoHonbun.SelectedRanges[0].Row;
            var oldColumn = yokoshoHonbun.SelectedRanges[0].Column;

            // Removes the selected rows; afterwards the grid may have fewer than DETAIL_LINE_COUNT
            // rows.
            deleteRow();

            // Tops the page back up to DETAIL_LINE_COUNT with empty details. Example: with a count
            // of 30, deleting 3 of 32 rows leaves 29, so one blank item is appended; deleting 2 of
            // 35 leaves 33 and nothing is added.
            int addCount = DETAIL_LINE_COUNT - yokoshoHonbun.RowCount;
            if (addCount > 0)
            {
                for (int i = 0; i < addCount; i++)
                {
                    UdtMstYokoDetail udtMstYokoDetail = new UdtMstYokoDetail();

                    this.mstYokoDetailSelect.Add(udtMstYokoDetail);
                }
            }

            //ﾛｰｶﾙでｱｯﾌﾟ
            UdtMstYoko title = this.yokoshoTitle.SelectedItem as UdtMstYoko;
            // Restamps every row with the case number, the selected title's page and a 1-based
            // sequence, so numbering has no gaps after the deletion; a null title would fail here.
            for (int i = 0; i < yokoshoHonbun.RowCount; i++)
            {
                this.yokoshoHonbun.Cells[i, 4].Value = this.mstKagami.BUKEN_NO;
                this.yokoshoHonbun.Cells[i, 5].Value = title.PAGE_NO;
                this.yokoshoHonbun.Cells[i, 6].Value = i + 1;
                this.yokoshoHonbun.Cells[i, 7].Value = DATA_UPD; //INSを入れると挿入⇒削除したとき更新されなくなる

                // Row index i is shown only while its 1-based position is within
                // DETAIL_LINE_COUNT; position DETAIL_LINE_COUNT+1 and later are hidden, not
                // removed.
                if (i + 1 > DETAIL_LINE_COUNT)
                {
                    this.yokoshoHonbun.Rows[i].IsVisible = false;//ﾃﾞｰﾀの行が30を超えているときは見せない
                }
                else
                {
                    this.yokoshoHonbun.Rows[i].IsVisible = true;
                }
            }

            this.yokoshoHonbun.Select(new CellRange(oldrow, oldColumn, 1, 1), SelectionType.Row);
        }

        /// <summary>
        /// 詳細の挿入・削除ﾎﾞﾀﾝ
        /// </summary>
        /// <returns>success：True、Error：False</returns>
        private async Task<bool> yokoDetailDeleteInsert()
        {
            #region 行数チェック＆挿入前の最終ﾃﾞｰﾀ番号ｶｳﾝﾄ

            // Counts rows whose DELETE_CD equals DATA_INS; yokoshoInsertCheck uses this count to
            // decide whether the insert may go ahead.
            int lastDataCount = 0;

            for (int i = 1; i <= yokoshoHonbun.RowCount; i++)
            {
                if (((UdtMstYokoDetail)this.yokoshoHonbun.Rows[i - 1].DataItem).DELETE_CD == DATA_INS)
                {
                    lastDataCount += 1;
                }
            }
            // A failed check returns false before any row is added.
            if (!await this.yokoshoInsertCheck(lastDataCount))
            {
                return false;
            }

            #endregion

            #region ｸﾞﾘｯﾄﾞの詳細の行を挿入
            // insertNewRow runs before the size check, so by the time false is returned for an
            // oversize page the rows are already in the list.
            insertNewRow();
            #endregion

            //行総数の取得(新規追加行ﾊﾝﾄﾞﾙできてなかったので、特定の行数ﾁｪｯｸから、＋1から30に変更)
            if (this.yokoshoHonbun.RowCount > 30)
            {
                // Shown when the grid now has more than 30 rows; the method then returns false,
                // and true only when 30 or fewer.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.WC031_000, K_ESCOMPASS_CLIENT.Resource.Display.DLG_KAGAMI_YOKOSHO_ERROR, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ｸﾞﾘｯﾄﾞに行を挿入
        /// </summary>
        private void insertNewRow()
        {
            // With no title selected nothing is inserted, since each new detail needs the title's
            // PAGE_NO.
            if (this.yokoshoTitle.SelectedItem != null)
            {
                UdtMstYoko title = this.yokoshoTitle.SelectedItem as UdtMstYoko;
                // The first selected range is kept so later ranges can be told apart from it in
                // the loop.
                var selecteRow = this.yokoshoHonbun.SelectedRanges[0];

                foreach (var range in this.yokoshoHonbun.SelectedRanges)
                {
                    //最終行の場合はselectItem取得ができないため、空の行数分Row追加
                    if (this.yokoshoHonbun.ActiveRowIndex == this.yokoshoHonbun.NewRowIndex)
                    {
                        // When the active row is the grid's new-row slot there is no item to
                        // insert before, so blank details are appended instead, and the return
                        // skips any remaining ranges.
                        for (int i = 0; i < range.RowCount; i++)
                        {
                            UdtMstYokoDetail udtMstYokoDetail = new UdtMstYokoDetail();
                            this.mstYokoDetailSelect.Add(udtMstYokoDetail);
                        }
                        return;
                    }

                    // The first range selects its own top row as the insert point; later ranges
                    // select the row just below their top row.
                    if (range == selecteRow)
                    {
                        //copyをｸﾘｯｸしないで、insertをｸﾘｯｸした処理
                        this.yokoshoHonbun.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.Row);

                    }
                    else
                    {
                        //copy範囲を指定し、insertをｸﾘｯｸした処理
                        this.yokoshoHonbun.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.Row);
                    }
                    // Position of the selected item in the list; new items go in before it.
                    int num = this.mstYokoDetailSelect.IndexOf((UdtMstYokoDetail)this.yokoshoHonbun.SelectedItem);

                    //選択されてる行数分データ追加(元の行に上書きするわけでないからﾌﾟﾗｽ1)
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        // Each item is inserted at the same index num, so the batch stacks above
                        // the selected row and all of it gets DISP_NO num+1. Example: selected
                        // item at index 4, RowCount 2, gives two items with DISP_NO 5 and the old
                        // row moves to index 6.
                        UdtMstYokoDetail udtMstYokoDetail = new UdtMstYokoDetail();
                        udtMstYokoDetail.BUKEN_NO = mstKagami.BUKEN_NO;
                        udtMstYokoDetail.PAGE_NO = title.PAGE_NO;
                        udtMstYokoDetail.DISP_NO = num + 1;
                        this.mstYokoDetailSelect.Insert(num, udtMstYokoDetail);
                    }
                }
            }
        }

        /// <summary>
        /// ｸﾞﾘｯﾄﾞから行を削除
        /// </summary>
        private void deleteRow()
        {
            // Running total of rows already removed by earlier ranges, used to shift later ranges
            // up by that many.
            int oldRow = 0;
            var selecteRow = this.yokoshoHonbun.SelectedRanges[0];
            foreach (var cr in this.yokoshoHonbun.SelectedRanges)
            {
                var c = cr;

                for (int i = 0; i < c.RowCount; i++)
                {
                    // Within the first range the same index is removed RowCount times, because
                    // each removal moves the next row up into it.
                    if (selecteRow == c)
                    {
                        // Deletion stops at the grid's new-row slot; the existing note says
                        // deleting it together with the row above would clear every row.
                        if (this.yokoshoHonbun.NewRowIndex == c.Row)
                        {
                            break;
                        }
                        this.yokoshoHonbun.Rows.Remove(c.Row, 1);//新規行の一個前の行と新規行を同時に削除すると、すべての行が削除される為、ﾌﾞﾚｰｸで止める
                    }
                    else
                    {
                        // Later ranges are offset by oldRow. Example: ranges at row 2 (3 rows) and
                        // row 8 (2 rows); the first removes index 2 three times, then the second
                        // removes index 8-3=5 twice, which are the rows first at 8 and 9.
                        if (this.yokoshoHonbun.NewRowIndex == c.Row - oldRow)
                        {
                            break;
                        }
                        this.yokoshoHonbun.Rows.Remove(c.Row - oldRow, 1);//新規行の一個前の行と新規行を同時に削除すると、すべての行が削除される為、ﾌﾞﾚｰｸで止める
                    }
                }
                // The full RowCount is added even when the loop stopped early at the new-row slot.
                oldRow += c.RowCount;
            }
        }

        /// <summary>
        /// 表題行選択
        /// </summary>
        private async void yokoshoTitle_SelectionChanged(object sender, EventArgs e)
        {
            // Yoko_Combo_SelectionChanged builds the selected title's page of details
            // (mstYokoDetailSelect, the list that is edited and written back) and shows it in the body.
            if (this.yokoshoTitle.SelectedItem != null)
            {
                var title = this.yokoshoTitle.SelectedItem as UdtMstYoko;
                this.Yoko_Combo_SelectionChanged(sender, null);
            }
        }

        /// <summary>
        /// 鏡・ﾍﾟｰｼﾞごとに欠落文字がないようにﾌﾟﾙﾌﾟﾙのﾌｫﾝﾄを指定します
        /// </summary>
        private void setKagamiYokoFont()
        {
            // ﾌｫﾝﾄ取得(表題行文字2000個ﾁｪｯｸ対応)
            for (int i = 0; i < excelCreator.SheetCount; i++)
            {
                #region ｼｰﾄ用変数
                // Data-only sheets are skipped by name; every other sheet is made current through
                // SheetNo before its cells are addressed.
                string sheetName = excelCreator.SheetName2(i);
                #endregion

                //兄弟割印追加対応(　兄弟と割印情報は挿入しないので無視　)
                if (sheetName == Files.SHEET_KAGAMI_DATA || sheetName == Files.SHEET_YOKOSHO_DATA)
                {
                    continue;
                }
                excelCreator.SheetNo = i;

                // Only sheets with a recorded last cell are styled; the font is applied to the
                // whole block from CELL_A1 to that cell.
                if (LAST_CELL_DICTIONARY.ContainsKey(sheetName))
                {
                    System.Drawing.Point lastCell = LAST_CELL_DICTIONARY[sheetName];

                    #region 鏡
                    if (sheetName == Files.SHEET_KAGAMI_TATE
                        || sheetName == Files.SHEET_KAGAMI_YOKO
                        || sheetName == Files.SHEET_UCHIWAKESHO_YOKO
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_17
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_19
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_17
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_19
                        || sheetName == Files.SHEET_UCHIWAKESHO_TATE
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_24
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_25
                        || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_26)
                    {

                        // For PUBLIC_SHIKAKE_KOUJI the kagami sheets are left with their template
                        // font, and the continue also keeps them out of the yokosho check below.
                        if( (int)((App)Application.Current).OptionCode == (int)ClientConstant.OPT_CODE.PUBLIC_SHIKAKE_KOUJI)
                        {
                            //棟案件の場合は個別ﾌｫﾝﾄ情報は保存しないので処理終了
                            continue;
                        }
                        // Only the two known values change the font; a null or any other
                        // KAGAMI_FONT_KBN leaves the sheet as it is.
                        switch ((FONT_TYPE?)mstPrintSetei.KAGAMI_FONT_KBN)
                        {
                            case FONT_TYPE.MS_GOTHIC:
                                {
                                    excelCreator.Pos(CELL_A1.X, CELL_A1.Y, lastCell.X, lastCell.Y).Attr.FontName = Display.FNT_GOTHIC;//ｺﾞｼｯｸ
                                    break;
                                }
                            case FONT_TYPE.MS_MINCHO:
                                {
                                    excelCreator.Pos(CELL_A1.X, CELL_A1.Y, lastCell.X, lastCell.Y).Attr.FontName = Display.FNT_MINCHO;//明朝
                                    break;
                                }
                        }
                        continue;
                    }
                    #endregion
                    #region 内訳書
                    // Yokosho sheets are recognized by a 3-character YOKOSHO prefix plus a final 縦
                    // or 横; the length test keeps Substring(0, 3) in range.
                    if (sheetName.Length >= 3
                        && sheetName.Substring(0, 3) == YOKOSHO
                        && (sheetName.Substring(sheetName.Length - 1) == "縦"
                            || sheetName.Substring(sheetName.Length - 1) == "横"))//下記、明朝の指定を行うための処理だったが、ﾌｫﾝﾄ情報印刷設定ﾃｰﾌﾞﾙでﾌｫﾝﾄ情報を持つようになったので、if分の中でﾌｫﾝﾄ情報を取得し、それによって分岐する
                    {
                        // Unlike the kagami sheets, any value other than gothic, null included,
                        // gives mincho.
                        switch ((FONT_TYPE?)mstPrintSetei.YOKO_FONT_KBN)
                        {
                            case FONT_TYPE.MS_GOTHIC:
                                {
                                    excelCreator.Pos(CELL_A1.X, CELL_A1.Y, lastCell.X, lastCell.Y).Attr.FontName = Display.FNT_GOTHIC;//ｺﾞｼｯｸ
                                    break;
                                }
                            default:
                                {
                                    excelCreator.Pos(CELL_A1.X, CELL_A1.Y, lastCell.X, lastCell.Y).Attr.FontName = Display.FNT_MINCHO;//明朝
                                    break;
                                }
                        }
                    }
                    #endregion
                }
            }
        }

        #endregion

        #region ﾒｿｯﾄﾞ

        /// <summary>
        ///  指定したEXCELﾌｧｲﾙのﾃﾞｰﾀ
        /// </summary>
        /// <param name="mitsumorishoPrintSetei">見積書印刷設定</param>
        /// <param name="mstKagami">鏡ﾏｽﾀ</param>
        /// <param name="mstYoko">表題行</param>
        /// <returns>ﾌﾟﾚﾋﾞｭｰ用情報</returns>
        public async Task<FileInfo> outputPrintSettingExcelAsync(UdtMstPrintSetei mitsumorishoPrintSetei, UdtMstKagami mstKagami, IEnumerable<UdtMstYoko> mstYoko, bool flagFormat)
        {
            // 見積書印刷設定・鏡・横書から印刷用Excelを作成する
            return await this.createPrintExcelAsync(mitsumorishoPrintSetei, mstKagami, mstYoko, flagFormat);
        }

        /// <summary>
        /// 消費税率ﾃｷｽﾄﾎﾞｯｸｽのﾌｫｰｶｽ喪失
        /// </summary>
        private void shohiZeiRitsu_LostFocus(object sender, RoutedEventArgs e)
        {
            // For PUBLIC_TEKI the rate is read from and written back to the _priroza text box;
            // otherwise from the standard one.
            if ((int)((App)Application.Current).OptionCode != (int)ClientConstant.OPT_CODE.PUBLIC_TEKI)
            {
                string value = writeShohiZeiRitsu.Text;

                if (!string.IsNullOrEmpty(value) && writeShohiZeiRitsu.CheckValue())
                {
                    // The box holds a percentage and SHOHIZEI_RT a fraction. Example: "10" is
                    // stored as 0.10 and shown again as "10".
                    ioBukenSetei.SHOHIZEI_RT = decimal.Parse(value) / 100;
                    // The "#" format shows a whole number only, and prints an empty string for 0,
                    // so a 0 rate clears the box while 0 stays stored.
                    writeShohiZeiRitsu.Text = (ioBukenSetei.SHOHIZEI_RT * 100).Value.ToString("#");
                }
                else
                {
                    // An empty entry or one that fails CheckValue clears both the stored rate and
                    // the text.
                    ioBukenSetei.SHOHIZEI_RT = null;
                    writeShohiZeiRitsu.Text = null;
                }
            }
            else {
                string value = writeShohiZeiRitsu_priroza.Text;

                if (!string.IsNullOrEmpty(value) && writeShohiZeiRitsu_priroza.CheckValue())
                {
                    ioBukenSetei.SHOHIZEI_RT = decimal.Parse(value) / 100;
                    writeShohiZeiRitsu_priroza.Text = (ioBukenSetei.SHOHIZEI_RT * 100).Value.ToString("#");
                }
                else
                {
                    ioBukenSetei.SHOHIZEI_RT = null;
                    writeShohiZeiRitsu_priroza.Text = null;
                }
            }
        }

        /// <summary>
        /// 印刷設定画面
        /// </summary>
        private bool setPrintSetei()
        {
            // For PUBLIC_SHIKAKE no dialog is shown; setPrintSeteiSilent decides the result.
            if ((int)((App)Application.Current).OptionCode == (int)ClientConstant.OPT_CODE.PUBLIC_SHIKAKE)
            {
                return setPrintSeteiSilent();
            }

            // Decides whether the kagami font or the yokosho font is offered and later written
            // back, following the tab that is currently selected.
            bool isSentakuKagami = (bool)kagamiTab.IsSelected;
            if ((int)((App)Application.Current).OptionCode == (int)ClientConstant.OPT_CODE.PUBLIC_TEKI)
            {
                //選択してた方が選択されるように変更
                isSentakuKagami = (bool)kagamiTab_priroza.IsSelected;

            }
            
            // The print-setting record marked by SENTAKU_FLG; if none is marked, setei stays null
            // and the dialog gets 0.
            UdtMstPrintSetei selectPrintSetei = misumoriPrintSeteiData.printsetei
                                                              .Where(x => x.SENTAKU_FLG != null && (bool)x.SENTAKU_FLG == true)
                                                              .FirstOrDefault();
            int? setei = null;
            //選択してた方にする為
            if (isSentakuKagami) {
                setei = selectPrintSetei?.KAGAMI_FONT_KBN;//ここでﾌｫﾝﾄ情報がNullだとOptionCodeが25以外の場合だと、FONT_TYPEと照らし合わせてもわからない
            } else {
                setei = selectPrintSetei?.YOKO_FONT_KBN;
            }

            //鏡印迄対応
            C031_011_InsatsuSetei InsatsuSetei = new C031_011_InsatsuSetei(isSentakuKagami, setei.HasValue ? setei.Value : 0);

            //鏡印迄対応
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PUBLIC_TEKI)
            {
                // The PUBLIC_TEKI variant also passes its kagami settings into the dialog.
                InsatsuSetei.KagamiSetei_Priroza = KagamiSetei_Priroza;
            }
            InsatsuSetei.Owner = this;
            // Cancelling leaves every field unchanged and returns false.
            if (InsatsuSetei.ShowDialog() == true)
            {
                //どちらを選択するか(鏡印選択時は片方しか選ばないようになっている)
                switch (InsatsuSetei.chohyoTypeKbn)
                {
                    case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.MITSUMORISHOTATE:	// 見積書（縦）
                    case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.MITSUMORISHOYOKO:	// 見積書（横）
                    case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.KAGAMIUCHITATE: // 鏡内訳書（縦）
                    case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.KAGAMIUCHIYOKO: // 鏡内訳書（横）

                        // For the four plain report types no yokosho page is output, and the
                        // dialog value is paired with the KAGAMI_CHOHYO_TYPE set in the inner
                        // switch.
                        yokoChohyoType = YOKO_CHOHYO_TYPE.NOT_OUTPUT;
                        switch (InsatsuSetei.chohyoTypeKbn)
                        {
                            // 見積書（縦）
                            case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.MITSUMORISHOTATE:
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.YOKO;
                                break;
                            // 見積書（横）
                            case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.MITSUMORISHOYOKO:
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.TATE;
                                break;
                            // 内訳書（縦）
                            case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.KAGAMIUCHITATE:
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.UCHIWAKE_YOKO;
                                break;
                            // 内訳書（横）
                            case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.KAGAMIUCHIYOKO:
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.UCHIWAKE_TATE;
                                break;
                        }
                        break;

                    case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.KAGAMIMITSUMORITATE: // 鏡印（見積書縦）
                    case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.KAGAMIMITSUMORIYOKO: // 鏡印（見積書横）

                        // For the two kagami-in types the kagami is output as YOKOSHO only for
                        // PUBLIC_PROPOSAL; the inner switch then picks the yokosho orientation.
                        // Any other dialog value leaves both report types as they were.
                        if ((int)((App)Application.Current).OptionCode == (int)ClientConstant.OPT_CODE.PUBLIC_PROPOSAL)
                        {
                            kagamiChohyoType = KAGAMI_CHOHYO_TYPE.YOKOSHO;
                        }
                        else
                        {
                            kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
                        }

                        //鏡印迄対応
                        switch (InsatsuSetei.chohyoTypeKbn)
                        {
                            // 鏡印（見積書縦）
                            case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.KAGAMIMITSUMORITATE:
                                yokoChohyoType = YOKO_CHOHYO_TYPE.YOKO;	// 見積書（縦）
                                break;
                            // 鏡印（見積書横）
                            case (int)C031_011_InsatsuSetei.CHOHYO_TYPE.KAGAMIMITSUMORIYOKO:
                                yokoChohyoType = YOKO_CHOHYO_TYPE.TATE;	// 見積書（横）
                                break;
                        }

                        break;
                }

                //鏡印迄対応
                fontType = (FONT_TYPE?)InsatsuSetei.fontTypeKbn;
                // fontType and fontTypeMoto both start from the dialog's choice.
                fontTypeMoto = (FONT_TYPE?)InsatsuSetei.fontTypeKbn;

                //文字ｻｲｽﾞ切り替え対応
                #region ﾌｫﾝﾄ種類設定(後で新規作成する時用)
                foreach (UdtMstPrintSetei StrPrintSetei in misumoriPrintSeteiData.printsetei)
                {
                    //常に明朝で、選択できないので初期化
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PUBLIC_TEKI)
                    {
                        // For PUBLIC_TEKI every record's kagami font is reset to 0 before the
                        // selection test, so unselected records are reset as well.
                        StrPrintSetei.KAGAMI_FONT_KBN = 0;//初期化:明朝
                    }

                    // Only the record marked by SENTAKU_FLG takes the new font; the break stops at
                    // the first one found.
                    if (StrPrintSetei.SENTAKU_FLG != null && (bool)StrPrintSetei.SENTAKU_FLG == true)
                    {
                        //「鏡を選択する場合」
                        if (isSentakuKagami == true)
                        {
                            // The kagami font is overwritten whenever it differs, but UPDATE_CD is
                            // set to DATA_INS only when a font was actually chosen.
                            if (StrPrintSetei.KAGAMI_FONT_KBN != (int?)fontType)
                            {
                                StrPrintSetei.KAGAMI_FONT_KBN = (int?)fontType;
                                if (fontType.HasValue)
                                {
                                    StrPrintSetei.UPDATE_CD = DATA_INS;
                                }
                            }
                        }
                        else
                        {
                            // The yokosho branch converts fontType to int directly and marks the
                            // record whenever the value changes.
                            if (StrPrintSetei.YOKO_FONT_KBN != (int)fontType)
                            {
                                StrPrintSetei.YOKO_FONT_KBN = (int)fontType;
                                StrPrintSetei.UPDATE_CD = DATA_INS;
                            }
                        }
                        break;//ﾃﾞｰﾀは必ず1件だけ
                    }
                }
                #endregion
                //↑ﾌｫﾝﾄ種類設定

                startPage = InsatsuSetei.startPage;
                // The start page is stored only after a confirmed dialog, and true reports that
                // the settings were accepted.
                return true;
            }
            return false;
        }
        #endregion
    }
}
