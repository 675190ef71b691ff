/*
 * Imports master records of the KeisanPattern type from an Excel workbook the user has already
 * picked in opendiag, as one part of this class's master maintenance screen. ImportMasterDataMain
 * copies the picked file to the excelForPrint path, opens that copy through excelCreator and turns
 * every row of the first sheet into a UdtMstKeisanPattern, checking each of 30 columns as it goes.
 * The first bad cell shows an error dialog naming the row and field, and the method returns false.
 * Rows that pass go into importMstKeisanPatternList, which is then checked for duplicate keys.
 * Only if all checks pass are the current mstKeisanPatternList rows flagged "D" and both lists
 * handed to writeMstData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Resource;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0A0_011_KeisanPatternMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        #region Methods

        /// <summary>
        /// インポート処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // インスタンス初期化
            this.importMstKeisanPatternList.Clear();

            // 保存用フォルダが作成されていない場合は作成する
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KEISAN_PATTERN);

            // checkMessage holds the dialog text for whichever check fails, and checkVal receives
            // each int.TryParse result; both are reused for every column of every row.
            string checkMessage = null;
            int checkVal = 0;

            System.IO.Stream stream;
            // The stream is held open for the whole read and disposed when the block ends, but
            // cells are read from the copied workbook, not from this stream.
            using (stream = this.opendiag.OpenFile())
            {
                // 雛形Excelの読み込み
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                // File.Copy without an overwrite flag throws IOException if a file already exists
                // at excelForPrint.FullName, so that path must be free before an import starts.
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // The sheet must be chosen before GetMaxArea, because both the area below and
                // every later Pos read apply to the selected sheet.
                this.excelCreator.SheetNo = 0;
                //Excelの行・列の範囲を設定	
                System.Drawing.Point bottom_right = this.excelCreator.GetMaxArea();

                // 対象データファイルからレコード分ループ処理を行い、項目出力のセットを行う
                System.Text.Encoding ec = System.Text.Encoding.GetEncoding("Shift_JIS");
                // Rows run from 1 through bottom_right.Y inclusive, so no header row is skipped
                // here: if GetMaxArea reports Y = 3, rows 1, 2 and 3 are each parsed as data, and
                // t is the row number shown in every error message.
                for (int t = 1; t <= bottom_right.Y; t++)
                {
                    // Each row builds a new record and adds it to the import list only at the end
                    // of the loop body, so a row that fails any check is never added.
                    UdtMstKeisanPattern tmpMstKeisanPattern = new UdtMstKeisanPattern();

                    // Every imported record is marked "I", while the existing records are marked
                    // "D" further down; writeMstData receives both sets with these codes.
                    tmpMstKeisanPattern.UPDATE_CD = "I";

                    // Column 1 is a required integer: an empty cell or text such as "A1" fails
                    // TryParse and stops the import. TryParse does accept surrounding whitespace
                    // and a sign, so " 12" gives 12.
                    if (int.TryParse(this.excelCreator.Pos(1, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.KEISAN_PATTERN_NO = checkVal;
                    }
                    else
                    {
                        // EK000_003 is formatted with the row number as {0} and the field's
                        // display name as {1}, and the same pattern is used for every column check
                        // below.
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_PATTERN_NO);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        // Returning here leaves any rows accepted before this one in
                        // importMstKeisanPatternList until the next call clears it at the start.
                        return false;
                    }

                    // Convert.ToString on a null cell value returns an empty string, so the Length
                    // check below never sees null and an empty name passes.
                    tmpMstKeisanPattern.KEISAN_PATTERN_NM = Convert.ToString(this.excelCreator.Pos(2, t).Value);
                    // The limit counts UTF-16 characters, not Shift_JIS bytes as the symbol
                    // columns do: a name of 1024 kanji passes even though it would take 2048 bytes
                    // in Shift_JIS.
                    if (tmpMstKeisanPattern.KEISAN_PATTERN_NM.Length > 1024)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_PATTERN_NM);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    if (int.TryParse(this.excelCreator.Pos(3, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.UCHI_MEI_KBN = checkVal;
                    }
                    else
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_UCHI_MEI_KBN);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    if (int.TryParse(this.excelCreator.Pos(4, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.KEKKA_HYOJI_KBN = checkVal;
                    }
                    else
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEKKA_HYOJI_KBN);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // Symbol columns allow at most one Shift_JIS byte: an empty cell (0 bytes) or
                    // a single half-width character such as "+" (1 byte) passes, but a full-width
                    // "＋" (2 bytes) or "+-" (2 bytes) rejects the row. Columns 5 to 9, 12 to 16,
                    // 19 to 23 and 26 to 30 are each checked this way.
                    tmpMstKeisanPattern.KEISAN_KIGO_1_1 = Convert.ToString(this.excelCreator.Pos(5, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_1_1) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_1_1);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_1_2 = Convert.ToString(this.excelCreator.Pos(6, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_1_2) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_1_2);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_1_3 = Convert.ToString(this.excelCreator.Pos(7, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_1_3) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_1_3);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_1_4 = Convert.ToString(this.excelCreator.Pos(8, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_1_4) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_1_4);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_1_5 = Convert.ToString(this.excelCreator.Pos(9, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_1_5) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_1_5);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // Columns 10 and 11 are optional integers. A parsable value is stored, an
                    // exactly empty Str is stored as null, and anything else is rejected. For
                    // example, a cell holding a single space fails TryParse and is not equal to
                    // "", so the row is rejected.
                    if (int.TryParse(this.excelCreator.Pos(10, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_1 = checkVal;
                    }
                    else if ("".Equals(this.excelCreator.Pos(10, t).Str))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_1 = null;
                    }
                    else
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_1);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // Same three-way rule as column 10: integer, exactly empty meaning null, or
                    // rejection.
                    if (int.TryParse(this.excelCreator.Pos(11, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_COLUMN_KBN_1 = checkVal;
                    }
                    else if ("".Equals(this.excelCreator.Pos(11, t).Str))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_COLUMN_KBN_1 = null;
                    }
                    else
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_1);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // The second block of five one-byte symbols repeats the Shift_JIS byte rule
                    // for columns 12 to 16.
                    tmpMstKeisanPattern.KEISAN_KIGO_2_1 = Convert.ToString(this.excelCreator.Pos(12, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_2_1) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_2_1);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_2_2 = Convert.ToString(this.excelCreator.Pos(13, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_2_2) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_2_2);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_2_3 = Convert.ToString(this.excelCreator.Pos(14, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_2_3) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_2_3);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_2_4 = Convert.ToString(this.excelCreator.Pos(15, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_2_4) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_2_4);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_2_5 = Convert.ToString(this.excelCreator.Pos(16, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_2_5) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_2_5);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // Columns 17 and 18 repeat the optional-integer rule of columns 10 and 11 for
                    // the second symbol block.
                    if (int.TryParse(this.excelCreator.Pos(17, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_2 = checkVal;
                    }
                    else if ("".Equals(this.excelCreator.Pos(17, t).Str))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_2 = null;
                    }
                    else
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_2);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    if (int.TryParse(this.excelCreator.Pos(18, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_COLUMN_KBN_2 = checkVal;
                    }
                    else if ("".Equals(this.excelCreator.Pos(18, t).Str))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_COLUMN_KBN_2 = null;
                    }
                    else
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_2);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // The third block of five one-byte symbols covers columns 19 to 23.
                    tmpMstKeisanPattern.KEISAN_KIGO_3_1 = Convert.ToString(this.excelCreator.Pos(19, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_3_1) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_3_1);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_3_2 = Convert.ToString(this.excelCreator.Pos(20, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_3_2) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_3_2);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_3_3 = Convert.ToString(this.excelCreator.Pos(21, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_3_3) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_3_3);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_3_4 = Convert.ToString(this.excelCreator.Pos(22, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_3_4) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_3_4);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_3_5 = Convert.ToString(this.excelCreator.Pos(23, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_3_5) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_3_5);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // Columns 24 and 25 apply the optional-integer rule for the third symbol
                    // block, with an exactly empty cell stored as null.
                    if (int.TryParse(this.excelCreator.Pos(24, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_3 = checkVal;
                    }
                    else if ("".Equals(this.excelCreator.Pos(24, t).Str))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_3 = null;
                    }
                    else
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_3);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    if (int.TryParse(this.excelCreator.Pos(25, t).Str, out checkVal))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_COLUMN_KBN_3 = checkVal;
                    }
                    else if ("".Equals(this.excelCreator.Pos(25, t).Str))
                    {
                        tmpMstKeisanPattern.KEISANMOTO_COLUMN_KBN_3 = null;
                    }
                    else
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_3);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    // The fourth and last block of symbols covers columns 26 to 30, and column 30
                    // is the last column the loop reads; cells to its right are ignored.
                    tmpMstKeisanPattern.KEISAN_KIGO_4_1 = Convert.ToString(this.excelCreator.Pos(26, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_4_1) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_4_1);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_4_2 = Convert.ToString(this.excelCreator.Pos(27, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_4_2) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_4_2);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_4_3 = Convert.ToString(this.excelCreator.Pos(28, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_4_3) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_4_3);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_4_4 = Convert.ToString(this.excelCreator.Pos(29, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_4_4) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_4_4);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    tmpMstKeisanPattern.KEISAN_KIGO_4_5 = Convert.ToString(this.excelCreator.Pos(30, t).Value);
                    if (ec.GetByteCount(tmpMstKeisanPattern.KEISAN_KIGO_4_5) > 1)
                    {
                        checkMessage = string.Format(MstMessage.EK000_003, t, MstDisplay.TXT_KEISAN_KIGO_4_5);
                        MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // The record is added only after all 30 columns have passed, so the list holds
                    // whole, validated rows in sheet order.
                    this.importMstKeisanPatternList.Add(tmpMstKeisanPattern);
                }
            }

            // The duplicate check runs only after the whole sheet has been read, so it compares
            // every imported row with every other. A non-null result means a duplicate key was
            // found, and that value is appended to the error message.
            int? duplicateCount = this.primaryCheck(this.importMstKeisanPatternList);

            if (duplicateCount.HasValue)
            {
                // The message is the EK000_006 text followed directly by the pattern number's
                // display name, a space and the value returned by primaryCheck.
                checkMessage = string.Format(MstMessage.EK000_006 + MstDisplay.TXT_KEISAN_PATTERN_NO + Display.TXT_SPACE + duplicateCount);
                MessageBox.Show(checkMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                // Clearing the list on a duplicate means no imported rows are left behind for any
                // later use of importMstKeisanPatternList.
                this.importMstKeisanPatternList.Clear();
                return false;
            }

            // マスタ格納Listのデータの削除フラグを立てる
            foreach (UdtMstKeisanPattern tmpMstKeisanPattern in this.mstKeisanPatternList)
            {
                // Flagging happens only after every row check and the duplicate check have passed,
                // so a rejected import leaves the existing list's codes untouched. Once set, the
                // "D" flags stay on mstKeisanPatternList whatever writeMstData returns.
                tmpMstKeisanPattern.UPDATE_CD = "D";
            }

            // インポートデータを格納Listに保存
            IEnumerable<UdtMstKeisanPattern> saveData = this.mstKeisanPatternList.Union(this.importMstKeisanPatternList);
            // A false result from writeMstData is passed straight to the caller, and nothing here
            // undoes the "D" flags or clears the import list in that case.
            if (!await this.writeMstData(saveData))
                return false;

            // True is returned only when every row parsed, no duplicate key was found and the
            // write reported success.
            return true;
        }
        #endregion
    }
}
