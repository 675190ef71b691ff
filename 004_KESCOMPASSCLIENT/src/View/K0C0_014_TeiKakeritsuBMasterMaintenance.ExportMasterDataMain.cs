/*
 * Builds a spreadsheet of the fixed-rate master rows shown in this screen, and sets default values
 * on rows the user adds in the grid. ExportMasterDataMain writes a header row at row 0, then one
 * row per entry of mstTeiKakeritsuList. Columns run from 0 to 76, and each value goes in the same
 * column as its header. getDecimalToString turns the nullable maker rates into text, or into null
 * when the rate is absent. masterSpread_InitializingNewItem clears every field of a newly created
 * grid item, stamps it with bukenNo, subscribes teiKakeritsuMaster_PropertyChanged to it and
 * raises updateMasterFlg, which is shared with the rest of the class.
 */
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 定額掛率マスタメンテナンス
    /// </summary>
    partial class K0C0_014_TeiKakeritsuBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        #region Excel出力

        /// <summary>
        /// マスタデータのエクセル出力処理
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {
            //フォルダを作成
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_TEI_KAKERITSU);
            //ワークシート作成
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.Excel2007);
            //ヘッダー
            int thisRow = 0;
            // Selects the sheet name before any cell is written. Row 0 holds only captions, so
            // every data row written below starts at row 1.
            excelCreator.SheetName = MstFiles.SHEET_MST_TEI_KAKERITSU;
            excelCreator.Pos(0, thisRow).Str = MstDisplay.TXT_NO;
            // Only the code and name captions in columns 1 and 2 go through CaptionChangeUtility.
            // Each passes the MstDisplay text as its third argument, and every other header uses
            // its MstDisplay text as it is.
            excelCreator.Pos(1, thisRow).Str = Utility.CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD);
            excelCreator.Pos(2, thisRow).Str = Utility.CaptionChangeUtility.CaptionChange(8650, 2, MstDisplay.TXT_TEI_KAKERITSU_NM);
            excelCreator.Pos(3, thisRow).Str = MstDisplay.TXT_GENKASHUKEI_NO;
            excelCreator.Pos(4, thisRow).Str = MstDisplay.TXT_GENKASHUKEI;
            excelCreator.Pos(5, thisRow).Str = MstDisplay.TXT_GROUP_NO;
            excelCreator.Pos(6, thisRow).Str = MstDisplay.TXT_GROUP;
            excelCreator.Pos(7, thisRow).Str = MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(8, thisRow).Str = MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(9, thisRow).Str = MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(10, thisRow).Str = MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(11, thisRow).Str = MstDisplay.TXT_DISP_NO;
            excelCreator.Pos(12, thisRow).Str = MstDisplay.TXT_BUNSEKIHYO_NO;
            excelCreator.Pos(13, thisRow).Str = MstDisplay.TXT_BUNSEKIHYO;
            excelCreator.Pos(14, thisRow).Str = MstDisplay.TXT_BUNSEKI_SHUKEI_NO;
            excelCreator.Pos(15, thisRow).Str = MstDisplay.TXT_BUNSEKI_SHUKEI;
            excelCreator.Pos(16, thisRow).Str = MstDisplay.TXT_BUGAKARI_HISSU;
            excelCreator.Pos(17, thisRow).Str = MstDisplay.TXT_TEIKA_HISSU;
            excelCreator.Pos(18, thisRow).Str = MstDisplay.TXT_MAKER_NM;
            excelCreator.Pos(19, thisRow).Str = MstDisplay.TXT_SONOTA;
            excelCreator.Pos(20, thisRow).Str = MstDisplay.TXT_SHOKEIHI_KBN;
            excelCreator.Pos(21, thisRow).Str = MstDisplay.TXT_MAKER_1_NM;
            // Each of the ten makers takes five columns: a name column, then four rates in the
            // order standard, S, M and L. Maker n's name sits at column 21 + 5 × (n − 1). For
            // example, maker 3's name is at column 31 and its rates at 32 to 35, and maker 10 ends
            // at column 70.
            excelCreator.Pos(22, thisRow).Str = MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(23, thisRow).Str = MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(24, thisRow).Str = MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(25, thisRow).Str = MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(26, thisRow).Str = MstDisplay.TXT_MAKER_2_NM;
            excelCreator.Pos(27, thisRow).Str = MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(28, thisRow).Str = MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(29, thisRow).Str = MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(30, thisRow).Str = MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(31, thisRow).Str = MstDisplay.TXT_MAKER_3_NM;
            excelCreator.Pos(32, thisRow).Str = MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(33, thisRow).Str = MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(34, thisRow).Str = MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(35, thisRow).Str = MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(36, thisRow).Str = MstDisplay.TXT_MAKER_4_NM;
            excelCreator.Pos(37, thisRow).Str = MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(38, thisRow).Str = MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(39, thisRow).Str = MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(40, thisRow).Str = MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(41, thisRow).Str = MstDisplay.TXT_MAKER_5_NM;
            excelCreator.Pos(42, thisRow).Str = MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(43, thisRow).Str = MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(44, thisRow).Str = MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(45, thisRow).Str = MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(46, thisRow).Str = MstDisplay.TXT_MAKER_6_NM;
            excelCreator.Pos(47, thisRow).Str = MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(48, thisRow).Str = MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(49, thisRow).Str = MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(50, thisRow).Str = MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(51, thisRow).Str = MstDisplay.TXT_MAKER_7_NM;
            excelCreator.Pos(52, thisRow).Str = MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(53, thisRow).Str = MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(54, thisRow).Str = MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(55, thisRow).Str = MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(56, thisRow).Str = MstDisplay.TXT_MAKER_8_NM;
            excelCreator.Pos(57, thisRow).Str = MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(58, thisRow).Str = MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(59, thisRow).Str = MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(60, thisRow).Str = MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(61, thisRow).Str = MstDisplay.TXT_MAKER_9_NM;
            excelCreator.Pos(62, thisRow).Str = MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(63, thisRow).Str = MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(64, thisRow).Str = MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(65, thisRow).Str = MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            excelCreator.Pos(66, thisRow).Str = MstDisplay.TXT_MAKER_10_NM;
            excelCreator.Pos(67, thisRow).Str = MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_HYOJUN_KAKERITSU;
            excelCreator.Pos(68, thisRow).Str = MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_SBUKEN_KAKERITSU;
            excelCreator.Pos(69, thisRow).Str = MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_MBUKEN_KAKERITSU;
            excelCreator.Pos(70, thisRow).Str = MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_LBUKEN_KAKERITSU;
            // The six audit columns (creator ID, date and program, then updater ID, date and
            // program) close the header at columns 71 to 76. Any column added earlier must shift
            // these positions both here and in the data loop.
            excelCreator.Pos(71, thisRow).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(72, thisRow).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(73, thisRow).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(74, thisRow).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(75, thisRow).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(76, thisRow).Str = MstDisplay.TXT_UPDATE_PG;
            // Moves past the header, so the first list item is written on row 1.
            thisRow++;

            //値
            foreach (var rowItem in mstTeiKakeritsuList)
            {
                // The number column holds the row index itself. Because the header uses row 0, the
                // first item shows 1, the second 2, and so on, giving a 1-based sequence with no
                // separate counter.
                excelCreator.Pos(0, thisRow).Value = thisRow;
                excelCreator.Pos(1, thisRow).Str = rowItem.TEI_KAKERITSU_CD;
                excelCreator.Pos(2, thisRow).Str = rowItem.TEI_KAKERITSU_NM;
                // Nullable numbers here use ToString directly, so a null value becomes an empty
                // string. The maker rates below go through getDecimalToString, which returns null
                // instead.
                excelCreator.Pos(3, thisRow).Value = rowItem.GENKASHUKEI_NO.ToString();
                excelCreator.Pos(4, thisRow).Str = rowItem.GENKASHUKEI_NM;
                excelCreator.Pos(5, thisRow).Value = rowItem.GROUP_NO.ToString();
                excelCreator.Pos(6, thisRow).Str = rowItem.GROUP_NM;
                // The four base rates (standard, S, M, L) are written as text in columns 7 to 10.
                // A new grid row starts with all four null, so it exports as empty strings.
                excelCreator.Pos(7, thisRow).Value = rowItem.HYOJUN_RT.ToString();
                excelCreator.Pos(8, thisRow).Value = rowItem.SBUKKEN_RT.ToString();
                excelCreator.Pos(9, thisRow).Value = rowItem.MBUKKEN_RT.ToString();
                excelCreator.Pos(10, thisRow).Value = rowItem.LBUKKEN_RT.ToString();
                // DISP_NO defaults to 0 for new rows, not null, so a freshly added row exports "0"
                // in this column rather than an empty string.
                excelCreator.Pos(11, thisRow).Value = rowItem.DISP_NO.ToString();
                excelCreator.Pos(12, thisRow).Value = rowItem.BUNSEKIHYO_NO.ToString();
                excelCreator.Pos(13, thisRow).Str = rowItem.BUNSEKI_NM;
                excelCreator.Pos(14, thisRow).Value = rowItem.BUNSEKISHUKEI_NO.ToString();
                excelCreator.Pos(15, thisRow).Str = rowItem.BUNSHU_NM;
                // The two background-colour category values default to 1 for new rows, so unedited
                // rows export "1" in columns 16 and 17.
                excelCreator.Pos(16, thisRow).Value = rowItem.BUGAKARI_BACKCOLOR_KBN.ToString();
                excelCreator.Pos(17, thisRow).Value = rowItem.TEIKA_BACKCOLOR_KBN.ToString();
                excelCreator.Pos(18, thisRow).Value = rowItem.MAKER_NM;
                // The flag is written as the text form of the boolean. A new row, which defaults
                // to false, exports "False".
                excelCreator.Pos(19, thisRow).Value = rowItem.SONOTA_FLG.ToString();
                excelCreator.Pos(20, thisRow).Value = rowItem.SHOKEIHI_SHUBETSU_KBN.ToString();
                excelCreator.Pos(21, thisRow).Value = rowItem.MAKER_1_NM;
                // Goes through getDecimalToString so that a missing rate is passed as null, not as
                // text. The same pattern repeats for every maker's four rates through column 70.
                excelCreator.Pos(22, thisRow).Value = getDecimalToString(rowItem.MAKER_1_HYOJUN_RT);
                excelCreator.Pos(23, thisRow).Value = getDecimalToString(rowItem.MAKER_1_SBUKKEN_RT);
                excelCreator.Pos(24, thisRow).Value = getDecimalToString(rowItem.MAKER_1_MBUKKEN_RT);
                excelCreator.Pos(25, thisRow).Value = getDecimalToString(rowItem.MAKER_1_LBUKKEN_RT);
                excelCreator.Pos(26, thisRow).Value = rowItem.MAKER_2_NM;
                excelCreator.Pos(27, thisRow).Value = getDecimalToString(rowItem.MAKER_2_HYOJUN_RT);
                excelCreator.Pos(28, thisRow).Value = getDecimalToString(rowItem.MAKER_2_SBUKKEN_RT);
                excelCreator.Pos(29, thisRow).Value = getDecimalToString(rowItem.MAKER_2_MBUKKEN_RT);
                excelCreator.Pos(30, thisRow).Value = getDecimalToString(rowItem.MAKER_2_LBUKKEN_RT);
                excelCreator.Pos(31, thisRow).Value = rowItem.MAKER_3_NM;
                excelCreator.Pos(32, thisRow).Value = getDecimalToString(rowItem.MAKER_3_HYOJUN_RT);
                excelCreator.Pos(33, thisRow).Value = getDecimalToString(rowItem.MAKER_3_SBUKKEN_RT);
                excelCreator.Pos(34, thisRow).Value = getDecimalToString(rowItem.MAKER_3_MBUKKEN_RT);
                excelCreator.Pos(35, thisRow).Value = getDecimalToString(rowItem.MAKER_3_LBUKKEN_RT);
                excelCreator.Pos(36, thisRow).Value = rowItem.MAKER_4_NM;
                excelCreator.Pos(37, thisRow).Value = getDecimalToString(rowItem.MAKER_4_HYOJUN_RT);
                excelCreator.Pos(38, thisRow).Value = getDecimalToString(rowItem.MAKER_4_SBUKKEN_RT);
                excelCreator.Pos(39, thisRow).Value = getDecimalToString(rowItem.MAKER_4_MBUKKEN_RT);
                excelCreator.Pos(40, thisRow).Value = getDecimalToString(rowItem.MAKER_4_LBUKKEN_RT);
                excelCreator.Pos(41, thisRow).Value = rowItem.MAKER_5_NM;
                excelCreator.Pos(42, thisRow).Value = getDecimalToString(rowItem.MAKER_5_HYOJUN_RT);
                excelCreator.Pos(43, thisRow).Value = getDecimalToString(rowItem.MAKER_5_SBUKKEN_RT);
                excelCreator.Pos(44, thisRow).Value = getDecimalToString(rowItem.MAKER_5_MBUKKEN_RT);
                excelCreator.Pos(45, thisRow).Value = getDecimalToString(rowItem.MAKER_5_LBUKKEN_RT);
                excelCreator.Pos(46, thisRow).Value = rowItem.MAKER_6_NM;
                excelCreator.Pos(47, thisRow).Value = getDecimalToString(rowItem.MAKER_6_HYOJUN_RT);
                excelCreator.Pos(48, thisRow).Value = getDecimalToString(rowItem.MAKER_6_SBUKKEN_RT);
                excelCreator.Pos(49, thisRow).Value = getDecimalToString(rowItem.MAKER_6_MBUKKEN_RT);
                excelCreator.Pos(50, thisRow).Value = getDecimalToString(rowItem.MAKER_6_LBUKKEN_RT);
                excelCreator.Pos(51, thisRow).Value = rowItem.MAKER_7_NM;
                excelCreator.Pos(52, thisRow).Value = getDecimalToString(rowItem.MAKER_7_HYOJUN_RT);
                excelCreator.Pos(53, thisRow).Value = getDecimalToString(rowItem.MAKER_7_SBUKKEN_RT);
                excelCreator.Pos(54, thisRow).Value = getDecimalToString(rowItem.MAKER_7_MBUKKEN_RT);
                excelCreator.Pos(55, thisRow).Value = getDecimalToString(rowItem.MAKER_7_LBUKKEN_RT);
                excelCreator.Pos(56, thisRow).Value = rowItem.MAKER_8_NM;
                excelCreator.Pos(57, thisRow).Value = getDecimalToString(rowItem.MAKER_8_HYOJUN_RT);
                excelCreator.Pos(58, thisRow).Value = getDecimalToString(rowItem.MAKER_8_SBUKKEN_RT);
                excelCreator.Pos(59, thisRow).Value = getDecimalToString(rowItem.MAKER_8_MBUKKEN_RT);
                excelCreator.Pos(60, thisRow).Value = getDecimalToString(rowItem.MAKER_8_LBUKKEN_RT);
                excelCreator.Pos(61, thisRow).Value = rowItem.MAKER_9_NM;
                excelCreator.Pos(62, thisRow).Value = getDecimalToString(rowItem.MAKER_9_HYOJUN_RT);
                excelCreator.Pos(63, thisRow).Value = getDecimalToString(rowItem.MAKER_9_SBUKKEN_RT);
                excelCreator.Pos(64, thisRow).Value = getDecimalToString(rowItem.MAKER_9_MBUKKEN_RT);
                excelCreator.Pos(65, thisRow).Value = getDecimalToString(rowItem.MAKER_9_LBUKKEN_RT);
                excelCreator.Pos(66, thisRow).Value = rowItem.MAKER_10_NM;
                excelCreator.Pos(67, thisRow).Value = getDecimalToString(rowItem.MAKER_10_HYOJUN_RT);
                excelCreator.Pos(68, thisRow).Value = getDecimalToString(rowItem.MAKER_10_SBUKKEN_RT);
                excelCreator.Pos(69, thisRow).Value = getDecimalToString(rowItem.MAKER_10_MBUKKEN_RT);
                excelCreator.Pos(70, thisRow).Value = getDecimalToString(rowItem.MAKER_10_LBUKKEN_RT);
                excelCreator.Pos(71, thisRow).Str = rowItem.CREATE_LOGIN_ID;
                // The create and update timestamps are converted with ToString, so their text
                // follows the current culture's date format.
                excelCreator.Pos(72, thisRow).Value = rowItem.CREATE_DT.ToString();
                excelCreator.Pos(73, thisRow).Str = rowItem.CREATE_PG;
                excelCreator.Pos(74, thisRow).Str = rowItem.UPDATE_LOGIN_ID;
                excelCreator.Pos(75, thisRow).Value = rowItem.UPDATE_DT.ToString();
                excelCreator.Pos(76, thisRow).Str = rowItem.UPDATE_PG;

                //改行
                thisRow++;
            }
            // Returns true whenever the loop finishes. There is no catch here, so an exception
            // from makingDirectory or the workbook calls reaches the caller instead of producing
            // false.
            return true;
        }

        /// <summary>
        /// Converts an optional decimal for the maker rate cells. With a value, decimal.ToString
        /// keeps its scale, so 1.50m gives "1.50" and 12m gives "12". Without a value it returns
        /// null.
        /// </summary>
        string getDecimalToString(decimal? val)
        {
            // Nullable ToString forwards to the decimal's own ToString here, so the text uses the
            // current culture's decimal separator.
            if (val.HasValue) return val.ToString();

            // Reached only when val has no value, so the cell receives null rather than an empty
            // string.
            return null;
        }
        #endregion

        #region 一行目に行う処理
        /// <summary>
        /// 入力時の共通処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(Object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Runs before anything on the new item is changed, so it happens ahead of every
            // default assignment below.
            MakingUndoList();
            // A direct cast. If the grid supplies an item that is not UdtMstTeiKakeritsuB, it
            // throws InvalidCastException before any field is set.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTeiKakeritsuB newRow =
            (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTeiKakeritsuB)e.NewItem;
            // Ties the new row to the bukenNo currently held by the screen.
            newRow.BUKEN_NO = bukenNo;
            // Sets the update code to "I" on every row created through the grid, before any field
            // is edited.
            newRow.UPDATE_CD = "I";

            // Text fields start as empty strings and numeric fields as null. The null numbers come
            // out as empty text in the export.
            newRow.TEI_KAKERITSU_CD = string.Empty;
            newRow.TEI_KAKERITSU_NM = string.Empty;
            newRow.GENKASHUKEI_NO = null;
            newRow.GENKASHUKEI_NM = string.Empty;
            newRow.GROUP_NO = null;
            newRow.GROUP_NM = string.Empty;
            newRow.HYOJUN_RT = null;
            newRow.SBUKKEN_RT = null;
            newRow.MBUKKEN_RT = null;
            newRow.LBUKKEN_RT = null;
            // The display order is the one base numeric field set to 0 rather than null.
            newRow.DISP_NO = 0;
            newRow.BUNSEKIHYO_NO = null;
            newRow.BUNSEKI_NM = string.Empty;
            newRow.BUNSEKISHUKEI_NO = null;
            newRow.BUNSHU_NM = string.Empty;
            // Both background-colour categories start at 1. Rows created through the grid carry
            // this value until the user edits it.
            newRow.BUGAKARI_BACKCOLOR_KBN = 1;
            newRow.TEIKA_BACKCOLOR_KBN = 1;

            //メーカー別の情報
            newRow.MAKER_NM = string.Empty;
            // The other-maker flag starts false, and the overall maker name starts empty.
            newRow.SONOTA_FLG = false;

            // Clears the ten maker blocks, each a name plus four null rates. They correspond to
            // export columns 21 to 70, five columns per maker.
            newRow.MAKER_1_NM = string.Empty;
            newRow.MAKER_1_HYOJUN_RT = null;
            newRow.MAKER_1_SBUKKEN_RT = null;
            newRow.MAKER_1_MBUKKEN_RT = null;
            newRow.MAKER_1_LBUKKEN_RT = null;

            newRow.MAKER_2_NM = string.Empty;
            newRow.MAKER_2_HYOJUN_RT = null;
            newRow.MAKER_2_SBUKKEN_RT = null;
            newRow.MAKER_2_MBUKKEN_RT = null;
            newRow.MAKER_2_LBUKKEN_RT = null;

            newRow.MAKER_3_NM = string.Empty;
            newRow.MAKER_3_HYOJUN_RT = null;
            newRow.MAKER_3_SBUKKEN_RT = null;
            newRow.MAKER_3_MBUKKEN_RT = null;
            newRow.MAKER_3_LBUKKEN_RT = null;

            newRow.MAKER_4_NM = string.Empty;
            newRow.MAKER_4_HYOJUN_RT = null;
            newRow.MAKER_4_SBUKKEN_RT = null;
            newRow.MAKER_4_MBUKKEN_RT = null;
            newRow.MAKER_4_LBUKKEN_RT = null;

            newRow.MAKER_5_NM = string.Empty;
            newRow.MAKER_5_HYOJUN_RT = null;
            newRow.MAKER_5_SBUKKEN_RT = null;
            newRow.MAKER_5_MBUKKEN_RT = null;
            newRow.MAKER_5_LBUKKEN_RT = null;

            newRow.MAKER_6_NM = string.Empty;
            newRow.MAKER_6_HYOJUN_RT = null;
            newRow.MAKER_6_SBUKKEN_RT = null;
            newRow.MAKER_6_MBUKKEN_RT = null;
            newRow.MAKER_6_LBUKKEN_RT = null;

            newRow.MAKER_7_NM = string.Empty;
            newRow.MAKER_7_HYOJUN_RT = null;
            newRow.MAKER_7_SBUKKEN_RT = null;
            newRow.MAKER_7_MBUKKEN_RT = null;
            newRow.MAKER_7_LBUKKEN_RT = null;

            newRow.MAKER_8_NM = string.Empty;
            newRow.MAKER_8_HYOJUN_RT = null;
            newRow.MAKER_8_SBUKKEN_RT = null;
            newRow.MAKER_8_MBUKKEN_RT = null;
            newRow.MAKER_8_LBUKKEN_RT = null;

            newRow.MAKER_9_NM = string.Empty;
            newRow.MAKER_9_HYOJUN_RT = null;
            newRow.MAKER_9_SBUKKEN_RT = null;
            newRow.MAKER_9_MBUKKEN_RT = null;
            newRow.MAKER_9_LBUKKEN_RT = null;

            newRow.MAKER_10_NM = string.Empty;
            newRow.MAKER_10_HYOJUN_RT = null;
            newRow.MAKER_10_SBUKKEN_RT = null;
            newRow.MAKER_10_MBUKKEN_RT = null;
            newRow.MAKER_10_LBUKKEN_RT = null;
            // Subscribes only after every default has been assigned, so none of the assignments
            // above reach teiKakeritsuMaster_PropertyChanged. Each new item gets one subscription
            // from this handler.
            newRow.PropertyChanged += teiKakeritsuMaster_PropertyChanged;
            // Raised on every new row, before the user has typed any value into it.
            updateMasterFlg = true;
        }
        #endregion

    }

}
