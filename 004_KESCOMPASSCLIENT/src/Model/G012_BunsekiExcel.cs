/*
 * Builds a project's analysis workbook from a bundled template and delivers it to a given path.
 * The constructor stores the project info, the analysis records and a name, then calls createFile.
 * createFile copies the template into a temporary directory, fills three sheets, closes the book
 * and recalculates the copy. The constructor then copies the result to the target path,
 * overwriting any existing file, and removes the temporary directory. All of this work happens
 * inside the constructor, so creating the object is what produces the file.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using KActiveXLXS = BRATEFEN.Utility.ExcelUtility;
using KAdvancedLXLS = JalvoRia.ExcelCreator.Xlsx.XlsxCreator;
using KUserCustomProperties = K_ESCOMPASS_CLIENT.Properties.Settings;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT.Model
{
    public class G012_BunsekiExcel
    {
        /// <summary>
        /// Excel項目の種類
        /// </summary>
        enum EXCEL_COL
        {
            /// <summary>
            /// The members run from 1 to 10 through implicit increments, so YOSO_CD_TO is 10. This
            /// matches the ten positions that createFile fills on each record row.
            /// </summary>
            KOMOKU = 1,
            TANI,
            SURYO,
            TENYURYOKU_KINGAKU,
            GENTANI,
            PARAMETER_TANKA,
            SAIMOKU_YOSO,
            SAIMOKU,
            YOSO_CD_FROM,
            YOSO_CD_TO,
        }

        /// <summary>
        /// LoopのEXCELの行　開始行
        /// </summary>
        const int LOOP_START_ROW_NO = 17;

        /// <summary>
        /// シートインデックスの種類
        /// </summary>
        enum SHEET_NO
        {
            /// <summary>
            /// These values are the sheet indexes 0 to 2 that the loop in createFile casts to
            /// decide which records each sheet receives.
            /// </summary>
            電気分析 = 0,
            給排水分析 = 1,
            空調換気分析 = 2
        }

        private UdtIOProjectBukenInf bukenInf = new UdtIOProjectBukenInf();

        private IEnumerable<UdtBunsekiJoho> masterList = new List<UdtBunsekiJoho>();


        /// <summary>
        /// The same name is written to one cell on every sheet: position 9 of row 15.
        /// </summary>
        private string teikakeNm;

#region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G012_BunsekiExcel(UdtIOProjectBukenInf pjBukenInf, string folderPath, IEnumerable<UdtBunsekiJoho> list, string cdNm)
        {
            bukenInf = pjBukenInf;
            masterList = list;
            teikakeNm = cdNm;
            // This call must come after the three assignments above, because createFile reads all
            // three fields.
            var file = createFile();

            // folderPath is used as the full destination file name, and not as a directory. The
            // true argument lets an existing file at that path be replaced.
            file.CopyTo(folderPath, true);
            // The temporary copy is removed only after it has been delivered. If the delete fails,
            // the error is swallowed inside deleteDirectory, so the constructor still finishes.
            deleteDirectory(file.Directory);
        }
        #endregion

#region プライベートメソッド

        private FileInfo createFile()
        {

            var xlsxCreator = new KAdvancedLXLS();
            var dirInfo = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
            // The template is found relative to the folder of the entry assembly plus the
            // configured TEMPLATE_PATH, so its location depends on where the running executable
            // lives.
            var currentPath = new FileInfo(Path.Combine(
                Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), KUserCustomProperties.Default.TEMPLATE_PATH, "分析情報テンプレート_戸田.xlsx"));

            var dstFile = new FileInfo(Path.Combine(dirInfo.FullName, "分析情報テンプレート_戸田.xlsx"));
            // Filling a copy keeps the bundled template unchanged. Because CopyTo is called
            // without an overwrite flag, it throws if the destination already exists.
            currentPath.CopyTo(dstFile.FullName);
            xlsxCreator.OpenBook(dstFile.FullName, string.Empty);

            //シートごとに表示するデータを変更する
            //1.電気分析
            //2.給排水分析
            //3.空調換気分析
            IEnumerable<UdtBunsekiJoho> query = null;
            // The three passes match the three SHEET_NO members. Every index hits one of the
            // switch cases, so query is never null when the record loop runs.
            for (int index = 0; index < 3; index++)   //シートは3枚固定
            {
                xlsxCreator.SheetNo = index;
                switch ((SHEET_NO)index)
                {
                    case SHEET_NO.電気分析:

                        // The three sheets take KAMOKU_KBN 0, 2 and 3 in that order, so a record
                        // with any other value appears on no sheet. Sorting by KOMOKU_NO fixes the
                        // row order.
                        query = masterList.Where(x => x.KAMOKU_KBN == 0).OrderBy(x => x.KOMOKU_NO);
                        break;
                    case SHEET_NO.給排水分析:

                        query = masterList.Where(x => x.KAMOKU_KBN == 2).OrderBy(x => x.KOMOKU_NO);
                        break;
                    case SHEET_NO.空調換気分析:

                        query = masterList.Where(x => x.KAMOKU_KBN == 3).OrderBy(x => x.KOMOKU_NO);
                        break;

                }

                //入力部分
                //　1.情報日時　=物件情報の情報日時
                //　2.支店　　　=物件情報の支店NM
                //　3.建設地　　=物件情報の建設地NM
                //　4.建物用途　=物件情報の建物用途NM1
                //　5.敷地面積　=物件情報の敷地面積
                //　6.建築面積　=物件情報の建築面積
                //　7.延べ床面積=物件情報の延べ床面積
                //　8.地上階数　=物件情報の地上階数
                //　9.地下階数　=物件情報の地下階数
                //　10.工期　　 =物件情報の工期
                //　11.設備原価 =物件情報の元金額

                xlsxCreator.Pos(1, 3).Value = "情報日時";
                // Each header pair puts a label at position 1 and the project value at position 2,
                // for rows 3 through 13. The same project values are repeated on all three sheets.
                xlsxCreator.Pos(2, 3).Value = bukenInf.NENGAPI_1;

                xlsxCreator.Pos(1, 4).Value = "支店";
                xlsxCreator.Pos(2, 4).Value = bukenInf.SHITEN_NM;

                xlsxCreator.Pos(1, 5).Value = "建設地";
                xlsxCreator.Pos(2, 5).Value = bukenInf.KENCHIKUCHI_NM;

                xlsxCreator.Pos(1, 6).Value = "建物用途";
                xlsxCreator.Pos(2, 6).Value = bukenInf.TATEMONO_YOUTO_NM_1;

                xlsxCreator.Pos(1, 7).Value = "敷地面積";
                xlsxCreator.Pos(2, 7).Value = bukenInf.SHIKICHI_MENSEKI;

                xlsxCreator.Pos(1, 8).Value = "建築面積";
                xlsxCreator.Pos(2, 8).Value = bukenInf.KENCHIKU_MENSEKI;

                xlsxCreator.Pos(1, 9).Value = "延べ床面積";
                xlsxCreator.Pos(2, 9).Value = bukenInf.NOBEYUKA_MENSEKI;

                xlsxCreator.Pos(1, 10).Value = "地上階数";
                xlsxCreator.Pos(2, 10).Value = bukenInf.CHIJO_KAI_SU;

                xlsxCreator.Pos(1, 11).Value = "地下階数";
                xlsxCreator.Pos(2, 11).Value = bukenInf.CHIKA_KAI_SU;

                xlsxCreator.Pos(1, 12).Value = "工期";
                xlsxCreator.Pos(2, 12).Value = bukenInf.KOKI_KIKAN_TSUKI;

                xlsxCreator.Pos(1, 13).Value = "設備原価";
                xlsxCreator.Pos(2, 13).Value = bukenInf.MOTO_KG;

                // 見積確定名を設定する
                xlsxCreator.Pos(9, 15).Value = teikakeNm;

                //分析情報部分

                int i = LOOP_START_ROW_NO;
                // Records go one per row starting at LOOP_START_ROW_NO. For example, the third
                // record lands on row 19. If the query is empty, the sheet keeps only the header
                // block and the name.
                foreach (var dataIndex in query)
                {
                    xlsxCreator.Pos(1, i).Value = dataIndex.KOMOKU_NM;  //項目名称

                    xlsxCreator.Pos(2, i).Value = dataIndex.KG_SU_TANI_NM;  //単位
                    xlsxCreator.Pos(3, i).Value = dataIndex.KG_SU;  //数量

                    xlsxCreator.Pos(4, i).Value = dataIndex.TENYURYOKU_KINGAKU; //手入力金額

                    xlsxCreator.Pos(5, i).Value = dataIndex.GENTANI_SUTI; //元単位数値
                    xlsxCreator.Pos(6, i).Value = dataIndex.PARAMETER_TANKA;      //パラメータ

                    xlsxCreator.Pos(7, i).Value = dataIndex.SAIYO_TANI_NM;      //採用単位名

                    xlsxCreator.Pos(8, i).Value = dataIndex.SANSHUTSU_TANI_NM;  //算出単位名

                    // The two SHUKEI1 bounds fill positions 9 and 10, the last two of the ten
                    // written per row.
                    xlsxCreator.Pos(9, i).Value = dataIndex.SHUKEI1_FROM; //Loopの始まり
                    xlsxCreator.Pos(10, i).Value = dataIndex.SHUKEI1_TO; //Loopの終わり

                    i++;
                }
            }
            // The book is closed before RecalcExcelFile receives dstFile, so the recalculation
            // works on the file as the loop left it.
            xlsxCreator.CloseBook(true);

            KActiveXLXS.RecalcExcelFile(dstFile);
            return dstFile;
        }

        private void deleteDirectory(DirectoryInfo delDir)
        {
            try
            {

                // The recursive delete also removes the copied workbook. Any exception is caught
                // and ignored, so a locked file leaves the directory behind without any report.
                delDir.Delete(true);
            }
            catch
            {

            }
        }
#endregion
    }
}
