/*
 * Turns two worksheets of an Excel workbook, read through the shared excelCreator, into lists of
 * UdtMstBuzaiTekiyo and UdtMstBuzaiTanka records, and starts an export that writes into a new
 * workbook. Each import method points excelCreator at its own sheet, walks rows from index 1 until
 * a row's first cell is empty, reads fixed columns left to right, and checks each value's
 * Shift_JIS byte length or numeric form. The first bad cell shows a message naming the row and
 * field, and the method returns null. After all rows pass, a key check on the whole list can still
 * reject it. Every accepted record is marked with UPDATE_CD "I". The export path creates a book in
 * memory and then calls four export methods, all writing through the same excelCreator.
 */
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region インポート
        /// <summary>
        /// 部材摘要シート編集
        /// </summary>
        private IEnumerable<UdtMstBuzaiTekiyo> importBuzaiTekiyoSheet()
        {
            // Records collect here but are returned only after every row and the key check pass;
            // any failure returns null instead of the partial list, so a caller gets all rows or
            // none.
            IList<UdtMstBuzaiTekiyo> buzaiTekiyoList = new List<UdtMstBuzaiTekiyo>();
            // SheetNo is state on the shared excelCreator, so every Pos call below reads sheet 2
            // only because this assignment runs first; anything that changes SheetNo before the
            // loop ends would redirect the reads.
            excelCreator.SheetNo = 2;
            // Holds only the TryParse output; its starting value is never used.
            var negInt = new int();
            // Length limits are counted in Shift_JIS bytes, not characters: "AB" is 2 bytes and
            // one full-width character is also 2 bytes, so a code with the expected character
            // count can still fail.
            var encSJIS = Encoding.GetEncoding("Shift_JIS");
            // Row 0 is never read; data starts at row 1, and this same index is the row number
            // shown in error messages.
            var row = 1;
            // The loop ends at the first row whose column 0 is empty, so a blank row in the middle
            // stops the import and rows below it are ignored. Column 0 serves only as this end
            // marker, and column 1 is never read.
            while (!string.IsNullOrEmpty(excelCreator.Pos(0, row).Str))
            {
                UdtMstBuzaiTekiyo buzaiTekiyo = null;

                // Fields are read in fixed order from column 2, each step ending with col++, so
                // adding or removing a sheet column shifts every later field by one.
                var col = 2;
                buzaiTekiyo = new UdtMstBuzaiTekiyo();
                buzaiTekiyo.MEISHO_CD = excelCreator.Pos(col, row).Str;
                // Both codes are required and must match their byte length exactly; with a limit
                // of 4, for example, both "12" and "12345" are rejected.
                if (string.IsNullOrEmpty(buzaiTekiyo.MEISHO_CD) || encSJIS.GetByteCount(buzaiTekiyo.MEISHO_CD) != LENGTH_MEISHO_CD)
                {
                    // EK000_003 gets the row index and the field's display name; returning null
                    // here drops every row already read.
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISHO_CD));
                    return null;
                }
                col++;

                buzaiTekiyo.TEKIYO_CD = excelCreator.Pos(col, row).Str;
                if (string.IsNullOrEmpty(buzaiTekiyo.TEKIYO_CD) || encSJIS.GetByteCount(buzaiTekiyo.TEKIYO_CD) != LENGTH_TEKIYO_CD)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEKIYO_CD));
                    return null;
                }
                col++;

                var dataStr = excelCreator.Pos(col, row).Str;
                // DISP_NO is optional: an empty cell leaves the property at its default, while
                // "1.5" or "abc" aborts, because int.TryParse with its default style accepts
                // neither a decimal point nor a thousands separator.
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!int.TryParse(dataStr, out negInt))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_DISP_NO));
                        return null;
                    }
                    buzaiTekiyo.DISP_NO = negInt;
                }
                col++;

                buzaiTekiyo.MOTO_TEKIYO_NM = excelCreator.Pos(col, row).Str;
                // The four name columns are optional; only a present value longer than LENGTH_TEXT
                // bytes is rejected, so a value of exactly LENGTH_TEXT bytes passes.
                if (!string.IsNullOrEmpty(buzaiTekiyo.MOTO_TEKIYO_NM) && encSJIS.GetByteCount(buzaiTekiyo.MOTO_TEKIYO_NM) > LENGTH_TEXT)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_TEKIYO_NM));
                    return null;
                }
                col++;

                buzaiTekiyo.TEI_TEKIYO_NM = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(buzaiTekiyo.TEI_TEKIYO_NM) && encSJIS.GetByteCount(buzaiTekiyo.TEI_TEKIYO_NM) > LENGTH_TEXT)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_TEKIYO_NM));
                    return null;
                }
                col++;

                buzaiTekiyo.MOTO_TEKIYO_LANG2_NM = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(buzaiTekiyo.MOTO_TEKIYO_LANG2_NM) && encSJIS.GetByteCount(buzaiTekiyo.MOTO_TEKIYO_LANG2_NM) > LENGTH_TEXT)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_TEKIYO_LANG2_NM));
                    return null;
                }
                col++;

                buzaiTekiyo.TEI_TEKIYO_LANG2_NM = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(buzaiTekiyo.TEI_TEKIYO_LANG2_NM) && encSJIS.GetByteCount(buzaiTekiyo.TEI_TEKIYO_LANG2_NM) > LENGTH_TEXT)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_TEKIYO_LANG2_NM));
                    return null;
                }
                col++;
                // "I" is set on every row taken from the sheet, whatever records already exist.
                buzaiTekiyo.UPDATE_CD = "I";

                buzaiTekiyoList.Add(buzaiTekiyo);

                row++;
            }
            // Keys are checked only after the whole sheet has parsed, across all rows together; a
            // non-null result is a record the check rejected, and its MEISHO_CD, TEKIYO_CD and
            // DISP_NO go into the error dialog.
            var errData = checkBuzaiTekiyoPrimaryKey(buzaiTekiyoList);
            if (errData != null)
            {
                System.Windows.MessageBox.Show(
                    MstMessage.EK000_006 + System.Environment.NewLine +
                    MstDisplay.TXT_MEISHO_CD + Display.TXT_SPACE + errData.MEISHO_CD + System.Environment.NewLine +
                    MstDisplay.TXT_TEKIYO_CD + Display.TXT_SPACE + errData.TEKIYO_CD + System.Environment.NewLine +
                    MstDisplay.TXT_DISP_NO + Display.TXT_SPACE + errData.DISP_NO,
                    Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            // An empty list comes back when column 0 of row 1 is already empty, which differs from
            // the null returned on errors.
            return buzaiTekiyoList;

        }

        /// <summary>
        /// 部材単価シート編集
        /// </summary>
        private IEnumerable<UdtMstBuzaiTanka> importBuzaiTankaSheet()
        {
            // Follows the same all-or-nothing pattern as the tekiyo import, over 29 sheet columns
            // plus one value taken from the screen, and returns null on the first failure.
            IList<UdtMstBuzaiTanka> buzaiTankaList = new List<UdtMstBuzaiTanka>();
            // Set on the shared excelCreator before any Pos call, so this method reads sheet 3
            // whatever sheet the previous import left selected.
            excelCreator.SheetNo = 3;
            // The three scratch values only receive TryParse output; negDec is reused for every
            // decimal column but is copied to a property only after a successful parse, so no
            // value carries over into the next field.
            var negInt = new int();
            var negDec = new decimal();
            var negBool = new bool();
            var encSJIS = Encoding.GetEncoding("Shift_JIS");

            var row = 1;
            // As in the tekiyo sheet, an empty column 0 ends the loop and anything below that row
            // is ignored.
            while (!string.IsNullOrEmpty(excelCreator.Pos(0, row).Str))
            {
                UdtMstBuzaiTanka buzaiTanka = null;

                // col starts at 2 and is advanced before the first read, so column 2 of this sheet
                // is skipped and MEISHO_CD comes from column 3; each later field sits one column
                // further right.
                var col = 2;
                buzaiTanka = new UdtMstBuzaiTanka();
                // SEDAI_NO comes from the item selected in sedaiList, not from the sheet, so every
                // row gets the same value and the selection must be a UdtSedaiRet when the import
                // runs.
                buzaiTanka.SEDAI_NO = (sedaiList.SelectedItem as UdtSedaiRet).SEDAI_NO;

                col++;
                buzaiTanka.MEISHO_CD = excelCreator.Pos(col, row).Str;
                // Same exact-length rule as the tekiyo sheet: an empty code or one whose Shift_JIS
                // byte count differs from LENGTH_MEISHO_CD aborts the import.
                if (string.IsNullOrEmpty(buzaiTanka.MEISHO_CD) || encSJIS.GetByteCount(buzaiTanka.MEISHO_CD) != LENGTH_MEISHO_CD)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISHO_CD));
                    return null;
                }
                col++;

                buzaiTanka.TEKIYO_CD = excelCreator.Pos(col, row).Str;
                // TEKIYO_CD, from column 4, must match LENGTH_TEKIYO_CD bytes exactly.
                if (string.IsNullOrEmpty(buzaiTanka.TEKIYO_CD) || encSJIS.GetByteCount(buzaiTanka.TEKIYO_CD) != LENGTH_TEKIYO_CD)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEKIYO_CD));
                    return null;
                }
                col++;

                var dataStr = excelCreator.Pos(col, row).Str;
                // An empty value shows the message and aborts the import. A value that is present
                // but not an integer aborts the import.
                if (string.IsNullOrEmpty(dataStr))
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_NAIGAI_KBN));
                    return null;
                }
                else if (!int.TryParse(dataStr, out negInt))
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_NAIGAI_KBN));
                    return null;
                }
                else
                {
                    buzaiTanka.NAIGAI_KBN = negInt;
                }
                col++;

                buzaiTanka.BUI_CD = excelCreator.Pos(col, row).Str;
                // BUI_CD is required and must be exactly 3 Shift_JIS bytes: "A01" passes, "A1"
                // fails, and one full-width character plus one ASCII character also passes.
                if (string.IsNullOrEmpty(buzaiTanka.BUI_CD) || encSJIS.GetByteCount(buzaiTanka.BUI_CD) != 3)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_BUI_CD));
                    return null;
                }
                col++;

                buzaiTanka.TEI_TEKIYO_NM = excelCreator.Pos(col, row).Str;
                // Only an over-long TEI_TEKIYO_NM is rejected; an empty one is kept.
                if (!string.IsNullOrEmpty(buzaiTanka.TEI_TEKIYO_NM) && encSJIS.GetByteCount(buzaiTanka.TEI_TEKIYO_NM) > LENGTH_TEXT)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_TEKIYO_NM));
                    return null;
                }
                col++;

                // From here every decimal column (8 to 24, then 26, 27, 30 and 31) uses one rule:
                // empty leaves the default and anything decimal.TryParse rejects aborts. Parsing
                // uses the current culture, so with comma grouping and a point decimal separator
                // "1,234.5" parses as 1234.5.
                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEIKA_KG));
                        return null;
                    }
                    buzaiTanka.TEIKA_KG = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_TEIKA_RT));
                        return null;
                    }
                    buzaiTanka.MOTO_TEIKA_RT = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_TEIKA_RT));
                        return null;
                    }
                    buzaiTanka.TEI_TEIKA_RT = negDec;
                }
                col++;

                // The four rate columns 9 to 12 are distinct properties read strictly in this
                // order, so swapping two sheet columns silently swaps their values.
                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_TNKA_KAKE_RT));
                        return null;
                    }
                    buzaiTanka.MOTO_TNKA_KAKE_RT = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_TNKA_KAKE_RT));
                        return null;
                    }
                    buzaiTanka.TEI_TNKA_KAKE_RT = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_TN));
                        return null;
                    }
                    buzaiTanka.MOTO_TN = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_TN));
                        return null;
                    }
                    buzaiTanka.TEI_TN = negDec;
                }
                col++;

                // TN_1 to TN_10 occupy columns 15 to 24 in order, one property per column.
                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN1));
                        return null;
                    }
                    buzaiTanka.TN_1 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN2));
                        return null;
                    }
                    buzaiTanka.TN_2 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN3));
                        return null;
                    }
                    buzaiTanka.TN_3 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN4));
                        return null;
                    }
                    buzaiTanka.TN_4 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN5));
                        return null;
                    }
                    buzaiTanka.TN_5 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN6));
                        return null;
                    }
                    buzaiTanka.TN_6 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN7));
                        return null;
                    }
                    buzaiTanka.TN_7 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN8));
                        return null;
                    }
                    buzaiTanka.TN_8 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN9));
                        return null;
                    }
                    buzaiTanka.TN_9 = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TN10));
                        return null;
                    }
                    buzaiTanka.TN_10 = negDec;

                }
                col++;

                buzaiTanka.KOSU_SHUBETSU_CD = excelCreator.Pos(col, row).Str;
                // KOSU_SHUBETSU_CD may be empty, but a present value must be exactly 2 Shift_JIS
                // bytes: "01" passes, "1" and "001" fail.
                if (!string.IsNullOrEmpty(buzaiTanka.KOSU_SHUBETSU_CD) && encSJIS.GetByteCount(buzaiTanka.KOSU_SHUBETSU_CD) != 2)
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KOSU_SHUBETSU_CD));
                    return null;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                // MOTO_BUGAKARI and TEI_BUGAKARI, columns 26 and 27, are optional decimals under
                // the same rule as the columns above.
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_BUGAKARI));
                        return null;
                    }
                    buzaiTanka.MOTO_BUGAKARI = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_BUGAKARI));
                        return null;
                    }
                    buzaiTanka.TEI_BUGAKARI = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                // An empty delete flag shows the message and aborts the import.
                if (string.IsNullOrEmpty(dataStr))
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_DELETE_FLG));
                    return null;
                }
                else
                {
                    // bool.TryParse accepts only "True" or "False", ignoring case and surrounding
                    // whitespace, so "1", "0" or "Y" in column 28 abort the import.
                    if (!bool.TryParse(dataStr, out negBool))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_DELETE_FLG));
                        return null;
                    }
                    buzaiTanka.DELETE_FLG = negBool;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                // An empty or non-integer TANKA_KEISAN_KBN shows the message and aborts the import.
                if (string.IsNullOrEmpty(dataStr))
                {
                    System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TANKA_KEISAN_KBN));
                    return null;
                }
                else
                {
                    // Column 29 must hold an integer; "2.0" or "2,000" fails under int.TryParse's
                    // default style.
                    if (!int.TryParse(dataStr, out negInt))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TANKA_KEISAN_KBN));
                        return null;
                    }
                    buzaiTanka.TANKA_KEISAN_KBN = negInt;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                // HONKANSAN_SUCHI and GYAKUSUNPO_RT, columns 30 and 31, are the last fields read;
                // anything right of column 31 is ignored.
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_HONKANSAN_SUCHI));
                        return null;
                    }
                    buzaiTanka.HONKANSAN_SUCHI = negDec;
                }
                col++;

                dataStr = excelCreator.Pos(col, row).Str;
                if (!string.IsNullOrEmpty(dataStr))
                {
                    if (!decimal.TryParse(dataStr, out negDec))
                    {
                        System.Windows.MessageBox.Show(String.Format(MstMessage.EK000_003, row, MstDisplay.TXT_GYAKUSUNPO_RT));
                        return null;
                    }
                    buzaiTanka.GYAKUSUNPO_RT = negDec;
                }
                col++;

                // Every accepted row is marked "I", as in the tekiyo import.
                buzaiTanka.UPDATE_CD = "I";

                buzaiTankaList.Add(buzaiTanka);

                row++;
            }
            // Runs after all rows parse; the dialog lists SEDAI_NO, MEISHO_CD, TEKIYO_CD,
            // NAIGAI_KBN and BUI_CD of the record the check returns, and any such record discards
            // the whole list.
            var errData = checkBuzaiTankaPrimaryKey(buzaiTankaList);
            if (errData != null)
            {
                System.Windows.MessageBox.Show(
                    MstMessage.EK000_006 + System.Environment.NewLine +
                    MstDisplay.TXT_SEDAI_NO + Display.TXT_SPACE + errData.SEDAI_NO + System.Environment.NewLine +
                    MstDisplay.TXT_MEISHO_CD + Display.TXT_SPACE + errData.MEISHO_CD + System.Environment.NewLine +
                    MstDisplay.TXT_TEKIYO_CD + Display.TXT_SPACE + errData.TEKIYO_CD + System.Environment.NewLine +
                    MstDisplay.TXT_NAIGAI_KBN + Display.TXT_SPACE + errData.NAIGAI_KBN + System.Environment.NewLine +
                    MstDisplay.TXT_BUI_CD + Display.TXT_SPACE + errData.BUI_CD,
                    Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            // Non-null here means every row passed both the cell checks and the key check.
            return buzaiTankaList;

        }
        #endregion

        #region 出力
        /// <summary>
        /// 出力処理メイン
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {
            // The order matters: makingDirectory runs with the template path and file name, then
            // the stream mode is set, then the book is created at excelForPrint.FullName, and only
            // then do the export methods write into it through excelCreator.
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH,
                MstFiles.FILE_MST_BUZAI);
            // Set before CreateBook so the book is created under memory-stream mode.
            excelCreator.StreamMode = JalvoRia.ExcelCreator.StreamMode.memoryStream;
            excelCreator.CreateBook(excelForPrint.FullName, 4, xlsxVersion.Excel2007);

            // The four calls run one after another against the same open book, and their results
            // are not checked here.
            exportBuzaiMeisho();
            exportBuzaiDetail();
            exportBuzaiTekiyo();
            exportBuzaiTanka();

            // There is no path that returns false; true comes back whenever the calls above return
            // normally.
            return true;
        }
        #endregion
    }
}
