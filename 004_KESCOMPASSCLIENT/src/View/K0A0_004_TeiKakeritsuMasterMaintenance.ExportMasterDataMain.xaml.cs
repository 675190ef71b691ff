/*
 * Exports the 定率 master list to an Excel workbook and fills in default values for a row newly
 * added to the grid. ExportMasterDataMain prepares the folder and workbook through inherited
 * members. It then writes one header row of 77 captions and one row per record of
 * mstTeiKakeritsuList, and finally hides column 18. getDecimalToString serves only the export,
 * turning each optional per-maker rate into text or null. masterSpread_InitializingNewItem handles
 * the grid's new-row event: it takes the undo snapshot, assigns a default to each field of the new
 * record, attaches teiKakeritsuMaster_PropertyChanged and raises updateMasterFlg. The header block
 * and the data loop rely on the same fixed column indexes, so a column change must be made in
 * both.
 */
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 定率マスタメンテナンス
    /// </summary>
    /// <remarks>定率マスタ(メンテナンス変更)画面を表示</remarks>
    public partial class K0A0_004_TeiKakeritsuMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        #region Excel出力
        /// <summary>
        /// マスタデータExcel出力
        /// </summary>
        /// <returns>true:正常終了 false:異常終了</returns>
        public override bool ExportMasterDataMain()
        {
            // Assigned once from MstFiles.SHEET_MST_TEI_KAKERITSU and used only to name the one
            // sheet this method writes.
            string sheetName;
            // Zero-based row index shared by the header block and the data loop; it stays 0 for
            // every header cell and then advances once per record.
            int currentRow = 0;

            //フォルダ作成
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_TEI_KAKERITSU);

            // The workbook is created at excelForPrint.FullName after the folder exists, because
            // the directory must be in place before the file can be written.
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);
            sheetName = MstFiles.SHEET_MST_TEI_KAKERITSU;
            // The sheet is named right after CreateBook and before any cell is written.
            excelCreator.SheetName = sheetName;

            //項目名を出力
            excelCreator.Pos(0, currentRow).Str = MstDisplay.TXT_NO;
            // The code and name captions go through CaptionChangeUtility, so these two header
            // texts can differ from the fixed MstDisplay captions used for the other columns.
            excelCreator.Pos(1, currentRow).Str = CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD);
            // Looked up like column 1's caption but with 2 in place of 1 as the second argument.
            excelCreator.Pos(2, currentRow).Str = CaptionChangeUtility.CaptionChange(8650, 2, MstDisplay.TXT_TEI_KAKERITSU_NM);
            // Columns 3 to 6 are two number/name pairs. The data loop fills them from
            // GENKASHUKEI_NO and GENKASHUKEI_NM, then GROUP_NO and GROUP_NM, in this order.
            excelCreator.Pos(3, currentRow).Str = MstDisplay.TXT_GENKASHUKEI_NO;
            excelCreator.Pos(4, currentRow).Str = MstDisplay.TXT_GENKASHUKEI;
            excelCreator.Pos(5, currentRow).Str = MstDisplay.TXT_GROUP_NO;
            excelCreator.Pos(6, currentRow).Str = MstDisplay.TXT_GROUP;
            // Columns 7 to 10 hold the record's own standard, S, M and L rates. The same four
            // captions are reused below as suffixes for every maker block.
            excelCreator.Pos(7, currentRow).Str = MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(8, currentRow).Str = MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(9, currentRow).Str = MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(10, currentRow).Str = MstDisplay.TXT_LBUKEN_KAKERITSU;
            // Column 11 takes DISP_NO. Columns 12 to 15 are two more number/name pairs, filled
            // from BUNSEKIHYO_NO with BUNSEKI_NM and BUNSEKISHUKEI_NO with BUNSHU_NM.
            excelCreator.Pos(11, currentRow).Str = MstDisplay.TXT_DISP_NO;
            excelCreator.Pos(12, currentRow).Str = MstDisplay.TXT_BUNSEKIHYO_NO;
            excelCreator.Pos(13, currentRow).Str = MstDisplay.TXT_BUNSEKIHYO;
            excelCreator.Pos(14, currentRow).Str = MstDisplay.TXT_BUNSEKI_SHUKEI_NO;
            excelCreator.Pos(15, currentRow).Str = MstDisplay.TXT_BUNSEKI_SHUKEI;
            // The data loop fills columns 16 and 17 from BUGAKARI_BACKCOLOR_KBN and
            // TEIKA_BACKCOLOR_KBN.
            excelCreator.Pos(16, currentRow).Str = MstDisplay.TXT_BUGAKARI_HISSU;
            excelCreator.Pos(17, currentRow).Str = MstDisplay.TXT_TEIKA_HISSU;
            // This is the column whose width is set to zero after the loop; its caption is still
            // written.
            excelCreator.Pos(18, currentRow).Str = MstDisplay.TXT_MAKER_NM;
            excelCreator.Pos(19, currentRow).Str = MstDisplay.TXT_SONOTA;
            excelCreator.Pos(20, currentRow).Str = MstDisplay.TXT_SHOKEIHI_KBN;
            // Each of the ten makers takes five columns: a name, then the standard, S, M and L
            // rates. Maker n starts at column 21 + 5 × (n − 1), so maker 3 starts at 31 and maker
            // 10 fills 66 to 70. The audit columns therefore begin at 71 and the sheet is 77
            // columns wide, 0 to 76. Adding or removing a column here means shifting every later
            // index in both this header block and the data loop.
            excelCreator.Pos(21, currentRow).Str = MstDisplay.TXT_MAKER_1_NM;
            // Each maker rate caption is the maker label joined to a shared rate caption, for
            // example TXT_MAKER_1 followed by TXT_HYOJUN_KAKERITSU. Changing one of the four rate
            // captions therefore changes ten maker headers as well as its own column.
            excelCreator.Pos(22, currentRow).Str = MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(23, currentRow).Str = MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(24, currentRow).Str = MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(25, currentRow).Str = MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(26, currentRow).Str = MstDisplay.TXT_MAKER_2_NM;
            excelCreator.Pos(27, currentRow).Str = MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(28, currentRow).Str = MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(29, currentRow).Str = MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(30, currentRow).Str = MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(31, currentRow).Str = MstDisplay.TXT_MAKER_3_NM;
            excelCreator.Pos(32, currentRow).Str = MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(33, currentRow).Str = MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(34, currentRow).Str = MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(35, currentRow).Str = MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(36, currentRow).Str = MstDisplay.TXT_MAKER_4_NM;
            excelCreator.Pos(37, currentRow).Str = MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(38, currentRow).Str = MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(39, currentRow).Str = MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(40, currentRow).Str = MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(41, currentRow).Str = MstDisplay.TXT_MAKER_5_NM;
            excelCreator.Pos(42, currentRow).Str = MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(43, currentRow).Str = MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(44, currentRow).Str = MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(45, currentRow).Str = MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(46, currentRow).Str = MstDisplay.TXT_MAKER_6_NM;
            excelCreator.Pos(47, currentRow).Str = MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(48, currentRow).Str = MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(49, currentRow).Str = MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(50, currentRow).Str = MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(51, currentRow).Str = MstDisplay.TXT_MAKER_7_NM;
            excelCreator.Pos(52, currentRow).Str = MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(53, currentRow).Str = MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(54, currentRow).Str = MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(55, currentRow).Str = MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(56, currentRow).Str = MstDisplay.TXT_MAKER_8_NM;
            excelCreator.Pos(57, currentRow).Str = MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(58, currentRow).Str = MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(59, currentRow).Str = MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(60, currentRow).Str = MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(61, currentRow).Str = MstDisplay.TXT_MAKER_9_NM;
            excelCreator.Pos(62, currentRow).Str = MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(63, currentRow).Str = MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(64, currentRow).Str = MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(65, currentRow).Str = MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(66, currentRow).Str = MstDisplay.TXT_MAKER_10_NM;
            excelCreator.Pos(67, currentRow).Str = MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(68, currentRow).Str = MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(69, currentRow).Str = MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(70, currentRow).Str = MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            // Columns 71 to 76 are the audit block: creator id, date and program, then updater id,
            // date and program.
            excelCreator.Pos(71, currentRow).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(72, currentRow).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(73, currentRow).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(74, currentRow).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(75, currentRow).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(76, currentRow).Str = MstDisplay.TXT_UPDATE_PG;

            // Data rows start on row 1, directly under the single header row.
            currentRow++;

            //データを行単位にループさせて値取得
            foreach (UdtMstTeiKakeritsu data in mstTeiKakeritsuList)
            {
                //データ出力
                excelCreator.Pos(0, currentRow).Value = (int)currentRow;
                // Column 0 just above receives currentRow itself. The first record therefore shows
                // No 1 and the fifth shows 5, numbering records in list order regardless of their
                // codes.
                excelCreator.Pos(1, currentRow).Str = data.TEI_KAKERITSU_CD;
                excelCreator.Pos(2, currentRow).Str = data.TEI_KAKERITSU_NM;
                // Number fields are handed to Value as text from ToString rather than as numbers,
                // while name fields go through Str. New rows leave GENKASHUKEI_NO and GROUP_NO
                // null.
                excelCreator.Pos(3, currentRow).Value = data.GENKASHUKEI_NO.ToString();
                excelCreator.Pos(4, currentRow).Str = data.GENKASHUKEI_NM;
                excelCreator.Pos(5, currentRow).Value = data.GROUP_NO.ToString();
                excelCreator.Pos(6, currentRow).Str = data.GROUP_NM;
                // These fields are converted with ToString directly. An empty nullable value
                // therefore writes an empty string, not a blank cell.
                excelCreator.Pos(7, currentRow).Value = data.HYOJUN_RT.ToString();
                excelCreator.Pos(8, currentRow).Value = data.SBUKKEN_RT.ToString();
                excelCreator.Pos(9, currentRow).Value = data.MBUKKEN_RT.ToString();
                excelCreator.Pos(10, currentRow).Value = data.LBUKKEN_RT.ToString();
                excelCreator.Pos(11, currentRow).Value = data.DISP_NO.ToString();
                // BUNSEKIHYO_NO and BUNSEKISHUKEI_NO start as null on a new row, like the other
                // grouping numbers.
                excelCreator.Pos(12, currentRow).Value = data.BUNSEKIHYO_NO.ToString();
                excelCreator.Pos(13, currentRow).Str = data.BUNSEKI_NM;
                excelCreator.Pos(14, currentRow).Value = data.BUNSEKISHUKEI_NO.ToString();
                excelCreator.Pos(15, currentRow).Str = data.BUNSHU_NM;
                // New rows set both background-colour kinds to 1, so a row added and exported
                // untouched shows 1 in columns 16 and 17.
                excelCreator.Pos(16, currentRow).Value = data.BUGAKARI_BACKCOLOR_KBN.ToString();
                excelCreator.Pos(17, currentRow).Value = data.TEIKA_BACKCOLOR_KBN.ToString();
                // MAKER_NM goes to Value directly, without ToString, and lands in the column
                // hidden after the loop.
                excelCreator.Pos(18, currentRow).Value = data.MAKER_NM;
                // When SONOTA_FLG holds a value, ToString renders it as the text True or False; a
                // new row starts with False.
                excelCreator.Pos(19, currentRow).Value = data.SONOTA_FLG.ToString();
                // SHOKEIHI_SHUBETSU_KBN is not among the defaults assigned to a new row, so an
                // added row exports whatever the record type starts this field with.
                excelCreator.Pos(20, currentRow).Value = data.SHOKEIHI_SHUBETSU_KBN.ToString();
                // The per-maker rates go through getDecimalToString so that a missing rate leaves
                // the cell empty. Calling ToString on an empty nullable yields an empty string
                // rather than null.
                excelCreator.Pos(21, currentRow).Value = data.MAKER_1_NM;
                // For a maker 1 with only a standard rate of 0.9, column 22 gets "0.9" under a
                // dot-decimal culture and columns 23 to 25 get null.
                excelCreator.Pos(22, currentRow).Value = getDecimalToString(data.MAKER_1_HYOJUN_RT);
                excelCreator.Pos(23, currentRow).Value = getDecimalToString(data.MAKER_1_SBUKKEN_RT);
                excelCreator.Pos(24, currentRow).Value = getDecimalToString(data.MAKER_1_MBUKKEN_RT);
                excelCreator.Pos(25, currentRow).Value = getDecimalToString(data.MAKER_1_LBUKKEN_RT);
                // Maker names go to Value directly, unlike the record's own code and names in
                // columns 1, 2 and 4, which use Str.
                excelCreator.Pos(26, currentRow).Value = data.MAKER_2_NM;
                excelCreator.Pos(27, currentRow).Value = getDecimalToString(data.MAKER_2_HYOJUN_RT);
                excelCreator.Pos(28, currentRow).Value = getDecimalToString(data.MAKER_2_SBUKKEN_RT);
                excelCreator.Pos(29, currentRow).Value = getDecimalToString(data.MAKER_2_MBUKKEN_RT);
                excelCreator.Pos(30, currentRow).Value = getDecimalToString(data.MAKER_2_LBUKKEN_RT);
                excelCreator.Pos(31, currentRow).Value = data.MAKER_3_NM;
                excelCreator.Pos(32, currentRow).Value = getDecimalToString(data.MAKER_3_HYOJUN_RT);
                excelCreator.Pos(33, currentRow).Value = getDecimalToString(data.MAKER_3_SBUKKEN_RT);
                excelCreator.Pos(34, currentRow).Value = getDecimalToString(data.MAKER_3_MBUKKEN_RT);
                excelCreator.Pos(35, currentRow).Value = getDecimalToString(data.MAKER_3_LBUKKEN_RT);
                excelCreator.Pos(36, currentRow).Value = data.MAKER_4_NM;
                excelCreator.Pos(37, currentRow).Value = getDecimalToString(data.MAKER_4_HYOJUN_RT);
                excelCreator.Pos(38, currentRow).Value = getDecimalToString(data.MAKER_4_SBUKKEN_RT);
                excelCreator.Pos(39, currentRow).Value = getDecimalToString(data.MAKER_4_MBUKKEN_RT);
                excelCreator.Pos(40, currentRow).Value = getDecimalToString(data.MAKER_4_LBUKKEN_RT);
                // Maker 5 starts at 21 + 5 × 4 = 41, matching the header block.
                excelCreator.Pos(41, currentRow).Value = data.MAKER_5_NM;
                excelCreator.Pos(42, currentRow).Value = getDecimalToString(data.MAKER_5_HYOJUN_RT);
                excelCreator.Pos(43, currentRow).Value = getDecimalToString(data.MAKER_5_SBUKKEN_RT);
                excelCreator.Pos(44, currentRow).Value = getDecimalToString(data.MAKER_5_MBUKKEN_RT);
                excelCreator.Pos(45, currentRow).Value = getDecimalToString(data.MAKER_5_LBUKKEN_RT);
                excelCreator.Pos(46, currentRow).Value = data.MAKER_6_NM;
                excelCreator.Pos(47, currentRow).Value = getDecimalToString(data.MAKER_6_HYOJUN_RT);
                excelCreator.Pos(48, currentRow).Value = getDecimalToString(data.MAKER_6_SBUKKEN_RT);
                excelCreator.Pos(49, currentRow).Value = getDecimalToString(data.MAKER_6_MBUKKEN_RT);
                excelCreator.Pos(50, currentRow).Value = getDecimalToString(data.MAKER_6_LBUKKEN_RT);
                excelCreator.Pos(51, currentRow).Value = data.MAKER_7_NM;
                excelCreator.Pos(52, currentRow).Value = getDecimalToString(data.MAKER_7_HYOJUN_RT);
                excelCreator.Pos(53, currentRow).Value = getDecimalToString(data.MAKER_7_SBUKKEN_RT);
                excelCreator.Pos(54, currentRow).Value = getDecimalToString(data.MAKER_7_MBUKKEN_RT);
                excelCreator.Pos(55, currentRow).Value = getDecimalToString(data.MAKER_7_LBUKKEN_RT);
                excelCreator.Pos(56, currentRow).Value = data.MAKER_8_NM;
                excelCreator.Pos(57, currentRow).Value = getDecimalToString(data.MAKER_8_HYOJUN_RT);
                excelCreator.Pos(58, currentRow).Value = getDecimalToString(data.MAKER_8_SBUKKEN_RT);
                excelCreator.Pos(59, currentRow).Value = getDecimalToString(data.MAKER_8_MBUKKEN_RT);
                excelCreator.Pos(60, currentRow).Value = getDecimalToString(data.MAKER_8_LBUKKEN_RT);
                excelCreator.Pos(61, currentRow).Value = data.MAKER_9_NM;
                excelCreator.Pos(62, currentRow).Value = getDecimalToString(data.MAKER_9_HYOJUN_RT);
                excelCreator.Pos(63, currentRow).Value = getDecimalToString(data.MAKER_9_SBUKKEN_RT);
                excelCreator.Pos(64, currentRow).Value = getDecimalToString(data.MAKER_9_MBUKKEN_RT);
                excelCreator.Pos(65, currentRow).Value = getDecimalToString(data.MAKER_9_LBUKKEN_RT);
                // Maker 10 starts at 21 + 5 × 9 = 66; its L rate at column 70 is the last maker
                // column.
                excelCreator.Pos(66, currentRow).Value = data.MAKER_10_NM;
                excelCreator.Pos(67, currentRow).Value = getDecimalToString(data.MAKER_10_HYOJUN_RT);
                excelCreator.Pos(68, currentRow).Value = getDecimalToString(data.MAKER_10_SBUKKEN_RT);
                excelCreator.Pos(69, currentRow).Value = getDecimalToString(data.MAKER_10_MBUKKEN_RT);
                excelCreator.Pos(70, currentRow).Value = getDecimalToString(data.MAKER_10_LBUKKEN_RT);
                // Login ids and program names in the audit block use Str, while the two dates go
                // through ToString into Value.
                excelCreator.Pos(71, currentRow).Str = data.CREATE_LOGIN_ID;
                // The create and update timestamps are written as text from ToString, so they
                // follow the current culture's date format.
                excelCreator.Pos(72, currentRow).Value = data.CREATE_DT.ToString();
                excelCreator.Pos(73, currentRow).Str = data.CREATE_PG;
                excelCreator.Pos(74, currentRow).Str = data.UPDATE_LOGIN_ID;
                excelCreator.Pos(75, currentRow).Value = data.UPDATE_DT.ToString();
                excelCreator.Pos(76, currentRow).Str = data.UPDATE_PG;

                // Advancing after each record keeps the No value equal to the row index. With
                // three records, rows 1 to 3 are written and currentRow ends at 4, which nothing
                // later reads.
                currentRow++;
            }

            // Column 18 (the plain maker name) is still written for every row but is hidden by
            // setting its width to zero, so the column numbers of everything after it stay the
            // same.
            excelCreator.Pos(18, 1).ColWidth = 0;

            // This always returns true. A failure inside the library surfaces as an exception
            // rather than as a false result.
            return true;
        }
        #endregion

        /// <summary>
        /// decimal? を string? に変換
        /// </summary>
        private string getDecimalToString(decimal? val)
        {
            // Returns null for an empty value and the decimal's text otherwise. The text follows
            // the current culture's number format.
            if (val.HasValue)
            {
                // The text keeps the decimal's stored scale, so 12.50 gives "12.50" and not
                // "12.5".
                return val.ToString();
            }
            // Reached only when val is empty; each caller passes the result straight into a cell's
            // Value.
            return null;
        }

        /// <summary>
        /// 定率マスタにデフォルト値を設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Undo用
            MakingUndoList();

            // CData上でRow新規登録
            UdtMstTeiKakeritsu newData = (UdtMstTeiKakeritsu)e.NewItem;

            // デフォルト値をセット
            newData.UPDATE_CD = "I";
            // Text fields start as empty strings, while the numeric grouping and rate fields start
            // as null. The empty rate fields then export as blank cells.
            newData.TEI_KAKERITSU_CD = string.Empty;
            // The code and name of a new row both start as empty strings, and the export writes
            // them through Str to columns 1 and 2.
            newData.TEI_KAKERITSU_NM = string.Empty;
            // GENKASHUKEI_NO starts as null next to an empty name, so the export writes an empty
            // string from ToString into column 3.
            newData.GENKASHUKEI_NO = null;
            newData.GENKASHUKEI_NM = string.Empty;
            newData.GROUP_NO = null;
            newData.GROUP_NM = string.Empty;
            // These four own rates are exported to columns 7 to 10 through ToString, whereas the
            // maker rates set below go through getDecimalToString.
            newData.HYOJUN_RT = null;
            newData.SBUKKEN_RT = null;
            newData.MBUKKEN_RT = null;
            newData.LBUKKEN_RT = null;
            // The display order starts at 0 rather than null, unlike the other numeric fields.
            newData.DISP_NO = 0;
            // Both analysis numbers start as null with empty names, matching columns 12 to 15 of
            // the export.
            newData.BUNSEKIHYO_NO = null;
            newData.BUNSEKI_NM = string.Empty;
            newData.BUNSEKISHUKEI_NO = null;
            newData.BUNSHU_NM = string.Empty;
            // Both background-colour kinds default to 1 for a new row.
            newData.BUGAKARI_BACKCOLOR_KBN = 1;
            newData.TEIKA_BACKCOLOR_KBN = 1;
            // MAKER_NM feeds the hidden column 18, so its empty default does not show in the
            // exported sheet.
            newData.MAKER_NM = string.Empty;
            // A new row starts with the "other" flag cleared.
            newData.SONOTA_FLG = false;
            // All ten maker slots are cleared the same way: an empty name and four null rates.
            newData.MAKER_1_NM = string.Empty;
            newData.MAKER_1_HYOJUN_RT = null;
            newData.MAKER_1_SBUKKEN_RT = null;
            newData.MAKER_1_MBUKKEN_RT = null;
            newData.MAKER_1_LBUKKEN_RT = null;
            // Maker 2 is cleared in the same pattern as maker 1; the blocks differ only in the
            // number inside the field names.
            newData.MAKER_2_NM = string.Empty;
            newData.MAKER_2_HYOJUN_RT = null;
            newData.MAKER_2_SBUKKEN_RT = null;
            newData.MAKER_2_MBUKKEN_RT = null;
            newData.MAKER_2_LBUKKEN_RT = null;
            newData.MAKER_3_NM = string.Empty;
            newData.MAKER_3_HYOJUN_RT = null;
            newData.MAKER_3_SBUKKEN_RT = null;
            newData.MAKER_3_MBUKKEN_RT = null;
            newData.MAKER_3_LBUKKEN_RT = null;
            newData.MAKER_4_NM = string.Empty;
            newData.MAKER_4_HYOJUN_RT = null;
            newData.MAKER_4_SBUKKEN_RT = null;
            newData.MAKER_4_MBUKKEN_RT = null;
            newData.MAKER_4_LBUKKEN_RT = null;
            // Maker 5 here corresponds to columns 41 to 45 of the export.
            newData.MAKER_5_NM = string.Empty;
            newData.MAKER_5_HYOJUN_RT = null;
            newData.MAKER_5_SBUKKEN_RT = null;
            newData.MAKER_5_MBUKKEN_RT = null;
            newData.MAKER_5_LBUKKEN_RT = null;
            newData.MAKER_6_NM = string.Empty;
            newData.MAKER_6_HYOJUN_RT = null;
            newData.MAKER_6_SBUKKEN_RT = null;
            newData.MAKER_6_MBUKKEN_RT = null;
            newData.MAKER_6_LBUKKEN_RT = null;
            newData.MAKER_7_NM = string.Empty;
            newData.MAKER_7_HYOJUN_RT = null;
            newData.MAKER_7_SBUKKEN_RT = null;
            newData.MAKER_7_MBUKKEN_RT = null;
            newData.MAKER_7_LBUKKEN_RT = null;
            newData.MAKER_8_NM = string.Empty;
            newData.MAKER_8_HYOJUN_RT = null;
            newData.MAKER_8_SBUKKEN_RT = null;
            newData.MAKER_8_MBUKKEN_RT = null;
            newData.MAKER_8_LBUKKEN_RT = null;
            newData.MAKER_9_NM = string.Empty;
            newData.MAKER_9_HYOJUN_RT = null;
            newData.MAKER_9_SBUKKEN_RT = null;
            newData.MAKER_9_MBUKKEN_RT = null;
            newData.MAKER_9_LBUKKEN_RT = null;
            // The last maker slot is cleared here. The fifty maker assignments mirror export
            // columns 21 to 70, so a maker field added to the record needs an entry here as well
            // as in both export blocks.
            newData.MAKER_10_NM = string.Empty;
            newData.MAKER_10_HYOJUN_RT = null;
            newData.MAKER_10_SBUKKEN_RT = null;
            newData.MAKER_10_MBUKKEN_RT = null;
            newData.MAKER_10_LBUKKEN_RT = null;

            // The change handler is attached only after all defaults have been assigned, so
            // filling in the defaults does not reach teiKakeritsuMaster_PropertyChanged. Only
            // later edits to the new row go through it.
            newData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(teiKakeritsuMaster_PropertyChanged);

            // Marks the master as changed as soon as a row is added, even before the user types
            // anything into it.
            updateMasterFlg = true;
        }
    }
}
