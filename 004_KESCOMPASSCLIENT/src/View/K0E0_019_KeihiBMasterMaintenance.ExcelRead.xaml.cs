/*
 * Imports UdtMstKeihiB master rows from a spreadsheet chosen in the open dialog and replaces the
 * stored rows for the current bukenNO with them. excelRead copies the chosen file to the
 * excelForPrint path, reads each row of the first sheet into importMstKeihiBList, and stops at the
 * first bad cell with a message naming the row and field. Once primaryCheck passes, every row in
 * mstKeihiBList is flagged "D", every imported row carries "I", and the union of both goes out in
 * one request through writeMstData. GetMstSedaiKanriDetailList is a separate fetch that closes the
 * window when the service fails.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// Asks the service for the detail list for this.bukenNO. On an OCCURRED_EXCEPTION status
        /// or a null payload it shows the master-fetch error, closes this window and returns null,
        /// so callers must check for null before using the result.
        /// </summary>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> GetMstSedaiKanriDetailList()
        {
            var client = EsHttpClient.Instance;
            var result = await client.SendRequestAsync<int?>(this, "K0E0_MstSedaiBukenNO.svc/GetMstSedaiKanriDetailList", this.bukenNO);

            var responseStatus = BRATEFEN.Utility.ServiceUtility.GetStatus(result);
            // Enum.Parse throws if the status string names no member of the enum, so an unexpected
            // status surfaces as an exception rather than as the error dialog.
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), responseStatus) == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.OCCURRED_EXCEPTION ||
                BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(result) == null)
            {
                System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(result);
        }

        /// <summary>
        /// Sends the combined delete and insert list in one request. Only an OCCURRED_EXCEPTION
        /// status gives false; any other status that parses counts as success.
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKeihiB> updateDataList)
        {
            var client = EsHttpClient.Instance;
            var result = await client.SendRequestAsync(this, "K0E0_MstKeihiB.svc/WriteMstKeihiB", updateDataList);
            var responseStatus = BRATEFEN.Utility.ServiceUtility.GetStatus(result);

            if ((ServiceStatusConstant.K0E0_MST_KEIHI_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KEIHI_B), responseStatus) == ServiceStatusConstant.K0E0_MST_KEIHI_B.OCCURRED_EXCEPTION)
            {
                return false;
            }

            return true;
        }
        private async Task<bool> excelRead(string fileName)
        {
            // Cleared first so rows from an earlier import never mix with this one; each
            // validation failure below clears it again, so a failed check leaves the list empty.
            this.importMstKeihiBList.Clear();
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KEIHI);
            // The stream from the dialog stays open for the whole read, but only the dialog's file
            // name is used, through File.Copy.
            using (var fileStream = this.opendiag.OpenFile())
            {
                // File.Copy without an overwrite flag throws if the excelForPrint file already
                // exists, and the book is read from this copy rather than from the user's file.
                System.IO.File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);

                // Only the first sheet is read; GetMaxArea gives the used extent, and its Y is the
                // last row index the loop visits.
                this.excelCreator.SheetNo = 0;
                Encoding shiftJis = Encoding.GetEncoding("Shift_JIS");
                string checkData = null;
                var tempData = 0.0M;
                var primaryCheckData = 0;
                var areaInfo = this.excelCreator.GetMaxArea();
                for (var i = 1; i <= areaInfo.Y; i++)
                {
                    // Each row becomes an insert record for the current bukenNO; it is added to
                    // the list only after all eight cells pass.
                    var importMstKeihiB = new UdtMstKeihiB();
                    importMstKeihiB.UPDATE_CD = "I";
                    importMstKeihiB.BUKEN_NO = (int)this.bukenNO;
                    // Convert.ToString turns an empty cell into an empty string, so the
                    // IsNullOrEmpty test catches blanks and GetByteCount never sees null.
                    importMstKeihiB.SHUMOKU_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    // Lengths are checked in Shift_JIS bytes, not characters: a full-width
                    // character counts 2 bytes, so "AB" or one full-width character fits this
                    // 2-byte limit but "ABC" does not. The limits that follow are 4, 4, 11 and 36
                    // bytes.
                    if (shiftJis.GetByteCount(importMstKeihiB.SHUMOKU_CD) > 2 || string.IsNullOrEmpty(importMstKeihiB.SHUMOKU_CD))
                    {
                        // The message is formatted with the loop's row index and the field label
                        // so the user can find the cell.
                        checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SHUMOKU_CD);
                        System.Windows.MessageBox.Show(checkData);
                        this.importMstKeihiBList.Clear();
                        return false;
                    }

                    importMstKeihiB.KAMOKU_CD = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    if (shiftJis.GetByteCount(importMstKeihiB.KAMOKU_CD) > 4 || string.IsNullOrEmpty(importMstKeihiB.KAMOKU_CD))
                    {
                        checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_KAMOKU_CD);
                        System.Windows.MessageBox.Show(checkData);
                        this.importMstKeihiBList.Clear();
                        return false;
                    }

                    importMstKeihiB.SAIMOKU_CD = Convert.ToString(this.excelCreator.Pos(3, i).Value);
                    if (shiftJis.GetByteCount(importMstKeihiB.SAIMOKU_CD) > 4 || string.IsNullOrEmpty(importMstKeihiB.SAIMOKU_CD))
                    {
                        checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SAIMOKU_CD);
                        System.Windows.MessageBox.Show(checkData);
                        this.importMstKeihiBList.Clear();
                        return false;
                    }

                    importMstKeihiB.MEISHO_CD = Convert.ToString(this.excelCreator.Pos(4, i).Value);
                    if (shiftJis.GetByteCount(importMstKeihiB.MEISHO_CD) > 11 || string.IsNullOrEmpty(importMstKeihiB.MEISHO_CD))
                    {
                        checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MEISHO_CD);
                        System.Windows.MessageBox.Show(checkData);
                        this.importMstKeihiBList.Clear();
                        return false;
                    }

                    importMstKeihiB.TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(5, i).Value);
                    if (shiftJis.GetByteCount(importMstKeihiB.TEKIYO_CD) > 36 || string.IsNullOrEmpty(importMstKeihiB.TEKIYO_CD))
                    {
                        checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEKIYO_CD);
                        System.Windows.MessageBox.Show(checkData);
                        this.importMstKeihiBList.Clear();
                        return false;
                    }

                    // Column 6 must parse as a whole number; text such as "1.5" or a blank cell
                    // fails TryParse and aborts the whole import.
                    if (Int32.TryParse(this.excelCreator.Pos(6, i).Str, out primaryCheckData))
                    {
                        importMstKeihiB.IKATSU_SHORI_NO = primaryCheckData;
                        if (importMstKeihiB.IKATSU_SHORI_NO == null)
                        {
                            checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_IKATSU_SHORI_NO);
                            System.Windows.MessageBox.Show(checkData);
                            this.importMstKeihiBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_IKATSU_SHORI_NO);
                        System.Windows.MessageBox.Show(checkData);
                        this.importMstKeihiBList.Clear();
                        return false;
                    }

                    // Columns 7 and 8 are parsed with Decimal.TryParse under the current culture
                    // and must lie within plus or minus 99.9999 inclusive: 99.9999 passes, while
                    // 100 and -100.5 are rejected.
                    if (Decimal.TryParse(this.excelCreator.Pos(7, i).Str, out tempData))
                    {
                        importMstKeihiB.MOTO_ISHIKI_KAKE_RT = tempData;
                        if (importMstKeihiB.MOTO_ISHIKI_KAKE_RT == null)
                        {
                            checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT);
                            System.Windows.MessageBox.Show(checkData);
                            this.importMstKeihiBList.Clear();
                            return false;
                        }

                        if (tempData > 99.9999M || tempData < -99.9999M)
                        {
                            checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT);
                            System.Windows.MessageBox.Show(checkData);
                            this.importMstKeihiBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT);
                        System.Windows.MessageBox.Show(checkData);
                        this.importMstKeihiBList.Clear();
                        return false;
                    }


                    // Same parse and range rule as column 7; tempData can be reused because each
                    // TryParse overwrites it.
                    if (Decimal.TryParse(this.excelCreator.Pos(8, i).Str, out tempData))
                    {
                        importMstKeihiB.TEI_ISHIKI_KAKE_RT = tempData;
                        if (importMstKeihiB.TEI_ISHIKI_KAKE_RT == null)
                        {
                            checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT);
                            System.Windows.MessageBox.Show(checkData);
                            this.importMstKeihiBList.Clear();
                            return false;
                        }

                        if (tempData > 99.9999M || tempData < -99.9999M)
                        {
                            checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT);
                            System.Windows.MessageBox.Show(checkData);
                            this.importMstKeihiBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        checkData = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT);
                        System.Windows.MessageBox.Show(checkData);
                        this.importMstKeihiBList.Clear();
                        return false;
                    }

                    this.importMstKeihiBList.Add(importMstKeihiB);
                }
            }

            // Runs over the whole imported list only after every row has parsed; a non-null result
            // is a row whose five code fields are shown, and the import stops before anything is
            // sent.
            var checkRows = this.primaryCheck(this.importMstKeihiBList);
            if (checkRows != null)
            {
                var rowAndData = MstMessage.EK000_006 +
                    MstDisplay.TXT_SHUMOKU_CD + Display.TXT_SPACE + checkRows.SHUMOKU_CD +
                    MstDisplay.TXT_KAMOKU_CD + Display.TXT_SPACE + checkRows.KAMOKU_CD +
                    MstDisplay.TXT_SAIMOKU_CD + Display.TXT_SPACE + checkRows.SAIMOKU_CD +
                    MstMessage.EK000_006 +
                    MstDisplay.TXT_MEISHO_CD + Display.TXT_SPACE + checkRows.MEISHO_CD +
                    MstDisplay.TXT_TEKIYO_CD + Display.TXT_SPACE + checkRows.TEKIYO_CD;

                MessageBox.Show(rowAndData, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                this.importMstKeihiBList.Clear();
                return false;
            }

            // Every existing row is flagged for deletion in place, so the write replaces the
            // stored rows as a whole instead of merging them row by row.
            foreach (var mstKeihiB in this.mstKeihiBList)
            {
                mstKeihiB.UPDATE_CD = "D";
            }

            // Union yields the deletions first, then the inserts, and drops any item it treats as
            // equal to one already yielded under the items' default equality.
            var updateDataList = this.mstKeihiBList.Union(this.importMstKeihiBList);

            // A false from the write is passed straight back; the imported list is not cleared on
            // this path.
            var result = await this.writeMstData(updateDataList);
            if (!result)
            {
                return false;
            }

            return true;
        }
    }
}
