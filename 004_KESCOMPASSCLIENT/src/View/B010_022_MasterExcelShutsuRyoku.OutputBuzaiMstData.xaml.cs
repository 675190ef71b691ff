/*
 * Fills three sheets of an Excel workbook, held in the shared excelCreator field, with master data
 * that the window has already loaded into buzai_Mst, teiKakeritsu_Mst and groupName_Mst. Each
 * method first points excelCreator at its own sheet by name. It returns false when its source list
 * is null and true after writing otherwise. Rows are prepared by copying a template row or cell
 * and pasting it once per record, so the data rows carry the template's formatting. Values are
 * then written cell by cell through Pos with numeric column and row indexes. Because all three
 * methods change the shared SheetNo, each must select its sheet before its first write.
 */
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Schema;
using System.Runtime.Serialization.Json;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// マスタファイル出力画面
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メソッド
        /// <summary>
        /// [B010_foot部材マスタ]出力
        /// </summary>
        private bool outputBuzai_MstData()
        {


            // Row 1 is both the template row and the first data row, so the first record
            // overwrites the template's values while keeping its formatting.
            int row = 1;
            int col = SHEET_INDEX_KOSU_SHUBETSU_MST;
            // Switches the shared creator to the parts master sheet; every Pos and Cell call below
            // writes there until another method changes SheetNo.
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_BUZAI_MASTER);
            // A null list means no data was loaded, and the method returns false before writing
            // anything, although the sheet has already been selected.
            if (buzai_Mst == null)
            {
                return false;
            }

            // Records are ordered by BUZAI_BX, the value written to column 75, and materialized
            // with ToList so the Count below and the foreach read the same list without sorting
            // again.
            IEnumerable<UdtMstShutsuryoku_Buzai> temp_buzai_Mst = buzai_Mst.OrderBy(x => x.BUZAI_BX).ToList();

            //データ1行コピー
            excelCreator.RowCopy(row);
            // Pastes the copied template row onto rows 1 through the record count, so 3 records
            // give rows 1, 2 and 3, the same rows the data loop fills; with an empty list nothing
            // is pasted and the loop writes nothing.
            for (int i = 1; i < temp_buzai_Mst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);
            }

            //▼ 部材コードのみのデータは列を変更するため退避
            int cd_odr_a_only = 0;
            // cd_odr_a_only and cd_odr_f are the first and last columns (0 and 78) of the band
            // that gets colored for a row; the last data value goes to column 76, so the band also
            // takes in two columns past it.
            int cd_odr_f = 78;

            // 受注のみの背景色
            int o_cd = 0;//コードコード
            // Each of o_cd through o_h is one less than the column of the code whose emptiness
            // triggers it, so an orange band starts at the column of the code just before the
            // empty one; e.g. o_a is 1 and is used when the value in column 2 is empty.
            int o_a = 1;//コードA
            int o_b = 2;//コードB
            int o_c = 3;//コードC
            int o_d = 4;//コードD
            int o_e = 5;//コードE
            int o_f = 6;//コードF
            int o_g = 7;//コードG
            int o_h = 8;//コードH

            // 数値情報変換退避用変数
            string convData = string.Empty;

            //データセット
            row = 1;
            foreach (var item in temp_buzai_Mst)
            {
                // Columns restart at 0 for each record; each BUZAI_ property lands in the column
                // whose spreadsheet letter, counting A as 0, matches its suffix, e.g. BUZAI_M at
                // 12 and BUZAI_BX at 75, which is why col jumps by 3, 6, 4 and 5 where letters are
                // skipped.
                col = 0;
                //コード
                excelCreator.Pos(col, row).Value = item.BUZAI_A;
                col++;

                //コードA
                excelCreator.Pos(col, row).Value = item.BUZAI_B;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_B))
                {
                    // When IS_KAISO is true and the code after BUZAI_A is empty, the whole band
                    // from column 0 to 78 turns orange; unlike the later levels, this one does not
                    // look at BUZAI_DISP_NO.
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        excelCreator.Pos(o_cd, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                    }
                }
                col++;

                //コードB
                excelCreator.Pos(col, row).Value = item.BUZAI_C;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_C))
                {
                    // From this level on, the orange fill also needs BUZAI_DISP_NO to be null.
                    // Example: with BUZAI_B filled and BUZAI_C empty, the band starts at column 1;
                    // if BUZAI_D is empty too, its band starts at 2 and lies inside the first, so
                    // the leftmost empty code decides where the orange begins.
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        if (item.BUZAI_DISP_NO == null)
                        {
                            excelCreator.Pos(o_a, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
                col++;

                //コードC
                excelCreator.Pos(col, row).Value = item.BUZAI_D;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_D))
                {
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        if (item.BUZAI_DISP_NO == null)
                        {
                            excelCreator.Pos(o_b, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
                col++;

                //コードD
                excelCreator.Pos(col, row).Value = item.BUZAI_E;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_E))
                {
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        if (item.BUZAI_DISP_NO == null)
                        {
                            excelCreator.Pos(o_c, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
                col++;

                //コードE
                excelCreator.Pos(col, row).Value = item.BUZAI_F;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_F))
                {
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        if (item.BUZAI_DISP_NO == null)
                        {
                            excelCreator.Pos(o_d, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
                col++;

                //コードF
                excelCreator.Pos(col, row).Value = item.BUZAI_G;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_G))
                {
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        if (item.BUZAI_DISP_NO == null)
                        {
                            excelCreator.Pos(o_e, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
                col++;

                //コードG
                excelCreator.Pos(col, row).Value = item.BUZAI_H;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_H))
                {
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        if (item.BUZAI_DISP_NO == null)
                        {
                            excelCreator.Pos(o_f, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
                col++;

                //コードH
                excelCreator.Pos(col, row).Value = item.BUZAI_I;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_I))
                {
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        if (item.BUZAI_DISP_NO == null)
                        {
                            excelCreator.Pos(o_g, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
                col++;

                //コードI
                excelCreator.Pos(col, row).Value = item.BUZAI_J;

                // 受注のみの背景色
                if (string.IsNullOrEmpty(item.BUZAI_J))
                {
                    if (true == item.IS_KAISO && item.IS_KAISO != null)
                    {
                        if (item.BUZAI_DISP_NO == null)
                        {
                            excelCreator.Pos(o_h, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                    }
                }
                // col is 9 here after BUZAI_J; adding 3 reaches 12 for BUZAI_M, and columns 10 and
                // 11 get no value from this record.
                col += 3;

                //コードL
                excelCreator.Pos(col, row).Value = item.BUZAI_M;
                // 12 plus 6 gives 18 for BUZAI_S; columns 13 through 17 are not written.
                col += 6;

                //コードR
                excelCreator.Pos(col, row).Value = item.BUZAI_S;
                col++;

                //コードS
                excelCreator.Pos(col, row).Value = convZeroCdToSpace(item.BUZAI_T);
                col++;

                //単価丸め区分
                excelCreator.Pos(col, row).Value = item.BUZAI_U;
                col++;

                //項目１
                excelCreator.Pos(col, row).Value = item.BUZAI_V;
                col++;

                //項目２
                excelCreator.Pos(col, row).Value = item.BUZAI_W;
                col++;

                //項目３
                excelCreator.Pos(col, row).Value = item.BUZAI_X;
                col++;

                //項目４
                excelCreator.Pos(col, row).Value = item.BUZAI_Y;
                col++;

                //項目５
                excelCreator.Pos(col, row).Value = item.BUZAI_Z;
                col++;

                //項目６
                excelCreator.Pos(col, row).Value = item.BUZAI_AA;
                col++;

                //項目７
                excelCreator.Pos(col, row).Value = item.BUZAI_AB;
                col++;

                //項目８
                excelCreator.Pos(col, row).Value = item.BUZAI_AC;
                col++;

                //項目９
                excelCreator.Pos(col, row).Value = item.BUZAI_AD;
                col++;

                //項目10
                excelCreator.Pos(col, row).Value = item.BUZAI_AE;
                col++;

                //項目11
                if (item.BUZAI_AF != null)
                {
                    // Rather than being assigned directly, the value is turned into text and
                    // passed with the current col and row to percentFormat; when the property is
                    // null, no call is made and this record assigns nothing to that cell. convData
                    // is reused for every such field.
                    convData = item.BUZAI_AF.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目12
                excelCreator.Pos(col, row).Value = item.BUZAI_AG;
                col++;

                //項目13
                excelCreator.Pos(col, row).Value = item.BUZAI_AH;
                col++;

                //項目14
                excelCreator.Pos(col, row).Value = item.BUZAI_AI;
                col++;

                //項目15
                excelCreator.Pos(col, row).Value = item.BUZAI_AJ;
                col++;

                //項目16
                excelCreator.Pos(col, row).Value = item.BUZAI_AK;
                col++;

                //項目17
                excelCreator.Pos(col, row).Value = item.BUZAI_AL;
                // col is 37 after BUZAI_AL; adding 4 reaches 41 for BUZAI_AP, so columns 38 to 40
                // are skipped.
                col += 4;

                //項目21
                if (item.BUZAI_AP != null)
                {
                    convData = item.BUZAI_AP.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目22
                excelCreator.Pos(col, row).Value = item.BUZAI_AQ;
                col++;

                //項目23
                excelCreator.Pos(col, row).Value = item.BUZAI_AR;
                col++;

                //項目24
                if (item.BUZAI_AS != null)
                {
                    convData = item.BUZAI_AS.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目25
                excelCreator.Pos(col, row).Value = item.BUZAI_AT;
                col++;

                //項目26
                if (item.BUZAI_AU != null)
                {
                    convData = item.BUZAI_AU.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目27
                excelCreator.Pos(col, row).Value = item.BUZAI_AV;
                col++;

                //項目28
                if (item.BUZAI_AW != null)
                {
                    convData = item.BUZAI_AW.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目29
                excelCreator.Pos(col, row).Value = item.BUZAI_AX;
                col++;

                //項目30
                if (item.BUZAI_AY != null)
                {
                    convData = item.BUZAI_AY.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目31
                excelCreator.Pos(col, row).Value = item.BUZAI_AZ;
                col++;

                //項目32
                if (item.BUZAI_BA != null)
                {
                    convData = item.BUZAI_BA.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目33
                excelCreator.Pos(col, row).Value = item.BUZAI_BB;
                col++;

                //項目34
                if (item.BUZAI_BC != null)
                {
                    convData = item.BUZAI_BC.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目35
                excelCreator.Pos(col, row).Value = item.BUZAI_BD;
                // 55 plus 5 gives 60 for BUZAI_BI; columns 56 to 59 are skipped.
                col += 5;

                //項目36
                if (item.BUZAI_BI != null)
                {
                    convData = item.BUZAI_BI.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目37
                excelCreator.Pos(col, row).Value = item.BUZAI_BJ;
                col++;

                //項目38
                if (item.BUZAI_BK != null)
                {
                    convData = item.BUZAI_BK.ToString();
                    percentFormat(convData, col, row);
                }
                col++;

                //項目39
                excelCreator.Pos(col, row).Value = item.BUZAI_BL;
                col++;

                //項目40
                excelCreator.Pos(col, row).Value = item.BUZAI_BM;
                col++;

                //項目41
                excelCreator.Pos(col, row).Value = item.BUZAI_BN;
                col++;

                //項目42
                excelCreator.Pos(col, row).Value = item.BUZAI_BO;
                col++;

                //項目43
                excelCreator.Pos(col, row).Value = item.BUZAI_BP;
                col++;

                //項目44
                excelCreator.Pos(col, row).Value = item.BUZAI_BQ;
                col++;

                //項目45
                excelCreator.Pos(col, row).Value = item.BUZAI_BR;
                col++;

                //項目46
                excelCreator.Pos(col, row).Value = item.BUZAI_BS;
                // 70 plus 5 gives 75 for BUZAI_BX, the sort key, and BUZAI_BY follows at 76.
                col += 5;

                //項目47
                excelCreator.Pos(col, row).Value = item.BUZAI_BX;
                col ++;

                //受発注区分
                excelCreator.Pos(col, row).Value = item.BUZAI_BY;
                col++;

                //項目48(桁位置隠し用)        
                string wCalCol2 = ExcelUtility.Int2Alphabet(col + 2);
                // After BUZAI_BY col is 77, so the formula goes two columns further, at index 79
                // turned into letters by Int2Alphabet. The A1-style address is built with row + 1,
                // so the first record, at row 1, gets its formula in sheet row 2; =ROW() there
                // evaluates to 2, and the same number is passed as the second argument.
                excelCreator.Cell(wCalCol2 + (row + 1).ToString()).Func("=ROW()", row + 1);
                // A record whose BUZAI_A equals the literal compared here gets the band from
                // column 0 to 78 colored violet; this runs after every orange fill of the same
                // row, so violet is the last color assigned to it.
                if ("ｺｰﾄﾞのみ" == item.BUZAI_A)
                {
                    excelCreator.Pos(cd_odr_a_only, row, cd_odr_f, row).Attr.BackColor = System.Drawing.Color.Violet;
                }
                // row advances once per record, so the last record lands on the row equal to the
                // record count, the last row pasted above.
                row++;
            }
            // true is returned whenever the list was non-null, even when it was empty.
            return true;
        }

        /// <summary>
        /// [B010_foot提出掛率マスタ]出力
        /// </summary>
        private bool outputTeikakeritsu_MstData()
        {
            // 提出掛率マスタ(2)
            int row = 1;
            int col = 0;
            // Switches the shared creator to the sheet named by SHEET_TEI_KAKE_MASTER; the
            // template and data again start at row 1.
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_TEI_KAKE_MASTER);
            // A null list stops the method before any write and reports false.
            if (teiKakeritsu_Mst == null)
            {
                return false;
            }
            //データ複数でソート
            IEnumerable<UdtMstTeiKakeritsuNew> temp_teiKakeritsu_Mst = teiKakeritsu_Mst.OrderBy(x => x.GROUP_NO).ThenBy(y => y.TEI_KAKERITSU_CD).ThenBy(z => z.DISP_NO);
            int cnt = temp_teiKakeritsu_Mst.Count();

            //データ1行コピー
            excelCreator.RowCopy(row);
            // Rows 1 through the record count receive the template row. The ordered sequence is
            // lazy, so each Count and the foreach run the three-key sort (GROUP_NO, then
            // TEI_KAKERITSU_CD, then DISP_NO) again.
            for (int i = 1; i < temp_teiKakeritsu_Mst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);
            }

            // cntt holds the column of MAKER_NM so that column can be hidden after the loop; it
            // starts at SHEET_INDEX_ROMU_TN_MST, so with an empty list the loop never runs and the
            // column at that index is the one given width 0.
            int cntt = SHEET_INDEX_ROMU_TN_MST;
            foreach (UdtMstTeiKakeritsuNew item in temp_teiKakeritsu_Mst)
            {
                // Per record, columns 0 to 3 hold code, name, cost total number and group, 5 to 9
                // the four rates and display order, 10 and 12 to 17 the remaining fields, 18
                // MAKER_NM, and 19 to 68 the ten makers.
                col = 0;

                // 提出掛率コード
                excelCreator.Pos(col, row).Value = item.TEI_KAKERITSU_CD;
                col++;
                // 提出掛率名称
                excelCreator.Pos(col, row).Value = item.TEI_KAKERITSU_NM;
                col++;
                // 原価集計No
                excelCreator.Pos(col, row).Value = item.GENKASHUKEI_NO;
                col++;
                // グループNo
                excelCreator.Pos(col, row).Value = item.GROUP_NO;
                // Column 4 is skipped, so the standard rate lands in column 5.
                col += 2;
                // 標準
                excelCreator.Pos(col, row).Value = item.HYOJUN_RT;
                col++;
                // L物件
                excelCreator.Pos(col, row).Value = item.LBUKKEN_RT;
                col++;
                // M物件
                excelCreator.Pos(col, row).Value = item.MBUKKEN_RT;
                col++;
                // S物件
                excelCreator.Pos(col, row).Value = item.SBUKKEN_RT;
                col++;
                // 表示順
                excelCreator.Pos(col, row).Value = item.DISP_NO;
                col++;

                // 分析表No
                excelCreator.Pos(col, row).Value = item.BUNSEKIHYO_NO;
                // Column 11 is skipped, so BUNSEKISHUKEI_NO goes to column 12.
                col += 2;
                // 分析集計No
                excelCreator.Pos(col, row).Value = item.BUNSEKISHUKEI_NO;
                col++;
                // 部課背景色区分
                excelCreator.Pos(col, row).Value = item.BUGAKARI_BACKCOLOR_KBN;
                col++;
                // 提課背景色区分
                excelCreator.Pos(col, row).Value = item.TEIKA_BACKCOLOR_KBN;
                col++;
                //  その他
                excelCreator.Pos(col, row).Value = convObjToBool(item.SONOTA_FLG);
                col++;
                // 端数丸め区分
                excelCreator.Pos(col, row).Value = item.TANKAMARUME_KBN;
                col++;

                // 諸経費種別区分
                excelCreator.Pos(col, row).Value = item.SHOKEIHI_SHUBETSU_KBN;
                col++;
            
                // メーカー正式名称
                excelCreator.Pos(col, row).Value = item.MAKER_NM;
                // MAKER_NM is always written at column 18, so for any non-empty list cntt ends as
                // 18, and that column is hidden after the loop by setting its width to 0 through
                // row 1.
                cntt = col;
                // Each of the ten makers takes five columns: short name, then the standard, L, M
                // and S rates. Maker n starts at column 19 + 5 × (n − 1), so M1 covers 19 to 23
                // and M10 covers 64 to 68.
                col++;

                #region メーカー以下
                // M1 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_1_NM;
                col++;
                // M1 標準
                excelCreator.Pos(col, row).Value = item.MAKER_1_HYOJUN_RT;
                col++;
                // M1 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_1_LBUKKEN_RT;
                col++;
                // M1 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_1_MBUKKEN_RT;
                col++;
                // M1 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_1_SBUKKEN_RT;
                col++;
                // M2 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_2_NM;
                col++;
                // M2 標準
                excelCreator.Pos(col, row).Value = item.MAKER_2_HYOJUN_RT;
                col++;
                // M2 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_2_LBUKKEN_RT;
                col++;
                // M2 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_2_MBUKKEN_RT;
                col++;
                // M2 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_2_SBUKKEN_RT;
                col++;
                // M3 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_3_NM;
                col++;
                // M3 標準
                excelCreator.Pos(col, row).Value = item.MAKER_3_HYOJUN_RT;
                col++;
                // M3 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_3_LBUKKEN_RT;
                col++;
                // M3 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_3_MBUKKEN_RT;
                col++;
                // M3 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_3_SBUKKEN_RT;
                col++;
                // M4 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_4_NM;
                col++;
                // M4 標準
                excelCreator.Pos(col, row).Value = item.MAKER_4_HYOJUN_RT;
                col++;
                // M4 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_4_LBUKKEN_RT;
                col++;
                // M4 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_4_MBUKKEN_RT;
                col++;
                // M4 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_4_SBUKKEN_RT;
                col++;
                // M5 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_5_NM;
                col++;
                // M5 標準
                excelCreator.Pos(col, row).Value = item.MAKER_5_HYOJUN_RT;
                col++;
                // M5 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_5_LBUKKEN_RT;
                col++;
                // M5 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_5_MBUKKEN_RT;
                col++;
                // M5 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_5_SBUKKEN_RT;
                col++;
                // M6 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_6_NM;
                col++;
                // M6 標準
                excelCreator.Pos(col, row).Value = item.MAKER_6_HYOJUN_RT;
                col++;
                // M6 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_6_LBUKKEN_RT;
                col++;
                // M6 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_6_MBUKKEN_RT;
                col++;
                // M6 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_6_SBUKKEN_RT;
                col++;
                // M7 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_7_NM;
                col++;
                // M7 標準
                excelCreator.Pos(col, row).Value = item.MAKER_7_HYOJUN_RT;
                col++;
                // M7 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_7_LBUKKEN_RT;
                col++;
                // M7 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_7_MBUKKEN_RT;
                col++;
                // M7 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_7_SBUKKEN_RT;
                col++;
                // M8 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_8_NM;
                col++;
                // M8 標準
                excelCreator.Pos(col, row).Value = item.MAKER_8_HYOJUN_RT;
                col++;
                // M8 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_8_LBUKKEN_RT;
                col++;
                // M8 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_8_MBUKKEN_RT;
                col++;
                // M8 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_8_SBUKKEN_RT;
                col++;
                // M9 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_9_NM;
                col++;
                // M9 標準
                excelCreator.Pos(col, row).Value = item.MAKER_9_HYOJUN_RT;
                col++;
                // M9 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_9_LBUKKEN_RT;
                col++;
                // M9 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_9_MBUKKEN_RT;
                col++;
                // M9 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_9_SBUKKEN_RT;
                col++;
                // M10 メーカー略称
                excelCreator.Pos(col, row).Value = item.MAKER_10_NM;
                col++;
                // M10 標準
                excelCreator.Pos(col, row).Value = item.MAKER_10_HYOJUN_RT;
                col++;
                // M10 L物件
                excelCreator.Pos(col, row).Value = item.MAKER_10_LBUKKEN_RT;
                col++;
                // M10 M物件
                excelCreator.Pos(col, row).Value = item.MAKER_10_MBUKKEN_RT;
                col++;
                // M10 S物件
                excelCreator.Pos(col, row).Value = item.MAKER_10_SBUKKEN_RT;
                col++;
                #endregion
                // One sheet row per record, matching the rows pasted before the loop.
                row++;
            }

            // メーカー正式名称の列を非表示にする
            excelCreator.Pos(cntt, 1).ColWidth = 0;
            // true is returned for any non-null list, empty included.
            return true;
        }

     

        /// <summary>
        /// [B010_foot グループ名他]出力
        /// </summary>
        private bool outputGroupMeiTa_MstData()
        {
            //データ1番最初に書き込み
            int row1 = 7;
            // All four sections start at row 7. row1 is the paste cursor, reset to 7 before each
            // section, while row2 to row5 are the write cursors of the four sections, so each list
            // grows downward from row 7 on its own and the lists may end at different rows.
            int row2 = 7;
            int row3 = 7;
            int row4 = 7;
            int row5 = 7;

            // Each section uses a pair of columns (1 and 2, 4 and 5, 7 and 8, and the pair
            // starting at SHEET_INDEX_ISHIKI_SHUYAKU_MST), with HANYO_MEISHO_KBN in the first
            // column and HANYO_NM in the second.
            int col1 = 1;
            int col2 = 4;
            int col3 = 7;
            int col4 = SHEET_INDEX_ISHIKI_SHUYAKU_MST;
            // Switches the shared creator to the sheet named by SHEET_GRP_MEI.
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_GRP_MEI);
            // A null list skips all four sections and reports false.
            if (groupName_Mst == null)
            {
                return false;
            }
            //データ複数でソート
            IEnumerable<UdtHanyoNameRet> temp_groupName_Mst_FO = groupName_Mst.Where(x => x.CATEGORY_NO == HANYO_PRM_CATEGORY_8600).OrderBy(x => x.HANYO_MEISHO_KBN);
            // Records are split by CATEGORY_NO into four lists, each ordered by HANYO_MEISHO_KBN;
            // a record whose category matches none of the four constants is not written anywhere.
            IEnumerable<UdtHanyoNameRet> temp_groupName_Mst_CH = groupName_Mst.Where(x => x.CATEGORY_NO == HANYO_PRM_CATEGORY_8610).OrderBy(x => x.HANYO_MEISHO_KBN);
            IEnumerable<UdtHanyoNameRet> temp_groupName_Mst_CO = groupName_Mst.Where(x => x.CATEGORY_NO == HANYO_PRM_CATEGORY_8620).OrderBy(x => x.HANYO_MEISHO_KBN);
            IEnumerable<UdtHanyoNameRet> temp_groupName_Mst_SP = groupName_Mst.Where(x => x.CATEGORY_NO == HANYO_PRM_CATEGORY_8630).OrderBy(x => x.HANYO_MEISHO_KBN);

            //▼自社設計費
            //データ1行コピー
            excelCreator.Pos(col1, row1).Copy();
            // Only the template cell in the first column of the pair is copied, and it is pasted
            // into both columns of each target row. For 3 records, rows 7, 8 and 9 get it,
            // starting with the template's own cell; an empty category pastes nothing.
            for (int i = 1; i < temp_groupName_Mst_FO.Count() + 1; i++)
            {
                excelCreator.Pos(col1, row1).Paste();
                excelCreator.Pos(col1 + 1, row1).Paste();
                row1++;
            }

            // Writing starts again at row 7 through row2, so the values land on the rows just
            // pasted.
            foreach (UdtHanyoNameRet item in temp_groupName_Mst_FO)
            {
                // col1 is reset for every record because the two writes below move it two columns
                // to the right.
                col1 = 1;
                // 設計名称
                excelCreator.Pos(col1, row2).Value = item.HANYO_MEISHO_KBN;
                col1++;
                excelCreator.Pos(col1, row2).Value = item.HANYO_NM;
                col1++;
                row2++;
            }
            //▲自社設計費


            //▼調達種別
            //データ1行コピー
            row1 = 7;
            // Same copy and paste for the pair at columns 4 and 5; row1 was reset to 7, so this
            // section starts level with the first one.
            excelCreator.Pos(col2, row1).Copy();
            for (int i = 1; i < temp_groupName_Mst_CH.Count() + 1; i++)
            {
                excelCreator.Pos(col2, row1).Paste();
                excelCreator.Pos(col2 + 1, row1).Paste();
                row1++;
            }

            // row3 is the write cursor for this section, and col2 is reset to 4 for each record.
            foreach (UdtHanyoNameRet item in temp_groupName_Mst_CH)
            {
                col2 = 4;
                // 調達名称
                excelCreator.Pos(col2, row3).Value = item.HANYO_MEISHO_KBN;
                col2++;
                excelCreator.Pos(col2, row3).Value = item.HANYO_NM;
                col2++;
                row3++;
            }
            //▲調達種別


            //▼購入資材費
            //データ1行コピー
            row1 = 7;
            // Third section, in columns 7 and 8, again pasted from row 7 downward.
            excelCreator.Pos(col3, row1).Copy();
            for (int i = 1; i < temp_groupName_Mst_CO.Count() + 1; i++)
            {
                excelCreator.Pos(col3, row1).Paste();
                excelCreator.Pos(col3 + 1, row1).Paste();
                row1++;
            }

            foreach (UdtHanyoNameRet item in temp_groupName_Mst_CO)
            {
                col3 = 7;
                // 購入資材名称
                excelCreator.Pos(col3, row4).Value = item.HANYO_MEISHO_KBN;
                col3++;
                excelCreator.Pos(col3, row4).Value = item.HANYO_NM;
                col3++;
                row4++;
            }
            //▲購入資材費


            //▼社内振り替え
            //データ1行コピー
            row1 = 7;
            // Fourth section, in the column at SHEET_INDEX_ISHIKI_SHUYAKU_MST and the one to its
            // right, pasted from row 7 for as many rows as the category has records.
            excelCreator.Pos(col4, row1).Copy();
            for (int i = 1; i < temp_groupName_Mst_SP.Count() + 1; i++)
            {
                excelCreator.Pos(col4, row1).Paste();
                excelCreator.Pos(col4 + 1, row1).Paste();
                row1++;
            }

            foreach (UdtHanyoNameRet item in temp_groupName_Mst_SP)
            {
                // col4 goes back to the section's first column for each record, and row5 moves
                // down one row per record.
                col4 = SHEET_INDEX_ISHIKI_SHUYAKU_MST;
                // 資材名称
                excelCreator.Pos(col4, row5).Value = item.HANYO_MEISHO_KBN;
                col4++;
                excelCreator.Pos(col4, row5).Value = item.HANYO_NM;
                col4++;
                row5++;
            }
            //▲社内振り替え
            return true;
        }
        #endregion
    }
}
