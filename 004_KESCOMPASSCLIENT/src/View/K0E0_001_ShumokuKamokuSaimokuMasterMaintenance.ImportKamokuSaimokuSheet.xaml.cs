/*
 * Reads sheet numbers 1 and 2 of the workbook held by the shared excelCreator into kamoku and
 * saimoku master records. It also writes pending grid edits back to the master tables. Each import
 * method selects its sheet and walks every row up to the sheet's used area, checking each cell in
 * a fixed column order. At the first bad cell it shows a message naming the row and the field,
 * then returns null. Rows that pass are marked for insertion with the generation chosen in
 * sedaiList, and the whole batch is then checked for repeated primary keys. UpdateMasterData saves
 * the shumoku, kamoku and saimoku lists in that order and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Common;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 種目・科目・細目マスタメンテナンスの画面クラス。
    /// </summary>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance :
        K0E0_000_BaseE_MasterMaintenance
    {
        #region Method

        #region インポート処理

        /// <summary>
        /// Excelから科目データを抽出する。
        /// </summary>
        /// <returns>
        /// 科目データを実際に追加処理を行う情報
        /// </returns>
        private IEnumerable<UdtMstKamoku> importKamokuSheet()
        {
            // Collects the rows that pass. The list is only returned when every row passes and no
            // key repeats, so a caller never receives a partial import.
            IList<UdtMstKamoku> addList = new List<UdtMstKamoku>();

            // excelCreator is shared state. Setting SheetNo decides which sheet the later
            // GetMaxArea and Pos calls read, so this assignment has to come before them.
            this.excelCreator.SheetNo = 1;
            // Length limits below are counted in Shift_JIS bytes, not characters. An ASCII letter
            // or digit is 1 byte and a full-width character such as あ is 2 bytes, so a 2-byte
            // limit allows "01" or one full-width character.
            Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");

            // シート範囲
            System.Drawing.Point range = this.excelCreator.GetMaxArea();

            // 行（ヘッダー行はスキップ）
            for (int row = 1; row <= range.Y; row++)
            {
                // 列
                int column = 1;
                // A new record is built for each row and is only added to the list after every
                // column of that row has passed.
                UdtMstKamoku dat = new UdtMstKamoku();

                #region 種目コード

                dat.SHUMOKU_CD = this.excelCreator.Pos(column, row).Str;
                // The shumoku code is required and may be at most 2 bytes. For example "01"
                // passes, while "001" (3 bytes) or an empty cell stops the import.
                if (string.IsNullOrEmpty(dat.SHUMOKU_CD)
                    || sjisEncoding.GetByteCount(dat.SHUMOKU_CD) > 2)
                {
                    // Every check in this method uses the same message format, filled with the
                    // loop's row value and the display name of the failing column, so the user can
                    // find the cell to correct.
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_SHUMOKU_CD));
                    // Returning null drops the rows already read, so the sheet is accepted as a
                    // whole or not at all.
                    return null;
                }

                #endregion 種目コード

                #region 工事費科目コード

                // column moves right by one before each field, so the sheet's column order must
                // match the order of these blocks exactly. An extra column in the sheet would
                // shift every later field.
                column++;
                dat.KAMOKU_CD = this.excelCreator.Pos(column, row).Str;
                // The kamoku code is required and may be at most 4 bytes. For example "0101"
                // passes and "01010" fails.
                if (string.IsNullOrEmpty(dat.KAMOKU_CD)
                    || sjisEncoding.GetByteCount(dat.KAMOKU_CD) > 4)
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_KAMOKU_CD));
                    return null;
                }

                #endregion 工事費科目コード

                #region 科目名

                column++;
                dat.KAMOKU_NM = this.excelCreator.Pos(column, row).Str;
                // The name may be blank. Only its Shift_JIS byte length is limited, by
                // LENGTH_TEXT.
                if (sjisEncoding.GetByteCount(dat.KAMOKU_NM) > LENGTH_TEXT)
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            Display.TXT_KAMOKU_NAME));
                    return null;
                }

                #endregion 科目名

                #region 区分フラグ

                column++;
                var strKbnFlg = this.excelCreator.Pos(column, row).Str;
                // The flag is required. A blank cell and an unparsable value produce the same
                // message.
                if (string.IsNullOrEmpty(strKbnFlg))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_KUBUN_FLG));
                    return null;
                }

                bool blnKbnFlg;
                // bool.TryParse accepts only the words True or False, ignoring case, so cells
                // holding "1", "0" or "Yes" are rejected here.
                if (!bool.TryParse(this.excelCreator.Pos(column, row).Str, out blnKbnFlg))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_KUBUN_FLG));
                    return null;
                }
                dat.KUBUN_FLG = blnKbnFlg;

                #endregion 区分フラグ

                #region 単位コード

                column++;
                dat.TANI_CD = this.excelCreator.Pos(column, row).Str;
                // The unit code may be blank but is limited to 3 bytes.
                if (sjisEncoding.GetByteCount(dat.TANI_CD) > 3)
                {
                    MessageBox.Show(
                        string.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_TANI_CD));
                    return null;
                }

                #endregion 単位コード

                #region 内訳種別区分

                column++;
                string strWk = this.excelCreator.Pos(column, row).Str;
                // This column is optional. A blank cell leaves the property unset, while any other
                // text must parse as an int: "2" passes and "2a" stops the import.
                if (!string.IsNullOrEmpty(strWk))
                {
                    int wk;
                    if (!int.TryParse(strWk, out wk))
                    {
                        MessageBox.Show(
                            string.Format(
                                MstMessage.EK000_003,
                                row,
                                Display.TXT_UCHIWAKE_SHUBETSU_KBN));
                        return null;
                    }
                    dat.UCHIWAKE_SHUBETSU_KBN = wk;
                }

                #endregion 内訳種別区分

                #region 内訳数内訳区分

                column++;
                // Follows the same rule as the previous column: a blank cell is skipped, and
                // anything else must be an integer.
                string strWk1 = this.excelCreator.Pos(column, row).Str;
                if (!string.IsNullOrEmpty(strWk1))
                {
                    int wk;
                    if (!int.TryParse(strWk1, out wk))
                    {
                        MessageBox.Show(
                            string.Format(
                                MstMessage.EK000_003,
                                row,
                                Display.TXT_UCHIWAKE_SU_KBN));
                        return null;
                    }
                    dat.UCHIWAKE_SU_UCHI_KBN = wk;
                }

                #endregion 内訳数内訳区分

                #region 印刷ページ記号

                column++;
                dat.PRT_PAGE_KIGO = this.excelCreator.Pos(column, row).Str;
                // Both print page symbol columns may be blank and are each limited to LENGTH_TEXT
                // bytes.
                if (sjisEncoding.GetByteCount(dat.PRT_PAGE_KIGO) > LENGTH_TEXT)
                {
                    MessageBox.Show(
                        string.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_PRT_PAGE_KIGO));
                    return null;
                }

                #endregion 印刷ページ記号

                #region 印刷ページ記号２

                column++;
                dat.PRT_PAGE_KIGO_2 = this.excelCreator.Pos(column, row).Str;
                if (sjisEncoding.GetByteCount(dat.PRT_PAGE_KIGO_2) > LENGTH_TEXT)
                {
                    MessageBox.Show(
                        string.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_PRT_PAGE_KIGO_2));
                    return null;
                }

                #endregion 印刷ページ記号２

                #region 表示順

                column++;
                var strDispNo = this.excelCreator.Pos(column, row).Str;
                // The display order is required and must parse as an int. "10" gives DISP_NO 10,
                // while "1.5" or a blank cell stops the import.
                if (string.IsNullOrEmpty(strDispNo))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_DISP_NO));
                    return null;
                }

                int intDispNo;
                if (!int.TryParse(this.excelCreator.Pos(column, row).Str, out intDispNo))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_DISP_NO));
                    return null;
                }
                dat.DISP_NO = intDispNo;

                #endregion 表示順

                column++;

                // 更新コード
                dat.UPDATE_CD = "I";
                // Every imported row gets the insert code "I" and the generation selected in
                // sedaiList. SelectedValue is unboxed straight to int, so it must hold a boxed
                // int. Because all rows share this SEDAI_NO, the later key check in effect
                // compares only the codes.
                dat.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                // A row is only added after all its columns have passed.
                addList.Add(dat);
            }

            // The duplicate check runs only after every row has passed the field checks, so a
            // repeated key is reported only when the sheet is otherwise valid.
            UdtMstKamoku dupliKamoku = checkKamokuPrimaryKey(addList);
            if (dupliKamoku != null)
            {
                // The message shows the first repeated key found, one field per line, each code
                // preceded by its display name.
                string strMessage = MstMessage.EK000_006 + "\r\n" +
                                MstDisplay.TXT_SHUMOKU_CD + Display.TXT_SPACE + dupliKamoku.SHUMOKU_CD + "\r\n" +
                                MstDisplay.TXT_KAMOKU_CD + Display.TXT_SPACE + dupliKamoku.KAMOKU_CD;

                // Unlike the field messages, this one is shown with the import error title and an
                // error icon.
                MessageBox.Show(strMessage, Display.DLG_IMPORT_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // A non-null result means every row is valid and no key repeats. If range.Y is below
            // 1, the loop never runs and an empty list is returned.
            return addList;
        }

        /// <summary>
        /// Excelから細目データを抽出する。
        /// </summary>
        /// <returns>
        /// 細目データを実際に追加処理を行う情報
        /// </returns>
        private IEnumerable<UdtMstSaimoku> importSaimokuSheet()
        {
            IList<UdtMstSaimoku> addList = new List<UdtMstSaimoku>();

            // Switches the shared excelCreator to sheet 2. This sheet has three code columns
            // before the name, so its column positions differ from the kamoku sheet even where the
            // fields match.
            this.excelCreator.SheetNo = 2;
            Encoding sjisEncoding = Encoding.GetEncoding("Shift_JIS");
            // シート範囲
            System.Drawing.Point range = this.excelCreator.GetMaxArea();

            // 行（ヘッダー行はスキップ）
            for (int row = 1; row <= range.Y; row++)
            {
                // 列
                int column = 1;
                UdtMstSaimoku dat = new UdtMstSaimoku();

                #region 種目コード

                // The first two columns follow the same rules as on the kamoku sheet: a shumoku
                // code of up to 2 bytes and a kamoku code of up to 4 bytes, both required.
                dat.SHUMOKU_CD = this.excelCreator.Pos(column, row).Str;
                if (string.IsNullOrEmpty(dat.SHUMOKU_CD)
                    || sjisEncoding.GetByteCount(dat.SHUMOKU_CD) > 2)
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_SHUMOKU_CD));
                    return null;
                }

                #endregion 種目コード

                #region 工事費科目コード

                column++;
                dat.KAMOKU_CD = this.excelCreator.Pos(column, row).Str;
                if (string.IsNullOrEmpty(dat.KAMOKU_CD)
                    || sjisEncoding.GetByteCount(dat.KAMOKU_CD) > 4)
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_KAMOKU_CD));
                    return null;
                }

                #endregion 工事費科目コード

                #region 細目コード

                column++;
                dat.SAIMOKU_CD = this.excelCreator.Pos(column, row).Str;
                // The saimoku code is required and, like the kamoku code, may be at most 4 bytes.
                if (string.IsNullOrEmpty(dat.SAIMOKU_CD)
                    || sjisEncoding.GetByteCount(dat.SAIMOKU_CD) > 4)
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_SAIMOKU_CD));
                    return null;
                }

                #endregion 細目コード

                #region 細目名

                column++;
                dat.SAIMOKU_NM = this.excelCreator.Pos(column, row).Str;
                // The name may be blank but is limited to LENGTH_TEXT bytes.
                if (sjisEncoding.GetByteCount(dat.SAIMOKU_NM) > LENGTH_TEXT)
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            Display.TXT_SAIMOKU_NAME));
                    return null;
                }

                #endregion 細目名

                #region 外注フラグ

                column++;
                var strGaichuFlg = this.excelCreator.Pos(column, row).Str;
                // The gaichu, sleeve and kubun flags each go through the same two steps: a blank
                // cell fails, then the text must parse as True or False.
                if (string.IsNullOrEmpty(strGaichuFlg))
                {
                    MessageBox.Show(
                            String.Format(
                                MstMessage.EK000_003,
                                row,
                                MstDisplay.TXT_GAICHU_FLG));
                    return null;
                }

                bool blnGaichuFlg;
                if (!bool.TryParse(strGaichuFlg, out blnGaichuFlg))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_GAICHU_FLG));
                    return null;
                }
                dat.GAICHU_FLG = blnGaichuFlg;

                #endregion 外注フラグ

                #region スリーブ有無フラグ

                column++;
                var strSleeveUmuFlg = this.excelCreator.Pos(column, row).Str;
                if (string.IsNullOrEmpty(strSleeveUmuFlg))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_SLEEVE_UMU_FLG));
                    return null;
                }

                bool blnSleeveUmuFlg;
                if (!bool.TryParse(strSleeveUmuFlg, out blnSleeveUmuFlg))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_SLEEVE_UMU_FLG));
                    return null;
                }
                dat.SLEEVE_UMU_FLG = blnSleeveUmuFlg;

                #endregion スリーブ有無フラグ

                #region 区分フラグ

                column++;
                var strKbnFlg = this.excelCreator.Pos(column, row).Str;
                if (string.IsNullOrEmpty(strKbnFlg))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_KUBUN_FLG));
                    return null;
                }

                bool blnKbnFlg;
                if (!bool.TryParse(strKbnFlg, out blnKbnFlg))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_KUBUN_FLG));
                    return null;
                }
                dat.KUBUN_FLG = blnKbnFlg;

                #endregion 区分フラグ

                #region 単位コード

                column++;
                // From here on, the columns repeat the kamoku sheet's rules, shifted right by
                // three. For example, the unit code is column 8 here and column 5 on the kamoku
                // sheet.
                dat.TANI_CD = this.excelCreator.Pos(column, row).Str;
                if (sjisEncoding.GetByteCount(dat.TANI_CD) > 3)
                {
                    MessageBox.Show(
                        string.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_TANI_CD));
                    return null;
                }

                #endregion 単位コード

                #region 内訳種別区分

                column++;
                string strWk = this.excelCreator.Pos(column, row).Str;
                // Optional integer column: a blank cell leaves the value unset, and any other text
                // must parse as an int.
                if (!string.IsNullOrEmpty(strWk))
                {
                    int wk;
                    if (!int.TryParse(strWk, out wk))
                    {
                        MessageBox.Show(
                            string.Format(
                                MstMessage.EK000_003,
                                row,
                                Display.TXT_UCHIWAKE_SHUBETSU_KBN));
                        return null;
                    }
                    dat.UCHIWAKE_SHUBETSU_KBN = wk;
                }

                #endregion 内訳種別区分

                #region 内訳数内訳区分

                column++;
                string strWk1 = this.excelCreator.Pos(column, row).Str;
                if (!string.IsNullOrEmpty(strWk1))
                {
                    int wk;
                    if (!int.TryParse(strWk1, out wk))
                    {
                        MessageBox.Show(
                            string.Format(
                                MstMessage.EK000_003,
                                row,
                                Display.TXT_UCHIWAKE_SU_KBN));
                        return null;
                    }
                    dat.UCHIWAKE_SU_UCHI_KBN = wk;
                }

                #endregion 内訳数内訳区分

                #region 印刷ページ記号

                column++;
                dat.PRT_PAGE_KIGO = this.excelCreator.Pos(column, row).Str;
                if (sjisEncoding.GetByteCount(dat.PRT_PAGE_KIGO) > LENGTH_TEXT)
                {
                    MessageBox.Show(
                        string.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_PRT_PAGE_KIGO));
                    return null;
                }

                #endregion 印刷ページ記号

                #region 印刷ページ記号２

                column++;
                dat.PRT_PAGE_KIGO_2 = this.excelCreator.Pos(column, row).Str;
                if (sjisEncoding.GetByteCount(dat.PRT_PAGE_KIGO_2) > LENGTH_TEXT)
                {
                    MessageBox.Show(
                        string.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_PRT_PAGE_KIGO_2));
                    return null;
                }

                #endregion 印刷ページ記号２

                #region 表示順

                column++;
                var strDispNo = this.excelCreator.Pos(column, row).Str;
                // The display order is required, as on the kamoku sheet. Here it is parsed from
                // the text already read rather than from a second read of the cell.
                if (string.IsNullOrEmpty(strDispNo))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_DISP_NO));
                    return null;
                }

                int intDispNo;
                if (!int.TryParse(strDispNo, out intDispNo))
                {
                    MessageBox.Show(
                        String.Format(
                            MstMessage.EK000_003,
                            row,
                            MstDisplay.TXT_DISP_NO));
                    return null;
                }
                dat.DISP_NO = intDispNo;

                #endregion 表示順

                column++;

                // 更新コード
                dat.UPDATE_CD = "I";
                // Rows are marked the same way as in the kamoku import: the insert code plus the
                // selected generation.
                dat.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                addList.Add(dat);
            }

            // The saimoku key adds the saimoku code, so the same saimoku code under two different
            // kamoku codes does not count as a repeat.
            UdtMstSaimoku dupliSaimoku = checkSaimokuPrimaryKey(addList);
            if (dupliSaimoku != null)
            {
                // The message lists all three codes of the first repeated key, one per line.
                string strMessage = MstMessage.EK000_006 + "\r\n" +
                                MstDisplay.TXT_SHUMOKU_CD + Display.TXT_SPACE + dupliSaimoku.SHUMOKU_CD + "\r\n" +
                                MstDisplay.TXT_KAMOKU_CD + Display.TXT_SPACE + dupliSaimoku.KAMOKU_CD + "\r\n" +
                                MstDisplay.TXT_SAIMOKU_CD + Display.TXT_SPACE + dupliSaimoku.SAIMOKU_CD;

                MessageBox.Show(strMessage, Display.DLG_IMPORT_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // As with the kamoku import, a non-null list means every row is valid and every key is
            // unique.
            return addList;
        }

        /// <summary>
        /// 種目列で重複がないか確認する。
        /// </summary>
        /// <param name="shumokuList">入力された種目</param>
        /// <returns>種目テーブルの主キーが重複するデータ</returns>
        private UdtMstShumoku checkShumokuPrimaryKey(IEnumerable<UdtMstShumoku> shumokuList)
        {
            // GroupBy on an anonymous type compares its members by value, so rows with an equal
            // generation and shumoku code fall into one group. Groups come out in the order their
            // keys first appear.
            foreach (var dupli in shumokuList
                        .GroupBy(shumoku => new
                        {
                            shumoku.SEDAI_NO,
                            shumoku.SHUMOKU_CD
                        })
                        .Select(g => new
                        {
                            key = g.Key,
                            count = g.Count()
                        }))
            {
                // Returns at the first group with more than one row, so only one repeated key is
                // reported even when there are several. The returned record carries only the key
                // fields.
                if (dupli.count > 1)
                    return new UdtMstShumoku()
                    {
                        SEDAI_NO = dupli.key.SEDAI_NO,
                        SHUMOKU_CD = dupli.key.SHUMOKU_CD
                    };

            }
            // null means no key repeats, which is also the result for an empty list.
            return null;
        }

        /// <summary>
        /// 科目列で重複がないか確認する。
        /// </summary>
        /// <param name="kamokuList">入力された科目</param>
        /// <returns>科目テーブルの主キーが重複するデータ</returns>
        private UdtMstKamoku checkKamokuPrimaryKey(IEnumerable<UdtMstKamoku> kamokuList)
        {
            // For example, the rows (01,0001), (01,0002) and (01,0001) in one generation form a
            // group of count 2 for (01,0001), which is then returned.
            foreach (var dupli in kamokuList
                        .GroupBy(kamoku => new
                                         {
                                             kamoku.SEDAI_NO,
                                             kamoku.SHUMOKU_CD,
                                             kamoku.KAMOKU_CD
                                         })
                        .Select(g => new
                        {
                            key = g.Key,
                            count = g.Count()
                        }))
            {
                // Stops at the earliest repeated key in first-appearance order, and copies only
                // the three key values into the returned record.
                if(dupli.count > 1)
                    return new UdtMstKamoku()
                                    {
                                        SEDAI_NO = dupli.key.SEDAI_NO,
                                        SHUMOKU_CD = dupli.key.SHUMOKU_CD,
                                        KAMOKU_CD = dupli.key.KAMOKU_CD
                                    };

            }
            return null;
        }

        /// <summary>
        /// 細目列で重複がないか確認する。
        /// </summary>
        /// <param name="saimokuList">入力された細目</param>
        /// <returns>細目テーブルの主キーが重複するデータ</returns>
        private UdtMstSaimoku checkSaimokuPrimaryKey(IEnumerable<UdtMstSaimoku> saimokuList)
        {            
            // The key has four parts, so two rows that differ only in saimoku code are treated as
            // distinct.
            foreach (var dupli in saimokuList
                        .GroupBy(saimoku => new
                        {
                            saimoku.SEDAI_NO,
                            saimoku.SHUMOKU_CD,
                            saimoku.KAMOKU_CD,
                            saimoku.SAIMOKU_CD
                        })
                        .Select(g => new
                        {
                            key = g.Key,
                            count = g.Count()
                        }))
            {
                // Returns a record holding only the four key values of the first group that has
                // more than one row.
                if (dupli.count > 1)
                    return new UdtMstSaimoku()
                    {
                        SEDAI_NO = dupli.key.SEDAI_NO,
                        SHUMOKU_CD = dupli.key.SHUMOKU_CD,
                        KAMOKU_CD = dupli.key.KAMOKU_CD,
                        SAIMOKU_CD = dupli.key.SAIMOKU_CD
                    };

            }
            // null tells importSaimokuSheet that the batch can be returned.
            return null;
        }

        #endregion インポート処理

        #region Update Master Data

        /// <summary>
        /// マスタデータの更新
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // 種目情報の更新
            if(!await editShumokuMst(
                this.bindingShumokuList.Where(data => data.UPDATE_CD != null)))
            {
                // Only rows whose UPDATE_CD is set are passed. A failed shumoku save returns here,
                // so the kamoku and saimoku edits are not attempted. Each save is awaited before
                // the next begins.
                return false;
            }

            // 科目情報の更新
            if (!await editKamokuMst(
                this.bindingKamokuList.Where(data => data.UPDATE_CD != null)))
            {
                // A failed kamoku save stops the sequence before any saimoku edit is sent. Shumoku
                // changes already saved are not undone here.
                return false;
            }

            // 細目情報の更新
            if (!await editSaimokuMst(
                this.bindingSaimokuList.Where(data => data.UPDATE_CD != null)))
            {
                // The saimoku list is saved last, and only after both earlier saves have
                // succeeded.
                return false;
            }

            // true only when all three saves report success.
            return true;
        }

        #endregion Update Master Data

        #region 入力判定

        /// <summary>
        /// 種目グリッドの必須項目（世代番号・種目コード・建築設備区分・表示順）の入力チェックを行う。
        /// </summary>
        /// <returns>必須項目が未入力のレコード数</returns>
        private int checkShumokuKeyKomoku()
        {
            // A row missing several required items is still counted once. For example, one row
            // lacking both SHUMOKU_CD and DISP_NO plus one complete row gives 1.
            int ret = this.bindingShumokuList
                    .Where(mstData => mstData.SEDAI_NO == null
                        || string.IsNullOrEmpty(mstData.SHUMOKU_CD)
                        || mstData.KENCHIKU_SETSUBI_KBN == null
                        || mstData.DISP_NO == null)
                    .Count();
            // 0 means every row in the shumoku grid has all four required items.
            return ret;
        }

        #endregion 入力判定

        #endregion Method

    }
}
