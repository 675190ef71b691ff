/*
 * Imports master rows from an Excel workbook the user picked, replacing the rows currently held
 * for the selected generation. readExcelData copies the file chosen in opendiag to the
 * excelForPrint path, opens that copy through excelCreator, and turns each row's twelve columns
 * into an UdtMstSizeIshikiKakeRt marked for insert, collected in importMstSizeIshikiKakeRtList.
 * The first cell that fails its emptiness, Shift_JIS length, parse or range check stops the import
 * with a message naming the row and column, empties the import list and returns false. Once every
 * row passes, primaryCheck looks for a duplicate in the imported list. Only if none is found are
 * all rows in mstSizeIshikiKakeRtList marked for deletion and sent, together with the imported
 * rows, to writeMstData, whose result becomes the return value.
 */
#region インポート

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Resource;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_014_サイズ別-石木掛率マスターメンテナンス画面
    /// </summary>
    public partial class K0E0_014_SizeIshikiKakeRtMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region プライベート メソッド

        /// <summary>
        /// Excelファイル取込処理を行います。
        /// </summary>
        private async Task<bool> readExcelData()
        {
            //リストの初期化
            this.importMstSizeIshikiKakeRtList.Clear();

            //フォルダーの作成
            this.makingDirectory(
                Properties.Settings.Default.TEMPLATE_PATH
                , MstFiles.FILE_MST_SIZE_ISHIKI_KAKE_RT);

            //ファイルを開く
            using (Stream myStream = this.opendiag.OpenFile())
            {
                //ファイルをコピー
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                // The workbook is opened from the copy at excelForPrint rather than from the
                // user's own file, so every cell read below comes from that copy. opendiag must
                // already hold a chosen FileName before this method runs.
                this.excelCreator.OpenBook(excelForPrint.FullName, string.Empty);

                // Only the sheet at index 0 is read; any other sheets in the workbook are ignored.
                this.excelCreator.SheetNo = 0;

                // Text codes are limited by their byte length in Shift_JIS, not by character
                // count. In that encoding ASCII characters take 1 byte and full-width characters
                // take 2.
                var sjisEnc = Encoding.GetEncoding("Shift_JIS");
                string message = null;
                // A single parse target is reused by every numeric column of every row. Each
                // TryParse overwrites it before it is read again.
                decimal number = 0;

                // maxArea.Y is used as the last row index to read, so the loop also visits
                // trailing rows inside that area.
                var maxArea = this.excelCreator.GetMaxArea();

                // The first failing row ends the whole import; no rows are ever partly kept. For
                // example, if the fifth row fails, the four rows already added are cleared before
                // the method returns false.
                for (var rowIndex = 1; rowIndex <= maxArea.Y; rowIndex++)
                {
                    UdtMstSizeIshikiKakeRt udtMstSizeIshikiKakeRt = new UdtMstSizeIshikiKakeRt();
                    // Every imported row is flagged for insert; the existing rows get the delete
                    // flag later, after all checks pass.
                    udtMstSizeIshikiKakeRt.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                    // Requires a generation to be selected in sedaiList, and its SelectedValue
                    // must box an int for this cast to succeed. All imported rows share that one
                    // generation number.
                    udtMstSizeIshikiKakeRt.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                    // Column 1 is read as its raw cell value converted to a string, so a numeric
                    // cell becomes its text form.
                    udtMstSizeIshikiKakeRt.MEISHO_CD = Convert.ToString(this.excelCreator.Pos(1, rowIndex).Value);
                    // The code must be non-empty and at most 11 Shift_JIS bytes. For example, 11
                    // ASCII characters pass, 5 full-width plus 1 ASCII (11 bytes) pass, and 6
                    // full-width characters (12 bytes) fail.
                    if (sjisEnc.GetByteCount(udtMstSizeIshikiKakeRt.MEISHO_CD) > 11 || string.IsNullOrEmpty(udtMstSizeIshikiKakeRt.MEISHO_CD))
                    {
                        // The message is built from EK000_003, passed the row index and the label
                        // of the failing column, so the user can find the cell. The same pattern
                        // repeats for every column below.
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        // The import list is emptied before returning so a failed import leaves
                        // nothing for a later step to write.
                        return false;
                    }
                    udtMstSizeIshikiKakeRt.TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(2, rowIndex).Value);
                    // Column 2 follows the same rule as column 1 but allows up to 36 bytes, for
                    // example 18 full-width characters.
                    if (sjisEnc.GetByteCount(udtMstSizeIshikiKakeRt.TEKIYO_CD) > 36 || string.IsNullOrEmpty(udtMstSizeIshikiKakeRt.TEKIYO_CD))
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Numeric columns are read through the cell's Str text and parsed with
                    // decimal.TryParse. A blank or non-numeric cell fails the parse and goes to
                    // the error branch below.
                    if (decimal.TryParse(this.excelCreator.Pos(3, rowIndex).Str, out number))
                    {
                        udtMstSizeIshikiKakeRt.SUNPO_1 = number;
                        if (udtMstSizeIshikiKakeRt.SUNPO_1 == null)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_1);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                        else if (number > 999999 || number < -999999)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_1);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                    }
                    else
                    {
                        // Reached when column 3 is empty or cannot be parsed as a decimal.
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_1);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Column 4 uses the same parse and the same plus or minus 999999 range as
                    // column 3.
                    if (decimal.TryParse(this.excelCreator.Pos(4, rowIndex).Str, out number))
                    {

                        udtMstSizeIshikiKakeRt.SUNPO_2 = number;
                        if (udtMstSizeIshikiKakeRt.SUNPO_2 == null)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_2);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                        else if (number > 999999 || number < -999999)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_2);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                    }
                    else
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_2);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Column 5 uses the same parse and the same plus or minus 999999 range as
                    // columns 3 and 4.
                    if (decimal.TryParse(this.excelCreator.Pos(5, rowIndex).Str, out number))
                    {
                        udtMstSizeIshikiKakeRt.SUNPO_3 = number;
                        if (udtMstSizeIshikiKakeRt.SUNPO_3 == null)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_3);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                        else if (number > 999999 || number < -999999)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_3);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                    }
                    else
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SUNPO_3);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Column 6 is the only measurement column that allows a fractional bound.
                    if (decimal.TryParse(this.excelCreator.Pos(6, rowIndex).Str, out number))
                    {
                        udtMstSizeIshikiKakeRt.JURYO = number;
                        if (udtMstSizeIshikiKakeRt.JURYO == null)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_JURYO);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                        else if (number > 999999.999M || number < -999999.999M)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_JURYO);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                    }
                    else
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_JURYO);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Column 7 returns to the whole-number bound of plus or minus 999999. That
                    // bound limits the value's magnitude but does not reject fractions such as
                    // 12.5.
                    if (decimal.TryParse(this.excelCreator.Pos(7, rowIndex).Str, out number))
                    {
                        udtMstSizeIshikiKakeRt.KOKEI = number;
                        if (udtMstSizeIshikiKakeRt.KOKEI == null)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_KOKEI);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                        else if (number > 999999 || number < -999999)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_KOKEI);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                    }
                    else
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_KOKEI);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Column 8 uses the same plus or minus 999999 bound as column 7.
                    if (decimal.TryParse(this.excelCreator.Pos(8, rowIndex).Str, out number))
                    {
                        udtMstSizeIshikiKakeRt.SHUCHO = number;
                        if (udtMstSizeIshikiKakeRt.SHUCHO == null)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SHUCHO);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                        else if (number > 999999 || number < -999999)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SHUCHO);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                    }
                    else
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SHUCHO);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Columns 9 and 10 repeat the text rules of columns 1 and 2 for a second code
                    // pair.
                    udtMstSizeIshikiKakeRt.ISHIKI_MEISHO_CD = Convert.ToString(this.excelCreator.Pos(9, rowIndex).Value);
                    // Non-empty and at most 11 Shift_JIS bytes, as in column 1.
                    if (sjisEnc.GetByteCount(udtMstSizeIshikiKakeRt.ISHIKI_MEISHO_CD) > 11 || string.IsNullOrEmpty(udtMstSizeIshikiKakeRt.ISHIKI_MEISHO_CD))
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_ISHIKI_MEISHO_CD);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    udtMstSizeIshikiKakeRt.ISHIKI_TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(10, rowIndex).Value);
                    // Non-empty and at most 36 Shift_JIS bytes, as in column 2.
                    if (sjisEnc.GetByteCount(udtMstSizeIshikiKakeRt.ISHIKI_TEKIYO_CD) > 36 || string.IsNullOrEmpty(udtMstSizeIshikiKakeRt.ISHIKI_TEKIYO_CD))
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_ISHIKI_TEKIYO_CD);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Columns 11 and 12 hold rates with a much narrower range than the measurement
                    // columns.
                    if (decimal.TryParse(this.excelCreator.Pos(11, rowIndex).Str, out number))
                    {
                        udtMstSizeIshikiKakeRt.MOTO_ISHIKI_KAKE_RT = number;
                        if (udtMstSizeIshikiKakeRt.MOTO_ISHIKI_KAKE_RT == null)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                        else if (number > 99.9999M || number < -99.9999M)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                    }
                    else
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // Column 12 uses the same plus or minus 99.9999 bound as column 11.
                    if (decimal.TryParse(this.excelCreator.Pos(12, rowIndex).Str, out number))
                    {
                        udtMstSizeIshikiKakeRt.TEI_ISHIKI_KAKE_RT = number;
                        if (udtMstSizeIshikiKakeRt.TEI_ISHIKI_KAKE_RT == null)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                        else if (number > 99.9999M || number < -99.9999M)
                        {
                            message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT);
                            MessageBox.Show(message);

                            //リストの初期化
                            this.importMstSizeIshikiKakeRtList.Clear();

                            return false;
                        }
                    }
                    else
                    {
                        message = string.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT);
                        MessageBox.Show(message);

                        //リストの初期化
                        this.importMstSizeIshikiKakeRtList.Clear();

                        return false;
                    }
                    // A row is added only after all twelve columns have passed, so the list holds
                    // fully checked rows only.
                    this.importMstSizeIshikiKakeRtList.Add(udtMstSizeIshikiKakeRt);
                }
            }

            //重複チェック
            UdtMstSizeIshikiKakeRt duplData = this.primaryCheck(this.importMstSizeIshikiKakeRtList);
            // A non-null result from primaryCheck is treated as a duplicated row. Its key fields
            // are then shown to the user.
            if (duplData != null)
            {
                // The message is EK000_006 followed by label, space and value pairs for each
                // column of the duplicated row, in sheet column order, except the two rate
                // columns.
                string message = MstMessage.EK000_006
                    + MstDisplay.TXT_MEISHO_CD + Resource.Display.TXT_SPACE + duplData.MEISHO_CD
                    + MstDisplay.TXT_TEKIYO_CD + Resource.Display.TXT_SPACE + duplData.TEKIYO_CD
                    + MstDisplay.TXT_SUNPO_1 + Resource.Display.TXT_SPACE + duplData.SUNPO_1
                    + MstDisplay.TXT_SUNPO_2 + Resource.Display.TXT_SPACE + duplData.SUNPO_2
                    + MstDisplay.TXT_SUNPO_3 + Resource.Display.TXT_SPACE + duplData.SUNPO_3
                    + MstDisplay.TXT_JURYO + Resource.Display.TXT_SPACE + duplData.JURYO
                    + MstDisplay.TXT_KOKEI + Resource.Display.TXT_SPACE + duplData.KOKEI
                    + MstDisplay.TXT_SHUCHO + Resource.Display.TXT_SPACE + duplData.SHUCHO
                    + MstDisplay.TXT_ISHIKI_MEISHO_CD + Resource.Display.TXT_SPACE + duplData.ISHIKI_MEISHO_CD
                    + MstDisplay.TXT_ISHIKI_TEKIYO_CD + Resource.Display.TXT_SPACE + duplData.ISHIKI_TEKIYO_CD;
                // Unlike the per-cell errors, this dialog is titled with DLG_INPUT_CHECK and shows
                // the Hand icon.
                MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Hand);
                
                //リストの初期化
                this.importMstSizeIshikiKakeRtList.Clear();

                // The existing rows are not marked for deletion on this path, because the loop
                // that sets the delete flag comes after this return.
                return false;
            }

            //既存データの削除フラグをオンにする
            foreach (var data in this.mstSizeIshikiKakeRtList)
            {
                //更新区分の設定
                data.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE;

            }

            //表示中のデータと取込データを合わせる
            IEnumerable<UdtMstSizeIshikiKakeRt> newData = this.mstSizeIshikiKakeRtList.Union(this.importMstSizeIshikiKakeRtList);

            // 更新
            if (await this.writeMstData(newData) == false) return false;

            // True only when every row passed its checks, no duplicate was found, and writeMstData
            // succeeded.
            return true;
        }
        #endregion
    }
}
