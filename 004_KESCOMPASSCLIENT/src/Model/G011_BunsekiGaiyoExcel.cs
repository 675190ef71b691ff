/*
 * Exports building information and analysis items into a copy of an analysis template. The
 * constructor stores the project record, the item list and a label, then has createFile fill a
 * temporary copy. It copies that copy to the given destination path and deletes the temp
 * directory. createFile writes the same block of project labels and values, plus the label, to two
 * sheets. Items with KAMOKU_KBN 0 go on the sheet active when the book opens, and items with
 * KAMOKU_KBN 1, 2 or 3 go on the sheet with index 1; each list is sorted by KOMOKU_NO and starts
 * at row 16. Items with any other KAMOKU_KBN appear on neither sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Controls;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public class G011_BunsekiGaiyoExcel
    {

        /// <summary>
        /// Row where each item list starts on both sheets; rowNo is reset to it before the second
        /// list.
        /// </summary>
        private const int LOOP_START_ROW_NO = 16;

        /// <summary>
        /// Label written to Pos(9, 14) on both sheets.
        /// </summary>
        private string teikakeNm;
        private IEnumerable<UdtBunsekihyo> bunsekihyoList { get; set; }
        private UdtIOProjectBukenInf bukenInf = new UdtIOProjectBukenInf();
        /// <summary>
        /// Both initial values are replaced by constructor arguments before createFile runs.
        /// </summary>
        private IEnumerable<UdtGaiyoBunsekiJoho> masterList = new List<UdtGaiyoBunsekiJoho>();

        public G011_BunsekiGaiyoExcel(UdtIOProjectBukenInf pjBukenInf, string folderPath, IEnumerable<UdtGaiyoBunsekiJoho> list, string cdNm)
        {
            bukenInf = pjBukenInf;
            masterList = list;
            teikakeNm = cdNm;

            FileInfo fileInfo = createFile();
            // folderPath is passed directly to CopyTo, so it must be a full destination file name
            // rather than a directory; an existing file there is overwritten.
            fileInfo.CopyTo(folderPath, true);
            
            //テンポラリ削除
            deleteDirectory(fileInfo.Directory);
        }

        /// <summary>
        /// Works on a copy of 分析情報テンプレート.xlsx in a fresh temp directory, so the template itself
        /// stays untouched.
        /// </summary>
        private FileInfo createFile()
        {
            JalvoRia.ExcelCreator.Xlsx.XlsxCreator wk = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();
            DirectoryInfo tempDir = FileUtility.CreateTempDirectory();
            FileInfo baseFileInfo = new FileInfo(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location)
                , Properties.Settings.Default.TEMPLATE_PATH, "分析情報テンプレート.xlsx"));
            FileInfo fileInfo = new FileInfo(Path.Combine(tempDir.FullName, "分析情報テンプレート.xlsx"));
            baseFileInfo.CopyTo(fileInfo.FullName);

            wk.OpenBook(fileInfo.FullName, string.Empty);

            // Column 1 receives each label and column 2 the matching project value, covering rows
            // 3 to 13.
            wk.Pos(1, 3).Value = "情報日時";
            wk.Pos(2, 3).Value = bukenInf.NENGAPI_1;
            wk.Pos(1, 4).Value = "支店";
            wk.Pos(2, 4).Value = bukenInf.SHITEN_NM;
            wk.Pos(1, 5).Value = "建設地";
            wk.Pos(2, 5).Value = bukenInf.KENCHIKUCHI_NM;
            wk.Pos(1, 6).Value = "建物用途";
            wk.Pos(2, 6).Value = bukenInf.TATEMONO_YOUTO_NM_1;
            wk.Pos(1, 7).Value = "敷地面積";
            wk.Pos(2, 7).Value = bukenInf.SHIKICHI_MENSEKI;
            wk.Pos(1, 8).Value = "建築面積";
            wk.Pos(2, 8).Value = bukenInf.KENCHIKU_MENSEKI;
            wk.Pos(1, 9).Value = "延べ床面積";
            wk.Pos(2, 9).Value = bukenInf.NOBEYUKA_MENSEKI;
            wk.Pos(1, 10).Value = "地上階数";
            wk.Pos(2, 10).Value = bukenInf.CHIJO_KAI_SU;
            wk.Pos(1, 11).Value = "地下階数";
            wk.Pos(2, 11).Value = bukenInf.CHIKA_KAI_SU;
            wk.Pos(1, 12).Value = "工期";
            wk.Pos(2, 12).Value = bukenInf.KOKI_KIKAN_TSUKI;
            wk.Pos(1, 13).Value = "設備原価";
            wk.Pos(2, 13).Value = bukenInf.MOTO_KG;
            wk.Pos(9, 14).Value = teikakeNm;


            int rowNo = LOOP_START_ROW_NO;

            //------_
            //全体
            //------_
            foreach (var data in masterList.Where(x => x.KAMOKU_KBN == 0).OrderBy(x => x.KOMOKU_NO))
            {
                // One row per item in Pos columns 1–10 taken from EXCEL_COL; KG_SU is passed
                // through EffectiveDigit with 0 before being written.
                wk.Pos((int)EXCEL_COL.KOMOKU, rowNo).Value = data.KOMOKU_NM;
                wk.Pos((int)EXCEL_COL.KG_SU, rowNo).Value = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(data.KG_SU, 0);
                wk.Pos((int)EXCEL_COL.KG_SU_TANI_NM, rowNo).Value = data.KG_SU_TANI_NM;
                wk.Pos((int)EXCEL_COL.SAIYO_SUTI, rowNo).Value = data.SAIYO_SUTI;
                wk.Pos((int)EXCEL_COL.SAIYO_TANI_NM, rowNo).Value = data.SAIYO_TANI_NM;
                wk.Pos((int)EXCEL_COL.SANSHUTSU_SUTI, rowNo).Value = data.SANSHUTSU_SUTI;
                wk.Pos((int)EXCEL_COL.SANSHUTSU_TANI_NM, rowNo).Value = data.SANSHUTSU_TANI_NM;
                wk.Pos((int)EXCEL_COL.JIDO_SHUDO_KBN, rowNo).Value = data.JIDO_SHUDO_KBN_NM;
                wk.Pos((int)EXCEL_COL.SHUKEI1_FROM, rowNo).Value = data.SHUKEI1_FROM;
                wk.Pos((int)EXCEL_COL.SHUKEI1_TO, rowNo).Value = data.SHUKEI1_TO;

                // Rows are filled without gaps, so the list length decides the last row used.
                rowNo++;

            }

            //------_
            //躯体
            //------_
            wk.Pos(0, 0).Value = "";

            // Switches writing to the sheet with index 1; the header block below is repeated
            // because that sheet needs its own copy.
            wk.SheetNo = 1;

            wk.Pos(1, 3).Value = "情報日時";
            wk.Pos(2, 3).Value = bukenInf.NENGAPI_1;
            wk.Pos(1, 4).Value = "支店";
            wk.Pos(2, 4).Value = bukenInf.SHITEN_NM;
            wk.Pos(1, 5).Value = "建設地";
            wk.Pos(2, 5).Value = bukenInf.KENCHIKUCHI_NM;
            wk.Pos(1, 6).Value = "建物用途";
            wk.Pos(2, 6).Value = bukenInf.TATEMONO_YOUTO_NM_1;
            wk.Pos(1, 7).Value = "敷地面積";
            wk.Pos(2, 7).Value = bukenInf.SHIKICHI_MENSEKI;
            wk.Pos(1, 8).Value = "建築面積";
            wk.Pos(2, 8).Value = bukenInf.KENCHIKU_MENSEKI;
            wk.Pos(1, 9).Value = "延べ床面積";
            wk.Pos(2, 9).Value = bukenInf.NOBEYUKA_MENSEKI;
            wk.Pos(1, 10).Value = "地上階数";
            wk.Pos(2, 10).Value = bukenInf.CHIJO_KAI_SU;
            wk.Pos(1, 11).Value = "地下階数";
            wk.Pos(2, 11).Value = bukenInf.CHIKA_KAI_SU;
            wk.Pos(1, 12).Value = "工期";
            wk.Pos(2, 12).Value = bukenInf.KOKI_KIKAN_TSUKI;
            wk.Pos(1, 13).Value = "設備原価";
            wk.Pos(2, 13).Value = bukenInf.MOTO_KG;
            wk.Pos(9, 14).Value = teikakeNm;


            // Reset so the second list also starts at row 16.
            rowNo = LOOP_START_ROW_NO;

            //------_
            //設備
            //------_
            foreach (var data in masterList.Where(x => x.KAMOKU_KBN == 1 || x.KAMOKU_KBN == 2 || x.KAMOKU_KBN == 3).OrderBy(x => x.KOMOKU_NO))
            {

                // Items of KAMOKU_KBN 1, 2 and 3 are merged into one list ordered only by
                // KOMOKU_NO, so the three kinds interleave when their numbers do.
                wk.Pos((int)EXCEL_COL.KOMOKU, rowNo).Value = data.KOMOKU_NM;
                wk.Pos((int)EXCEL_COL.KG_SU, rowNo).Value = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(data.KG_SU, 0);
                wk.Pos((int)EXCEL_COL.KG_SU_TANI_NM, rowNo).Value = data.KG_SU_TANI_NM;
                wk.Pos((int)EXCEL_COL.SAIYO_SUTI, rowNo).Value = data.SAIYO_SUTI;
                wk.Pos((int)EXCEL_COL.SAIYO_TANI_NM, rowNo).Value = data.SAIYO_TANI_NM;
                wk.Pos((int)EXCEL_COL.SANSHUTSU_SUTI, rowNo).Value = data.SANSHUTSU_SUTI;
                wk.Pos((int)EXCEL_COL.SANSHUTSU_TANI_NM, rowNo).Value = data.SANSHUTSU_TANI_NM;
                wk.Pos((int)EXCEL_COL.JIDO_SHUDO_KBN, rowNo).Value = data.JIDO_SHUDO_KBN_NM;
                wk.Pos((int)EXCEL_COL.SHUKEI1_FROM, rowNo).Value = data.SHUKEI1_FROM;
                wk.Pos((int)EXCEL_COL.SHUKEI1_TO, rowNo).Value = data.SHUKEI1_TO;


                rowNo++;
            }

            wk.Pos(0, 0).Value = "";

            // The book is closed before the file is handed to RecalcExcelFile.
            wk.CloseBook(true);

            // 作成したExcelファイルの再計算を行う
            ExcelUtility.RecalcExcelFile(fileInfo);

            return fileInfo;
        }

        private void deleteDirectory(DirectoryInfo delDir)
        {
            try
            {
                // Deletes the directory together with everything inside it; any exception is
                // swallowed and the directory is left in place.
                delDir.Delete(true);
            }
            catch
            {
                //削除できなかったら放置
            }
        }

        private enum BUNSEKIHYO_COL : int
        {
            分析表コード = 1,
            機器名称 = 2,
            設備概要 = 3,
            定価 = 4,
            回答 = 5,
            掛率 = 6,
            メーカー = 7,
            代理店 = 8
        }

        private enum BUNSEKIHYO_ROW : int
        {
            項目1行目 = 1,
            項目2行目 = 2
        }

        /// <summary>
        /// Column indices passed to Pos; the item loops fill columns 1 to 10.
        /// </summary>
        private enum EXCEL_COL : int {
            KAMOKU = 0,
            KOMOKU = 1,
            KG_SU = 2,
            KG_SU_TANI_NM = 3,
            SAIYO_SUTI = 4,
            SAIYO_TANI_NM = 5,
            SANSHUTSU_SUTI = 6,
            SANSHUTSU_TANI_NM = 7,
            JIDO_SHUDO_KBN = 8,
            SHUKEI1_FROM = 9,
            SHUKEI1_TO = 10
        }
        
    }
}
