/*
 * Exports project and buken rows (UdtIOProjectBukenInf) to an .xlsx or .csv file that the user
 * chooses. Both public entry points ask for a destination, build a spreadsheet in a temporary work
 * folder with XlsxCreator, and copy the finished file over the chosen path. The CSV path then
 * reopens that spreadsheet and turns every cell into a quoted, comma-separated line. Rows come
 * from a recursive walk that starts at the parent project number given to the constructor, writing
 * a project's own records before each child project and that child's contents. Column order comes
 * from one caption list built in the constructor, and the current row and running serial number
 * are instance state shared by the writer methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.Utility;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// エクセル出力クラス
    /// </summary>
    public class C080_ExcelOutput
    {
        #region 定数
        /// <summary>
        /// 初期行
        /// </summary>
        private const int INIT_LINE = 1;
        /// <summary>
        /// 列名無しの初期行
        /// </summary>
        private const int NO_COLUMN_INIT_LINE = 0;
        /// <summary>
        /// 中間ファイル名（EXCEL）
        /// </summary>
        private const string MIDDLE_FILENAME_EXCEL = @"\MiddleFile.xlsx";
        /// <summary>
        /// 中間ファイル名（CSV）
        /// </summary>
        private const string MIDDLE_FILENAME_CSV = @"\MiddleFile.csv";
        /// <summary>
        /// ダブルコーテーション
        /// </summary>
        private const string DOUBLE_QUOTATION = "\"";
        /// <summary>
        /// ダブルコーテーション（置換後データ）
        /// </summary>
        private const string DOUBLE_QUOTATION_TWO = "\"\"";
        #endregion


        #region プロパティ
        /// <summary>
        /// 出力情報
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> excelOutputData { get; set; }
        /// <summary>
        /// 列情報
        /// </summary>
        private Dictionary<string,int> rowGetHashTable { get; set; }
        /// <summary>
        /// エクセルの行
        /// </summary>
        private int excelDataWriteRow { get; set; }
        /// <summary>
        /// 親PJ番号
        /// </summary>
        private int? oyaProjectNo { get; set; }
        /// <summary>
        /// エクセル出力クラス
        /// </summary>
        private XlsxCreator objExcelOutput { get; set; }
        /// <summary>
        /// Csv出力ファイル
        /// </summary>
        private FileStream fsCsvOutput { get; set; }
        /// <summary>
        /// 番号
        /// </summary>
        private int dataNo { get; set; }
        /// <summary>
        /// 列情報
        /// </summary>
        private IList<string> columnNameList { get; set; }
        /// <summary>
        /// 行番号1,列番号0
        /// </summary>
        private readonly Point ROW_1 = new Point(-1, 0);
        /// <summary>
        /// 数値の1
        /// </summary>
        private readonly int NUM_1 = 1;
        /// <summary>
        /// 数値の初期値(配列取得時)
        /// </summary>
        private readonly int NUM_0 = 0;
        #endregion

        #region 列挙
        /// <summary>
        /// エクセル出力用の処理結果
        /// </summary>
        public enum RET_OUTPUT
        {
            /// <summary>
            /// 出力成功
            /// </summary>
            XLSX_OUTPUT_OK,

            /// <summary>
            /// 出力失敗
            /// </summary>
            XLSX_OUTPUT_NG,

            /// <summary>
            /// 出力キャンセル
            /// </summary>
            XLSX_OUTPUT_CANCEL,
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="excelOutput">エクセル出力データ</param>
        /// <param name="projectNo">PJ番号</param>
        public C080_ExcelOutput(IEnumerable<UdtIOProjectBukenInf> excelOutput, int? projectNo)
        {
            // The sequence is stored as given and is walked again by every Where and Count call
            // below, so it must yield the same items each time it is enumerated.
            excelOutputData = excelOutput;
            // Must run before the next line, which reads columnNameList; the position of each
            // caption in that list becomes its column index.
            createColumnNameList();
            // Maps each caption to its zero-based position, e.g. the first caption to 0 and the
            // second to 1; ToDictionary throws ArgumentException if two captions resolve to the
            // same text, so every caption in createColumnNameList must be distinct.
            rowGetHashTable = columnNameList.Select((n, index) => new { n, index }).ToDictionary(n => n.n, n => n.index);
            // Root of the recursive walk in writeExcelData: records and child projects directly
            // under this number are written first.
            oyaProjectNo = projectNo;
            // Serial number written into the number column; it starts at 1 and is set only here,
            // so a second export on the same instance continues numbering where the first stopped.
            dataNo = NUM_1;
        }
        #endregion

        #region メッソド
        /// <summary>
        /// EXCEL出力
        /// </summary>
        public RET_OUTPUT outputExcel()
        {
            // Any exception from the dialog, the work folder, file creation, the copy or the
            // delete is turned into XLSX_OUTPUT_NG instead of being propagated.
            try
            {
                //コモンダイアログ
                SaveFileDialog dlg = new SaveFileDialog();
                // Restricts the dialog to .xlsx names; the chosen path is used only after the
                // spreadsheet has been fully built.
                dlg.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                // ShowDialog returns bool?, so only an explicit false counts as cancel, while a
                // null result falls through and the export proceeds.
                if (dlg.ShowDialog() == false)
                {
                    // Nothing has been created yet at this point, so cancelling needs no cleanup.
                    return RET_OUTPUT.XLSX_OUTPUT_CANCEL;
                }

                //一時フォルダ作成
                DirectoryInfo workDir = FileUtility.CreateTempDirectory();
                // A null folder means there is no work area, so nothing is built and the export
                // fails.
                if (workDir == null)
                {
                    return RET_OUTPUT.XLSX_OUTPUT_NG;
                }

                //ファイル作成
                var middleFilePath = createExcelMiddleFile(workDir, true);
                // createExcelMiddleFile reports every failure, whether a library error code or an
                // exception, as null; passing true asks it to write the caption row.
                if (string.IsNullOrEmpty(middleFilePath))
                {
                    return RET_OUTPUT.XLSX_OUTPUT_NG;
                }

                //対象ファイル置き換え
                File.Copy(middleFilePath, dlg.FileName, true);

                //ワークフォルダ削除
                workDir.Delete(true);

                // Reached only after the overwriting copy and the recursive delete of the work
                // folder have both succeeded.
                return RET_OUTPUT.XLSX_OUTPUT_OK;
            }
            catch (Exception)
            {
                return RET_OUTPUT.XLSX_OUTPUT_NG;
            }
        }
        
        /// <summary>
        /// エクセルデータ出力の書き込み
        /// </summary>
        /// <param name="projectNo">PJ番号</param>
        /// <returns>true 成功 /false 失敗</returns>
        private bool writeExcelData(int? projectNo)
        {

            // First pass: records that belong to projectNo itself and carry a BUKEN_NO. Items
            // without BUKEN_NO are project rows and are handled in the second pass. With a null
            // projectNo, only items whose PROJECT_NO is also null match, because C# lifted
            // equality treats null == null as true.
            var buken = excelOutputData.Where(item => item.PROJECT_NO == projectNo && item.BUKEN_NO != null);
            // writeBukenData advances excelDataWriteRow and dataNo for each row, so the order of
            // this enumeration is the order of the rows in the sheet.
            foreach (var bukenItem in buken)
            {
                // The first failing row stops the whole walk; rows already written stay in the
                // open book.
                if (!writeBukenData(bukenItem))
                {
                    return false;
                }
            }

            // Second pass: child projects whose parent is projectNo, recognised by having no
            // BUKEN_NO.
            var onlyProject = excelOutputData.Where(item => item.OYA_PROJECT_NO == projectNo && item.BUKEN_NO == null);
            foreach (var projectItem in onlyProject)
            {
                // The project row is written before its contents, so the sheet reads parent row,
                // then its records, then its own sub-projects.
                if (!writeProjectData(projectItem))
                {
                    return false;
                }
                // Recurses into the child's own number. Example: root 10 holds record A and child
                // project 20, which holds record B; the rows come out as A, P20, B. The parent
                // links must not form a cycle, or the recursion never ends.
                if (!writeExcelData(projectItem.PROJECT_NO))//再帰
                {
                    return false;
                }
            }
            // Also returned when both passes find nothing, so an empty input still yields a sheet
            // that has only the caption row.
            return true;
        }

        /// <summary>
        /// ExcelにProject情報
        /// </summary>
        /// <returns>true 成功/false 失敗</returns>
        private bool writeProjectData(UdtIOProjectBukenInf projectData)
        {
            // Walks every column in the dictionary; any column not matched below is left empty on
            // a project row.
            foreach (KeyValuePair<string, int> rowHash in rowGetHashTable)
            {
                // Captions are compared as exact strings, so the formatted captions here must
                // produce the same text as the ones in createColumnNameList.
                if (rowHash.Key == Resource.Display.TXT_BANGO)
                {
                    // dataNo is shared with writeBukenData, so project rows and record rows share
                    // one running sequence.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = dataNo.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_P)
                {
                    // Only project rows write the caption itself into this column; writeBukenData
                    // has no branch for it and leaves the cell empty, which is how the two row
                    // kinds can be told apart.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = Resource.Display.TXT_P;
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_OYA_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project))
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = projectData.OYA_PROJECT_NM;
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project))
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = projectData.PROJECT_NM;
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_PROJECT_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Project))
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = projectData.PROJECTCODE_TXT;
                }
                else if (rowHash.Key == Resource.Display.TXT_HON_SHITEN)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = projectData.SHITEN_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_MITSUMORIKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = projectData.MITSUMORIKI_NM;
                }
                // The library reports failures through ErrorNo instead of exceptions, so it is
                // checked after every column, and any nonzero value aborts the export.
                if (objExcelOutput.ErrorNo != 0)
                {
                    return false;
                }
            }
            // Advancing only after all columns are written keeps every value of one item on the
            // same row.
            excelDataWriteRow++;
            // Serial numbers count written rows, e.g. with numbering starting at 1, a project row
            // written after two record rows gets 3.
            dataNo++;
            return true;
        }

        /// <summary>
        /// Excelにブケン情報書き込み
        /// </summary>
        /// <param name="bukenData">ブケン情報</param>
        /// <returns>true 成功/false 失敗</returns>
        private bool writeBukenData(UdtIOProjectBukenInf bukenData)
        {
            // Same column walk as writeProjectData, with more branches; a caption that has no
            // branch here leaves its cell empty.
            foreach (KeyValuePair<string, int> rowHash in rowGetHashTable)
            {
                if (rowHash.Key == Resource.Display.TXT_BANGO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = dataNo.ToString();
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_OYA_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project))
                {
                    // Record rows also repeat the parent project and project names, so each row
                    // can be read on its own.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.OYA_PROJECT_NM;
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project))
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.PROJECT_NM;
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_PROJECT_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Project))
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.PROJECTCODE_TXT;
                }
                else if (rowHash.Key == Resource.Display.TXT_HON_SHITEN)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SHITEN_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_MITSUMORIKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.MITSUMORIKI_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KOJI1)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.BUKEN_NM_1;
                }
                else if (rowHash.Key == Resource.Display.TXT_KOJI2)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.BUKEN_NM_2;
                }
                else if (rowHash.Key == Resource.Display.TXT_MASTER_SEDAI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SEDAI_KANRI_NM;
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken))
                {
                    // The record code column takes MITSUMORICODE_TXT, while the project code
                    // column above takes PROJECTCODE_TXT.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.MITSUMORICODE_TXT;
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_BUKEN_TANTOSHA_ID, CaptionChangeUtility.PJ_BUKEN_txt_Buken))
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.BUKEN_TANTO_LOGIN_ID;
                }
                else if (rowHash.Key == string.Format(Resource.Display.TXT_BUKEN_TANTOSHA_MEISHO, CaptionChangeUtility.PJ_BUKEN_txt_Buken))
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.BUKEN_TANTO_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KENCHIKU_TANTOSHA_ID)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KENCHIKU_TANTO_LOGIN_ID;
                }
                else if (rowHash.Key == Resource.Display.TXT_KENCHIKU_TANTOSHA_MEISHO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KENCHIKU_TANTO_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_DENKI_TANTOSHA_ID)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.DENKI_TANTO_LOGIN_ID;
                }
                else if (rowHash.Key == Resource.Display.TXT_DENKI_TANTOSHA_MEISHO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.DENKI_TANTO_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_EISEI_TANTOSHA_ID)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.EISEI_TANTO_LOGIN_ID;
                }
                else if (rowHash.Key == Resource.Display.TXT_EISEI_TANTOSHA_MEISHO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.EISEI_TANTO_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KUCHO_TANTOSHA_ID)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KUCHO_TANTO_LOGIN_ID;
                }
                else if (rowHash.Key == Resource.Display.TXT_KUCHO_TANTOSHA_MEISHO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KUCHO_TANTO_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_SONOTA_TANTOSHA_ID)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SONOTA_TANTO_LOGIN_ID;
                }
                else if (rowHash.Key == Resource.Display.TXT_SONOTA_TANTOSHA_MEISHO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SONOTA_TANTO_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KOJI_BASHO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KOJIBASHO;
                }
                else if (rowHash.Key == Resource.Display.TXT_HACHU_NUSHI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KENCHIKUNUSHI_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_SEKEI_JIMUSHO_MEI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SEKEI_JIMUSHO_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KENSETSUCHI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KENCHIKUCHI_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KOJI_KUBUN)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KOJI_SHUBETSU_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_SEIGAI_KBN)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SEIGAISAN_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_TATEMONO_YOTO_SHU)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.TATEMONO_YOUTO_NM_1;
                }
                else if (rowHash.Key == Resource.Display.TXT_TOKUTEI_SHU_MEI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KINO_NM_1;
                }
                else if (rowHash.Key == Resource.Display.TXT_KINOU_NUM_SHU)
                {
                    // Numeric fields written through Str become text cells; only the four amount
                    // columns at the end are written through Value with a number format.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KINO_SU_1.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_TATEMONO_YOTO_FUKU1)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.TATEMONO_YOUTO_NM_2;
                }
                else if (rowHash.Key == Resource.Display.TXT_TOKUTEI_YOTO_FUKU1)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KINO_NM_2;
                }
                else if (rowHash.Key == Resource.Display.TXT_KINOU_NUM_FUKU1)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KINO_SU_2.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_TATEMONO_YOTO_FUKU2)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.TATEMONO_YOUTO_NM_3;
                }
                else if (rowHash.Key == Resource.Display.TXT_TOKUTEI_YOTO_FUKU2)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KINO_NM_3;
                }
                else if (rowHash.Key == Resource.Display.TXT_KINOU_NUM_FUKU2)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KINO_SU_3.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_JUTYU_HOSHIKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NYUSATSU_INF_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_JUTYU_KEISHIKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NYUSATSU_HOUHOU_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_SEKEI_KUBUN)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SEKEI_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_SETSUBI_KOJI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SETSUBI_KOJI_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_JV_KUBUN)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.JV_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KYODO_KIGYO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KYODO_KIGYOTAI_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KOUZO1)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KOZO_NM_1;
                }
                else if (rowHash.Key == Resource.Display.TXT_KOUZO2)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KOZO_NM_2;
                }
                else if (rowHash.Key == Resource.Display.TXT_KOUZO3)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KOZO_NM_3;
                }
                else if (rowHash.Key == Resource.Display.TXT_KUIKOHO_SYUBETSU)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KUIKO_SHUBETSU_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_OUTSIDE_GRADE)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.GAIBU_GRADE_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_INSIDE_GRADE)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NAIBU_GRADE_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_TATO_FLAG)
                {
                    // The flag is written as its ToString text, unlike the composite-price column
                    // further down, which is mapped to a caption.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.TATO_FLG.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_MUNESU)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.TO_SU.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_ZYUKOSU)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.JUKO_SU.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_CHIKA_KAISU)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.CHIKA_KAI_SU.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_CHIJO_KAISU)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.CHIJO_KAI_SU.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_PH_KAISU)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.TOYA_KAI_SU.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_HEIKIN_KAIKO)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KAIDAKA.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_NOKIDAKA)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NOKIDAKA.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_KENCHIKU_MENSEKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KENCHIKU_MENSEKI.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_HO_NOBEYUKA_MENSEKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NOBEYUKA_MENSEKI.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_SE_NOBEYUKA_MENSEKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SEKO_MENSEKI.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_SHIKICHI_MENSEKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SHIKICHI_MENSEKI.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_NOBE_YOSEKI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NOBEYOSEKI.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_CHAKO_NENGAPI)
                {
                    // The overload of convertOutputData is chosen by the static types of the year
                    // and month fields. The day and the expression name are appended as they are,
                    // even when the year part comes back empty.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = convertOutputData(bukenData.CHAKO_NEN, bukenData.CHAKO_TSUKI) + bukenData.CHAKO_NICHI + bukenData.CHAKO_NENGETSU_HYOGEN_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_SYUNKO_NENGAPI)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = convertOutputData(bukenData.KANSEI_NEN, bukenData.KANSEI_TSUKI) + bukenData.KANSEI_NICHI + bukenData.KANSEI_NENGETSU_HYOGEN_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_KOJI_KIKAN)
                {
                    // Period column with year and month only; if these fields are int?, the
                    // overload used appends TXT_KAGETSU rather than TXT_GETSU.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = convertOutputData(bukenData.KOKI_KIKAN_NEN, bukenData.KOKI_KIKAN_TSUKI);
                }
                else if (rowHash.Key == Resource.Display.TXT_KETEI_KUBUN)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.SAGYOJOKYO_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_NENGAPI1)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NENGAPI_1.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_NENGAPI2)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NENGAPI_2.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_NENGAPI3)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NENGAPI_3.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_NENGAPI4)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.NENGAPI_4.ToString();
                }
                else if (rowHash.Key == Resource.Display.TXT_COMMENT1)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.COMMENT_1;
                }
                else if (rowHash.Key == Resource.Display.TXT_COMMENT2)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.COMMENT_2;
                }
                else if (rowHash.Key == Resource.Display.TXT_COMMENT3)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.COMMENT_3;
                }
                else if (rowHash.Key == Resource.Display.TXT_COMMENT4)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.COMMENT_4;
                }
                else if (rowHash.Key == Resource.Display.TXT_REMARKS)
                {
                    // A null or empty remark writes nothing, so the cell stays blank.
                    if (!string.IsNullOrEmpty(bukenData.COMMENT_BIKO))
                    {
                        // CRLF is reduced to LF so the cell holds single line breaks;
                        // convertCsvData later strips those LFs when the sheet is turned into CSV.
                        objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.COMMENT_BIKO.Replace("\r\n", "\n");
                    }
                }
                else if (rowHash.Key == Resource.Display.TXT_KANMIN_KUBUN)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = bukenData.KANMIN_NM;
                }
                else if (rowHash.Key == Resource.Display.TXT_FUKUGO_TANKA)
                {
                    // Null is treated like false, so only an explicit true selects TXT_FUKUGO.
                    if (bukenData.FUKUGO_FLG == false || bukenData.FUKUGO_FLG == null)
                    {
                        objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = Resource.Display.TXT_TANITSU;
                    }
                    else
                    {
                        objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Str = Resource.Display.TXT_FUKUGO;
                    }
                }
                else if (rowHash.Key == Resource.Display.TXT_MOTO_KG)
                {
                    // Written through Value rather than Str so that the cell stays numeric in the
                    // workbook.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Value = bukenData.MOTO_KG;
                    // "#,##0" shows thousands separators and no decimals, e.g. 1234567.8 displays
                    // as 1,234,568 while the stored value is unchanged.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Attr.Format = ("#,##0");
                }
                else if (rowHash.Key == Resource.Display.TXT_TEI_KG)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Value = bukenData.TEI_KG;
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Attr.Format = ("#,##0");
                }
                else if (rowHash.Key == Resource.Display.TXT_TSUBO_TANKA)
                {
                    // Same numeric format as the two amount columns above.
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Value = bukenData.MOTO_TSUBO_TANKA;
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Attr.Format = ("#,##0");
                }
                else if (rowHash.Key == Resource.Display.TXT_TSUBO_TANKA_TEISHUTSU)
                {
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Value = bukenData.TEI_TSUBO_TANKA;
                    objExcelOutput.Pos(rowHash.Value, excelDataWriteRow).Attr.Format = ("#,##0");
                }
                // Checked after each column, as in writeProjectData.
                if (objExcelOutput.ErrorNo != 0)
                {
                    return false;
                }
            }
            excelDataWriteRow++;
            dataNo++;
            return true;
        }

        /// <summary>
        /// CSV出力
        /// </summary>
        public RET_OUTPUT outputCsv()
        {
            // Same flow as outputExcel up to the spreadsheet, then one more step converts it to
            // CSV in the same work folder.
            try
            {
                //コモンダイアログ
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "CSV files (*.csv)|*.csv";
                if (dlg.ShowDialog() == false)
                {
                    return RET_OUTPUT.XLSX_OUTPUT_CANCEL;
                }

                //一時フォルダ作成
                DirectoryInfo workDir = FileUtility.CreateTempDirectory();
                if (workDir == null)
                {
                    return RET_OUTPUT.XLSX_OUTPUT_NG;
                }

                //ファイル作成
                var middleFilePath = createExcelMiddleFile(workDir, true);
                // The caption row is always written here, so the CSV always starts with a header
                // line.
                if (string.IsNullOrEmpty(middleFilePath))
                {
                    return RET_OUTPUT.XLSX_OUTPUT_NG;
                }

                //Csvファイル作成
                var middleFileCsvPath = createCsvMiddleFile(workDir);
                // createCsvMiddleFile reads back the .xlsx built just above from the same folder,
                // so the two calls must stay in this order and use the same workDir.
                if (string.IsNullOrEmpty(middleFileCsvPath))
                {
                    return RET_OUTPUT.XLSX_OUTPUT_NG;
                }

                //対象ファイル置き換え
                File.Copy(middleFileCsvPath, dlg.FileName, true);

                //ワークフォルダ削除
                workDir.Delete(true);

                return RET_OUTPUT.XLSX_OUTPUT_OK;
            }
            catch (Exception)
            {
                return RET_OUTPUT.XLSX_OUTPUT_NG;
            }
        }

        /// <summary>
        /// CSVファイル 作成
        /// </summary>
        private bool writeCsvFile()
        {
            // Every line is built before the writer is opened, so a read error leaves the CSV file
            // empty rather than half-written.
            IList<string> writeData = createWriteInfo();
            if (writeData == null)
            {
                // Null means a cell could not be read.
                return false;
            }
            // Encoding.UTF8 writes a byte-order mark at the start of the new file, and disposing
            // the writer also closes fsCsvOutput.
            using (var writer = new StreamWriter(fsCsvOutput, Encoding.UTF8))
            {

                foreach (var write in writeData)
                {
                    // WriteLine ends each record with Environment.NewLine, which is CRLF on
                    // Windows.
                    writer.WriteLine(write);
                }
                //使い終わったらCloseする
                writer.Close();
            }
            return true;
        }

        /// <summary>
        /// データ1行のデータを作成
        /// </summary>
        /// <returns>書き込みデータ</returns>
        private IList<string> createWriteInfo()
        {
            // Holds one finished CSV line for each sheet row.
            IList<string> eachRowInfo = new List<string>();
            string eachData = string.Empty;
            string cellInfo = string.Empty;
            // Reads rows 0 through Count inclusive: row 0 is the caption row and rows 1 to Count
            // are data, e.g. 3 items give rows 0 to 3 and 4 lines. This matches the sheet only
            // when the caption row was written and the recursive walk placed every item.
            for (int writeRow = 0; writeRow <= excelOutputData.Count(); writeRow++)
            {
                // Columns 0 to Count-1 follow the indices from the constructor's dictionary, so
                // the CSV column order equals the caption list order.
                for (int i = NUM_0; i < rowGetHashTable.Count(); i++)
                {
                    // Pos takes the column first and the row second, the same order used when
                    // writing.
                    cellInfo = objExcelOutput.Pos(i, writeRow).Str;
                    if (objExcelOutput.ErrorNo != 0)
                    {
                        // A read error discards every line built so far.
                        return null;
                    }

                    // Each cell is quoted before the delimiter is added, so commas inside a value
                    // stay inside quotes.
                    cellInfo = convertCsvData(cellInfo);
                    //最終項目以外は区切り子をつける
                    if (i < rowGetHashTable.Count() - 1)
                    {
                        // The last column gets no trailing comma, e.g. three cells a, b, c become
                        // "a","b","c".
                        cellInfo += ",";
                    }
                    eachData += cellInfo;
                }
                eachRowInfo.Add(eachData);
                // Reset so the next row starts fresh instead of being appended to this one.
                eachData = string.Empty;
            }
            return eachRowInfo;
        }

        /// <summary>
        /// CSV用にデータコンバート
        /// </summary>
        /// <param name="cellInfo">データ情報</param>
        /// <returns>コンバート情報</returns>
        private string convertCsvData(string cellInfo)
        {
            // Null and empty both become an empty string, which is then emitted as two quote
            // characters.
            if (string.IsNullOrEmpty(cellInfo))
            {
                cellInfo = string.Empty;
            }
            // Embedded quotes are doubled, as CSV requires, e.g. ab"c becomes ab""c.
            if (cellInfo.IndexOf(DOUBLE_QUOTATION) >= 0)
            {
                cellInfo = cellInfo.Replace(DOUBLE_QUOTATION, DOUBLE_QUOTATION_TWO);
            }
            // Line feeds are removed rather than kept inside quotes, so every record stays on one
            // line; a lone CR is left as it is.
            if (cellInfo.IndexOf("\n") >= 0)
            {
                cellInfo = cellInfo.Replace("\n", string.Empty);
            }
            // The result is always wrapped in quotes, e.g. ab""c becomes "ab""c" and an empty cell
            // becomes "".
            return DOUBLE_QUOTATION + cellInfo + DOUBLE_QUOTATION;
        }

        /// <summary>
        /// Excelの中間ファイル作成
        /// </summary>
        /// <param name="workDirectory">ワーク作業用Dir</param>
        /// <returns>作成したファイル名（取得できない場合null）</returns>
        private string createExcelMiddleFile(DirectoryInfo workDirectory, bool columnNmWriteFlag)
        {
            // The finally block closes the book on every path, including the early null returns.
            try
            {
                //出力用Excel作成
                objExcelOutput = new XlsxCreator();
                // The book is created under a fixed file name inside the work folder, the same
                // name createCsvMiddleFile later opens; INIT_LINE is passed through as the second
                // argument.
                objExcelOutput.CreateBook(workDirectory.FullName + MIDDLE_FILENAME_EXCEL, INIT_LINE, xlsxVersion.ver2013);
                // A nonzero ErrorNo after CreateBook means there is no book to write into.
                if (objExcelOutput.ErrorNo != 0)
                {
                    return null;
                }

                //見出の出力
                if (columnNmWriteFlag)
                {
                    // The row index comes from ROW_1.Y, which is 0, so the captions fill the first
                    // sheet row.
                    objExcelOutput.RowClear(ROW_1.Y);
                    foreach (KeyValuePair<string, int> rowHash in rowGetHashTable)
                    {
                        // Each caption goes to the column index stored for it, the same index the
                        // data writers use.
                        objExcelOutput.Pos(rowHash.Value, ROW_1.Y).Str = rowHash.Key;
                    }
                    // Data then starts at row 1, just under the captions.
                    excelDataWriteRow = INIT_LINE;
                }
                else
                {
                    // Without captions, data begins at row 0; createWriteInfo assumes the caption
                    // row is present.
                    excelDataWriteRow = NO_COLUMN_INIT_LINE;
                }

                // 発注データ出力
                if (!writeExcelData(oyaProjectNo))
                {
                    // A failure in any row discards the path; the partly written book is still
                    // closed in finally.
                    return null;
                }
                // This path is the file that outputExcel copies and that createCsvMiddleFile reads
                // back.
                return workDirectory.FullName + MIDDLE_FILENAME_EXCEL;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                //Close
                objExcelOutput.CloseBook(true);
            }
        }

        /// <summary>
        /// Csvの中間ファイル作成
        /// </summary>
        /// <param name="workDirectory">ワーク作業用Dir</param>
        /// <returns>作成したファイル名（取得できない場合null）</returns>
        private string createCsvMiddleFile(DirectoryInfo workDirectory)
        {
            // Reuses the XlsxCreator left by createExcelMiddleFile, already closed there, to
            // reopen the saved book for reading.
            try
            {
                //出力用Excel作成
                objExcelOutput.ReadBook(workDirectory.FullName + MIDDLE_FILENAME_EXCEL);
                // If the book cannot be read, no CSV file is created.
                if (objExcelOutput.ErrorNo != 0)
                {
                    return null;
                }

                // FileMode.Create replaces any earlier CSV in the work folder; the stream is kept
                // in a field so that writeCsvFile can write to it and finally can close it.
                fsCsvOutput = new FileStream(workDirectory.FullName + MIDDLE_FILENAME_CSV, FileMode.Create, FileAccess.Write);
                // On success, the path of the finished CSV is returned so the caller can copy it.
                if (writeCsvFile())
                {
                    return workDirectory.FullName + MIDDLE_FILENAME_CSV;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Runs after writeCsvFile has already disposed its writer, and closing an already
                // closed FileStream again does nothing.
                objExcelOutput.CloseBook(true);
                // The null check covers a failure before any stream was ever created on this
                // instance.
                if (fsCsvOutput != null)
                {
                    fsCsvOutput.Close();
                }
            }
        }

        /// <summary>
        /// エクセル項目作成
        /// </summary>
        /// <returns>エクセル項目</returns>
        private void createColumnNameList()
        {
            // A new list on each call; its order fixes both the caption row and the column index
            // of every value.
            columnNameList = new List<string>();
            
            // Index 0: the serial-number column, filled from dataNo.
            columnNameList.Add(Resource.Display.TXT_BANGO);
            // Index 1: the column that marks project rows.
            columnNameList.Add(Resource.Display.TXT_P);
            // Captions built with string.Format must match the identical string.Format calls in
            // the writers, or those cells stay empty.
            columnNameList.Add(string.Format(Resource.Display.TXT_OYA_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project));
            columnNameList.Add(string.Format(Resource.Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project));
            columnNameList.Add(string.Format(Resource.Display.TXT_PROJECT_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Project));
            columnNameList.Add(Resource.Display.TXT_HON_SHITEN);
            columnNameList.Add(Resource.Display.TXT_MITSUMORIKI);
            columnNameList.Add(Resource.Display.TXT_KOJI1);
            columnNameList.Add(Resource.Display.TXT_KOJI2);
            columnNameList.Add(Resource.Display.TXT_MASTER_SEDAI);
            // Record-side captions are formatted with the buken caption text instead of the
            // project one.
            columnNameList.Add(string.Format(Resource.Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken));
            columnNameList.Add(string.Format(Resource.Display.TXT_BUKEN_TANTOSHA_ID, CaptionChangeUtility.PJ_BUKEN_txt_Buken));
            columnNameList.Add(string.Format(Resource.Display.TXT_BUKEN_TANTOSHA_MEISHO, CaptionChangeUtility.PJ_BUKEN_txt_Buken));
            columnNameList.Add(Resource.Display.TXT_KENCHIKU_TANTOSHA_ID);
            columnNameList.Add(Resource.Display.TXT_KENCHIKU_TANTOSHA_MEISHO);
            columnNameList.Add(Resource.Display.TXT_DENKI_TANTOSHA_ID);
            columnNameList.Add(Resource.Display.TXT_DENKI_TANTOSHA_MEISHO);
            columnNameList.Add(Resource.Display.TXT_EISEI_TANTOSHA_ID);
            columnNameList.Add(Resource.Display.TXT_EISEI_TANTOSHA_MEISHO);
            columnNameList.Add(Resource.Display.TXT_KUCHO_TANTOSHA_ID);
            columnNameList.Add(Resource.Display.TXT_KUCHO_TANTOSHA_MEISHO);
            columnNameList.Add(Resource.Display.TXT_SONOTA_TANTOSHA_ID);
            columnNameList.Add(Resource.Display.TXT_SONOTA_TANTOSHA_MEISHO);
            columnNameList.Add(Resource.Display.TXT_KOJI_BASHO);
            columnNameList.Add(Resource.Display.TXT_HACHU_NUSHI);
            columnNameList.Add(Resource.Display.TXT_SEKEI_JIMUSHO_MEI);
            columnNameList.Add(Resource.Display.TXT_KENSETSUCHI);
            columnNameList.Add(Resource.Display.TXT_KOJI_KUBUN);
            columnNameList.Add(Resource.Display.TXT_SEIGAI_KBN);
            columnNameList.Add(Resource.Display.TXT_TATEMONO_YOTO_SHU);
            columnNameList.Add(Resource.Display.TXT_TOKUTEI_SHU_MEI);
            columnNameList.Add(Resource.Display.TXT_KINOU_NUM_SHU);
            columnNameList.Add(Resource.Display.TXT_TATEMONO_YOTO_FUKU1);
            columnNameList.Add(Resource.Display.TXT_TOKUTEI_YOTO_FUKU1);
            columnNameList.Add(Resource.Display.TXT_KINOU_NUM_FUKU1);
            columnNameList.Add(Resource.Display.TXT_TATEMONO_YOTO_FUKU2);
            columnNameList.Add(Resource.Display.TXT_TOKUTEI_YOTO_FUKU2);
            columnNameList.Add(Resource.Display.TXT_KINOU_NUM_FUKU2);
            columnNameList.Add(Resource.Display.TXT_JUTYU_HOSHIKI);
            columnNameList.Add(Resource.Display.TXT_JUTYU_KEISHIKI);
            columnNameList.Add(Resource.Display.TXT_SEKEI_KUBUN);
            columnNameList.Add(Resource.Display.TXT_SETSUBI_KOJI);
            columnNameList.Add(Resource.Display.TXT_JV_KUBUN);
            columnNameList.Add(Resource.Display.TXT_KYODO_KIGYO);
            columnNameList.Add(Resource.Display.TXT_KOUZO1);
            columnNameList.Add(Resource.Display.TXT_KOUZO2);
            columnNameList.Add(Resource.Display.TXT_KOUZO3);
            columnNameList.Add(Resource.Display.TXT_KUIKOHO_SYUBETSU);
            columnNameList.Add(Resource.Display.TXT_OUTSIDE_GRADE);
            columnNameList.Add(Resource.Display.TXT_INSIDE_GRADE);
            columnNameList.Add(Resource.Display.TXT_TATO_FLAG);
            columnNameList.Add(Resource.Display.TXT_MUNESU);
            columnNameList.Add(Resource.Display.TXT_ZYUKOSU);
            columnNameList.Add(Resource.Display.TXT_CHIKA_KAISU);
            columnNameList.Add(Resource.Display.TXT_CHIJO_KAISU);
            columnNameList.Add(Resource.Display.TXT_PH_KAISU);
            columnNameList.Add(Resource.Display.TXT_HEIKIN_KAIKO);
            columnNameList.Add(Resource.Display.TXT_NOKIDAKA);
            columnNameList.Add(Resource.Display.TXT_KENCHIKU_MENSEKI);
            columnNameList.Add(Resource.Display.TXT_HO_NOBEYUKA_MENSEKI);
            columnNameList.Add(Resource.Display.TXT_SE_NOBEYUKA_MENSEKI);
            columnNameList.Add(Resource.Display.TXT_SHIKICHI_MENSEKI);
            columnNameList.Add(Resource.Display.TXT_NOBE_YOSEKI);
            columnNameList.Add(Resource.Display.TXT_CHAKO_NENGAPI);
            columnNameList.Add(Resource.Display.TXT_SYUNKO_NENGAPI);
            columnNameList.Add(Resource.Display.TXT_KOJI_KIKAN);
            columnNameList.Add(Resource.Display.TXT_KETEI_KUBUN);
            columnNameList.Add(Resource.Display.TXT_NENGAPI1);
            columnNameList.Add(Resource.Display.TXT_NENGAPI2);
            columnNameList.Add(Resource.Display.TXT_NENGAPI3);
            columnNameList.Add(Resource.Display.TXT_NENGAPI4);
            columnNameList.Add(Resource.Display.TXT_COMMENT1);
            columnNameList.Add(Resource.Display.TXT_COMMENT2);
            columnNameList.Add(Resource.Display.TXT_COMMENT3);
            columnNameList.Add(Resource.Display.TXT_COMMENT4);
            columnNameList.Add(Resource.Display.TXT_REMARKS);
            columnNameList.Add(Resource.Display.TXT_KANMIN_KUBUN);
            columnNameList.Add(Resource.Display.TXT_FUKUGO_TANKA);
            // The last four captions are the numeric columns written with the "#,##0" format.
            columnNameList.Add(Resource.Display.TXT_MOTO_KG);
            columnNameList.Add(Resource.Display.TXT_TEI_KG);
            columnNameList.Add(Resource.Display.TXT_TSUBO_TANKA);
            // 82 captions in all, so the sheet and the CSV have 82 columns, with indices 0 to 81.
            columnNameList.Add(Resource.Display.TXT_TSUBO_TANKA_TEISHUTSU);
        }

        /// <summary>
        /// 表示用データ取得
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>取得データ</returns>
        private string convertOutputData(string year, string month)
        {
            // Starts empty, so a missing year gives an empty result even when a month is present.
            string rsltData = string.Empty;
            if (!string.IsNullOrEmpty(year))
            {
                // The year suffix from resources is appended; example: year "10" and month "4"
                // give "10" + TXT_NEN + "4" + TXT_GETSU.
                rsltData = year + Resource.Display.TXT_NEN;
                if (!string.IsNullOrEmpty(month))
                {
                    // The month is added only when a year exists.
                    rsltData += month + Resource.Display.TXT_GETSU;
                }
            }
            return rsltData;
        }

        /// <summary>
        /// 表示用データ取得
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>取得データ</returns>
        private string convertOutputData(int? year, int? month)
        {
            // Integer version for values held as int?; it follows the same year-first rule.
            string rsltData = string.Empty;
            if (year != null)
            {
                // ToString on a non-null int? gives plain digits, e.g. 2 and 6 give "2" + TXT_NEN
                // + "6" + TXT_KAGETSU.
                rsltData = year.ToString() + Resource.Display.TXT_NEN;
                if (month != null)
                {
                    // Uses TXT_KAGETSU instead of the TXT_GETSU used by the string version.
                    rsltData += month.ToString() + Resource.Display.TXT_KAGETSU;
                }
            }
            return rsltData;
        }

        #endregion
    }
}
