/*
 * Prepares the workbook and the working state for the Excel export. initData resets the page
 * counters and per-column total tables, fills in default row settings, and works out the names of
 * the cover-breakdown template sheet (kagamiTemplateSheet) and its output sheet (kagamiSheetName).
 * createTemplateFile then opens the template book, either directly or as a copy in a new temp
 * folder. It deletes the sheets the export does not use and formats the remaining template sheets.
 * deleteTemplateSheet later removes the template and cover template sheets and trims template rows
 * from the current sheet. createTemplateFile relies on the names that initData set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.IO;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows.Documents;
using System.Xml.Serialization;
using K_ESCOMPASS_CLIENT;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        #region 初期化

        /// <summary>
        /// Runs before the template book is opened; besides resetting counters it may rewrite
        /// dobjExcelCreate.TemplateSheet, which the sheet-keeping and formatting steps then use.
        /// </summary>
        private void initData()
        {
            meisaiBesshiNo = new DObjMitsumorishoBeshiNo();
            meisaiDaikaNo = new DObjMitsumorishoDaikaNo();

            // Fills only the row settings the caller left null: page start row 1, the footer
            // constant as rows per page, and 3 detail rows; values that are already set are kept.
            if (!dobjExcelCreate.PAGE_KAISHI_GYO.HasValue) dobjExcelCreate.PAGE_KAISHI_GYO = 1;
            if (!dobjExcelCreate.PAGE_SOGYO_SU.HasValue) dobjExcelCreate.PAGE_SOGYO_SU = ROW_INDEX_FOOTER_TEMP8_OPCD_10;
            if (!dobjExcelCreate.MEISAI_SOGYO_SU.HasValue) dobjExcelCreate.MEISAI_SOGYO_SU = 3;
            kaiPageReqFlg = false;
            kaiSheetReqFlg = true;
            hyoshiExecFlg = false;
            daikaNoList = new List<DObjMitsumorishoBeshiNo>();
            meisaiBesshiList = new List<DObjMitsumorishoBeshiNo>();
            // Ten zeroed slots used only as the seed array for the per-column totals below.
            meisaiKeiKg = new decimal?[10];
            for (int i = 0; i < 10; i++)
                meisaiKeiKg[i] = new decimal?(0);
            // One outer key, DAIKA_ALL, maps 13 column keys to arrays of ten zeros; ToArray gives
            // every column its own new array, so adding to one column's totals does not change
            // another's.
            meisaiSMLKeiKg = new Dictionary<int, Dictionary<int, decimal?[]>>
            {
                {(int)NyuryokuKomokuKbn.DAIKA_ALL,new Dictionary<int,decimal?[]> {
                    {10,meisaiKeiKg.ToArray()},
                    {11,meisaiKeiKg.ToArray()},
                    {12,meisaiKeiKg.ToArray()},
                    {13,meisaiKeiKg.ToArray()},
                    {COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6,meisaiKeiKg.ToArray()},
                    {BIKO_HOSEI_OPCD_6,meisaiKeiKg.ToArray()},
                    {16,meisaiKeiKg.ToArray()},
                    {17,meisaiKeiKg.ToArray()},
                    {18,meisaiKeiKg.ToArray()},
                    {19,meisaiKeiKg.ToArray()},
                    {20,meisaiKeiKg.ToArray()},
                    {21,meisaiKeiKg.ToArray()},
                    {22,meisaiKeiKg.ToArray()}
                } }
            };
            meisaiKeiKgY = new Dictionary<int, List<int>>();
            // Uses the same outer key and 13 column keys as meisaiSMLKeiKg, each starting with an
            // empty dictionary.
            meisaiSMLKeiKgY = new Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>>
            {
                {(int)NyuryokuKomokuKbn.DAIKA_ALL,new Dictionary<int,Dictionary<int,List<int>>> {
                    {10, new Dictionary<int, List<int>>()},
                    {11, new Dictionary<int, List<int>>()},
                    {12, new Dictionary<int, List<int>>()},
                    {13, new Dictionary<int, List<int>>()},
                    {COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6, new Dictionary<int, List<int>>()},
                    {BIKO_HOSEI_OPCD_6, new Dictionary<int, List<int>>()},
                    {16, new Dictionary<int, List<int>>()},
                    {17, new Dictionary<int, List<int>>()},
                    {18, new Dictionary<int, List<int>>()},
                    {19, new Dictionary<int, List<int>>()},
                    {20, new Dictionary<int, List<int>>()},
                    {21, new Dictionary<int, List<int>>()},
                    {22, new Dictionary<int, List<int>>()}
                } }
            };
            meisaiKeiKgExcludedY = new List<int>();

            mitsumoriPageInf.CurrentRow = 0;
            mitsumoriPageInf.CurrentPage = 1;
            // MEISAI_KAISHI_GYO has no default above, so it must already hold a value; reading
            // .Value on a null here throws InvalidOperationException.
            mitsumoriPageInf.CurrentSheetRow = dobjExcelCreate.MEISAI_KAISHI_GYO.Value;
            mitsumoriPageInf.SheetPage = 1;
            mitsumoriPageInf.CreatedPage = 0;
            mitsumoriPageInf.PageRowInf = null;
            mitsumoriPageInf.CurrentPageKinTotal = new Dictionary<int, List<decimal>>();
            CurrentPageKinY = new Dictionary<int, List<int>>();
            kagamiSheetName = null;
            // kagamiSheetName stays null unless one of the cover-breakdown cases below applies,
            // and deleteTemplateSheet uses that null as the sign that there is no cover template
            // to remove.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.IG)
            {
                if (is18RowDaiichiKaisoOutPut())
                {
                    // kagamiTemplateSheet is joined from the TemplateSheet value before that value
                    // gets the same suffix on the next line, so the cover name holds the suffix
                    // only once.
                    var str = KAGAMI_UCHIWAKE_YOKO;
                    kagamiTemplateSheet = String.Join("_", new string[] { str, dobjExcelCreate.TemplateSheet, KAGAMI_TYPE_KBN_2_TEMPLATE });
                    kagamiSheetName = KAGAMI_UCHIWAKE;
                    dobjExcelCreate.TemplateSheet = String.Join("_", new string[] { dobjExcelCreate.TemplateSheet, KAGAMI_TYPE_KBN_2_TEMPLATE });
                }
                else if (dobjExcelCreate.KAGAMI_OUTPUT_FLG && dobjExcelCreate.KAGAMI_TYPE_KBN == 2)
                {
                    // Uses += so the new name is appended to any text the field already holds;
                    // when it is null, the result is just the new name. TEMPLATE_KBN 6, 7, 8 or 10
                    // picks the TATE prefix, and any other value, including null, picks YOKO.
                    kagamiTemplateSheet += (dobjExcelCreate.TEMPLATE_KBN == 6
                        || dobjExcelCreate.TEMPLATE_KBN == 7 || dobjExcelCreate.TEMPLATE_KBN == 8
                        || dobjExcelCreate.TEMPLATE_KBN == 10
                        ? KAGAMI_UCHIWAKE_TATE : KAGAMI_UCHIWAKE_YOKO) + "_" + dobjExcelCreate.TemplateSheet;
                    kagamiSheetName = KAGAMI_UCHIWAKE;
                }
            }
            else if (dobjExcelCreate.KAGAMI_OUTPUT_FLG && dobjExcelCreate.KAGAMI_TYPE_KBN == 2)
            {
                // Outside the IG option this is the only way a cover-breakdown sheet is chosen,
                // and the name is built the same way as in the IG fallback above.
                kagamiTemplateSheet += (dobjExcelCreate.TEMPLATE_KBN == 6
                    || dobjExcelCreate.TEMPLATE_KBN == 7 || dobjExcelCreate.TEMPLATE_KBN == 8
                    || dobjExcelCreate.TEMPLATE_KBN == 10
                    ? KAGAMI_UCHIWAKE_TATE : KAGAMI_UCHIWAKE_YOKO) + "_" + dobjExcelCreate.TemplateSheet;
                kagamiSheetName = KAGAMI_UCHIWAKE;
            }
            kagamiUchiwakeExec = false;
            tankaSansyoList = new List<tankaSansyo>();
        }

        /// <summary>
        /// 指定シートの削除
        /// 指定したシートが存在しない場合はFalseを返す
        /// </summary>
        private bool deleteTemplateSheet()
        {
            // The main template sheet is handled only when a template kind is set; if that sheet
            // is missing, the method returns false.
            if (dobjExcelCreate.TEMPLATE_KBN.HasValue)
            {
                int sheetNo = excelCreator.SheetNo2(dobjExcelCreate.TemplateSheet);

                if (0 <= sheetNo)
                {
                    // When the template is the only sheet left, it is kept and the method returns
                    // true at once, which also skips the cover-sheet deletion and row trimming
                    // below.
                    if (excelCreator.SheetCount == 1) return true;

                    excelCreator.DeleteSheet(sheetNo, 1);
                    if (excelCreator.ErrorNo != ErrorNo.NoError) return false;
                }
                else
                {
                    return false;
                }
            }
            // The cover template is removed only if it is found; a missing cover sheet is not
            // treated as an error.
            if (kagamiSheetName != null)
            {
                var sheetNo = excelCreator.SheetNo2(kagamiTemplateSheet);
                if (0 <= sheetNo) excelCreator.DeleteSheet(sheetNo, 1);
            }

            // These checks look at excelCreator.SheetName, the current sheet, not at the deleted
            // templates.
            if (excelCreator.SheetName.StartsWith(KAGAMI_UCHIWAKE)
                || (App.Current.OptionCode == ClientConstant.OPT_CODE.IG
                && is18RowDaiichiKaisoOutPut() && excelCreator.SheetName == kagamiSheetName))
            {
                // Template rows are removed only when the breakdown fits on one cover page.
                // Example: a limit of 10, with 8 entries and a weighted count of 9, deletes the
                // rows, but a weighted count of 11 keeps them. They are also removed when
                // breakdown output is off or there are no entries.
                int uchiwakeRowtCount = KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU[dobjExcelCreate.TEMPLATE_KBN.Value];
                if (!dobjExcelCreate.OUCHIWAKE_OUTPUT_FLG ||
                   !oUchiwakeInf.Any() ||
                    (oUchiwakeInf.Count() <= uchiwakeRowtCount &&
                    getOUchiwakeRowCountWithTekiyo() <= uchiwakeRowtCount)
                )
                    excelCreator.RowDelete(
                  KAGAMI1_SOUGYOUSU[dobjExcelCreate.TEMPLATE_KBN.Value].Value,
                  dobjExcelCreate.PAGE_SOGYO_SU.Value);
            }
            else if (!(excelCreator.SheetName == KAGAMI_YOKO || excelCreator.SheetName == KAGAMI_TATE
              || excelCreator.SheetName.StartsWith(KAGAMI_YOKOSYO)
              || excelCreator.SheetName == KAGAMI_YOKO_MITSUMORI_PRIROZA
              || excelCreator.SheetName == KAGAMI_TATE_MITSUMORI_PRIROZA
              || excelCreator.SheetName == KAGAMI_YOKO_UCHIWAKE_PRIROZA
              || excelCreator.SheetName == KAGAMI_TATE_UCHIWAKE_PRIROZA))
            {
                // When DISP_FLG is false, the detail template rows are removed, starting one row
                // above MEISAI_KAISHI_GYO. Otherwise the page template rows are removed, starting
                // at PAGE_KAISHI_GYO.
                if (!dobjExcelCreate.DISP_FLG == true)
                {
                    excelCreator.RowDelete(
                  dobjExcelCreate.MEISAI_KAISHI_GYO.Value - 1,
                  dobjExcelCreate.MEISAI_SOGYO_SU.Value);
                }
                else
                {
                    excelCreator.RowDelete(
                  dobjExcelCreate.PAGE_KAISHI_GYO.Value,
                  dobjExcelCreate.PAGE_SOGYO_SU.Value);
                }
            }

            return true;
        }

        /// <summary>
        /// Left-joins each breakdown entry to its summary rows and counts (n + 1) / 2 lines per
        /// entry. An entry with no summary rows still counts one, because DefaultIfEmpty yields a
        /// single null. Example: 3, 0 and 4 summary rows give 2 + 1 + 2 = 5.
        /// </summary>
        private int getOUchiwakeRowCountWithTekiyo()
        {
            return (from inf in oUchiwakeInf
                    join tekiyo in datateikyoRet.UchiwakeTekiyoRetList on inf.UCHIWAKE_NO equals tekiyo.UCHIWAKE_NO into gj
                    from subTekiyo in gj.DefaultIfEmpty()
                    group subTekiyo by inf into g
                    select (g.Count() + 1) / 2).Sum();
        }
        /// <summary>
        /// テンプレートファイルを作成
        /// </summary>
        private bool createTemplateFile()
        {
            // tempDir stays null when the template is reopened in place, so TempDirectory and
            // TempFile keep whatever values they held before.
            DirectoryInfo tempDir = null;
            // With kaiPageInfGetFlg set, the original template file is opened directly instead of
            // a copy.
            if (kaiPageInfGetFlg)
            {
                GC.Collect();

                excelCreator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();
                excelCreator.OpenBook(dobjExcelCreate.TemplateFile.FullName, string.Empty);
            }
            else
            {
                // The template is copied into a new temp folder and the copy is opened, so the
                // template file itself is not changed. The method returns false if the folder or
                // the copy cannot be made.
                tempDir = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
                if (tempDir == null) return false;
                TempDirectory = tempDir;

                TempFile = new FileInfo(Path.Combine(TempDirectory.FullName, dobjExcelCreate.TemplateFile.Name));
                if (!BRATEFEN.Utility.ClientUtility.CopyFile(
                    dobjExcelCreate.TemplateFile,
                    TempFile))
                    return false;

                GC.Collect();
                excelCreator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();
                excelCreator.OpenBook(TempFile.FullName, string.Empty);
            }
            // Failure to open either file is reported only through ErrorNo.
            if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

            // Unused sheets are pruned only when a template kind is set, and a failed deletion
            // stops the whole setup.
            if (dobjExcelCreate.TEMPLATE_KBN.HasValue)
                if (!deleteNotuseTemplateSheet()) return false;

            if (dobjExcelCreate.KAGAMI_OUTPUT_FLG ||
                (is18RowDaiichiKaisoOutPut() && App.Current.OptionCode == ClientConstant.OPT_CODE.IG))
                if (dobjExcelCreate.KAGAMI_TYPE_KBN == 2)
                {
                    string sheetName = kagamiTemplateSheet;
                    int index = dobjExcelCreate.TEMPLATE_KBN.Value;
                    // The cover template is formatted in two blocks. The first block starts two
                    // rows above the KAGAMI1 detail start. The second block starts two rows above
                    // the KAGAMI2 detail start and is offset by the KAGAMI1 total row count.
                    setTemplateSheetFormat(sheetName, KAGAMI1_MEISAI_KAISHI_GYO[index].Value - 2, true, 0, false);
                    setTemplateSheetFormat(sheetName, KAGAMI2_MEISAI_KAISHI_GYO[index].Value - 2, false,
                            KAGAMI1_SOUGYOUSU[dobjExcelCreate.TEMPLATE_KBN.Value].Value, false);
                }

            // The main template sheet is always formatted, starting two rows above
            // MEISAI_KAISHI_GYO.
            setTemplateSheetFormat(dobjExcelCreate.TemplateSheet, dobjExcelCreate.MEISAI_KAISHI_GYO.Value - 2, false, 0, true);

            excelCreator.ScaleMode = ScaleMode.FitToPage;
            return true;
        }
        private bool deleteNotuseTemplateSheet()
        {
            // Walks from the last sheet to the first, so deleting a sheet does not shift the index
            // of a sheet not yet visited.
            for (int sheetNo = excelCreator.SheetCount - 1; 0 <= sheetNo; sheetNo--)
            {
                var sheetName = excelCreator.SheetName2(sheetNo);
                if (sheetName == KAGAMI_DATA && dobjExcelCreate.KAGAMI_OUTPUT_FLG) continue;
                if (sheetName == KAGAMI_YOKOSYO_DATA && dobjExcelCreate.YOKOSHO_OUTPUT_FLG) continue;
                // Works as a prefix test: it keeps every sheet whose name starts with
                // KAGAMI_YOKOSYO while YOKOSHO_OUTPUT_FLG is set.
                if (KAGAMI_YOKOSYO.Length <= sheetName.Length && sheetName.Substring(0, KAGAMI_YOKOSYO.Length) == KAGAMI_YOKOSYO
                    && dobjExcelCreate.YOKOSHO_OUTPUT_FLG) continue;
                if (sheetName == KAGAMI_YOKO && dobjExcelCreate.KAGAMI_OUTPUT_FLG) continue;
                if (sheetName == KAGAMI_TATE && dobjExcelCreate.KAGAMI_OUTPUT_FLG) continue;
                if (sheetName == KAGAMI_YOKO_MITSUMORI_PRIROZA && dobjExcelCreate.KAGAMI_OUTPUT_FLG) continue;
                if (sheetName == KAGAMI_YOKO_UCHIWAKE_PRIROZA && dobjExcelCreate.KAGAMI_OUTPUT_FLG) continue;
                if (sheetName == KAGAMI_TATE_MITSUMORI_PRIROZA && dobjExcelCreate.KAGAMI_OUTPUT_FLG) continue;
                if (sheetName == KAGAMI_TATE_UCHIWAKE_PRIROZA && dobjExcelCreate.KAGAMI_OUTPUT_FLG) continue;
                if (sheetName == kagamiTemplateSheet && dobjExcelCreate.KAGAMI_OUTPUT_FLG) continue;
                // The main template sheet is always kept, whatever the flags are.
                if (sheetName == dobjExcelCreate.TemplateSheet) continue;
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.GARTAVIK && sheetName == Files.SHEET_KAGAMI_UCHI_YOKO_SHANAI_KANRI &&
                  dobjExcelCreate.KAGAMI_OUTPUT_FLG && dobjExcelCreate.SHANAI_KANRI_CHOHYO_FLG) continue;

                // Under the IG option, the 18-row first-level cover sheet is kept only for its
                // matching template kind: sheet 1_18 with TEMPLATE_KBN 1, and 2_18 with
                // TEMPLATE_KBN 4.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.IG)
                {
                    if (sheetName == (Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18 + "_第一階層を載せる")
                        && is18RowDaiichiKaisoOutPut() &&
                        dobjExcelCreate.TEMPLATE_KBN == 1) continue;
                    if (sheetName == (Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18 + "_第一階層を載せる")
                        && is18RowDaiichiKaisoOutPut() &&
                        dobjExcelCreate.TEMPLATE_KBN == 4) continue;
                }

                // Every sheet that none of the checks above keeps is deleted, and the first error
                // stops the loop with false.
                excelCreator.DeleteSheet(sheetNo, 1);
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;
            }
            return true;
        }
        #endregion
    }
}
