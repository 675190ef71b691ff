/*
 * Reads a user-chosen Excel workbook into labor unit price records for the current bukenNO, checks
 * each cell, and sends the records to a service. importExcelData copies the chosen file to
 * excelForPrint and opens that copy with excelCreator. It then builds one UdtMstRomuTankaB per row
 * into importMstRomuTankaBList. On the first bad cell, or on a duplicate key from primaryCheck, it
 * shows a message, empties that list and returns false. Otherwise every record already in
 * mstRomuTankaBList is marked "D" and sent together with the imported "I" records through
 * writeMstData. getMstSedaiKanriDetailList is a separate fetch for bukenNO that closes the window
 * when it fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

using K_ESCOMPASS_CLIENT.Resource;
using JalvoRia.ExcelCreator;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_016_RomuTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// Returns null after closing the window when the status parses to ERROR or the response
        /// body deserializes to null, so callers must check for null before using the result.
        /// </summary>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getMstSedaiKanriDetailList()
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "K0E0_MstSedaiBukenNO.svc/GetMstSedaiKanriDetailList", this.bukenNO);
            var _serviceResult = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member name of K0B0_MST_SEDAI_KANRI,
            // so an unexpected status surfaces as an exception rather than as the error dialog.
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), _serviceResult) == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            else
            {
                // The response body is deserialized a second time here; the copy made in the check
                // above is not kept.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response);
            }
        }

        /// <summary>
        /// Any status other than ERROR counts as success, and no message is shown on failure, so
        /// the caller decides what the user sees.
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstRomuTankaB> updateDataList)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstRomuTankaB.svc/WriteMstRomuTankaB", updateDataList);

            // 取得したSTATUSから
            var _serviceResult = ServiceUtility.GetStatus(response);

            // 異常の場合は処理終了
            if ((ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B), _serviceResult) == ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B.ERROR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// エクセルデータ取込み処理
        /// </summary>
        private async Task<bool> importExcelData()
        {
            //取込みリストを再初期化
            this.importMstRomuTankaBList.Clear();

            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_ROMU_TANKA);

            using (Stream st = this.opendiag.OpenFile())
            {
                // File.Copy is called without overwrite, so it throws if a file already exists at
                // excelForPrint.FullName.
                System.IO.File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // Only the first sheet is read.
                this.excelCreator.SheetNo = 0;

                // テキスト文字コード判定用
                Encoding encode = Encoding.GetEncoding("Shift_JIS");

                // エラー発生時のメッセージ用文字列
                string errorMessageFormat = null;

                // 小数点判定用
                decimal value = 0;

                // エクセルデータ取り込み
                System.Drawing.Point _maxRow = this.excelCreator.GetMaxArea();
                // Rows run from 1 through the used-area height inclusive, and every row in that
                // range is treated as data. The row index i is also put into each error message so
                // the user can find the bad row.
                for (int i = 1; i <= _maxRow.Y; i++)
                {
                    // 各データごとに、親子関係のチェックをする
                    UdtMstRomuTankaB mstRomuTankaB = new UdtMstRomuTankaB();
                    // New rows are always inserts, and the existing rows are marked as deletes
                    // further down.
                    mstRomuTankaB.UPDATE_CD = "I";//追加時はI固定
                    mstRomuTankaB.BUKEN_NO = this.bukenNO.Value;
                    // Convert.ToString on an empty cell gives an empty string, which the required
                    // check below rejects.
                    mstRomuTankaB.SHUMOKU_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    // 文字列が2byteを超える場合、または文字列がnullまたはnullableであった場合
                    if (encode.GetByteCount(mstRomuTankaB.SHUMOKU_CD) > 2 || string.IsNullOrEmpty(mstRomuTankaB.SHUMOKU_CD))
                    {
                        errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SHUMOKU_CD);
                        MessageBox.Show(errorMessageFormat);
                        this.importMstRomuTankaBList.Clear();
                        return false;
                    }
                    // KAMOKU_CD is required and may use at most 4 Shift_JIS bytes, such as four
                    // half-width or two full-width characters.
                    mstRomuTankaB.KAMOKU_CD = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    // 文字列が4byteを超える場合、または文字列がnullまたはnullableであった場合
                    if (encode.GetByteCount(mstRomuTankaB.KAMOKU_CD) > 4 || string.IsNullOrEmpty(mstRomuTankaB.KAMOKU_CD))
                    {
                        errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_KAMOKU_CD);
                        MessageBox.Show(errorMessageFormat);
                        this.importMstRomuTankaBList.Clear();
                        return false;
                    }
                    // KOSU_SHUBETSU_CD follows the same rule as SHUMOKU_CD: it is required and may
                    // use at most 2 bytes.
                    mstRomuTankaB.KOSU_SHUBETSU_CD = Convert.ToString(this.excelCreator.Pos(3, i).Value);
                    // 文字列が2byteを超える場合、または文字列がnullまたはnullableであった場合
                    if (encode.GetByteCount(mstRomuTankaB.KOSU_SHUBETSU_CD) > 2 || string.IsNullOrEmpty(mstRomuTankaB.KOSU_SHUBETSU_CD))
                    {
                        errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_KOSU_SHUBETSU_CD);
                        MessageBox.Show(errorMessageFormat);
                        this.importMstRomuTankaBList.Clear();
                        return false;
                    }

                    // Parsing uses the cell's Str text rather than Value, so an empty cell or
                    // non-numeric text falls to the else branch. Decimal.TryParse follows the
                    // current culture's number format.
                    if (Decimal.TryParse(this.excelCreator.Pos(4, i).Str, out value))
                    {
                        mstRomuTankaB.MOTO_ROMU_TN = value;
                        //数値型の場合の処理
                        // NULLの場合
                        if (!mstRomuTankaB.MOTO_ROMU_TN.HasValue)
                        {
                            errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MOTO_ROMU_TN);
                            MessageBox.Show(errorMessageFormat);
                            this.importMstRomuTankaBList.Clear();
                            return false;
                        }
                        //【整数部/小数部】
                        // 値が999999999999.99をこえる場合はエラー
                        if (value > 999999999999.99M || value < -999999999999.99M)
                        {
                            errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MOTO_ROMU_TN);
                            MessageBox.Show(errorMessageFormat);
                            this.importMstRomuTankaBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        // 数値ではない場合はエラー処理
                        errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MOTO_ROMU_TN);
                        MessageBox.Show(errorMessageFormat);
                        this.importMstRomuTankaBList.Clear();
                        return false;
                    }

                    // TEI_ROMU_TN in column 5 goes through the same parse and range rules as
                    // MOTO_ROMU_TN in column 4.
                    if (Decimal.TryParse(this.excelCreator.Pos(5, i).Str, out value))
                    {
                        mstRomuTankaB.TEI_ROMU_TN = value;
                        //数値型の場合の処理
                        // NULLの場合
                        if (!mstRomuTankaB.TEI_ROMU_TN.HasValue)
                        {
                            errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEI_ROMU_TN);
                            MessageBox.Show(errorMessageFormat);
                            this.importMstRomuTankaBList.Clear();
                            return false;
                        }
                        //【整数部/小数部】
                        // 値が999999999999.99をこえる場合はエラー
                        if (value > 999999999999.99M || value < -999999999999.99M)
                        {
                            errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEI_ROMU_TN);
                            MessageBox.Show(errorMessageFormat);
                            this.importMstRomuTankaBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        // 数値ではない場合はエラー処理
                        errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEI_ROMU_TN);
                        MessageBox.Show(errorMessageFormat);
                        this.importMstRomuTankaBList.Clear();
                        return false;
                    }
                    //数値型の取込文字数エラー
                    mstRomuTankaB.HASEISAKI_MEISHO_CD = Convert.ToString(this.excelCreator.Pos(6, i).Value);
                    // 文字列が11byteを超える場合
                    if (encode.GetByteCount(mstRomuTankaB.HASEISAKI_MEISHO_CD) > 11)
                    {
                        errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_HASEISAKI_MEISHO_CD);
                        MessageBox.Show(errorMessageFormat);
                        this.importMstRomuTankaBList.Clear();
                        return false;
                    }
                    // HASEISAKI_TEKIYO_CD is also optional, with a limit of 36 Shift_JIS bytes.
                    mstRomuTankaB.HASEISAKI_TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(7, i).Value);
                    // 文字列が36byteを超える場合
                    if (encode.GetByteCount(mstRomuTankaB.HASEISAKI_TEKIYO_CD) > 36)
                    {
                        errorMessageFormat = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_HASEISAKI_TEKIYO_CD);
                        MessageBox.Show(errorMessageFormat);
                        this.importMstRomuTankaBList.Clear();
                        return false;
                    }
                    // A row is added only after all seven columns pass, so the list never holds a
                    // part-checked row.
                    this.importMstRomuTankaBList.Add(mstRomuTankaB);
                }
            }

            // The duplicate check runs over the whole imported list, and a non-null result is
            // reported with its three key values SHUMOKU_CD, KAMOKU_CD and KOSU_SHUBETSU_CD.
            var primaryCheckItem = this.primaryCheck(this.importMstRomuTankaBList);
            if (primaryCheckItem != null)
            {
                string message = MstMessage.EK000_006 + MstDisplay.TXT_SHUMOKU_CD + Display.TXT_SPACE
                    + primaryCheckItem.SHUMOKU_CD + MstDisplay.TXT_KAMOKU_CD + Display.TXT_SPACE + primaryCheckItem.KAMOKU_CD
                    + MstDisplay.TXT_KOSU_SHUBETSU_CD + Display.TXT_SPACE + primaryCheckItem.KOSU_SHUBETSU_CD;
                MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                this.importMstRomuTankaBList.Clear();
                return false;
            }

            // Every existing row is marked for deletion, so one write replaces the whole stored
            // set with the imported rows. The marks change the list's items in place and stay set
            // even if the write below fails.
            foreach (UdtMstRomuTankaB mstRomuTankaB in this.mstRomuTankaBList)
            {
                mstRomuTankaB.UPDATE_CD = "D";
            }

            // The deletes come first and the inserts after them. Union is lazy and drops any
            // element that compares equal under the type's default equality; it is enumerated only
            // when writeMstData sends it.
            var updateDataList = this.mstRomuTankaBList.Union(this.importMstRomuTankaBList);

            // On a failed write the method returns false with no message, and
            // importMstRomuTankaBList keeps the imported rows.
            if (await this.writeMstData(updateDataList))
            {
                return true;
            }
            return false;
        }
    }
}
