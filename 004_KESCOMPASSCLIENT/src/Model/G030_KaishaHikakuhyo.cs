/*
 * Exports a company comparison table to an Excel workbook from a template. The constructor does
 * all the work: it asks for a save path, and on OK calls createFile, copies the result over the
 * chosen path, reports success and removes the temporary directory. createFile copies the template
 * into a temporary directory, renumbers the column definitions, inserts copied column blocks, and
 * writes header rows. It then writes one data row per item except the last and a total row whose
 * highlights use that last item. The column numbers set in createFile are used for every later
 * cell write and formula reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using GrapeCity.Windows.SpreadGrid;
using Microsoft.Win32;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Drawing;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT.View;

using K_ESCOMPASS_CLIENT.Resource;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System.IO;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Builds and saves the workbook as soon as it is constructed; it exposes no other members, so
    /// the caller needs only the constructor.
    /// </summary>
    public class G030_KaishaHikakuhyo
    {
        /// <summary>
        /// A snapshot of the items. Every item but the last becomes a data row, and the last
        /// supplies the figures for the total row's highlights.
        /// </summary>
        private List<VmKyoryokuGaishaHikakuhyo> kaishahyohyoList { get; set; }
        /// <summary>
        /// Each inner sequence is one header row, with its strings written left to right from
        /// column 3.
        /// </summary>
        private List<IEnumerable<string>> headerNameCollection { get; set; }

        //行番号、列番号は表示上の行番号、列番号。0でなく1始まり
        private enum KAISHAHIKAKU_COL : int
        {
            No = 1,
            工事項目 = 2,
        }

        //共通部
        private const string SUM_FORMAT_STR = "=SUM({0}{1}:{0}{2})";
        private const string DIV_FORMAT_STR = "=IF({1}{0}=0,0,{2}{0}/{1}{0})";
        private const int LOOP_START_ROW_NO = 4;

        //宣言部
        private IEnumerable<K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_INF> columnInfList;
        private UdtBukenInf udtBukenInf;
        private ObservableCollection<VmKyoryokuGaishaHikakuhyo> observableCollection;
        private IList<K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_INF> list;
        private List<IEnumerable<string>> columnHeaderInf;
        private IEnumerable<UdtIOBukenSeteiDetail> enumerable;

        /// <summary>
        /// Nothing is created if the dialog is cancelled. On OK the workbook is first built in a
        /// temporary directory and then copied, overwriting any existing file at the chosen path.
        /// </summary>
        public G030_KaishaHikakuhyo(UdtBukenInf bukenInf
            , IEnumerable<VmKyoryokuGaishaHikakuhyo> kaishahyohyo
            , IList<K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_INF> columnInfList
            , List<IEnumerable<string>> columnHeaderInf
            , IEnumerable<UdtIOBukenSeteiDetail> enumerable)
        {
            // A null detail sequence becomes empty, so createFile falls back to its default labels
            // instead of failing.
            this.enumerable = enumerable ?? Enumerable.Empty<UdtIOBukenSeteiDetail>();

            // ToList throws on a null sequence. createFile indexes this list by position, so it
            // must be a list.
            kaishahyohyoList = kaishahyohyo.ToList();
            this.headerNameCollection = columnHeaderInf;
            this.columnInfList = columnInfList;

            //ここから出力処理
            //SaveFileDialogクラスのインスタンスを作成
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            //出力するファイル名の初期値を設定する
            sfd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            sfd.FileName = bukenInf.BUKEN_NM_1 + "_協力会社比較表.xlsx";
            // The default name is built from BUKEN_NM_1 and then passed through
            // FileUtility.UpdateFileNameZenkaku before the dialog shows it.
            sfd.FileName = FileUtility.UpdateFileNameZenkaku(sfd.FileName);
            //ダイアログを表示する
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var file = createFile();
                file.CopyTo(sfd.FileName, true);
                MessageBox.Show(Message.IZ999_004, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Information);

                //一時作業ディレクトリを削除する
                deleteDirectory(file.Directory);
            }
        }

        /// <summary>
        /// Returns the finished file, still inside the temporary work directory. The caller owns
        /// that directory and must delete it.
        /// </summary>
        private FileInfo createFile()
        {
            XlsxCreator cls_XlsxCreator = new XlsxCreator();

            //一時作業ディレクトリ開く
            DirectoryInfo workDir = FileUtility.CreateTempDirectory();

            //テンプレートのエクセルファイルのパスを取得
            FileInfo templateFile
                = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location),
                                                                                 Properties.Settings.Default.TEMPLATE_PATH,
                                                                                 "協力会社比較表.xlsx"));
            // Edits go to a copy of the template in the work directory, so the template under
            // TEMPLATE_PATH is never changed.
            FileInfo file = new FileInfo(System.IO.Path.Combine(workDir.FullName, "協力会社比較表.xlsx"));
            // CopyTo is called without overwrite, so it throws if the work copy already exists.
            templateFile.CopyTo(file.FullName);
            cls_XlsxCreator.OpenBook(file.FullName, String.Empty);
            cls_XlsxCreator.SheetName = "協力会社比較表";
            int no = 1;
            int posId = LOOP_START_ROW_NO;
            int add = 1;
            // Columns are renumbered in their current order to 3, 4, 5 and so on. The first gets 2
            // + 1 = 3 because add is post-incremented, which leaves columns 1 and 2 for the number
            // and the item name. ToList runs the side-effecting Select exactly once; enumerating
            // it again would renumber again.
            var list = columnInfList.OrderBy(x => x.ColumnIndex).Select(x => { x.ColumnIndex = 2 + add++; return x; }).ToList();

            // The first detail with MOTO_TEI_KBN 90 supplies one label and the first with 0
            // supplies the other. If either is missing, a placeholder object carrying a fixed
            // label is used.
            var koufuTanka = enumerable.FirstOrDefault(x => x.MOTO_TEI_KBN == 90) ?? new UdtIOBukenSeteiDetail() { HYOJIYO_RETSU_MEISHO = "協力会社見積" };
            var uchiwakeKeisan = enumerable.FirstOrDefault(x => x.MOTO_TEI_KBN == 0) ?? new UdtIOBukenSeteiDetail() { HYOJIYO_RETSU_MEISHO = "原価" };

            cls_XlsxCreator.Pos(3, 3).Str = koufuTanka.HYOJIYO_RETSU_MEISHO;
            cls_XlsxCreator.Pos(7, 3).Str = koufuTanka.HYOJIYO_RETSU_MEISHO;
            cls_XlsxCreator.Pos(4, 3).Str = uchiwakeKeisan.HYOJIYO_RETSU_MEISHO;
            cls_XlsxCreator.Pos(8, 3).Str = uchiwakeKeisan.HYOJIYO_RETSU_MEISHO;

            // copyPosId is where the next copied column goes, and it is never reset, so copied
            // blocks are laid side by side starting at column 6.
            int copyPosId = 6;
            int insArea = 3;

            // Groups with key 2147483646 or int.MaxValue are excluded, and the first remaining
            // group is skipped. Each later group copies template columns from 3 onward, one per
            // member, to copyPosId. Example: two groups of three columns each give copies of
            // columns 3, 4 and 5 inserted at 6, 7 and 8.
            foreach (var item in list.GroupBy(x => x.HanyoMeishoKbn).Where(x => x.Key < 2147483646).Skip(1))
            {
                insArea = 3;
                foreach (var item2 in item.OrderByDescending(x => x.ColumnIndex))
                {
                    cls_XlsxCreator.ColumnCopy(insArea);

                    cls_XlsxCreator.ColumnInsertCopied(copyPosId);
                    insArea++;
                    copyPosId++;
                }
            }
            insArea = 3;
            int hinmokuNo = 1;
            foreach (var i in headerNameCollection)
            {
                foreach (var x in i)
                {
                    // Null header strings are written as empty text.
                    cls_XlsxCreator.Pos(insArea++, hinmokuNo).Value = x != null ? x : string.Empty;
                }
                insArea = 3;
                hinmokuNo++;
            }

            // posId starts at LOOP_START_ROW_NO and rises with each item, so posId -
            // LOOP_START_ROW_NO is always the index of the current item.
            foreach (var i in kaishahyohyoList.Take(kaishahyohyoList.Count - 1))//最後は足し算表示のため外す
            {
                string sb = "=SUM(";
                string sb2 = "=SUM(";

                // The row is copied down before it is filled, so the next row, and finally the
                // total row, starts from the same formatting.
                cls_XlsxCreator.RowCopy(posId, posId + 1);
                cls_XlsxCreator.Pos(1, posId).Value = no;
                cls_XlsxCreator.Pos(2, posId).Value = i.HikakuInf.UCHIWAKE_NM;

                // The last three columns after renumbering are left out here. The row sums and the
                // highlight go to offsets 1 to 3 right of the first NINKU column instead.
                foreach (var item in list.Take(list.Count - 3))
                {
                    switch (item.ColumnType)
                    {
                        case K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.NET:
                            cls_XlsxCreator.Pos(item.ColumnIndex, posId).Value = i.GenkaShukeiList[item.HanyoMeishoKbn].NET_SHUKEI;
                            // References add one to both the column index and posId. Example:
                            // ColumnIndex 3 at posId 4 appends Int2Alphabet(4) followed by row 5
                            // and a comma.
                            sb += ExcelUtility.Int2Alphabet(item.ColumnIndex + 1) + (posId + 1) + ",";
                            break;
                        case K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.GAIBU:
                            cls_XlsxCreator.Pos(item.ColumnIndex, posId).Value = i.GenkaShukeiList[item.HanyoMeishoKbn].GAIBU_SHUKEI;
                            sb2 += ExcelUtility.Int2Alphabet(item.ColumnIndex + 1) + (posId + 1) + ",";
                            break;
                        case K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.SA:
                            var net = i.GenkaShukeiList[item.HanyoMeishoKbn].NET_SHUKEI;
                            var gaibu = i.GenkaShukeiList[item.HanyoMeishoKbn].GAIBU_SHUKEI;
                            // No value is written to a SA cell. It is only shaded orange when NET
                            // exceeds GAIBU, both have values and GAIBU is nonzero.
                            if (net > gaibu && (net.HasValue && gaibu.HasValue) && gaibu != 0)
                            {
                                cls_XlsxCreator.Pos(item.ColumnIndex, posId).Attr.BackColor = System.Drawing.Color.Orange;
                            }
                            break;
                        case K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.NINKU:
                            cls_XlsxCreator.Pos(item.ColumnIndex, posId).Value = i.HikakuInf.NINKUSU;
                            break;
                    }
                }
                // List.First throws if no NINKU column exists, so every export needs one. Offset 2
                // gets the NET sum and offset 1 gets the GAIBU sum, each closed with a bracket
                // after the trailing comma.
                cls_XlsxCreator.Pos(list.First(x => x.ColumnType == K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.NINKU).ColumnIndex + 2, posId).Value = sb + ")";
                cls_XlsxCreator.Pos(list.First(x => x.ColumnType == K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.NINKU).ColumnIndex + 1, posId).Value = sb2 + ")";
                // Uses the GenkaShukeiList entry keyed by the last column's HanyoMeishoKbn. A null
                // on either side makes result null, so the cell stays unshaded.
                var net2 = kaishahyohyoList[(posId - LOOP_START_ROW_NO)].GenkaShukeiList[list.Last().HanyoMeishoKbn].NET_SHUKEI;
                var gaibu2 = kaishahyohyoList[(posId - LOOP_START_ROW_NO)].GenkaShukeiList[list.Last().HanyoMeishoKbn].GAIBU_SHUKEI;
                var result = net2 - gaibu2;
                if (result > 0 && gaibu2 != 0)
                {
                    cls_XlsxCreator.Pos(list.First(x => x.ColumnType == K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.NINKU).ColumnIndex + 3, posId).Attr.BackColor = System.Drawing.Color.Orange;
                }
                no++;
                posId++;
            }

            //合計行印刷
            cls_XlsxCreator.Pos(1, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);
            cls_XlsxCreator.Pos(2, posId).Value = Display.TXT_KEI;
            cls_XlsxCreator.Pos(2, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);
            foreach (var item in list)
            {
                switch (item.ColumnType)
                {
                    case K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.NET:
                        // The SUM covers row LOOP_START_ROW_NO + 1 through posId. With the same +1
                        // shift, that is exactly the data rows written at positions 4 to posId -
                        // 1.
                        cls_XlsxCreator.Pos(item.ColumnIndex, posId).Func(string.Format(SUM_FORMAT_STR, ExcelUtility.Int2Alphabet(item.ColumnIndex + 1), LOOP_START_ROW_NO + 1, posId));
                        cls_XlsxCreator.Pos(item.ColumnIndex, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);
                        break;
                    case K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.GAIBU:
                        cls_XlsxCreator.Pos(item.ColumnIndex, posId).Func(string.Format(SUM_FORMAT_STR, ExcelUtility.Int2Alphabet(item.ColumnIndex + 1), LOOP_START_ROW_NO + 1, posId));
                        cls_XlsxCreator.Pos(item.ColumnIndex, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);
                        break;
                    case K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.SA:
                        cls_XlsxCreator.Pos(item.ColumnIndex, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);
                        // Here the index is the last item, the one the data loop skipped, so the
                        // highlight compares that item's own figures rather than the SUM results.
                        // An empty item list throws at this index.
                        var net = kaishahyohyoList[(posId - LOOP_START_ROW_NO)].GenkaShukeiList[item.HanyoMeishoKbn].NET_SHUKEI;
                        var gaibu = kaishahyohyoList[(posId - LOOP_START_ROW_NO)].GenkaShukeiList[item.HanyoMeishoKbn].GAIBU_SHUKEI;

                        if (net > gaibu && (net.HasValue && gaibu.HasValue) && gaibu != 0)
                        {
                            cls_XlsxCreator.Pos(item.ColumnIndex, posId).Attr.BackColor = System.Drawing.Color.Orange;
                        }
                        break;
                    case K_ESCOMPASS_CLIENT.View.G080_010_KyoryokuGaisyaHikakuhyo.COLUMN_TYPE.NINKU:
                        cls_XlsxCreator.Pos(item.ColumnIndex, posId).Func(string.Format(SUM_FORMAT_STR, ExcelUtility.Int2Alphabet(item.ColumnIndex + 1), LOOP_START_ROW_NO + 1, posId));
                        cls_XlsxCreator.Pos(item.ColumnIndex, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);

                        cls_XlsxCreator.Pos(item.ColumnIndex + 1, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);
                        cls_XlsxCreator.Pos(item.ColumnIndex + 2, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);
                        cls_XlsxCreator.Pos(item.ColumnIndex + 3, posId).Attr.LineTop(BorderStyle.Thin, xlColor.iColorBlack);

                        // Applies the same rule as the data rows, using the last column's key from
                        // the final item, to the cell three right of NINKU.
                        var net2 = kaishahyohyoList[(posId - LOOP_START_ROW_NO)].GenkaShukeiList[list.Last().HanyoMeishoKbn].NET_SHUKEI;
                        var gaibu2 = kaishahyohyoList[(posId - LOOP_START_ROW_NO)].GenkaShukeiList[list.Last().HanyoMeishoKbn].GAIBU_SHUKEI;
                        if (net2 > gaibu2 && (net2.HasValue && gaibu2.HasValue) && gaibu2 != 0)
                        {
                            cls_XlsxCreator.Pos(item.ColumnIndex + 3, posId).Attr.BackColor = System.Drawing.Color.Orange;
                        }

                        break;
                }
            }

            cls_XlsxCreator.InitFormulaAnswer = true;
            // The book is closed before RecalcExcelFile reads the file, so the recalculation works
            // on the saved workbook.
            cls_XlsxCreator.CloseBook(true);

            ExcelUtility.RecalcExcelFile(file);

            return file;
        }

        /// <summary>
        /// Deletes the directory recursively. This runs only after the result has been copied out,
        /// so a failed delete just leaves the work copy behind.
        /// </summary>
        private void deleteDirectory(DirectoryInfo delDir)
        {
            try
            {
                //フォルダ削除
                delDir.Delete(true);
            }
            catch
            {
                //削除できなくても実害無いので握りつぶす
            }
        }
    }
}
