/*
 * Fills three worksheets of one workbook, one for each cached master list (names, details and
 * summaries), through the shared excelCreator. Each export method picks a fixed sheet index and
 * sheet name and writes a header row of display labels at row 0. It then sorts its list and writes
 * one row per record from row 1 onward, putting the row index in column 0 as a running number. The
 * header block and the data loop stay aligned only because both advance colPos in the same field
 * order, so adding or moving a field means editing both blocks the same way. Each list property
 * must be filled before its method runs, and an empty list yields a sheet with only the header
 * row.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材マスタメンテ画面のビヘイドビハインド
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance:K000_BaseMasterMaintenance
    {
        /// <summary>
        /// 部材名称全件データ格納変数
        /// </summary>
        private IEnumerable<UdtMstBuzaiMeisho> allBuzaiMeishoList { get; set; }

        /// <summary>
        /// 部材明細全件データ格納変数
        /// </summary>
        private IEnumerable<UdtMstBuzaiDetail> allBuzaiDetailList { get; set; }

        /// <summary>
        /// 部材摘要全件データ格納変数
        /// </summary>
        private IEnumerable<UdtMstBuzaiTekiyo> allBuzaiTekiyoList { get; set; }

        /// <summary>
        /// Excel出力：部材名称マスター
        /// </summary>
        private void exportBuzaiMeisho()
        {
            // Every export method sets its own SheetNo (0, 1 or 2) and SheetName before writing
            // any cell, so none of them relies on the sheet left selected by another, and they can
            // run in any order.
            excelCreator.SheetNo = 0;
            excelCreator.SheetName = MstFiles.SHEET_MST_BUZAI_MEISHO;

            //列位置取得
            int rowPos = 0;
            // Pos is called with the column first and the row second, and both start at 0, so the
            // header begins in the top-left cell. The names header writes 18 labels into columns 0
            // to 17, in the same order the data loop below writes the fields.
            int colPos = 0;

            #region ヘッダー
            //ヘッダー情報設定
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_NO;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISHO_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MOTO_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_TEI_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MOTO_LANG2_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_TEI_LANG2_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_BUNYA_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_DAIBUNRUI_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CHUBUNRUI_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHOBUNRUI_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SAIBUNRUI_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SORTTYPE_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_DT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_PG;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_DT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_PG;
            colPos += 1;
            // Moving to row 1 after the header puts the first data record on row 1, so its running
            // number is 1. The records are then sorted by MEISHO_CD alone, and because LINQ
            // OrderBy is stable, records sharing a code keep their list order. If the list is
            // null, OrderBy throws after this header row has already been written.
            rowPos += 1;
            #endregion

            //データを部材名称CD順にソート
            var data = allBuzaiMeishoList.OrderBy(item => item.MEISHO_CD);
            //データ設定
            foreach (UdtMstBuzaiMeisho item in data)
            {
                // colPos goes back to 0 for every record while rowPos keeps counting, so each
                // record fills exactly one row starting at column 0.
                colPos = 0;
                // The running number is the row index itself and is written through Value rather
                // than Str. Because the header takes row 0, the third sorted record sits on row 3
                // and shows 3.
                excelCreator.Pos(colPos, rowPos).Value = rowPos;//行NO
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MEISHO_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MOTO_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.TEI_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MOTO_LANG2_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.TEI_LANG2_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.BUNYA_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.DAIBUNRUI_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.CHUBUNRUI_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHOBUNRUI_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SAIBUNRUI_CD;
                colPos += 1;
                // SORTTYPE_KBN goes through convertToString, unlike the string fields around it,
                // to become the cell text.
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.SORTTYPE_KBN);
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_LOGIN_ID;
                colPos += 1;
                // The create and update dates are written as text from ToString, so these audit
                // cells hold a string and not a date value.
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_DT.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_PG;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_LOGIN_ID;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_DT.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_PG;
                colPos += 1;
                // rowPos advances once per record, so after n records it equals n + 1, the next
                // free row.
                rowPos += 1;
            }
        }
        /// <summary>
        /// Excel出力：部材明細マスター
        /// </summary>
        private void exportBuzaiDetail()
        {
            // The detail records go to sheet index 1 under their own sheet name.
            excelCreator.SheetNo = 1;
            excelCreator.SheetName = MstFiles.SHEET_MST_BUZAI_DETAIL;

            //列位置取得
            int rowPos = 0;
            // This header carries 46 labels in columns 0 to 45, and the loop below writes 46 cells
            // per record in the same order. Inserting a label here without a matching field there
            // shifts every later column out of line with its heading.
            int colPos = 0;

            #region ヘッダー
            //ヘッダー情報設定
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_NO;
            colPos += 1;
            // Column 1 is headed with the TXT_MOTO_NM label, and the data loop fills this column
            // with each record's MEISHO_NM.
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MOTO_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISHO_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_TEKIYO_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_TANI_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SOZAI_KIKI_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MOTO_MEISAI_KIN_UCHI_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_TEI_MEISAI_KIN_UCHI_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISHO_BUNRUI_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CHOTATSU_BUNRUI_CD;
            colPos += 1;
            // This one label comes from CaptionChangeUtility.CaptionChange, with the
            // TXT_TEI_KAKERITSU_CD text as its third argument, instead of coming straight from
            // MstDisplay. The first two arguments are passed as they stand.
            excelCreator.Pos(colPos, rowPos).Str = CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD);
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_1_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_2_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_3_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_4_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_5_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_6_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_7_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_8_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_9_CODE_TXT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUKEI_10_CODE_TXT;
            colPos += 1;
            // From here the header moves on to the kubun, numeric, comment and flag labels. Their
            // data cells mix ToString and convertToString conversions, so check the loop when
            // reordering them.
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISAI_SHUBETSU_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_KEI_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_KEISAN_BUNKI_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_HASU_CHOSEI_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_JURYO;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_KOKEI;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SHUCHO;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_HOKYU_RT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISAI_COMMENT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISAI_COMMENT_COLOR;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISAI_COMMENT_2;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISAI_COMMENT_COLOR_2;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_KUMIAWASE_BUZAI_FLG;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_KIN_HASU_CHOSEI_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_SURYO_KETA_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_FUKUGO_TAISHOGAI_FLG;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_KAI_SHUBETSU_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_INJI_ISHIKI_SHIKIBETSU_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UWAGAKI_KBN;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_DT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_PG;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_DT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_PG;
            colPos += 1;
            // After the header, details are ordered by MEISHO_CD and then by TEKIYO_CD, which
            // keeps all rows of one name code together. For example, keys (B,x), (A,y), (A,x) come
            // out as (A,x), (A,y), (B,x). Records equal on both keys keep their list order.
            rowPos += 1;
            #endregion

            //データを部材摘要名称CD順にソート
            var data = 
                allBuzaiDetailList.OrderBy(item => item.MEISHO_CD)
                                  .ThenBy(item => item.TEKIYO_CD);
            //データ設定
            foreach (UdtMstBuzaiDetail item in data)
            {
                // As on the names sheet, each record starts again at column 0 and fills cells 0 to
                // 45 of its row in header order.
                colPos = 0;
                // The row index doubles as the running number here too, written through Value, so
                // the numbering follows the sorted order and not the list order.
                excelCreator.Pos(colPos, rowPos).Value = rowPos;//行NO
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MEISHO_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MEISHO_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.TEKIYO_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.TANI_CD;
                colPos += 1;
                // Fields such as SOZAI_KIKI_KBN and the two KIN_UCHI kubun values are turned into
                // text with ToString. Keep the same conversion when moving one of these cells.
                excelCreator.Pos(colPos, rowPos).Str = item.SOZAI_KIKI_KBN.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MOTO_MEISAI_KIN_UCHI_KBN.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.TEI_MEISAI_KIN_UCHI_KBN.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MEISHO_BUNRUI_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.CHOTATSU_BUNRUI_CD;
                colPos += 1;
                // TEI_KAKERITSU_CD fills column 10, under the label produced by CaptionChange in
                // the header.
                excelCreator.Pos(colPos, rowPos).Str = item.TEI_KAKERITSU_CD;
                colPos += 1;
                // The ten SHUKEI code texts occupy columns 11 to 20, one for each header label, in
                // ascending number.
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_1_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_2_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_3_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_4_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_5_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_6_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_7_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_8_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_9_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SHUKEI_10_CODE_TXT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MEISAI_SHUBETSU_KBN.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.KEI_KBN.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.KEISAN_BUNKI_KBN.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.HASU_CHOSEI_CD;
                colPos += 1;
                // JURYO, KOKEI, SHUCHO and HOKYU_RT go through convertToString instead of
                // ToString. The same applies further down to the two comment colours and to
                // INJI_ISHIKI_SHIKIBETSU_KBN and UWAGAKI_KBN.
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.JURYO);
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.KOKEI);
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.SHUCHO);
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.HOKYU_RT);
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MEISAI_COMMENT;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.MEISAI_COMMENT_COLOR);
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MEISAI_COMMENT_2;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.MEISAI_COMMENT_COLOR_2);
                colPos += 1;
                // The flag and remaining kubun fields from KUMIAWASE_BUZAI_FLG to KAI_SHUBETSU_KBN
                // are written with ToString. KIN_HASU_CHOSEI_CD, between them, is already a string
                // and is written as is.
                excelCreator.Pos(colPos, rowPos).Str = item.KUMIAWASE_BUZAI_FLG.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.KIN_HASU_CHOSEI_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.SURYO_KETA_KBN.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.FUKUGO_TAISHOGAI_FLG.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.KAI_SHUBETSU_KBN.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.INJI_ISHIKI_SHIKIBETSU_KBN);
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = convertToString(item.UWAGAKI_KBN);
                colPos += 1;
                // The six audit columns close every row at columns 40 to 45, mirroring the last
                // six header labels.
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_LOGIN_ID;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_DT.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_PG;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_LOGIN_ID;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_DT.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_PG;
                colPos += 1;
                // After the last detail record, rowPos again points to the first empty row below
                // the data.
                rowPos += 1;
            }
        }

        /// <summary>
        /// Excel出力：部材摘要マスター
        /// </summary>
        private void exportBuzaiTekiyo()
        {
            // Summary records go to sheet index 2. The three methods together fill sheets 0, 1 and
            // 2.
            excelCreator.SheetNo = 2;
            excelCreator.SheetName = MstFiles.SHEET_MST_BUZAI_TEKIYO;

            //列位置取得
            int rowPos = 0;
            // This header has 15 labels in columns 0 to 14: the running number, name, the two
            // codes, the display number, four summary names and six audit fields.
            int colPos = 0;

            #region ヘッダー
            //ヘッダー情報設定
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_NO;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MOTO_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MEISHO_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_TEKIYO_CD;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_DISP_NO;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MOTO_TEKIYO_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_TEI_TEKIYO_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_MOTO_TEKIYO_LANG2_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_TEI_TEKIYO_LANG2_NM;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_DT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_CREATE_PG;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_DT;
            colPos += 1;
            excelCreator.Pos(colPos, rowPos).Str = MstDisplay.TXT_UPDATE_PG;
            colPos += 1;
            // After the header, summaries are sorted by MEISHO_CD, then TEKIYO_CD, then DISP_NO.
            // Within one name and summary code pair, the rows therefore follow their display
            // number.
            rowPos += 1;
            #endregion

            //データを部材摘要名称CD順にソート
            var data =
                allBuzaiTekiyoList.OrderBy(item => item.MEISHO_CD)
                                  .ThenBy(item => item.TEKIYO_CD)
                                  .ThenBy(item => item.DISP_NO);
            //データ設定
            foreach (UdtMstBuzaiTekiyo item in data)
            {
                // Each summary record restarts at column 0 and fills 15 cells of its own row.
                colPos = 0;
                // The running number is the row index, so the first sorted summary shows 1 and the
                // last shows the record count.
                excelCreator.Pos(colPos, rowPos).Value = rowPos;//行NO
                colPos += 1;
                // As on the detail sheet, the column headed TXT_MOTO_NM holds the record's
                // MEISHO_NM.
                excelCreator.Pos(colPos, rowPos).Str = item.MEISHO_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MEISHO_CD;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.TEKIYO_CD;
                colPos += 1;
                // DISP_NO, the third sort key above, is written in column 4 as text produced by
                // ToString.
                excelCreator.Pos(colPos, rowPos).Str = item.DISP_NO.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MOTO_TEKIYO_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.TEI_TEKIYO_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.MOTO_TEKIYO_LANG2_NM;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.TEI_TEKIYO_LANG2_NM;
                colPos += 1;
                // The audit fields fill columns 9 to 14, with the dates written as ToString text
                // as on the other sheets.
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_LOGIN_ID;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_DT.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.CREATE_PG;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_LOGIN_ID;
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_DT.ToString();
                colPos += 1;
                excelCreator.Pos(colPos, rowPos).Str = item.UPDATE_PG;
                colPos += 1;
                // rowPos ends one row past the last summary, so an empty list leaves it at 1 with
                // only the header written.
                rowPos += 1;
            }
        }
    }
}
