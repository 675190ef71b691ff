/*
 * Fills the analysis-history Excel template: it opens the workbook at fileFullName, writes the
 * property details into fixed cells of the parameter sheet, then writes one row per analysis
 * record. For each record it duplicates a model row, fills in values, category names looked up in
 * syosaiBunNmDict and formulas, and records lock/calculation attributes in the caller-owned
 * cellAttr dictionary, which the caller reads after this returns. After the loop it removes two
 * rows, writes the total expense amount and ratio two rows below the data, asks for recalculation
 * on load and closes the book. The return value is the number of records written.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Resource;
using System.Management;

#endregion

namespace K_ESCOMPASS_CLIENT.Model
{
    using T_SyosaiBunNmDict = IReadOnlyDictionary<int, Dictionary<int, string>>;

    public partial class G090_Bunseki
    {
        /// <summary>分析履歴の出力</summary>
        /// <param name="excel">エクセル</param>
        /// <param name="bukenInfo">物件情報</param>
        /// <param name="mototei">モデル名</param>
        /// <param name="fileFullName">テンプレートパス</param>
        /// <param name="data">データ[TABLE分析履歴]</param>
        /// <param name="syosaiBunNmDict">詳細分類辞書</param>
        /// <param name="sedaiKanriNM">世代管理名称</param>
        /// <param name="cellAttr">エクセルカラムプロパティ指定用辞書</param>
        /// <param name="totalShokeihiAndRT"></param>
        /// <returns></returns>
        public static async Task<int> EditExcelFile(XlsxCreator excel, UdtBukenInf bukenInfo, int? mototei, string fileFullName, 
            IReadOnlyList<UdtBunsekiParam> data, T_SyosaiBunNmDict syosaiBunNmDict, string sedaiKanriNM, 
            Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr> cellAttr,UdtParam totalShokeihiAndRT)
        {
            // Every write below goes into the book opened here, and it stays open until CloseBook
            // at the end, so cell edits must come between these two calls.
            excel.OpenBook(fileFullName, String.Empty);

            // 物件情報の設定
            var buke = String.Empty;
            // Picks the prefix put in front of the property name: 1 gives "[提出]", 90 gives "[外部]"
            // and 0 gives "[NET]". Null or any other value leaves buke empty, so the name is
            // written with no prefix. For example, mototei 90 and a name "A" give "[外部]A". The
            // nullable area, floor and count fields below are written as 0 when null, and the
            // eaves height is divided by 1000 before it is written.
            switch (mototei)
            {
                case 1: buke = "[提出]"; break;
                case 90: buke = "[外部]"; break;
                case 0: buke = "[NET]"; break;
            }

            // 物件名
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 1, 0, buke + bukenInfo.BUKEN_NM_1);
            // 建築主名
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 1, 1, bukenInfo.KENCHIKUNUSHI_NM);
            // 設計事務所
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 1, 2, bukenInfo.SEKEI_JIMUSHO_NM);
            // 工種別
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 1, 3, bukenInfo.KUIKO_SHUBETSU_NM ?? string.Empty);
            // 延床面積
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 1, 4, bukenInfo.NOBEYUKA_MENSEKI ?? 0);
            // 施工面積
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 1, 6, bukenInfo.SEKO_MENSEKI ?? 0);
            // 適用条件1
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 1, 10, bukenInfo.KINO_SU_1 ?? 0);
            // 入札契約方式
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 1, 11, bukenInfo.NYUSATSU_KEISHIKI_NM);

            // 建物用途
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 1, bukenInfo.TATEMONO_YOTO_NM_1);
            // 構造形式
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 2, bukenInfo.KOZO_KBN_NM_1);
            // 地上階数
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 6, 3, bukenInfo.CHIJO_KAI_SU ?? 0);
            // 地下階数
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 8, 3, bukenInfo.CHIKA_KAI_SU ?? 0);
            // 敷地面積
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 4, bukenInfo.SHIKICHI_MENSEKI ?? 0);
            // 建築面積
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 5, bukenInfo.KENCHIKU_MENSEKI ?? 0);
            // 軒高
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 6, ((decimal?)bukenInfo.NOKIDAKA ?? 0) / 1000);
            // 軒庇寸法
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 7, bukenInfo.NOBEYOSEKI ?? 0);
            // 施工地域
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 8, bukenInfo.SEIGAISAN_NM);
            // 外部評価
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 9, bukenInfo.GAIBU_GRADE_NM);
            // 内部評価
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 10, bukenInfo.NAIBU_GRADE_NM);
            // 世代管理
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 5, 11, sedaiKanriNM);
            
            // 追加情報
            excel.SheetName = Display.BTN_BUNSEKI_PARAMETER;
            // Index of the first data row in the template. Each record is written into the row at
            // this index, and the row's formatting is carried forward as the model for the next
            // record.
            int row = 16;

            // 既存行カウンタ
            int kizonrow = 0;
            // Records are written in list order, one sheet row each. An empty list writes no rows,
            // so kizonrow stays 0 and only the cleanup and totals below run.
            foreach (var x in data)
            {
                // 行挿入前に下段2行を一時退避させ、挿入・編集後にもとに戻す。。
                excel.RowCopy(row);
                excel.RowInsert(row + 1, 1);
                excel.RowPaste(row + 1);

                // Cell addresses are passed as column first, then row. Columns 0 and 1 take the
                // item names, and columns not written here keep whatever the pasted model row
                // held.
                excel.Pos(0, row).Value = x.KAMOKU_NM;
                excel.Pos(1, row).Value = x.SAIMOKU_NM;
                // Amounts come in four groups of five (columns 8–12, 19–23, 30–34, 41–45), with
                // groups starting 11 columns apart. Each group holds the five amount fields of one
                // numbered item, in the same order.
                excel.Pos(8, row).Value = x.SAIMOKU_01_SYU_KIN_KG;
                excel.Pos(9, row).Value = x.SAIMOKU_01_SYU_ROU_KG;
                excel.Pos(10, row).Value = x.SAIMOKU_01_SYU_SYO_KG;
                excel.Pos(11, row).Value = x.SAIMOKU_01_SYU_UNP_KG;
                excel.Pos(12, row).Value = x.SAIMOKU_01_SYU_KEI_KG;
                excel.Pos(19, row).Value = x.SAIMOKU_02_SYU_KIN_KG;
                excel.Pos(20, row).Value = x.SAIMOKU_02_SYU_ROU_KG;
                excel.Pos(21, row).Value = x.SAIMOKU_02_SYU_SYO_KG;
                excel.Pos(22, row).Value = x.SAIMOKU_02_SYU_UNP_KG;
                excel.Pos(23, row).Value = x.SAIMOKU_02_SYU_KEI_KG;
                excel.Pos(30, row).Value = x.SAIMOKU_03_SYU_KIN_KG;
                excel.Pos(31, row).Value = x.SAIMOKU_03_SYU_ROU_KG;
                excel.Pos(32, row).Value = x.SAIMOKU_03_SYU_SYO_KG;
                excel.Pos(33, row).Value = x.SAIMOKU_03_SYU_UNP_KG;
                excel.Pos(34, row).Value = x.SAIMOKU_03_SYU_KEI_KG;
                excel.Pos(41, row).Value = x.SAIMOKU_04_SYU_KIN_KG;
                excel.Pos(42, row).Value = x.SAIMOKU_04_SYU_ROU_KG;
                excel.Pos(43, row).Value = x.SAIMOKU_04_SYU_SYO_KG;
                excel.Pos(44, row).Value = x.SAIMOKU_04_SYU_UNP_KG;
                excel.Pos(45, row).Value = x.SAIMOKU_04_SYU_KEI_KG;
                // Quantity, unit and note for the four items use columns 52–54, 56–58, 60–62 and
                // 64–66, a stride of 4 with one column skipped each time.
                excel.Pos(52, row).Value = x.SAIMOKU_01_QT_AM;
                excel.Pos(53, row).Value = x.SAIMOKU_01_UNI_NM;
                excel.Pos(54, row).Value = x.SAIMOKU_01_BIKO;
                excel.Pos(56, row).Value = x.SAIMOKU_02_QT_AM;
                excel.Pos(57, row).Value = x.SAIMOKU_02_UNI_NM;
                excel.Pos(58, row).Value = x.SAIMOKU_02_BIKO;
                excel.Pos(60, row).Value = x.SAIMOKU_03_QT_AM;
                excel.Pos(61, row).Value = x.SAIMOKU_03_UNI_NM;
                excel.Pos(62, row).Value = x.SAIMOKU_03_BIKO;
                excel.Pos(64, row).Value = x.SAIMOKU_04_QT_AM;
                excel.Pos(65, row).Value = x.SAIMOKU_04_UNI_NM;
                excel.Pos(66, row).Value = x.SAIMOKU_04_BIKO;

                // The four detail blocks (starting at 68, 75, 82, 89) and the five parameter
                // blocks (starting at 96, 103, 110, 117, 124) share a 7-column layout. The layout
                // is quantity, unit, major-category name, minor-category name, amount with
                // formula, and note, followed by one skipped column.
                excel.Pos(68, row).Value = x.SYOSAI_01_QT_AM;
                excel.Pos(69, row).Value = x.SYOSAI_01_UNI_NM;
                // Key 8880 of the outer dictionary maps major-category codes to names, and key
                // 8890 maps minor-category codes to names. A null code becomes an empty cell. A
                // non-null code that is missing from the inner Dictionary makes the indexer throw
                // KeyNotFoundException, which aborts the whole export.
                excel.Pos(70, row).Value = x.SYOSAI_01_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.SYOSAI_01_TAI_DAIBUN_KBN];   // TABLE:M_CTGR_LVL2の値
                excel.Pos(71, row).Value = x.SYOSAI_01_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.SYOSAI_01_TAI_SYOBUN_KBN]; // TABLE:M_ATRB_LVL2の値
                // The stored amount is written first, then Func is applied to the same cell. Func
                // receives a formula string that getFormula builds from this column, the current
                // row and the block's two category codes.
                excel.Pos(72, row).Value = x.SYOSAI_01_TAI_KG;
                excel.Pos(72, row).Func(getFormula(72, row, x.SYOSAI_01_TAI_DAIBUN_KBN, x.SYOSAI_01_TAI_SYOBUN_KBN), null);
                excel.Pos(73, row).Value = x.SYOSAI_01_BIKO;

                excel.Pos(75, row).Value = x.SYOSAI_02_QT_AM;
                excel.Pos(76, row).Value = x.SYOSAI_02_UNI_NM;
                excel.Pos(77, row).Value = x.SYOSAI_02_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.SYOSAI_02_TAI_DAIBUN_KBN];
                excel.Pos(78, row).Value = x.SYOSAI_02_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.SYOSAI_02_TAI_SYOBUN_KBN];
                excel.Pos(79, row).Value = x.SYOSAI_02_TAI_KG;
                // Same value-then-formula sequence as the first detail block, shifted 7 columns,
                // with the second item's category codes.
                excel.Pos(79, row).Func(getFormula(79, row, x.SYOSAI_02_TAI_DAIBUN_KBN, x.SYOSAI_02_TAI_SYOBUN_KBN), null);
                excel.Pos(80, row).Value = x.SYOSAI_02_BIKO;

                excel.Pos(82, row).Value = x.SYOSAI_03_QT_AM;
                excel.Pos(83, row).Value = x.SYOSAI_03_UNI_NM;
                excel.Pos(84, row).Value = x.SYOSAI_03_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.SYOSAI_03_TAI_DAIBUN_KBN];
                excel.Pos(85, row).Value = x.SYOSAI_03_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.SYOSAI_03_TAI_SYOBUN_KBN];
                excel.Pos(86, row).Value = x.SYOSAI_03_TAI_KG;
                excel.Pos(86, row).Func(getFormula(86, row, x.SYOSAI_03_TAI_DAIBUN_KBN, x.SYOSAI_03_TAI_SYOBUN_KBN), null);
                excel.Pos(87, row).Value = x.SYOSAI_03_BIKO;

                excel.Pos(89, row).Value = x.SYOSAI_04_QT_AM;
                excel.Pos(90, row).Value = x.SYOSAI_04_UNI_NM;
                excel.Pos(91, row).Value = x.SYOSAI_04_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.SYOSAI_04_TAI_DAIBUN_KBN];
                excel.Pos(92, row).Value = x.SYOSAI_04_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.SYOSAI_04_TAI_SYOBUN_KBN];
                excel.Pos(93, row).Value = x.SYOSAI_04_TAI_KG;
                excel.Pos(93, row).Func(getFormula(93, row, x.SYOSAI_04_TAI_DAIBUN_KBN, x.SYOSAI_04_TAI_SYOBUN_KBN), null);
                excel.Pos(94, row).Value = x.SYOSAI_04_BIKO;

                excel.Pos(96, row).Value = x.PARAM_01_QT_AM;
                excel.Pos(97, row).Value = x.PARAM_01_UNI_NM;
                excel.Pos(98, row).Value = x.PARAM_01_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.PARAM_01_TAI_DAIBUN_KBN];
                excel.Pos(99, row).Value = x.PARAM_01_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.PARAM_01_TAI_SYOBUN_KBN];
                excel.Pos(100, row).Value = x.PARAM_01_TAI_KG;
                // Parameter blocks repeat the detail-block pattern, so their formulas are built
                // the same way from their own column, row and codes.
                excel.Pos(100, row).Func(getFormula(100, row, x.PARAM_01_TAI_DAIBUN_KBN, x.PARAM_01_TAI_SYOBUN_KBN), null);
                excel.Pos(101, row).Value = x.PARAM_01_BIKO;

                excel.Pos(103, row).Value = x.PARAM_02_QT_AM;
                excel.Pos(104, row).Value = x.PARAM_02_UNI_NM;
                excel.Pos(105, row).Value = x.PARAM_02_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.PARAM_02_TAI_DAIBUN_KBN];
                excel.Pos(106, row).Value = x.PARAM_02_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.PARAM_02_TAI_SYOBUN_KBN];
                excel.Pos(107, row).Value = x.PARAM_02_TAI_KG;
                excel.Pos(107, row).Func(getFormula(107, row, x.PARAM_02_TAI_DAIBUN_KBN, x.PARAM_02_TAI_SYOBUN_KBN), null);
                excel.Pos(108, row).Value = x.PARAM_02_BIKO;

                excel.Pos(110, row).Value = x.PARAM_03_QT_AM;
                excel.Pos(111, row).Value = x.PARAM_03_UNI_NM;
                excel.Pos(112, row).Value = x.PARAM_03_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.PARAM_03_TAI_DAIBUN_KBN];
                excel.Pos(113, row).Value = x.PARAM_03_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.PARAM_03_TAI_SYOBUN_KBN];
                excel.Pos(114, row).Value = x.PARAM_03_TAI_KG;
                excel.Pos(114, row).Func(getFormula(114, row, x.PARAM_03_TAI_DAIBUN_KBN, x.PARAM_03_TAI_SYOBUN_KBN), null);
                excel.Pos(115, row).Value = x.PARAM_03_BIKO;

                excel.Pos(117, row).Value = x.PARAM_04_QT_AM;
                excel.Pos(118, row).Value = x.PARAM_04_UNI_NM;
                excel.Pos(119, row).Value = x.PARAM_04_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.PARAM_04_TAI_DAIBUN_KBN];
                excel.Pos(120, row).Value = x.PARAM_04_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.PARAM_04_TAI_SYOBUN_KBN];
                excel.Pos(121, row).Value = x.PARAM_04_TAI_KG;
                excel.Pos(121, row).Func(getFormula(121, row, x.PARAM_04_TAI_DAIBUN_KBN, x.PARAM_04_TAI_SYOBUN_KBN), null);
                excel.Pos(122, row).Value = x.PARAM_04_BIKO;

                excel.Pos(124, row).Value = x.PARAM_05_QT_AM;
                excel.Pos(125, row).Value = x.PARAM_05_UNI_NM;
                excel.Pos(126, row).Value = x.PARAM_05_TAI_DAIBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8880][(int)x.PARAM_05_TAI_DAIBUN_KBN];
                excel.Pos(127, row).Value = x.PARAM_05_TAI_SYOBUN_KBN == null
                    ? string.Empty
                    : syosaiBunNmDict[8890][(int)x.PARAM_05_TAI_SYOBUN_KBN];
                excel.Pos(128, row).Value = x.PARAM_05_TAI_KG;
                excel.Pos(128, row).Func(getFormula(128, row, x.PARAM_05_TAI_DAIBUN_KBN, x.PARAM_05_TAI_SYOBUN_KBN), null);
                excel.Pos(129, row).Value = x.PARAM_05_BIKO;

                // Column 130 takes the record-level note. It is the last data column of the row
                // and is left unlocked further below.
                excel.Pos(130, row).Value = x.BIKO;

                #region カラムプロパティ指定順まとめ

                // Attributes are keyed by (column, row) for the row just filled. Quantity columns
                // are unlocked and marked calculable, while unit and note columns are only
                // unlocked. The formula amount columns and the category-name columns get no entry
                // here. Indexer assignment replaces an entry with an equal key instead of throwing
                // as Add would.
                cellAttr[new G090_CellExtensions.Pair(52, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(53, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(54, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(56, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(57, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(58, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(60, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(61, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(62, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(64, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(65, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(66, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                // The detail and parameter blocks add three entries each: the quantity column
                // (calculable), the unit column and the note column, at offsets 0, 1 and 5 from
                // the block start.
                cellAttr[new G090_CellExtensions.Pair(68, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(69, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(73, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(75, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(76, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(80, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(82, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(83, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(87, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(89, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(90, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(94, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(96, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(97, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(101, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(103, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(104, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(108, row)] =
                    new G090_CellExtensions.Attr { Lock = false };


                // Same three-entry pattern for the third parameter block, which starts at column
                // 110.
                cellAttr[new G090_CellExtensions.Pair(110, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(111, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(115, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(117, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(118, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(122, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(124, row)] =
                    new G090_CellExtensions.Attr { Lock = false, Calculable = true };

                cellAttr[new G090_CellExtensions.Pair(125, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                cellAttr[new G090_CellExtensions.Pair(129, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                // The record note in column 130 is unlocked like the other note columns, but
                // without the calculable flag.
                cellAttr[new G090_CellExtensions.Pair(130, row)] =
                    new G090_CellExtensions.Attr { Lock = false };

                #endregion

                // row and kizonrow advance together once per record, so after the loop row is 16
                // plus the record count and kizonrow equals the record count.
                ++row;
                ++kizonrow;
            }

            // 退避させておいた下段2行を移し替え、退避をもとに戻す
            excel.RowDelete(row, 2);

            // RowDelete でずれた分を戻す
            row -= 2;

            // 建中経費金額RT情報設定
            row += 4;
            // After the loop, RowDelete removes the leftover model copy at row and the row under
            // it. The subtraction of 2 and addition of 4 then leave row two past the end position.
            // For example, 3 records end the loop at row 19, rows 19–20 are removed, and the
            // totals go to row 21. With no records, rows 16–17 are removed and the totals go to
            // row 18. The amount goes in the first cell and the ratio in the next. The object cast
            // selects the object-valued setCell call.
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 2, row, (object)totalShokeihiAndRT.KG);
            // Uses the same computed row as the amount above, so both totals move together
            // whenever the record count changes.
            setCell(excel, Display.BTN_BUNSEKI_PARAMETER, 3, row, (object)totalShokeihiAndRT.RT);

            // 保存直前に再計算を促すフラグを立てる
            excel.FullCalcOnLoad = true;

            // These locals only name the CloseBook arguments.
            bool processed = true;
            Stream outStream = null;
            bool readOnlyRecommended = false;
            
            // Closes the book opened at the start. Every cell write and the recalculation flag
            // must be set before this call.
            excel.CloseBook(processed, outStream, readOnlyRecommended);

            // The method contains no await, so all of the work above finishes before the returned
            // task is handed back. The caller receives the number of records written.
            return kizonrow;
        }
    }
}
