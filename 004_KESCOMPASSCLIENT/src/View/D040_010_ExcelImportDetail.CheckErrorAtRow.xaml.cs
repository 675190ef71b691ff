/*
 * Validates and normalizes one imported spreadsheet row, held as a list of strings indexed by
 * column, and then maps that row onto a DObjExcelFileWork. checkErrorAtRow edits the list in
 * place. It rounds price cells, moves non-numeric unit price and amount text to slots 19 and 20,
 * and writes a data kind into slot 18. On the first failure it adds an entry to importErrorList,
 * sets importResult and stops. convertToDObj reads the same slots afterwards: 18 becomes DataKbn,
 * 19 and 20 become TankaUe and KingakuUe, and 17 becomes UniqueNo. getTekiyo and
 * getDALRIVOSekisanBiko rewrap multi-line text into fixed-width pieces joined by newlines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using D000_FileImportCommon = K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 画面ID D040_010
    /// Excel読込明細画面
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// These constants are used as column indexes. Columns 10 and 11 are parsed as decimals
        /// into MakerTeika and Teika. Columns 13 and 14 map to Bui and SekisanBiko under the
        /// ralvimex option. The text of column 15 is inserted into the WD040 error messages.
        /// </summary>
        private const int KAISO_LEVEL_10 = 10;
        private const int KAISO_LEVEL_11 = 11;
        private const int KAISO_LEVEL_13 = 13;
        private const int KAISO_LEVEL_14 = 14;
        private const int KAISO_LEVEL_15 = 15;
        /// <summary>
        /// These values are written into slot 18 of the row, which convertToDObj copies to DataKbn.
        /// </summary>
        private const string DATA_KB_DEL = "DEL";
        private const string DATA_KB_ERR = "ERR";

        /// <summary>
        /// getTekiyo reads BukenSetei.TEKIYO_MOJISU_KBN from here as its wrap width.
        /// </summary>
        private VmBukenSetei vmBukenSetei
        {
            get;
            set;
        }

        /// <summary>
        /// Supplies the twenty level keyword and kbn pairs matched against the name column, and the
        /// SHOSU_SHORI_KBN rounding kind used for price columns, so it must be set before
        /// checkErrorAtRow sees those columns.
        /// </summary>
        private UdtExcelTorikomi selectedExcelTorikomiSetei
        {
            get;
            set;
        }

        /// <summary>
        /// Every failing check adds exactly one entry here, so the list must exist before
        /// checkErrorAtRow runs.
        /// </summary>
        private IList<VmImportErrorList> importErrorList
        {
            get;
            set;
        }

        /// <summary>
        /// Set to ERR_DATA_FORMAT on each failure; nothing here resets it, so it keeps reporting a
        /// failure from any earlier row.
        /// </summary>
        private D000_FileImportCommon.IMPORT_RESULT importResult
        {
            get;
            set;
        }

        /// <summary>
        /// When false, price columns are rounded to zero decimal places; when true, the decimal
        /// places come from the column's digit setting.
        /// </summary>
        private bool allowTankaKingakuDecimal { get; set; }

        /// <summary>
        /// 行データのエラーチェック
        /// </summary>
        /// <param name="rowWork">読込んだデータ</param>
        /// <returns>エラーが無い場合true</returns>
        private bool checkErrorAtRow(IList<string> rowWork)
        {
            // Columns are visited in index order, and null or empty cells skip all checks. A
            // non-empty cell passes through up to three switches: a length check, then name
            // keyword matching or price rounding, then a numeric check. The first failure returns
            // false, so later columns stay unchecked and unrounded while earlier cells keep their
            // edits.
            for (var i = 0; i < rowWork.Count; i++)
            {
                if (!string.IsNullOrEmpty(rowWork[i]))
                {
                    switch ((DATA_COLUMN) i)
                    {
                        case DATA_COLUMN.COL_KIGOU_KB:
                        case DATA_COLUMN.COL_MEISHO_KB:
                        case DATA_COLUMN.COL_TEKIYO1_KB:
                        case DATA_COLUMN.COL_TEKIYO2_KB:
                        case DATA_COLUMN.COL_TEKIYO3_KB:
                        case DATA_COLUMN.COL_TANI_KB:
                        case DATA_COLUMN.COL_BIKO_KB:
                        case DATA_COLUMN.COL_BUI_KB:
                        case DATA_COLUMN.COL_SEKISAN_BIKO_KB:
                            // 記号、名称、摘要１、摘要２、摘要３、単位、備考は半角に変換して判別する。
                            var count = CommonUtility.CheckStrLenB(rowWork[i], 1024);
                            // A result of -1 from CheckStrLenB against 1024 counts as too long.
                            // Such a cell gets the generic ED000_021 message rather than the
                            // WD040_005 message that shows column 15. Slot 16 must hold integer
                            // text, or int.Parse throws instead of returning false.
                            if (count == -1)
                            {
                                rowWork[18] = DATA_KB_ERR;
                                importErrorList.Add(new VmImportErrorList
                                {
                                    RowNumber = int.Parse(rowWork[16]),
                                    ItemName = getItemName(i),
                                    ErrorMessage = Resource.Message.ED000_021
                                });
                                importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;

                                return false;
                            }
                            else
                            {
                                // The column's digit setting is the length limit. The (int) casts
                                // below keep only its whole part, while the Length comparisons use
                                // the value as it is.
                                var ketaSu = getKetaSu(i);
                                bool isNg = false;

                                // Under option OPT03, location text is checked in bytes against
                                // the column's digit count. Estimate remarks are checked in bytes
                                // line by line, after normalizing CRLF to LF. Other columns and other
                                // options check the character count instead. Only the first violation
                                // is reported, because the method returns right away.
                                if (((App) System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ralvimex)
                                {
                                    // Only under the ralvimex option is the location column
                                    // measured with CheckStrLenB against the digit limit instead
                                    // of by character count.
                                    if ((DATA_COLUMN) i == DATA_COLUMN.COL_BUI_KB)
                                    {
                                        if (CommonUtility.CheckStrLenB(rowWork[i], (int)ketaSu) == -1)
                                        {
                                            isNg = true;
                                        }
                                    }
                                    else if ((DATA_COLUMN) i == DATA_COLUMN.COL_SEKISAN_BIKO_KB)
                                    {
                                        // After CRLF is turned into LF, each line is checked on
                                        // its own, so a long remark passes as long as no single
                                        // line exceeds the limit. A lone CR stays inside its line.
                                        var mojiretsu = rowWork[i].Replace("\r\n", "\n").Split("\n".ToArray());
                                        foreach (var moji in mojiretsu)
                                        {
                                            if (CommonUtility.CheckStrLenB(moji, (int)ketaSu) == -1)
                                            {
                                                isNg = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Plain character count: with a limit of 20, a
                                        // 21-character cell fails and a 20-character cell passes.
                                        if (rowWork[i].Length > ketaSu)
                                        {
                                            isNg = true;
                                        }
                                    }
                                }
                                else
                                {
                                    if (rowWork[i].Length > ketaSu)
                                    {
                                        isNg = true;
                                    }
                                }
                                // A length failure marks slot 18 as ERR and formats WD040_005 with
                                // the text of column 15 and the column's item name.
                                if (isNg)
                                {
                                    rowWork[18] = DATA_KB_ERR;
                                    var vm = new VmImportErrorList();
                                    vm.RowNumber = int.Parse(rowWork[16]);
                                    var itemName = getItemName(i);
                                    vm.ItemName = itemName;
                                    vm.ErrorMessage = string.Format((string) Resource.Message.WD040_005, rowWork[KAISO_LEVEL_15], itemName);

                                    importErrorList.Add(vm);
                                    importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;

                                    return false;
                                }
                            }

                            break;
                    }

                    switch ((DATA_COLUMN) i)
                    {
                        case DATA_COLUMN.COL_MEISHO_KB:
                            // The twenty keyword and kbn pairs from the import setting, listed in
                            // level order.
                            var twekiro = new[]
                            {
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_1,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_1
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_2,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_2
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_3,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_3
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_4,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_4
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_5,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_5
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_6,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_6
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_7,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_7
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_8,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_8
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_9,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_9
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_10,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_10
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_11,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_11
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_12,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_12
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_13,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_13
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_14,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_14
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_15,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_15
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_16,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_16
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_17,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_17
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_18,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_18
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_19,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_19
                                },
                                new
                                {
                                    hanteimoji = selectedExcelTorikomiSetei.KEI_LEVEL_HANTEIMOJI_20,
                                    kbn = selectedExcelTorikomiSetei.KEI_LEVEL_KBN_20
                                }
                            };
                            foreach (var level in twekiro)
                            {
                                // Both sides are compared after removing both space strings from
                                // the resources, so "A B" in the cell matches a keyword "AB".
                                // There is no break, so every pair is tested and the last matching
                                // pair decides slot 18.
                                if (!string.IsNullOrEmpty(level.hanteimoji) &&
                                    rowWork[i].Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty)
                                        .Replace(Resource.Display.TXT_SPACE, string.Empty) ==
                                    level.hanteimoji.Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty)
                                        .Replace(Resource.Display.TXT_SPACE, string.Empty))
                                {
                                    // A kbn of -99 marks the row DEL. A null kbn clears slot 18.
                                    // Any other value is stored as its number text, for example 3
                                    // becomes "3".
                                    if (level.kbn == -99 && level.kbn != null)
                                    {
                                        rowWork[18] = DATA_KB_DEL;
                                    }
                                    else
                                    {
                                        if (level.kbn == null)
                                        {
                                            rowWork[18] = null;
                                        }
                                        else
                                        {
                                            rowWork[18] = level.kbn.ToString();
                                        }
                                    }
                                }
                            }
                            break;
                        // Only these four columns are rounded; quantity is left as read. Cells
                        // that don't parse as decimals are left untouched here and handled by the
                        // next switch.
                        case DATA_COLUMN.COL_TANKA_KB:
                        case DATA_COLUMN.COL_KINGAKU_KB:
                        case DATA_COLUMN.COL_MAKER_KB:
                        case DATA_COLUMN.COL_TEIKA_KB:
                            decimal workDec;
                            if (decimal.TryParse(rowWork[i], out workDec))
                            {
                                var shosuKeta = 0;
                                if (allowTankaKingakuDecimal)
                                {
                                    var effDigit = getKetaSu(i);
                                    var decimals = effDigit.ToString();
                                    // The decimal places are taken from the text after the '.', so
                                    // a digit setting of 12.2 gives "12.2" and two decimal places.
                                    shosuKeta = Int32.Parse(decimals.Substring(decimals.IndexOf(".") + 1));
                                }
                                // The rounded value replaces the cell text, so the numeric check
                                // below and convertToDObj both see the rounded number.
                                var ret = CommonUtility.EffectiveDigit(workDec, shosuKeta,
                                    (CommonUtility.EFFECTIVE_TYPE)
                                        selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                                rowWork[i] = ret.ToString();
                            }
                            break;
                    }

                    switch ((DATA_COLUMN) i)
                    {
                        case DATA_COLUMN.COL_SURYO_KB:
                        case DATA_COLUMN.COL_TANKA_KB:
                        case DATA_COLUMN.COL_KINGAKU_KB:
                        case DATA_COLUMN.COL_MAKER_KB:
                        case DATA_COLUMN.COL_TEIKA_KB:
                            decimal work;
                            // Non-numeric text is only allowed in the unit price and amount
                            // columns.
                            if (!decimal.TryParse(rowWork[i], out work))
                            {
                                switch ((DATA_COLUMN) i)
                                {
                                    case DATA_COLUMN.COL_TANKA_KB:
                                        // Unit price text is moved to slot 19 and the cell is
                                        // cleared. The continue statement moves on to the next
                                        // column and skips the range check. convertToDObj later
                                        // maps slot 19 to TankaUe and Tanka stays unset.
                                        rowWork[19] = rowWork[i];
                                        rowWork[i] = null;
                                        continue;
                                    case DATA_COLUMN.COL_KINGAKU_KB:
                                        // Amount text is moved to slot 20 in the same way, ending
                                        // up in KingakuUe while Kingaku stays unset.
                                        rowWork[20] = rowWork[i];
                                        rowWork[i] = null;
                                        continue;
                                    default:
                                        // Non-numeric quantity, maker price or list price fails
                                        // the row with WD040_006.
                                        rowWork[18] = DATA_KB_ERR;
                                        var vm = new VmImportErrorList();
                                        vm.RowNumber = int.Parse(rowWork[16]);
                                        var itemName = getItemName(i);
                                        vm.ItemName = itemName;
                                        vm.ErrorMessage = string.Format((string) Resource.Message.WD040_006,
                                            rowWork[KAISO_LEVEL_15], itemName);

                                        importErrorList.Add(vm);
                                        this.importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;

                                        return false;
                                }
                            }
                            
                            // The bounds are built from raw bits with scale 4: low 0, middle
                            // int.MinValue and negative sign give -922337203685477.5808, and low
                            // -1 with middle int.MaxValue gives 922337203685477.5807. That is the
                            // signed 64-bit integer range with four decimal places.
                            var result = CommonUtility.CheckNumRange(work, new decimal(0, int.MinValue, 0, true, 4),
                                new decimal(-1, int.MaxValue, 0, false, 4));
                            if (result != CommonUtility.CHECK_NUM_RANGE_RET.OK)
                            {
                                rowWork[18] = DATA_KB_ERR;
                                var vm = new VmImportErrorList();
                                vm.RowNumber = int.Parse(rowWork[16]);
                                var itemName = getItemName(i);
                                vm.ItemName = itemName;
                                vm.ErrorMessage = string.Format((string) Resource.Message.WD040_006,
                                    rowWork[KAISO_LEVEL_15], itemName);

                                importErrorList.Add(vm);
                                this.importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;

                                return false;
                            }
                            break;
                    }
                }
            }

            // Reached only when every non-empty cell has passed all three switches. Slot 18 may
            // still have been set to DEL or a kbn by keyword matching.
            return true;
        }

        /// <summary>
        /// Splits the text into lines after turning CRLF into LF. Each line is cut by
        /// CommonUtility.SplitString at the wrap width, and the pieces are joined with AppendLine,
        /// so every line break is rewritten as Environment.NewLine.
        /// </summary>
        private string getTekiyo(string target)
        {
            var sb = new StringBuilder();
            var ar = target.Replace("\r\n", "\n").Split("\n".ToArray());
            foreach (var row in ar)
            {
                IList<string> rows = null;
                if (vmBukenSetei.BukenSetei.TEKIYO_MOJISU_KBN == null)
                {
                    // With no width setting on the project, 32 is used.
                    rows = CommonUtility.SplitString(row, 32);
                }
                else
                {
                    rows = CommonUtility.SplitString(row, vmBukenSetei.BukenSetei.TEKIYO_MOJISU_KBN.Value);
                }
                foreach (var splitRow in rows)
                {
                    // Only the final piece of the final line is added without a newline, so the
                    // result has no trailing line break. For example, "abc\r\ndef" with room for
                    // both lines becomes "abc", a newline, then "def".
                    if (ReferenceEquals(row, ar.Last()) && ReferenceEquals(splitRow, rows.Last()))
                    {
                        sb.Append(splitRow);
                    }
                    else
                    {
                        sb.AppendLine(splitRow);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Works the same way as getTekiyo, but always wraps at a fixed width of 40 and does not
        /// depend on the project setting.
        /// </summary>
        private string getDALRIVOSekisanBiko(string target)
        {
            var sb = new StringBuilder();
            var ar = target.Replace("\r\n", "\n").Split("\n".ToArray());
            foreach (var row in ar)
            {
                IList<string> rows = null;
                rows = CommonUtility.SplitString(row, 40);
                foreach (var splitRow in rows)
                {
                    if (ReferenceEquals(row, ar.Last()) && ReferenceEquals(splitRow, rows.Last()))
                    {
                        sb.Append(splitRow);
                    }
                    else
                    {
                        sb.AppendLine(splitRow);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// DObjへ変換
        /// </summary>
        /// <param name="rowDataWork">読込んだデータ</param>
        /// <returns>変換結果</returns>
        private DObjExcelFileWork convertToDObj(IList<string> rowDataWork)
        {
            // Empty cells leave the matching property at its default. Columns 15 and 16 are never
            // copied.
            var dWork = new DObjExcelFileWork();
            if (!String.IsNullOrEmpty(rowDataWork[0]))
            {
                dWork.Kigo = rowDataWork[0];
            }
            if (!String.IsNullOrEmpty(rowDataWork[1]))
            {
                dWork.Meisho = rowDataWork[1];
            }
            if (!String.IsNullOrEmpty(rowDataWork[2]))
            {
                dWork.Tekiyo1 = rowDataWork[2];
            }
            if (!String.IsNullOrEmpty(rowDataWork[3]))
            {
                dWork.Tekiyo2 = rowDataWork[3];
            }
            if (!String.IsNullOrEmpty(rowDataWork[4]))
            {
                dWork.Tekiyo3 = rowDataWork[4];
            }
            if (!String.IsNullOrEmpty(rowDataWork[5]))
            {
                dWork.Tani = rowDataWork[5];
            }
            if (!String.IsNullOrEmpty(rowDataWork[6]))
            {
                // decimal.Parse throws on non-numeric text. The numeric columns are expected to
                // have gone through checkErrorAtRow, which clears non-numeric unit price and
                // amount cells and rejects other non-numeric values.
                dWork.Suryo = decimal.Parse(rowDataWork[6]);
            }
            if (!String.IsNullOrEmpty(rowDataWork[7]))
            {
                dWork.Tanka = decimal.Parse(rowDataWork[7]);
            }
            if (!String.IsNullOrEmpty(rowDataWork[8]))
            {
                dWork.Kingaku = decimal.Parse(rowDataWork[8]);
            }
            if (!String.IsNullOrEmpty(rowDataWork[9]))
            {
                dWork.Biko = rowDataWork[9];
            }
            if (!String.IsNullOrEmpty(rowDataWork[KAISO_LEVEL_10]))
            {
                dWork.MakerTeika = decimal.Parse(rowDataWork[KAISO_LEVEL_10]);
            }
            if (!String.IsNullOrEmpty(rowDataWork[KAISO_LEVEL_11]))
            {
                dWork.Teika = decimal.Parse(rowDataWork[KAISO_LEVEL_11]);
            }
            if (!String.IsNullOrEmpty(rowDataWork[12]))
            {
                dWork.GyoZokusei = rowDataWork[12];
            }
            if (!String.IsNullOrEmpty(rowDataWork[17]))
            {
                // Column 17 must hold integer text, or int.Parse throws.
                dWork.UniqueNo = int.Parse(rowDataWork[17]);
            }
            if (!String.IsNullOrEmpty(rowDataWork[18]))
            {
                dWork.DataKbn = rowDataWork[18];
            }
            // Slots 19 and 20 carry the non-numeric unit price and amount text that
            // checkErrorAtRow moved out of their columns.
            if (!String.IsNullOrEmpty(rowDataWork[19]))
            {
                dWork.TankaUe = rowDataWork[19];
            }
            if (!String.IsNullOrEmpty(rowDataWork[20]))
            {
                dWork.KingakuUe = rowDataWork[20];
            }
            // Location and estimate remarks are copied only under the ralvimex option, matching
            // the byte checks in checkErrorAtRow. Under other options they are dropped even when
            // present.
            if (((App) System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ralvimex)
            {
                if (!String.IsNullOrEmpty(rowDataWork[KAISO_LEVEL_13]))
                {
                    dWork.Bui = rowDataWork[KAISO_LEVEL_13];
                }
                if (!String.IsNullOrEmpty(rowDataWork[KAISO_LEVEL_14]))
                {
                    dWork.SekisanBiko = rowDataWork[KAISO_LEVEL_14];
                }
            }

            return dWork;
        }
    }
}
