/*
 * Builds an Excel workbook for the given bukenNo: it fetches rows from a web service, fills a copy
 * of a template and writes the result to the given path. SynomexExcelcreate drives the export,
 * splitting the fetched rows into one sequence per tree level and one for the flat detail sheet.
 * For each level that has rows, Outout_Excel fills that level's code sheet (0 to 6) and hides the
 * columns of deeper levels. The main loop then fills sheet 7, using Searchoyakaisou to walk up
 * parent links and Addcolumn to spread multi-line text over extra rows. The XlsxCreator instance
 * is the only shared state, and each writer sets SheetNo before it writes cells.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;

using JalvoRia.ExcelCreator.Xlsx;

using BRATEFEN.Utility;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Has no fields; each call works on its own XlsxCreator and its own temporary copy of the
    /// template, so separate calls share nothing through this class.
    /// </summary>
    class H120_SynomexExcelOut
    {
        #region 表形式
        // 表　列
        private enum UCHINOMEISAI_COL
        {
            /// <summary>
            /// Column indexes of the detail sheet (sheet 7), from SEQ at 0 to 備考4 at 44. Cells are
            /// addressed by casting these values, so inserting or reordering members moves every
            /// column written below. Data starts at row 1, and row 0 is used only to address whole
            /// columns for width changes.
            /// </summary>
            SEQ = 0,
            種目ｺｰﾄﾞ,
            第１階層名称,
            科目ｺｰﾄﾞ,
            第２階層名称,
            集計ｺｰﾄﾞ,
            第３階層名称,
            第４階層ｺｰﾄﾞ,
            第４階層名称,
            第５階層ｺｰﾄﾞ,
            第５階層名称,
            第６階層ｺｰﾄﾞ,
            第６階層名称,
            第７階層ｺｰﾄﾞ,
            第７階層名称,
            /// <summary>
            /// 内外ｺｰﾄﾞ (15) is the exclusive end of every column range hidden when a level is
            /// absent, so each hidden block stops after 第７階層名称 (14).
            /// </summary>
            内外ｺｰﾄﾞ,
            内外名称,
            部位ｺｰﾄﾞ,
            材料ｺｰﾄﾞ,
            摘要ｺｰﾄﾞ,
            AS科目ｺｰﾄﾞ,
            AS品名ｺｰﾄﾞ,
            部位,
            名称,
            摘要,
            /// <summary>
            /// From 数量1 (25) the sheet has four groups of quantity, unit, unit price and amount,
            /// covering 25 to 40, followed by the four remark columns 41 to 44.
            /// </summary>
            数量1,
            単位1,
            単価1,
            金額1,
            数量2,
            単位2,
            単価2,
            金額2,
            数量3,
            単位3,
            単価3,
            金額3,
            数量4,
            単位4,
            単価4,
            金額4,
            備考1,
            備考2,
            備考3,
            備考4
        }

        // コード表　列
        private enum UCHINOUCHIWAKEL_COL
        {
            /// <summary>
            /// Column indexes of the code sheets 0 to 6: 32 columns from 種目ｺｰﾄﾞ (0) to 備考4 (31).
            /// Unlike the detail sheet, each code comes before its name here, and the value groups
            /// have no unit-price column.
            /// </summary>
            種目ｺｰﾄﾞ = 0,
            種目,
            科目ｺｰﾄﾞ,
            科目,
            集計ｺｰﾄﾞ,
            集計,
            ｺｰﾄﾞ4,
            名称4,
            ｺｰﾄﾞ5,
            名称5,
            ｺｰﾄﾞ6,
            名称6,
            ｺｰﾄﾞ7,
            名称7,
            ｺｰﾄﾞ8,
            名称8,
            /// <summary>
            /// 数量1 (16) is the exclusive end of every range that Outout_Excel hides, so hiding
            /// never reaches the value or remark columns.
            /// </summary>
            数量1,
            単位1,
            金額1,
            数量2,
            単位2,
            金額2,
            数量3,
            単位3,
            金額3,
            数量4,
            単位4,
            金額4,
            備考1,
            備考2,
            備考3,
            備考4
        }
        #endregion

        /// <summary>
        /// Fetches the rows for bukenNo, fills the template copy and saves it to path, returning
        /// true on success. It returns false with no dialog when the service status parses to
        /// EXCEPTION. It returns false after an error dialog when anything throws, including a
        /// status text that Enum.Parse cannot map.
        /// </summary>
        public async Task<bool> SynomexExcelcreate(string path, int? bukenNo, object win)
        {
            try
            {
                EsHttpClient client = EsHttpClient.Instance;

                // The whole export is driven by this single response: its status decides whether
                // to continue, and its body supplies every row written below.
                HttpResponseMessage httpResponseMessage = await client.SendRequestAsync(null, "H040_ExcelFileTeikyo.svc/OutSynomexExcel", bukenNo);

                string status = ServiceUtility.GetStatus(httpResponseMessage);

                #region メッセージ表示
                // Enum.Parse throws for a status text that names no member, and that exception
                // lands in the catch block. Only EXCEPTION stops here; every other member falls
                // through to reading the body.
                switch (
                    (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C120_GET_BUKEN_SETEI)
                    Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C120_GET_BUKEN_SETEI), status))
                {
                    // 例外の場合
                    case K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C120_GET_BUKEN_SETEI.EXCEPTION:
                        return false;

                    default:
                        //処理なし
                        break;
                }
                #endregion メッセージ表示

                // uchiwakeall is the complete row set. The queries below are deferred LINQ over
                // it, so each is evaluated again every time it is enumerated: once by level() and
                // again by Outout_Excel or the detail loop.
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakeall = ServiceUtility.GetResponseObject<IEnumerable<UdtReadMeisaiSynomexExcel>>(httpResponseMessage);
                // Detail-sheet rows are every row with IS_MEISAI_FLG true, plus the non-detail
                // rows whose MEISAI_KIN_UCHI_KBN_0 is 0, 2, 5 or 6. Rows with a MEISAI_NO come
                // first, because OrderByDescending on a bool sorts true before false. Ties are
                // then ordered by tree path and display number.
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaisou = uchiwakeall.Where(x => x.IS_MEISAI_FLG == true || (x.IS_MEISAI_FLG == false && (x.MEISAI_KIN_UCHI_KBN_0 == 0 || x.MEISAI_KIN_UCHI_KBN_0 == 2 || x.MEISAI_KIN_UCHI_KBN_0 == 5 || x.MEISAI_KIN_UCHI_KBN_0 == 6))).Select(x => x).OrderByDescending(x => (x.MEISAI_NO != null)).ThenBy(x => x.TREE_DISP_NO_PATH).ThenBy(x => x.DISP_NO);
                // Level-1 sheet rows are non-detail rows at TREE_LEVEL 1, in tree-path order. The
                // KBN filter used for deeper levels is not applied here.
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaihso1 = uchiwakeall.Where(x => x.IS_MEISAI_FLG == false && x.TREE_LEVEL == 1).Select(x => x).OrderBy(x => x.TREE_DISP_NO_PATH);
                // Level-2 sheet rows are the non-detail rows at level 2, plus shallower non-detail
                // rows whose MEISAI_KIN_UCHI_KBN_0 is 0, 2, 5 or 6. Level-2 rows are listed first,
                // then the extra rows, each part in tree-path order. Levels 3 to 7 below follow
                // the same pattern with N in place of 2. For example, a level-1 row with KBN 5 is
                // appended to the sequences for sheets 1 to 6.
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaihso2 = uchiwakeall.Where(x => (x.IS_MEISAI_FLG == false && x.TREE_LEVEL == 2) || (x.IS_MEISAI_FLG == false && x.TREE_LEVEL < 2 && (x.MEISAI_KIN_UCHI_KBN_0 == 0 || x.MEISAI_KIN_UCHI_KBN_0 == 2 || x.MEISAI_KIN_UCHI_KBN_0 == 5 || x.MEISAI_KIN_UCHI_KBN_0 == 6))).Select(x => x).OrderByDescending(x => x.TREE_LEVEL == 2).ThenBy(x => x.TREE_DISP_NO_PATH);
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaihso3 = uchiwakeall.Where(x => (x.IS_MEISAI_FLG == false && x.TREE_LEVEL == 3) || (x.IS_MEISAI_FLG == false && x.TREE_LEVEL < 3 && (x.MEISAI_KIN_UCHI_KBN_0 == 0 || x.MEISAI_KIN_UCHI_KBN_0 == 2 || x.MEISAI_KIN_UCHI_KBN_0 == 5 || x.MEISAI_KIN_UCHI_KBN_0 == 6))).Select(x => x).OrderByDescending(x => x.TREE_LEVEL == 3).ThenBy(x => x.TREE_DISP_NO_PATH);
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaihso4 = uchiwakeall.Where(x => (x.IS_MEISAI_FLG == false && x.TREE_LEVEL == 4) || (x.IS_MEISAI_FLG == false && x.TREE_LEVEL < 4 && (x.MEISAI_KIN_UCHI_KBN_0 == 0 || x.MEISAI_KIN_UCHI_KBN_0 == 2 || x.MEISAI_KIN_UCHI_KBN_0 == 5 || x.MEISAI_KIN_UCHI_KBN_0 == 6))).Select(x => x).OrderByDescending(x => x.TREE_LEVEL == 4).ThenBy(x => x.TREE_DISP_NO_PATH);
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaihso5 = uchiwakeall.Where(x => (x.IS_MEISAI_FLG == false && x.TREE_LEVEL == 5) || (x.IS_MEISAI_FLG == false && x.TREE_LEVEL < 5 && (x.MEISAI_KIN_UCHI_KBN_0 == 0 || x.MEISAI_KIN_UCHI_KBN_0 == 2 || x.MEISAI_KIN_UCHI_KBN_0 == 5 || x.MEISAI_KIN_UCHI_KBN_0 == 6))).Select(x => x).OrderByDescending(x => x.TREE_LEVEL == 5).ThenBy(x => x.TREE_DISP_NO_PATH);
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaihso6 = uchiwakeall.Where(x => (x.IS_MEISAI_FLG == false && x.TREE_LEVEL == 6) || (x.IS_MEISAI_FLG == false && x.TREE_LEVEL < 6 && (x.MEISAI_KIN_UCHI_KBN_0 == 0 || x.MEISAI_KIN_UCHI_KBN_0 == 2 || x.MEISAI_KIN_UCHI_KBN_0 == 5 || x.MEISAI_KIN_UCHI_KBN_0 == 6))).Select(x => x).OrderByDescending(x => x.TREE_LEVEL == 6).ThenBy(x => x.TREE_DISP_NO_PATH);
                IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaihso7 = uchiwakeall.Where(x => (x.IS_MEISAI_FLG == false && x.TREE_LEVEL == 7) || (x.IS_MEISAI_FLG == false && x.TREE_LEVEL < 7 && (x.MEISAI_KIN_UCHI_KBN_0 == 0 || x.MEISAI_KIN_UCHI_KBN_0 == 2 || x.MEISAI_KIN_UCHI_KBN_0 == 5 || x.MEISAI_KIN_UCHI_KBN_0 == 6))).Select(x => x).OrderByDescending(x => x.TREE_LEVEL == 7).ThenBy(x => x.TREE_DISP_NO_PATH);
                #region Excel出力

                // One workbook object serves all eight sheets. SheetNo selects the sheet that Pos
                // writes to, which is why every block below sets it before writing.
                XlsxCreator ukexcel = new XlsxCreator();

                // The template is copied into a newly created temporary directory and edited
                // there, so the file under the application folder is only read.
                DirectoryInfo ukexceltmp = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
                // The template path is the entry assembly's folder joined with the TEMPLATE_PATH
                // setting and a fixed file name. If the file is missing, CopyTo throws and the
                // export ends in the catch block.
                FileInfo ukexcelsor = new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH, "(pritavex）EXCELファイル出力.xlsx"));
                FileInfo ukexcelfile = new FileInfo(Path.Combine(ukexceltmp.FullName, "(pritavex）EXCELファイル出力.xlsx"));

                // CopyTo is called without overwrite, so it throws if that file name already
                // exists in the temporary directory.
                ukexcelsor.CopyTo(ukexcelfile.FullName);

                // The book is opened from the temporary copy, and all cell writes go to it until
                // CloseBook near the end.
                ukexcel.OpenBook(ukexcelfile.FullName, string.Empty);

                // level() only checks that at least one row sits exactly at level 1. The extra
                // shallower rows that the deeper queries append never count toward this test.
                if (level(uchiwakekaihso1, 1))
                    Outout_Excel(ukexcel, uchiwakekaihso1, uchiwakeall, 0);
                else
                {

                    #region 表示列なしの場合
                    // When no row sits exactly at this level, the matching hierarchy columns on
                    // the detail sheet (7) get zero width: here columns 3 to 14, 科目ｺｰﾄﾞ through
                    // 第７階層名称. DeleteSheet is then called with this level's sheet index as its
                    // first argument.
                    ukexcel.SheetNo = 7;
                    for (int i = (int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ; i < (int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ; i++)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                    }

                    // The two DeleteSheet arguments add up to 7 at every level: 0 and 7 here, 1
                    // and 6 for level 2, and so on down to 6 and 1 for level 7.
                    ukexcel.DeleteSheet(0, 7);
                    #endregion
                }

                // Levels 2 to 7 repeat the level-1 test, each writing to sheet N-1 when it has
                // rows. The checks run in order, so a deeper level is still tested after a
                // shallower one took the deletion branch.
                if (level(uchiwakekaihso2, 2))
                    Outout_Excel(ukexcel, uchiwakekaihso2, uchiwakeall, 1);
                else
                {

                    #region 表示列なしの場合
                    ukexcel.SheetNo = 7;
                    // An absent level 2 hides the same columns, 3 to 14, as an absent level 1.
                    for (int i = (int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ; i < (int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ; i++)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                    }

                    ukexcel.DeleteSheet(1, 6);
                    #endregion
                }
                if (level(uchiwakekaihso3, 3))
                    Outout_Excel(ukexcel, uchiwakekaihso3, uchiwakeall, 2);
                else
                {

                    #region 表示列なしの場合
                    ukexcel.SheetNo = 7;
                    // An absent level 3 hides from 集計ｺｰﾄﾞ (5) onward, keeping the level-1 and
                    // level-2 columns visible.
                    for (int i = (int)UCHINOMEISAI_COL.集計ｺｰﾄﾞ; i < (int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ; i++)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                    }

                    ukexcel.DeleteSheet(2, 5);
                    #endregion
                }
                if (level(uchiwakekaihso4, 4))
                    Outout_Excel(ukexcel, uchiwakekaihso4, uchiwakeall, 3);
                else
                {

                    #region 表示列なしの場合
                    ukexcel.SheetNo = 7;
                    for (int i = (int)UCHINOMEISAI_COL.第４階層ｺｰﾄﾞ; i < (int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ; i++)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                    }

                    ukexcel.DeleteSheet(3, 4);
                    #endregion
                }
                if (level(uchiwakekaihso5, 5))
                    Outout_Excel(ukexcel, uchiwakekaihso5, uchiwakeall, 4);
                else
                {

                    #region 表示列なしの場合
                    ukexcel.SheetNo = 7;
                    // Example: with no level-5 rows, columns 9 to 14 (the code and name pairs of
                    // levels 5, 6 and 7) get zero width, and DeleteSheet(4, 3) is called.
                    for (int i = (int)UCHINOMEISAI_COL.第５階層ｺｰﾄﾞ; i < (int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ; i++)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                    }

                    ukexcel.DeleteSheet(4, 3);
                    #endregion
                }
                if (level(uchiwakekaihso6, 6))
                    Outout_Excel(ukexcel, uchiwakekaihso6, uchiwakeall, 5);
                else
                {

                    #region 表示列なしの場合
                    ukexcel.SheetNo = 7;
                    for (int i = (int)UCHINOMEISAI_COL.第６階層ｺｰﾄﾞ; i < (int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ; i++)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                    }

                    ukexcel.DeleteSheet(5, 2);
                    #endregion
                }

                if (level(uchiwakekaihso7, 7))
                    Outout_Excel(ukexcel, uchiwakekaihso7, uchiwakeall, 6);
                else
                {

                    #region 表示列なしの場合
                    ukexcel.SheetNo = 7;
                    // An absent level 7 hides only its own pair, columns 13 and 14.
                    for (int i = (int)UCHINOMEISAI_COL.第７階層ｺｰﾄﾞ; i < (int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ; i++)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                    }

                    ukexcel.DeleteSheet(6, 1);
                    #endregion
                }

                #region 複製行向き

                // cou receives the next SEQ value from Addcolumn after a split. backseq is the
                // next free row on sheet 7 and nowseq is the SEQ number written there; both start
                // at 1, below the header row.
                int cou = 1;

                // backseq and nowseq advance together by one per written row. The exception is
                // after Addcolumn, which moves both past the extra rows it added.
                int backseq = 1;
                int nowseq = 1;
                int meisaiNmInt;
                // tekiyo outlives each iteration. A row with MEISAI_ZOKUSEI_KBN 1 or 2 sets it,
                // and every following KBN 0 row writes it into 内外名称 until a header row clears it.
                string tekiyo = null;
                string kamoku;
                string shumoku;
                string saimoku;

                // Rows are visited in the order built by uchiwakekaisou, so a label row must sort
                // before the rows that should carry its text.
                foreach (var uchiwakesou in uchiwakekaisou)
                {
                    // These per-row values capture what was just written to the current row, so
                    // Addcolumn can repeat them on continuation rows.
                    string ikai1 = null;
                    string ikai2 = null;
                    string ikai3 = null;
                    string ikai4 = null;
                    string ikai5 = null;
                    string ikai6 = null;
                    string ikai7 = null;

                    string ikaiCd1 = null;
                    string ikaiCd2 = null;
                    string ikaiCd3 = null;
                    string ikaiCd4 = null;
                    string ikaiCd5 = null;
                    string ikaiCd6 = null;
                    string ikaiCd7 = null;

                    // Outout_Excel runs before this loop and leaves SheetNo on a code sheet, so
                    // the detail sheet is selected again here.
                    ukexcel.SheetNo = 7;
                    // Recnomatch marks that Addcolumn has already moved backseq and nowseq, so the
                    // normal increment at the end of the row is skipped.
                    bool Recnomatch = false;

                    // Rows with MEISAI_ZOKUSEI_KBN 1 or 2 only update the carried label and
                    // produce no sheet row of their own.
                    if (uchiwakesou.MEISAI_ZOKUSEI_KBN == 1 || uchiwakesou.MEISAI_ZOKUSEI_KBN == 2)
                    {
                        tekiyo = uchiwakesou.MEISAI_NM;
                    }

                    // Only MEISAI_ZOKUSEI_KBN 0 rows produce a row on sheet 7; rows with other
                    // values are skipped, apart from the label update above.
                    if (uchiwakesou.MEISAI_ZOKUSEI_KBN == 0)
                    {

                        #region 表
                        // SEQ goes to column 0 of the current row. Which hierarchy columns are
                        // filled depends on TREE_LEVEL, and a level outside 1 to 7 leaves them all
                        // empty.
                        ukexcel.Pos((int)UCHINOMEISAI_COL.SEQ, backseq).Value = nowseq;

                        // At level 1 the row is its own root: one step of Searchoyakaisou returns
                        // its own name, and the code comes from its own SHUMOKU_CD.
                        if (uchiwakesou.TREE_LEVEL == 1)
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, uchiwakesou.TREE_LEVEL, out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.SHUMOKU_CD);
                        }
                        else if (uchiwakesou.TREE_LEVEL == 2)
                        {
                            // Calling Searchoyakaisou with the row's TREE_LEVEL climbs to the
                            // level-1 ancestor. Its out values then hold that ancestor's codes,
                            // which is why 種目ｺｰﾄﾞ reads shumoku right after this call.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, uchiwakesou.TREE_LEVEL, out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, backseq).Value = Checkint(shumoku);

                            // One step fewer stops at level 2. For a level-2 row that is the row
                            // itself, so 第２階層名称 gets its own name and its own KAMOKU_CD is
                            // written.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第２階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 1), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.KAMOKU_CD);
                        }
                        else if (uchiwakesou.TREE_LEVEL == 3)
                        {
                            // Worked trace for a level-3 row numbered 30, whose parent is 20 and
                            // grandparent is 10. Three steps visit 30, 20 and 10 and return the
                            // name of 10. Two steps return 20's name, and one step returns 30's
                            // name, filling 第１, 第２ and 第３階層名称 in turn.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, uchiwakesou.TREE_LEVEL, out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, backseq).Value = Checkint(shumoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第２階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 1), out kamoku, out shumoku, out saimoku);
                            // Each ancestor code is taken from the out values of the call just
                            // before it. 科目ｺｰﾄﾞ is the level-2 ancestor's KAMOKU_CD, and 集計ｺｰﾄﾞ on
                            // deeper rows is the level-3 ancestor's SAIMOKU_CD.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第３階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 2), out kamoku, out shumoku, out saimoku);
                            // The deepest filled column uses the row's own field rather than an
                            // out value: SHUMOKU_CD at level 1, KAMOKU_CD at level 2, SAIMOKU_CD
                            // at level 3 and KAMOKU_CD at levels 4 to 7.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.集計ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.SAIMOKU_CD);
                        }
                        else if (uchiwakesou.TREE_LEVEL == 4)
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, uchiwakesou.TREE_LEVEL, out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, backseq).Value = Checkint(shumoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第２階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 1), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第３階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 2), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.集計ｺｰﾄﾞ, backseq).Value = Checkint(saimoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 3), out kamoku, out shumoku, out saimoku);
                            // From level 4 on, the codes for ancestors at level 4 and deeper are
                            // taken from their KAMOKU_CD, the same field used for the row's own
                            // code here.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.KAMOKU_CD);
                        }
                        else if (uchiwakesou.TREE_LEVEL == 5)
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, uchiwakesou.TREE_LEVEL, out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, backseq).Value = Checkint(shumoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第２階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 1), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第３階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 2), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.集計ｺｰﾄﾞ, backseq).Value = Checkint(saimoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 3), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 4), out kamoku, out shumoku, out saimoku);
                            // Level 5 adds the 第５階層 pair. Each deeper branch repeats the one above
                            // it and adds one more climb and one more pair.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.KAMOKU_CD);

                        }
                        else if (uchiwakesou.TREE_LEVEL == 6)
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, uchiwakesou.TREE_LEVEL, out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, backseq).Value = Checkint(shumoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第２階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 1), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第３階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 2), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.集計ｺｰﾄﾞ, backseq).Value = Checkint(saimoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 3), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 4), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第６階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 5), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第６階層ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.KAMOKU_CD);

                        }
                        else if (uchiwakesou.TREE_LEVEL == 7)
                        {
                            // Level 7 makes seven Searchoyakaisou calls, from seven steps down to
                            // one. Since each step is a full pass, such a row costs 28 passes over
                            // uchiwakeall.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, uchiwakesou.TREE_LEVEL, out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, backseq).Value = Checkint(shumoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第２階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 1), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第３階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 2), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.集計ｺｰﾄﾞ, backseq).Value = Checkint(saimoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 3), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 4), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第６階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 5), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第６階層ｺｰﾄﾞ, backseq).Value = Checkint(kamoku);

                            ukexcel.Pos((int)UCHINOMEISAI_COL.第７階層名称, backseq).Value = Searchoyakaisou(uchiwakeall, uchiwakesou.UCHIWAKE_NO, (uchiwakesou.TREE_LEVEL - 6), out kamoku, out shumoku, out saimoku);
                            ukexcel.Pos((int)UCHINOMEISAI_COL.第７階層ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.KAMOKU_CD);

                        }
                        #endregion

                        // Values are read back from the cells as text, so the names and codes
                        // later passed to Addcolumn are exactly what the sheet holds for this row.
                        ikai1 = ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, backseq).Str;
                        ikaiCd1 = ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, backseq).Str;
                        ikai2 = ukexcel.Pos((int)UCHINOMEISAI_COL.第２階層名称, backseq).Str;
                        ikaiCd2 = ukexcel.Pos((int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ, backseq).Str;
                        ikai3 = ukexcel.Pos((int)UCHINOMEISAI_COL.第３階層名称, backseq).Str;
                        ikaiCd3 = ukexcel.Pos((int)UCHINOMEISAI_COL.集計ｺｰﾄﾞ, backseq).Str;
                        ikai4 = ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層名称, backseq).Str;
                        ikaiCd4 = ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層ｺｰﾄﾞ, backseq).Str;
                        ikai5 = ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層名称, backseq).Str;
                        ikaiCd5 = ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層ｺｰﾄﾞ, backseq).Str;
                        ikai6 = ukexcel.Pos((int)UCHINOMEISAI_COL.第６階層名称, backseq).Str;
                        ikaiCd6 = ukexcel.Pos((int)UCHINOMEISAI_COL.第６階層ｺｰﾄﾞ, backseq).Str;
                        ikai7 = ukexcel.Pos((int)UCHINOMEISAI_COL.第７階層名称, backseq).Str;
                        ikaiCd7 = ukexcel.Pos((int)UCHINOMEISAI_COL.第７階層ｺｰﾄﾞ, backseq).Str;

                        // deserr holds the seven hierarchy names plus the carried label at index
                        // 7, and desout holds the seven matching codes, in the order Addcolumn
                        // reads them.
                        string[] deserr = new string[] { ikai1, ikai2, ikai3, ikai4, ikai5, ikai6, ikai7, tekiyo };
                        string[] desout = new string[] { ikaiCd1, ikaiCd2, ikaiCd3, ikaiCd4, ikaiCd5, ikaiCd6, ikaiCd7 };

                        //内外
                        ukexcel.Pos((int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ, backseq).Value = uchiwakesou.NAIGAI_KBN ?? 0;

                        //打出主計や目
                        if (uchiwakesou.IS_MEISAI_FLG == false && (uchiwakesou.MEISAI_KIN_UCHI_KBN_0 == 0 || uchiwakesou.MEISAI_KIN_UCHI_KBN_0 == 2 || uchiwakesou.MEISAI_KIN_UCHI_KBN_0 == 5 || uchiwakesou.MEISAI_KIN_UCHI_KBN_0 == 6))
                            tekiyo = "";
                        else
                            ukexcel.Pos((int)UCHINOMEISAI_COL.内外名称, backseq).Value = tekiyo;
                        // This write runs on both branches of the if above. For a header row it
                        // writes an empty label and also clears the carried label for the rows
                        // that follow.
                        ukexcel.Pos((int)UCHINOMEISAI_COL.内外名称, backseq).Value = tekiyo;

                        //部位
                        ukexcel.Pos((int)UCHINOMEISAI_COL.部位ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.BUI_CD ?? "0");


                        //材料
                        ukexcel.Pos((int)UCHINOMEISAI_COL.材料ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.MEISHO_CD ?? "0");


                        //摘要
                        ukexcel.Pos((int)UCHINOMEISAI_COL.摘要ｺｰﾄﾞ, backseq).Value = Checkint(uchiwakesou.TEKIYO_CD ?? "0");
                        //単価
                        if (uchiwakesou.MEISAI_TN_2 != null)
                        {
                            // MEISAI_TN_2 is split into two codes using the text of its integer
                            // part. The last six digits go to AS品名ｺｰﾄﾞ, and anything before them
                            // goes to AS科目ｺｰﾄﾞ.
                            string tanka = System.Math.Truncate(uchiwakesou.MEISAI_TN_2.Value).ToString();

                            // Example: 1234567 gives 1 and 234567. Exactly six digits, such as
                            // 123456, leaves an empty head, which CheckForceint turns into 0.
                            if (tanka.Length > 5)
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.AS科目ｺｰﾄﾞ, backseq).Value = CheckForceint(tanka.Remove((tanka.Length - 6)));
                                ukexcel.Pos((int)UCHINOMEISAI_COL.AS品名ｺｰﾄﾞ, backseq).Value = CheckForceint(tanka.Substring(tanka.Length - 6));
                            }
                            else
                            {
                                // With five digits or fewer, AS科目ｺｰﾄﾞ is 0 and AS品名ｺｰﾄﾞ gets
                                // MEISAI_TN_2 itself rather than its truncated text, so any
                                // fractional part is kept.
                                ukexcel.Pos((int)UCHINOMEISAI_COL.AS科目ｺｰﾄﾞ, backseq).Value = 0;
                                ukexcel.Pos((int)UCHINOMEISAI_COL.AS品名ｺｰﾄﾞ, backseq).Value = uchiwakesou.MEISAI_TN_2;
                            }

                        }
                        else
                        {
                            // A null MEISAI_TN_2 writes 0 to both codes.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.AS科目ｺｰﾄﾞ, backseq).Value = 0;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.AS品名ｺｰﾄﾞ, backseq).Value = 0;
                        }

                        //部位
                        ukexcel.Pos((int)UCHINOMEISAI_COL.部位, backseq).Value = uchiwakesou.BUI_NM;

                        //名称
                        if (uchiwakesou.MEISAI_NM != null)
                        {
                            // A name that parses as an int is written as a number. Other text has
                            // CRLF removed so the cell stays on one line, and a null name writes
                            // null.
                            if (int.TryParse(uchiwakesou.MEISAI_NM, out meisaiNmInt))
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.名称, backseq).Value = meisaiNmInt;
                            }
                            else
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.名称, backseq).Value = uchiwakesou.MEISAI_NM.Replace("\r\n", "");
                            }
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.名称, backseq).Value = uchiwakesou.MEISAI_NM;
                        }

                        //数量１
                        if (uchiwakesou.MEISAI_SU_0 == 0 && uchiwakesou.MEISAI_KG_0 != 0)
                        {
                            // A quantity of 0 with a non-zero amount is written as quantity 1.
                            // With nullable operands, a null amount also counts as not equal to 0
                            // here. A null quantity takes the else branch and writes 0.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.数量1, backseq).Value = 1;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単位1, backseq).Value = uchiwakesou.TANI_NM_0;
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.数量1, backseq).Value = uchiwakesou.MEISAI_SU_0 ?? 0;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単位1, backseq).Value = uchiwakesou.TANI_NM_0;
                        }
                        //単価１
                        if (uchiwakesou.MEISAI_SU_0 == 1)
                        {
                            // A quantity of exactly 1 with a unit price of 0 puts the amount in
                            // the unit-price column. For example, quantity 1, price 0 and amount
                            // 5000 give 単価1 5000. Every other case writes the price, or 0 when it
                            // is null.
                            if (uchiwakesou.MEISAI_TN_0 == 0)
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.単価1, backseq).Value = uchiwakesou.MEISAI_KG_0 ?? 0;
                            }
                            else
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.単価1, backseq).Value = uchiwakesou.MEISAI_TN_0 ?? 0;
                            }
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単価1, backseq).Value = uchiwakesou.MEISAI_TN_0 ?? 0;
                        }
                        //金額１
                        ukexcel.Pos((int)UCHINOMEISAI_COL.金額1, backseq).Value = uchiwakesou.MEISAI_KG_0 ?? 0;

                        //数量２
                        if (uchiwakesou.MEISAI_SU_1 == 0 && uchiwakesou.MEISAI_KG_1 != 0)
                        {
                            // Groups 2 to 4 repeat the same quantity, unit, price and amount
                            // rules, reading the fields with suffixes _1 to _3.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.数量2, backseq).Value = 1;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単位2, backseq).Value = uchiwakesou.TANI_NM_1;
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.数量2, backseq).Value = uchiwakesou.MEISAI_SU_1 ?? 0;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単位2, backseq).Value = uchiwakesou.TANI_NM_1;
                        }
                        //単価２
                        if (uchiwakesou.MEISAI_SU_1 == 1)
                        {
                            if (uchiwakesou.MEISAI_TN_1 == 0)
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.単価2, backseq).Value = uchiwakesou.MEISAI_KG_1 ?? 0;
                            }
                            else
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.単価2, backseq).Value = uchiwakesou.MEISAI_TN_1 ?? 0;
                            }
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単価2, backseq).Value = uchiwakesou.MEISAI_TN_1 ?? 0;
                        }

                        //金額２
                        ukexcel.Pos((int)UCHINOMEISAI_COL.金額2, backseq).Value = uchiwakesou.MEISAI_KG_1 ?? 0;

                        //数量３
                        if (uchiwakesou.MEISAI_SU_2 == 0 && uchiwakesou.MEISAI_KG_2 != 0)
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.数量3, backseq).Value = 1;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単位3, backseq).Value = uchiwakesou.TANI_NM_2;
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.数量3, backseq).Value = uchiwakesou.MEISAI_SU_2 ?? 0;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単位3, backseq).Value = uchiwakesou.TANI_NM_2;
                        }
                        //単価３
                        if (uchiwakesou.MEISAI_SU_2 == 1)
                        {
                            // Group 3 reads MEISAI_TN_2 for its price, the same field that was
                            // split into the AS codes above.
                            if (uchiwakesou.MEISAI_TN_2 == 0)
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.単価3, backseq).Value = uchiwakesou.MEISAI_KG_2 ?? 0;
                            }
                            else
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.単価3, backseq).Value = uchiwakesou.MEISAI_TN_2 ?? 0;
                            }
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単価3, backseq).Value = uchiwakesou.MEISAI_TN_2 ?? 0;
                        }

                        //金額３
                        ukexcel.Pos((int)UCHINOMEISAI_COL.金額3, backseq).Value = uchiwakesou.MEISAI_KG_2 ?? 0;

                        //数量４
                        if (uchiwakesou.MEISAI_SU_3 == 0 && uchiwakesou.MEISAI_KG_3 != 0)
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.数量4, backseq).Value = 1;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単位4, backseq).Value = uchiwakesou.TANI_NM_3;
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.数量4, backseq).Value = uchiwakesou.MEISAI_SU_3 ?? 0;
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単位4, backseq).Value = uchiwakesou.TANI_NM_3;
                        }
                        //単価４
                        if (uchiwakesou.MEISAI_SU_3 == 1)
                        {
                            if (uchiwakesou.MEISAI_TN_3 == 0)
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.単価4, backseq).Value = uchiwakesou.MEISAI_KG_3 ?? 0;
                            }
                            else
                            {
                                ukexcel.Pos((int)UCHINOMEISAI_COL.単価4, backseq).Value = uchiwakesou.MEISAI_TN_3 ?? 0;
                            }
                        }
                        else
                        {
                            ukexcel.Pos((int)UCHINOMEISAI_COL.単価4, backseq).Value = uchiwakesou.MEISAI_TN_3 ?? 0;
                        }

                        //金額４
                        ukexcel.Pos((int)UCHINOMEISAI_COL.金額4, backseq).Value = uchiwakesou.MEISAI_KG_3 ?? 0;

                        //備考1-4
                        int backerow = backseq;
                        // isSplit records whether Addcolumn has already written the remarks.
                        // backerow, set just above, holds the row index from before any split, so
                        // the remarks below land on the row just filled.
                        bool isSplit = false;

                        //複数行向き
                        if (uchiwakesou.TEKIYO_NM != null)
                        {
                            // Countstring returns the number of removed characters, not the number
                            // of occurrences, so each CRLF counts as 2 and > 1 means at least one
                            // line break. Example: a, CRLF, b has length 4, becomes ab of length
                            // 2, and gives 2.
                            if ((Countstring(uchiwakesou.TEKIYO_NM, "\r\n")) > 1)
                            {
                                // Addcolumn writes the description over this row and as many
                                // continuation rows as it needs, and writes all four remark
                                // columns itself. It returns the next free row, and cou comes back
                                // as the next SEQ.
                                backseq = Addcolumn(ukexcel, backseq, uchiwakesou.TEKIYO_NM, nowseq, deserr, desout, (int)UCHINOMEISAI_COL.摘要, out cou, uchiwakesou.MEISAI_BIKO_0, uchiwakesou.MEISAI_BIKO_1, uchiwakesou.MEISAI_BIKO_2, uchiwakesou.MEISAI_BIKO_3);
                                nowseq = cou;
                                Recnomatch = true;
                                isSplit = true;

                            }
                            else
                            {
                                // A description with no CRLF is written into 摘要 on the current row
                                // only.
                                ukexcel.Pos((int)UCHINOMEISAI_COL.摘要, backseq).Value = uchiwakesou.TEKIYO_NM.Replace("\r\n", "");
                                isSplit = false;
                            }
                        }
                        else
                        {
                            // A null description writes null to 摘要 and still goes through the
                            // remark handling below.
                            ukexcel.Pos((int)UCHINOMEISAI_COL.摘要, backseq).Value = uchiwakesou.TEKIYO_NM;
                            isSplit = false;
                        }

                        // Without a split, each non-null remark is written on backerow. Text with
                        // a line break has CRLF removed and stays text; otherwise Checkint turns a
                        // pure number into an int. Example: 12 becomes the number 12, while 1,
                        // CRLF, 2 becomes the text 12.
                        if (isSplit == false)
                        {
                            if (uchiwakesou.MEISAI_BIKO_0 != null)
                            {
                                if ((Countstring(uchiwakesou.MEISAI_BIKO_0, "\r\n")) > 0)
                                {
                                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考1, backerow).Value = uchiwakesou.MEISAI_BIKO_0.Replace("\r\n", "");
                                }
                                else
                                {
                                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考1, backerow).Value = Checkint(uchiwakesou.MEISAI_BIKO_0);
                                }


                            }
                            if (uchiwakesou.MEISAI_BIKO_1 != null)
                            {
                                if ((Countstring(uchiwakesou.MEISAI_BIKO_1, "\r\n")) > 0)
                                {
                                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考2, backerow).Value = uchiwakesou.MEISAI_BIKO_1.Replace("\r\n", "");
                                }
                                else
                                {
                                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考2, backerow).Value = Checkint(uchiwakesou.MEISAI_BIKO_1);
                                }

                            }
                            if (uchiwakesou.MEISAI_BIKO_2 != null)
                            {
                                if ((Countstring(uchiwakesou.MEISAI_BIKO_2, "\r\n")) > 0)
                                {
                                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考3, backerow).Value = uchiwakesou.MEISAI_BIKO_2.Replace("\r\n", "");
                                }
                                else
                                {
                                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考3, backerow).Value = Checkint(uchiwakesou.MEISAI_BIKO_2);
                                }


                            }
                            if (uchiwakesou.MEISAI_BIKO_3 != null)
                            {
                                if ((Countstring(uchiwakesou.MEISAI_BIKO_3, "\r\n")) > 0)
                                {
                                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考4, backerow).Value = uchiwakesou.MEISAI_BIKO_3.Replace("\r\n", "");
                                }
                                else
                                {
                                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考4, backerow).Value = Checkint(uchiwakesou.MEISAI_BIKO_3);
                                }

                            }
                        }

                        // A row that did not split moves both counters by one; after a split,
                        // Addcolumn has already set them past its extra rows.
                        if (Recnomatch == false)
                        {
                            backseq++;
                            nowseq++;
                        }
                    }
                }

                #endregion

                #region 保存

                // path first receives a copy of the working file. The copy made after
                // recalculation below uses overwrite, so the recalculated file is the one that
                // stays at path.
                ukexcelfile.CopyTo(path, true);
                ukexcel.InitFormulaAnswer = true;
                // The book is closed before RecalcExcelFile and the final copy, which both use the
                // file at ukexcelfile.
                ukexcel.CloseBook(true);

                ExcelUtility.RecalcExcelFile(ukexcelfile);
                FileInfo recalc = ukexcelfile;
                // recalc refers to the same FileInfo as ukexcelfile, so this second copy replaces
                // the earlier one at path.
                recalc.CopyTo(path, true);

                // Success and error dialogs both come from this method. The one silent outcome is
                // the EXCEPTION status, which returns false without a dialog.
                MessageBox.Show("出力処理が終了しました", Display.DLG_FILE_OUT_INFO, MessageBoxButton.OK, MessageBoxImage.Information);
                #endregion
                return true;
                #endregion

            }
            catch (Exception err)
            {
                // Any exception from fetching, parsing, copying files or writing cells ends here.
                // The dialog shows EC061_001 followed by the exception message, and the method
                // returns false.
                MessageBox.Show(Message.EC061_001 + "\r\n" + err.Message, Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

        }

        /// <summary>
        /// Fills one code sheet, sheet 0 to 6 for tree level sheet+1, from row 1 down, writing one
        /// row per item in uchiwakekaisou and looking up ancestors in uchiwakeExcel. It then hides
        /// the columns of levels deeper than this sheet. Shallower rows appended by the per-level
        /// queries go through the same branch as the level's own rows.
        /// </summary>
        private void Outout_Excel(XlsxCreator ukexcel, IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaisou, IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakeExcel, int sheet)
        {
            // Row 0 is left to the template; data starts at row 1.
            int row = 1;

            // SheetNo stays on this sheet after return, so the caller selects sheet 7 again before
            // writing detail rows.
            ukexcel.SheetNo = sheet;

            string kamoku;
            string shumoku;
            string saimoku;

            foreach (var uchiwakesou in uchiwakekaisou)
            {

                #region  階層コード、名称

                // Sheet 0 holds root rows: their own SHUMOKU_CD and name, with no lookup.
                if (sheet == 0)
                {
                    //種目
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目ｺｰﾄﾞ, row).Value = Checkint(uchiwakesou.SHUMOKU_CD);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目, row).Value = uchiwakesou.MEISAI_NM;
                }
                else if (sheet == 1)
                {
                    //種目
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, sheet, out kamoku, out shumoku, out saimoku);
                    // Lookups here start from OYA_UCHIWAKE_NO and take sheet steps, so for a row
                    // at level sheet+1 they end at the level-1 ancestor. shumoku then holds that
                    // ancestor's SHUMOKU_CD.
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目ｺｰﾄﾞ, row).Value = Checkint(shumoku);
                    //科目
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目, row).Value = uchiwakesou.MEISAI_NM;
                    // Checkint returns a null input unchanged, so ?? 0 writes 0 for a missing
                    // code. 種目ｺｰﾄﾞ has no such fallback and is written as null when shumoku is
                    // null.
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目ｺｰﾄﾞ, row).Value = Checkint(uchiwakesou.KAMOKU_CD) ?? 0;

                }
                else if (sheet == 2)
                {
                    // Example for sheet 2 and a level-3 row whose parent is 20 and grandparent is
                    // 10. Two steps from 20 visit 20 and then 10, giving 10's name for 種目. One
                    // step gives 20's name for 科目, and the row's own name goes to 集計.
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, sheet, out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目ｺｰﾄﾞ, row).Value = Checkint(shumoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 1), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目ｺｰﾄﾞ, row).Value = Checkint(kamoku) ?? 0;
                    //集計
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計, row).Value = uchiwakesou.MEISAI_NM;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計ｺｰﾄﾞ, row).Value = Checkint(uchiwakesou.SAIMOKU_CD) ?? 0;
                }
                else if (sheet == 3)
                {
                    // For a row shallower than sheet+1, the lookup runs out of parents. A pass
                    // that finds no row with the current number changes nothing, so the higher
                    // columns repeat the highest ancestor reached, or stay null when none is
                    // found.
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, sheet, out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目ｺｰﾄﾞ, row).Value = Checkint(shumoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 1), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目ｺｰﾄﾞ, row).Value = Checkint(kamoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 2), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計ｺｰﾄﾞ, row).Value = Checkint(saimoku) ?? 0;
                    //第4階層
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称4, row).Value = uchiwakesou.MEISAI_NM;
                    // From sheet 3 on, the codes for level 4 and deeper come from SAIMOKU_CD, both
                    // for ancestors (through saimoku) and for the row's own column.
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ4, row).Value = Checkint(uchiwakesou.SAIMOKU_CD) ?? 0;
                }
                else if (sheet == 4)
                {
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, sheet, out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目ｺｰﾄﾞ, row).Value = Checkint(shumoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 1), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目ｺｰﾄﾞ, row).Value = Checkint(kamoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 2), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計ｺｰﾄﾞ, row).Value = Checkint(saimoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称4, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 3), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ4, row).Value = Checkint(saimoku) ?? 0;
                    //第5階層
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称5, row).Value = uchiwakesou.MEISAI_NM;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ5, row).Value = Checkint(uchiwakesou.SAIMOKU_CD) ?? 0;
                }
                else if (sheet == 5)
                {
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, sheet, out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目ｺｰﾄﾞ, row).Value = Checkint(shumoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 1), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目ｺｰﾄﾞ, row).Value = Checkint(kamoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 2), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計ｺｰﾄﾞ, row).Value = Checkint(saimoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称4, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 3), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ4, row).Value = Checkint(saimoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称5, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 4), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ5, row).Value = Checkint(saimoku) ?? 0;
                    //第6階層
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称6, row).Value = uchiwakesou.MEISAI_NM;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ6, row).Value = Checkint(uchiwakesou.SAIMOKU_CD) ?? 0;
                }
                else if (sheet == 6)
                {
                    // Sheet 6 climbs from six steps down to one for its six ancestor columns,
                    // costing 21 passes over uchiwakeExcel per row.
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, sheet, out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.種目ｺｰﾄﾞ, row).Value = Checkint(shumoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 1), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.科目ｺｰﾄﾞ, row).Value = Checkint(kamoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 2), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.集計ｺｰﾄﾞ, row).Value = Checkint(saimoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称4, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 3), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ4, row).Value = Checkint(saimoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称5, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 4), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ5, row).Value = Checkint(saimoku) ?? 0;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称6, row).Value = Searchoyakaisou(uchiwakeExcel, uchiwakesou.OYA_UCHIWAKE_NO, (sheet - 5), out kamoku, out shumoku, out saimoku);
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ6, row).Value = Checkint(saimoku) ?? 0;
                    //第7階層
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.名称7, row).Value = uchiwakesou.MEISAI_NM;
                    ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ7, row).Value = Checkint(uchiwakesou.SAIMOKU_CD) ?? 0;
                }

                #endregion

                // The value and remark columns are the same for every sheet. A null quantity or
                // amount becomes 0, while units and remarks are written as they are, line breaks
                // included.
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.数量1, row).Value = uchiwakesou.MEISAI_SU_0 ?? 0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.単位1, row).Value = uchiwakesou.TANI_NM_0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.金額1, row).Value = uchiwakesou.MEISAI_KG_0 ?? 0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.数量2, row).Value = uchiwakesou.MEISAI_SU_1 ?? 0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.単位2, row).Value = uchiwakesou.TANI_NM_1;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.金額2, row).Value = uchiwakesou.MEISAI_KG_1 ?? 0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.数量3, row).Value = uchiwakesou.MEISAI_SU_2 ?? 0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.単位3, row).Value = uchiwakesou.TANI_NM_2;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.金額3, row).Value = uchiwakesou.MEISAI_KG_2 ?? 0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.数量4, row).Value = uchiwakesou.MEISAI_SU_3 ?? 0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.単位4, row).Value = uchiwakesou.TANI_NM_3;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.金額4, row).Value = uchiwakesou.MEISAI_KG_3 ?? 0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.備考1, row).Value = uchiwakesou.MEISAI_BIKO_0;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.備考2, row).Value = uchiwakesou.MEISAI_BIKO_1;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.備考3, row).Value = uchiwakesou.MEISAI_BIKO_2;
                ukexcel.Pos((int)UCHINOUCHIWAKEL_COL.備考4, row).Value = uchiwakesou.MEISAI_BIKO_3;
                // row counts rows on this sheet only; each call starts again at 1 on its own
                // sheet.
                row++;
            }


            #region EXCELファイルを再設計

            //Excelを非表示
            switch (sheet)
            {
                // Each case hides the hierarchy columns below this sheet's level by setting zero
                // width, stopping before 数量1 (16), and then returns. Sheet 0 hides columns 2 to
                // 15, sheet 1 hides 4 to 15, and each further sheet starts two columns later.
                case 0:
                    for (int i = (int)UCHINOUCHIWAKEL_COL.科目ｺｰﾄﾞ; i < (int)UCHINOUCHIWAKEL_COL.数量1;)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                        i = i + 1;
                    }
                    return;
                case 1:
                    for (int i = (int)UCHINOUCHIWAKEL_COL.集計ｺｰﾄﾞ; i < (int)UCHINOUCHIWAKEL_COL.数量1;)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                        i = i + 1;
                    }
                    return;
                case 2:
                    for (int i = (int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ4; i < (int)UCHINOUCHIWAKEL_COL.数量1;)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                        i = i + 1;
                    }
                    return;
                case 3:
                    for (int i = (int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ5; i < (int)UCHINOUCHIWAKEL_COL.数量1;)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                        i = i + 1;
                    }
                    return;
                case 4:
                    for (int i = (int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ6; i < (int)UCHINOUCHIWAKEL_COL.数量1;)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                        i = i + 1;
                    }
                    return;
                case 5:
                    for (int i = (int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ7; i < (int)UCHINOUCHIWAKEL_COL.数量1;)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                        i = i + 1;
                    }
                    return;
                default:
                    // Sheet 6, and any other sheet number, hides only ｺｰﾄﾞ8 and 名称8 (14 and 15).
                    for (int i = (int)UCHINOUCHIWAKEL_COL.ｺｰﾄﾞ8; i < (int)UCHINOUCHIWAKEL_COL.数量1;)
                    {
                        ukexcel.Pos(i, 0).ColWidth = 0;
                        i = i + 1;
                    }
                    return;
            }

            #endregion
        }

        //数値に変換できない場合は文字列のまま表示
        private object Checkint(string item)
        {
            // Returns a boxed int when the whole string parses as an int, and otherwise returns
            // the original string. So null stays null, 12A stays text, and a value beyond int
            // range such as 3000000000 also stays text. Surrounding spaces are accepted, so 12
            // with spaces becomes 12.
            int valueInt;
            if (int.TryParse(item, out valueInt))
            {
                return valueInt;
            }
            else
            {
                return item;
            }
        }

        //数値に変換できない場合に0を表示
        private object CheckForceint(string item)
        {
            // Uses the same parse, but anything that is not an int becomes 0 instead of keeping
            // the text. This includes the empty head left by the six-digit AS code split.
            int value;
            if (int.TryParse(item, out value))
            {
                return value;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Climbs the parent chain kaisou times, starting at the non-detail row whose UCHIWAKE_NO
        /// equals uchiwakeNo. It returns the MEISAI_NM of the last row matched, with that row's
        /// KAMOKU_CD, SHUMOKU_CD and SAIMOKU_CD in the out values. Detail rows never match. If no
        /// row matches, the result and all out values are null, and a kaisou of 0 or null also
        /// returns null.
        /// </summary>
        private object Searchoyakaisou(IEnumerable<UdtReadMeisaiSynomexExcel> uchiwake, long? uchiwakeNo, long? kaisou, out string kamoku, out string shumoku, out string saimoku)
        {
            kamoku = null;
            shumoku = null;
            saimoku = null;
            string result = null;

            int cou = 0;

            // Each step is one full pass over uchiwake, so one call costs kaisou passes.
            while (cou < kaisou)
            {
                foreach (var uchiwakesou in uchiwake)
                {
                    // uchiwakeNo is replaced inside the pass, so a parent that comes later in the
                    // sequence than its child is matched in the same pass. How far one pass climbs
                    // therefore depends on the order of uchiwake.
                    if (uchiwakesou.UCHIWAKE_NO == uchiwakeNo)
                    {
                        if (uchiwakesou.IS_MEISAI_FLG == false)
                        {
                            result = uchiwakesou.MEISAI_NM;
                            kamoku = uchiwakesou.KAMOKU_CD;
                            shumoku = uchiwakesou.SHUMOKU_CD;
                            saimoku = uchiwakesou.SAIMOKU_CD;
                            // Moving to OYA_UCHIWAKE_NO is what makes the next step look at the
                            // parent. When no row has that number, later steps change nothing and
                            // the last match is returned.
                            uchiwakeNo = uchiwakesou.OYA_UCHIWAKE_NO;
                        }
                    }
                }
                cou = cou + 1;
            }
            return result;
        }

        /// <summary>
        /// Writes a multi-line description across consecutive rows of the detail sheet, two source
        /// lines per row, starting at row with SEQ seq. It returns the first row after those it
        /// wrote, and addseq receives the next SEQ. kaisou must hold at least eight entries (seven
        /// names plus the carried label) and meisai seven codes, as the main loop builds them.
        /// </summary>
        private int Addcolumn(XlsxCreator ukexcel, int row, string tekiyo, int seq, string[] kaisou, string[] meisai, int column, out int addseq, string biko1, string biko2, string biko3, string biko4)
        {
            addseq = 0;
            string[] tekiyoerr;

            // Lines are split on CRLF only, and empty entries are kept, so a trailing CRLF adds an
            // empty last element.
            tekiyoerr = tekiyo.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // A single line goes through Checkint, while two or more lines are joined without a
            // separator and stay text: a, CRLF, b becomes ab on the first row. Both branches write
            // the first pair of remark lines using GetBikoString at index 0.
            if (tekiyoerr.Count() == 1)
            {
                ukexcel.Pos(column, row).Value = Checkint(tekiyoerr[0]);

                ukexcel.Pos((int)UCHINOMEISAI_COL.備考1, row).Value = GetBikoString(biko1, 0);
                ukexcel.Pos((int)UCHINOMEISAI_COL.備考2, row).Value = GetBikoString(biko2, 0);
                ukexcel.Pos((int)UCHINOMEISAI_COL.備考3, row).Value = GetBikoString(biko3, 0);
                ukexcel.Pos((int)UCHINOMEISAI_COL.備考4, row).Value = GetBikoString(biko4, 0);
            }
            else if (tekiyoerr.Count() >= 2)
            {
                ukexcel.Pos(column, row).Value = tekiyoerr[0] + tekiyoerr[1];
                ukexcel.Pos((int)UCHINOMEISAI_COL.備考1, row).Value = GetBikoString(biko1, 0);
                ukexcel.Pos((int)UCHINOMEISAI_COL.備考2, row).Value = GetBikoString(biko2, 0);
                ukexcel.Pos((int)UCHINOMEISAI_COL.備考3, row).Value = GetBikoString(biko3, 0);
                ukexcel.Pos((int)UCHINOMEISAI_COL.備考4, row).Value = GetBikoString(biko4, 0);
            }

            // Later lines are taken in pairs starting at index 2. Odd indexes are skipped because
            // the even step before them already used them as i + 1.
            for (int i = 2; i < tekiyoerr.Count(); i++)
            {

                if ((i % 2) == 0)
                {
                    row++;
                    seq++;

                    // An odd number of lines leaves the last one on a row by itself: with five
                    // lines a to e, the rows get ab, cd and e.
                    if (i + 1 >= tekiyoerr.Count())
                    {
                        ukexcel.Pos(column, row).Value = Checkint(tekiyoerr[i]); ;
                    }
                    else
                    {
                        ukexcel.Pos(column, row).Value = Checkint((tekiyoerr[i] + tekiyoerr[i + 1]));
                    }


                    // Each continuation row gets its own SEQ, one more than the row above, and
                    // repeats the first row's hierarchy names and codes from kaisou and meisai.
                    ukexcel.Pos((int)UCHINOMEISAI_COL.SEQ, row).Value = seq;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第１階層名称, row).Value = kaisou[0];
                    ukexcel.Pos((int)UCHINOMEISAI_COL.種目ｺｰﾄﾞ, row).Value = Checkint(meisai[0]);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第２階層名称, row).Value = kaisou[1];
                    ukexcel.Pos((int)UCHINOMEISAI_COL.科目ｺｰﾄﾞ, row).Value = Checkint(meisai[1]);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第３階層名称, row).Value = kaisou[2];
                    ukexcel.Pos((int)UCHINOMEISAI_COL.集計ｺｰﾄﾞ, row).Value = Checkint(meisai[2]);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層名称, row).Value = kaisou[3];
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第４階層ｺｰﾄﾞ, row).Value = Checkint(meisai[3]);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層名称, row).Value = kaisou[4];
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第５階層ｺｰﾄﾞ, row).Value = Checkint(meisai[4]);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第６階層名称, row).Value = kaisou[5];
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第６階層ｺｰﾄﾞ, row).Value = Checkint(meisai[5]);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第７階層名称, row).Value = kaisou[6];
                    ukexcel.Pos((int)UCHINOMEISAI_COL.第７階層ｺｰﾄﾞ, row).Value = Checkint(meisai[6]);
                    // kaisou[7] is the carried label from the main loop, written to 内外名称. The code
                    // columns and all numeric columns get 0, while 部位, 名称 and the unit columns are
                    // left unwritten.
                    ukexcel.Pos((int)UCHINOMEISAI_COL.内外名称, row).Value = kaisou[7];
                    ukexcel.Pos((int)UCHINOMEISAI_COL.内外ｺｰﾄﾞ, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.部位ｺｰﾄﾞ, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.材料ｺｰﾄﾞ, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.摘要ｺｰﾄﾞ, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.AS科目ｺｰﾄﾞ, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.AS品名ｺｰﾄﾞ, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.数量1, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.単価1, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.金額1, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.数量2, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.単価2, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.金額2, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.数量3, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.単価3, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.金額3, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.数量4, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.単価4, row).Value = 0;
                    ukexcel.Pos((int)UCHINOMEISAI_COL.金額4, row).Value = 0;
                    // Remarks are split the same way as the description, so the remark lines at i
                    // and i + 1 sit beside the description lines with the same indexes.
                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考1, row).Value = GetBikoString(biko1, i);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考2, row).Value = GetBikoString(biko2, i);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考3, row).Value = GetBikoString(biko3, i);
                    ukexcel.Pos((int)UCHINOMEISAI_COL.備考4, row).Value = GetBikoString(biko4, i);
                }
            }

            // Worked result: five lines starting at row 10 with SEQ 3 write rows 10, 11 and 12
            // with SEQ 3, 4 and 5. The method returns row 13 and sets addseq to 6, which the
            // caller uses as its next row and SEQ.
            row++;
            seq++;
            addseq = seq;
            return row;
        }

        /// <summary>
        /// 対象複数行テキストから指定行テキストを取得する
        /// </summary>
        /// <param name="targetBiko"></param>
        /// <param name="tekiyoIdx"></param>
        /// <returns></returns>
        private static string GetBikoString(string targetBiko, int tekiyoIdx)
        {
            // Returns line tekiyoIdx of the remark joined with line tekiyoIdx + 1, or line
            // tekiyoIdx alone when it is the last line, or null past the end or for a null remark.
            // Example with lines x, y and z: index 0 gives xy, index 2 gives z and index 4 gives
            // null.
            if (targetBiko == null) { return null; }

            // Splitting on CRLF matches Addcolumn, so remark lines pair up with description lines
            // at the same index.
            string[] bikoArr = targetBiko.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            if (bikoArr.Count() == 0) { return null; }


            string result = null;
            if (bikoArr.Count() >= (tekiyoIdx + 1))
            {
                result = bikoArr[tekiyoIdx];
            }
            // When a following line exists, this test overrides the single-line result above with
            // the two-line join.
            if (bikoArr.Count() >= (tekiyoIdx + 2))
            {
                result = bikoArr[tekiyoIdx] + bikoArr[tekiyoIdx + 1];
            }
            return result;
        }

        /// <summary>
        /// Returns the number of characters removed, which is the number of occurrences times the
        /// length of c. For CRLF each break counts 2, so the callers' thresholds of &gt; 1 and &gt;
        /// 0 both mean at least one CRLF.
        /// </summary>
        private static int Countstring(string s, string c)
        {
            // 文字列sから文字列cを削除してそのぶん文字列cの文字数を減少させる
            return s.Length - s.Replace(c.ToString(), "").Length;
        }

        /// <summary>
        /// Returns true at the first row whose TREE_LEVEL equals Lev, and false for an empty
        /// sequence or when no row matches. Enumerating here runs the deferred query once, and it
        /// runs again when Outout_Excel fills the sheet.
        /// </summary>
        private static bool level(IEnumerable<UdtReadMeisaiSynomexExcel> uchiwakekaisou, int Lev)
        {
            bool check = false;
            foreach (var uchiwakebudoka in uchiwakekaisou)
            {
                if (uchiwakebudoka.TREE_LEVEL == Lev)
                {
                    check = true;
                    return check;
                }
            }
            return check;
        }
    }
}
