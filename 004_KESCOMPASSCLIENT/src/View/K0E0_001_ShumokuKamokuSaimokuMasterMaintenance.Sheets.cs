/*
 * Builds a three-sheet Excel workbook from the 修目, 科目 and 細目 master lists, and reads the 修目 sheet
 * back into records. Each set*Sheet method selects a sheet by number on the shared excelCreator.
 * It writes a caption row at row 0, then one row per record from the matching in-memory list, so
 * caption order and data order must stay in step. importShumokuSheet reads sheet 0 in the same
 * layout, skips the leading No. column and checks each cell, stopping at the first bad value with
 * a message and a null result. Rows that pass are stamped for the sedaiList selection and checked
 * for a repeated code before the list is returned.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using JalvoRia.ExcelCreator;
    using K_ESCOMPASS_CLIENT.Common;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;

    /// <summary>
    /// 修目科目細目マスタメンテナンス画面クラスです。
    /// </summary>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region Private method

        /// <summary>
        /// 修目Sheetセッティング
        /// </summary>
        private void setShumokuSheet()
        {
            // Sheet 0 is the sheet importShumokuSheet reads back, so the column order written here
            // is the order it expects.
            this.excelCreator.SheetNo = 0;
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_SHUMOKU;

            int line = 0;
            int column = 0;
            // Pos takes the column first and the row second; row 0 gets the 17 caption cells, and
            // column advances by one after each.
            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_NO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_SHUMOKU_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_SHUMOKU_NM;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_KUBUN_FLG;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_TANI_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.Display.TXT_UCHIWAKE_SHUBETSU_KBN;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.Display.TXT_UCHIWAKE_SU_KBN;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_PRT_PAGE_KIGO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_PRT_PAGE_KIGO_2;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_KENCHIKU_SETSUBI_KBN;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_DISP_NO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_DT;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_PG;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            column++;

            // Data rows start at row 1, directly under the captions.
            line++;

            foreach (UdtMstShumoku shumokuData in this.mstShumokuList)
            {
                column = 0;
                // The No. cell is the current row index, so the first record gets 1 and the second
                // gets 2; this is the same number that import error messages report for a row.
                this.excelCreator.Pos(column, line).Value = line;
                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.SHUMOKU_CD;
                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.SHUMOKU_NM;
                column++;

                // A null value leaves the cell empty, but column is still advanced below, so later
                // fields stay under their own captions.
                if (shumokuData.KUBUN_FLG != null)
                {
                    // For a bool value this writes True or False, which bool.TryParse in
                    // importShumokuSheet accepts when the sheet is read back.
                    this.excelCreator.Pos(column, line).Str = shumokuData.KUBUN_FLG.ToString();
                }

                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.TANI_CD;
                column++;

                if (shumokuData.UCHIWAKE_SHUBETSU_KBN != null)
                {
                    this.excelCreator.Pos(column, line).Str = shumokuData.UCHIWAKE_SHUBETSU_KBN.ToString();
                }

                column++;

                if (shumokuData.UCHIWAKE_SU_UCHI_KBN != null)
                {
                    this.excelCreator.Pos(column, line).Str = shumokuData.UCHIWAKE_SU_UCHI_KBN.ToString();
                }

                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.PRT_PAGE_KIGO;
                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.PRT_PAGE_KIGO_2;
                column++;

                // KENCHIKU_SETSUBI_KBN and DISP_NO are written with no null branch; import
                // requires both to be present integers.
                this.excelCreator.Pos(column, line).Str = shumokuData.KENCHIKU_SETSUBI_KBN.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.DISP_NO.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.CREATE_LOGIN_ID;
                column++;

                // The date is written as its string form through Value rather than Str; import
                // does not read this or the other audit columns back.
                this.excelCreator.Pos(column, line).Value = shumokuData.CREATE_DT.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.CREATE_PG;
                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.UPDATE_LOGIN_ID;
                column++;

                this.excelCreator.Pos(column, line).Value = shumokuData.UPDATE_DT.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = shumokuData.UPDATE_PG;
                column++;

                line++;
            }
        }

        /// <summary>
        /// 科目Sheetセッティング
        /// </summary>
        private void setKamokuSheet()
        {
            // Sheet 1 holds the 科目 rows in the same layout as sheet 0, with KAMOKU_CD after
            // SHUMOKU_CD and no 建築設備区分 column, 17 columns in all.
            this.excelCreator.SheetNo = 1;
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_KAMOKU;

            int line = 0;
            int column = 0;
            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_NO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_SHUMOKU_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_KAMOKU_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.Display.TXT_KAMOKU_NAME;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_KUBUN_FLG;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_TANI_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.Display.TXT_UCHIWAKE_SHUBETSU_KBN;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.Display.TXT_UCHIWAKE_SU_KBN;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_PRT_PAGE_KIGO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_PRT_PAGE_KIGO_2;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_DISP_NO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_DT;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_PG;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            column++;

            line++;
            foreach (UdtMstKamoku kamokuData in this.mstKamokuList)
            {
                column = 0;
                // As on the 修目 sheet, the row index doubles as the No. value, starting at 1.
                this.excelCreator.Pos(column, line).Value = line;
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.SHUMOKU_CD;
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.KAMOKU_CD;
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.KAMOKU_NM;
                column++;

                // Unlike the 修目 sheet, KUBUN_FLG is converted here with no null branch.
                this.excelCreator.Pos(column, line).Str = kamokuData.KUBUN_FLG.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.TANI_CD;
                column++;

                // Optional fields follow the same pattern as sheet 0: the write is skipped on
                // null, but column always advances.
                if (kamokuData.UCHIWAKE_SHUBETSU_KBN != null)
                {
                    this.excelCreator.Pos(column, line).Str = kamokuData.UCHIWAKE_SHUBETSU_KBN.ToString();
                }

                column++;

                if (kamokuData.UCHIWAKE_SU_UCHI_KBN != null)
                {
                    this.excelCreator.Pos(column, line).Str = kamokuData.UCHIWAKE_SU_UCHI_KBN.ToString();
                }

                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.PRT_PAGE_KIGO;
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.PRT_PAGE_KIGO_2;
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.DISP_NO.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.CREATE_LOGIN_ID;
                column++;

                // The audit dates are written as strings through Value, as on the 修目 sheet.
                this.excelCreator.Pos(column, line).Value = kamokuData.CREATE_DT.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.CREATE_PG;
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.UPDATE_LOGIN_ID;
                column++;

                this.excelCreator.Pos(column, line).Value = kamokuData.UPDATE_DT.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = kamokuData.UPDATE_PG;
                column++;

                line++;
            }
        }

        /// <summary>
        /// 細目Sheetセッティング
        /// </summary>
        private void setSaimokuSheet()
        {
            // Sheet 2 carries the full 修目, 科目, 細目 code path in its first key columns, then
            // GAICHU_FLG and SLEEVE_UMU_FLG, 20 columns in all.
            this.excelCreator.SheetNo = 2;
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_SAIMOKU;

            int line = 0;
            int column = 0;
            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_NO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_SHUMOKU_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_KAMOKU_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_SAIMOKU_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.Display.TXT_SAIMOKU_NAME;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_GAICHU_FLG;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_SLEEVE_UMU_FLG;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_KUBUN_FLG;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_TANI_CD;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.Display.TXT_UCHIWAKE_SHUBETSU_KBN;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.Display.TXT_UCHIWAKE_SU_KBN;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_PRT_PAGE_KIGO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_PRT_PAGE_KIGO_2;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_DISP_NO;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_DT;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_CREATE_PG;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            column++;

            this.excelCreator.Pos(column, line).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            column++;

            line++;
            foreach (UdtMstSaimoku saimokuData in this.mstSaimokuList)
            {
                column = 0;
                // The row index again doubles as the No. value, so data row 1 is No. 1.
                this.excelCreator.Pos(column, line).Value = line;
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.SHUMOKU_CD;
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.KAMOKU_CD;
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.SAIMOKU_CD;
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.SAIMOKU_NM;
                column++;

                // Both flags and KUBUN_FLG are converted straight to text with no null branch.
                this.excelCreator.Pos(column, line).Str = saimokuData.GAICHU_FLG.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.SLEEVE_UMU_FLG.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.KUBUN_FLG.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.TANI_CD;
                column++;

                // A null value leaves the cell empty while column still advances, keeping the
                // later fields aligned.
                if (saimokuData.UCHIWAKE_SHUBETSU_KBN != null)
                {
                    this.excelCreator.Pos(column, line).Str = saimokuData.UCHIWAKE_SHUBETSU_KBN.ToString();
                }

                column++;

                if (saimokuData.UCHIWAKE_SU_UCHI_KBN != null)
                {
                    this.excelCreator.Pos(column, line).Str = saimokuData.UCHIWAKE_SU_UCHI_KBN.ToString();
                }

                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.PRT_PAGE_KIGO;
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.PRT_PAGE_KIGO_2;
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.DISP_NO.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.CREATE_LOGIN_ID;
                column++;

                this.excelCreator.Pos(column, line).Value = saimokuData.CREATE_DT.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.CREATE_PG;
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.UPDATE_LOGIN_ID;
                column++;

                this.excelCreator.Pos(column, line).Value = saimokuData.UPDATE_DT.ToString();
                column++;

                this.excelCreator.Pos(column, line).Str = saimokuData.UPDATE_PG;
                column++;

                line++;
            }
        }
        #endregion

        #region excel main import

        /// <summary>
        /// 修目Sheetデータ取得
        /// </summary>
        /// <returns>修目List</returns>
        private IEnumerable<UdtMstShumoku> importShumokuSheet()
        {
            // Rows collect here and are returned only if every row passes its checks and the
            // repeat check; any failure returns null, not a partial list.
            IList<UdtMstShumoku> mstShumokuData = new List<UdtMstShumoku>();

            this.excelCreator.SheetNo = 0;
            // Length limits are counted in Shift_JIS bytes, not characters, so a half-width
            // character counts 1 and a full-width character counts 2.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            // GetMaxArea gives the used extent of sheet 0, and its Y is taken as the last row
            // index to read.
            System.Drawing.Point maxPoint = this.excelCreator.GetMaxArea();

            // Row 0 holds the captions, so reading starts at row 1; if Y is 0 the loop does not
            // run and an empty list goes on to the repeat check.
            for (int line = 1; line <= maxPoint.Y; line++)
            {
                // Column 0 holds the No. value written on export and is ignored, so reading starts
                // at the code column.
                int column = 1;
                UdtMstShumoku udtMstShumoku = new UdtMstShumoku();

                // 修目コード
                udtMstShumoku.SHUMOKU_CD = excelCreator.Pos(column, line).Str;
                // The code is required and at most 2 bytes: "01" passes, "001" (3 bytes) fails,
                // and a single full-width character (2 bytes) passes.
                if (string.IsNullOrEmpty(udtMstShumoku.SHUMOKU_CD) || encoding.GetByteCount(udtMstShumoku.SHUMOKU_CD) > 2)
                {
                    // EK000_003 is formatted with the row index and the column caption; the row
                    // index equals the exported No. value, so the user can find the row.
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_SHUMOKU_CD));
                    // Returning null ends the import at the first bad cell, and rows already
                    // parsed are dropped.
                    return null;
                }

                column++;

                // 修目名
                udtMstShumoku.SHUMOKU_NM = excelCreator.Pos(column, line).Str;
                // The name may be empty but must fit within LENGTH_TEXT bytes.
                if (encoding.GetByteCount(udtMstShumoku.SHUMOKU_NM) > LENGTH_TEXT)
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_SHUMOKU_NM));
                    return null;
                }

                column++;

                // 区分フラグ
                string strKubunFlg = excelCreator.Pos(column, line).Str;
                // An empty cell leaves KUBUN_FLG unset; otherwise the text must parse as a bool,
                // such as True or false in any letter case, which matches what setShumokuSheet
                // writes.
                if (!string.IsNullOrEmpty(strKubunFlg))
                {
                    if (!bool.TryParse(strKubunFlg, out var bKubunFlg))
                    {
                        MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_KUBUN_FLG));
                        return null;
                    }

                    udtMstShumoku.KUBUN_FLG = bKubunFlg;
                }

                column++;

                // 単位
                udtMstShumoku.TANI_CD = excelCreator.Pos(column, line).Str;
                // The unit code is optional but limited to 3 bytes: "m2" is 2 bytes and passes,
                // while "ABCD" is 4 bytes and fails.
                if (encoding.GetByteCount(udtMstShumoku.TANI_CD) > 3)
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_TANI_CD));
                    return null;
                }

                column++;

                // 内訳種別区分
                string strUChiwake = excelCreator.Pos(column, line).Str;
                // Both 内訳 fields are optional integers: an empty cell leaves the field unset, "12"
                // sets 12, and "1.5" or "abc" stops the import.
                if (!string.IsNullOrEmpty(strUChiwake))
                {
                    if (!int.TryParse(strUChiwake, out var iUChiwake))
                    {
                        MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.Display.TXT_UCHIWAKE_SHUBETSU_KBN));
                        return null;
                    }

                    udtMstShumoku.UCHIWAKE_SHUBETSU_KBN = iUChiwake;
                }

                column++;

                // 内訳数内訳
                string strUSuUchi = excelCreator.Pos(column, line).Str;
                // The same rule as the previous column, applied to UCHIWAKE_SU_UCHI_KBN.
                if (!string.IsNullOrEmpty(strUSuUchi))
                {
                    if (!int.TryParse(strUSuUchi, out var iUSuUchi))
                    {
                        MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.Display.TXT_UCHIWAKE_SU_KBN));
                        return null;
                    }

                    udtMstShumoku.UCHIWAKE_SU_UCHI_KBN = iUSuUchi;
                }

                column++;

                // 印刷ページ用記号
                udtMstShumoku.PRT_PAGE_KIGO = excelCreator.Pos(column, line).Str;
                // Both print symbol fields have the same LENGTH_TEXT byte limit as the name and
                // may be empty.
                if (encoding.GetByteCount(udtMstShumoku.PRT_PAGE_KIGO) > LENGTH_TEXT)
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_PRT_PAGE_KIGO));
                    return null;
                }

                column++;

                // 印刷ページ用記号2
                udtMstShumoku.PRT_PAGE_KIGO_2 = excelCreator.Pos(column, line).Str;
                if (encoding.GetByteCount(udtMstShumoku.PRT_PAGE_KIGO_2) > LENGTH_TEXT)
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_PRT_PAGE_KIGO_2));
                    return null;
                }

                column++;

                // 建築設備区分
                string strKenchikuSetsubiKbn = excelCreator.Pos(column, line).Str;
                // Unlike the optional integer columns, 建築設備区分 must be present; empty text and
                // non-numeric text both produce the same message.
                if (string.IsNullOrEmpty(strKenchikuSetsubiKbn))
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_KENCHIKU_SETSUBI_KBN));
                    return null;
                }

                if (!int.TryParse(strKenchikuSetsubiKbn, out var iKenchikuSetsubiKbn))
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_KENCHIKU_SETSUBI_KBN));
                    return null;
                }

                udtMstShumoku.KENCHIKU_SETSUBI_KBN = iKenchikuSetsubiKbn;
                column++;

                // 表示順番
                string strDispNo = excelCreator.Pos(column, line).Str;
                // Display order is also required and must parse as an int, with the same message
                // for empty and bad text.
                if (string.IsNullOrEmpty(strDispNo))
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_DISP_NO));
                    return null;
                }

                if (!int.TryParse(strDispNo, out var iDispNo))
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, line, Resource.MstDisplay.TXT_DISP_NO));
                    return null;
                }

                udtMstShumoku.DISP_NO = iDispNo;
                // The audit columns after DISP_NO are not read; only the fields set above go into
                // the record.
                column++;
                // Every imported record gets update code I.
                udtMstShumoku.UPDATE_CD = "I";
                // SEDAI_NO comes from the current sedaiList selection, so all rows in one import
                // share it; the selected value must unbox as an int.
                udtMstShumoku.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                mstShumokuData.Add(udtMstShumoku);
            }

            // 重複チェック
            UdtMstShumoku shumokuSecondary = checkShumokuPrimaryKey(mstShumokuData);
            if (shumokuSecondary != null)
            {
                // Unlike the per-cell messages, this one has a title and an error icon; the
                // caption and the offending code are joined with TXT_SPACE.
                MessageBox.Show(
                    Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_SHUMOKU_CD + Resource.Display.TXT_SPACE + shumokuSecondary.SHUMOKU_CD,
                    Resource.Display.DLG_IMPORT_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return null;
            }

            // This is reached only when every row passed, and the caller gets the full list in
            // sheet order.
            return mstShumokuData;
        }
        #endregion
    }
}
