/*
 * Saves edits to the search-subject master, or imports it in bulk from a spreadsheet, through two
 * web-service write calls: one for subject rows and one for sub-subject (SAIMOKU) rows.
 * UpdateMasterData picks one path from the selected tree node, runs a key check and a duplicate
 * check, builds a payload and sends it. ImportMasterDataMain reads a working copy of the chosen
 * file row by row and fills importMstKamokuKensakuList and importMstSaimokuKensakuList. It checks
 * both lists for duplicates before writing the subject list first and the sub-subject list second.
 * Both write helpers turn the returned status into a bool that the two entry methods use to stop
 * early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_002_KamokuKensakuMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_002_KamokuKensakuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 更新処理
        /// </summary>
        /// <return>bool</return>
        public override async Task<bool> UpdateMasterData()
        {
            //科目
            if (selectedTree.Tree.SHUMOKU_CD != null && (selectedTree.Tree.SHUMOKU_CD != null || selectedTree.Tree.KAMOKU_CD != null))
            {

                //キー項目チェック
                if (this.checkKeyKomoku() > 0)
                {
                    // The subject path runs whenever selectedTree.Tree.SHUMOKU_CD is non-null,
                    // because the second operand adds nothing once the first holds; otherwise the
                    // sub-subject path below runs. Any positive count from checkKeyKomoku blocks
                    // the save before the duplicate check or any service call.
                    MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                //主キーの重複チェック
                UdtMstKamokuKensaku cnt = this.primaryCheck(mstKamokuKensakuEdit);
                // A non-null result is treated as a duplicate key, and the row it returns drives
                // the message and the grid selection.
                if (cnt != null)
                {
                    // The grid selects the first edit row whose SHUMOKU_CD and KAMOKU_CD equal the
                    // returned row's, then row-selects the active row index so the conflicting row
                    // is shown to the user.
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SHUMOKU_KAMOKU_CD_KENSAKU_NM), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);

                    ((GcSpreadGrid)masterSpread).SelectedItem = this.mstKamokuKensakuEdit.Where(e => e.SHUMOKU_CD.Equals(cnt.SHUMOKU_CD) && e.KAMOKU_CD.Equals(cnt.KAMOKU_CD)).FirstOrDefault();
                    ((GcSpreadGrid)masterSpread).Select(new CellRange(((GcSpreadGrid)masterSpread).ActiveRowIndex, -1, 1, 1), SelectionType.Row);

                    return false;
                }

                //WebServiceにParameterを渡す
                WsMstMainteKamokuKensaku updateData = this.makingUpdateData();

                // writeMstData returns false only for one specific service status, so the error
                // dialog appears only in that case.
                if (!await this.writeMstData(updateData))
                {
                    MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            else //最科目
            {

                //キー項目チェック
                if (this.checkKeySaimoku() > 0)
                {
                    // Same gate as the subject path, but keys are counted by checkKeySaimoku.
                    MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }

                //最科目の主キーの重複チェック
                UdtMstKamokuKensaku cnt = this.primaryCheckSaimoku(mstKamokuKensakuEdit);
                if (cnt != null)
                {
                    // For sub-subject rows the conflicting row is found by KENSAKU_NM and
                    // SAIMOKU_CD instead of the subject codes.
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SHUMOKU_KAMOKU_CD_KENSAKU_NM), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);

                    ((GcSpreadGrid)masterSpread).SelectedItem = this.mstKamokuKensakuEdit.Where(e => e.KENSAKU_NM.Equals(cnt.KENSAKU_NM) && e.SAIMOKU_CD.Equals(cnt.SAIMOKU_CD)).FirstOrDefault();
                    ((GcSpreadGrid)masterSpread).Select(new CellRange(((GcSpreadGrid)masterSpread).ActiveRowIndex, -1, 1, 1), SelectionType.Row);

                    return false;
                }

                //WebServiceにParameterを渡す
                WsMstMainteKamokuKensaku updateData = this.makingUpdateDataSaimoku();

                // The payload from makingUpdateDataSaimoku goes to the sub-subject endpoint, not
                // the subject one.
                if (!await this.writeMstDataSaimoku(updateData))
                {
                    MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            // Reached only after the chosen branch passed its key check and duplicate check and
            // got a non-failing write status.
            return true;
        }

        /// <summary>
        /// 科目・最科目検索M Writeサービス呼出
        /// </summary>
        /// <param name="updateDataList">パラメタ</param>
        /// <returns>サービス戻り値</returns>
        private async Task<bool> writeMstData(WsMstMainteKamokuKensaku updateDataList)
        {
            var client = EsHttpClient.Instance;
            // The shared client instance posts the payload to the subject write endpoint and
            // returns the response used for the status.
            var responseMessage = await client.SendRequestAsync(this, "K0E0_KamokuKensaku.svc/WriteMstMainteKamokuKensaku", updateDataList);
            var retObject = responseMessage;
            var status = ServiceUtility.GetStatus(retObject);
            // The status string is parsed by name into the enum; a string that is neither a member
            // name nor a number makes Enum.Parse throw, and the exception reaches the caller.
            if ((ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU)Enum.Parse(typeof(ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU), status) == ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU.E0020002E0000001)
            {
                // Only E0020002E0000001 yields false; every other parsed status yields true.
                return false;
            }
            return true;
        }


        /// <summary>
        /// 最科目検索M Writeサービス呼出
        /// </summary>
        /// <param name="updateDataList">パラメタ</param>
        /// <returns>サービス戻り値</returns>
        private async Task<bool> writeMstDataSaimoku(WsMstMainteKamokuKensaku updateDataList)
        {
            var client = EsHttpClient.Instance;
            // Same flow as writeMstData, but with the sub-subject endpoint and its own status
            // enum.
            var responseMessage = await client.SendRequestAsync(this, "K0E0_KamokuKensaku.svc/WriteMstMainteSaimokuKensaku", updateDataList);
            var retObject = responseMessage;
            var status = ServiceUtility.GetStatus(retObject);
            // The member compared has the same name as in writeMstData but belongs to a different
            // enum type, so each helper must parse with its own type.
            if ((ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU_KENSAKU)Enum.Parse(typeof(ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU_KENSAKU), status) == ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU_KENSAKU.E0020002E0000001)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 読込処理 科目・最科目検索M
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Both lists are emptied first so rows from an earlier import never mix with this
            // file's rows.
            importMstKamokuKensakuList.Clear();
            importMstSaimokuKensakuList.Clear();
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KAMOKU_KENSAKU);

            //読込ファイル取得
            using (var stream = opendiag.OpenFile())
            {
                //先ずテンプレートファイルを作業用にコピー＆オープン
                File.Copy(opendiag.FileName, excelForPrint.FullName);

                // File.Copy just above has no overwrite flag, so it throws if a file already
                // exists at excelForPrint. The copy, not the chosen file, is opened and read.
                excelCreator.OpenBook(excelForPrint.FullName, string.Empty);

                // Sheet index 0 selects the first sheet of the workbook.
                excelCreator.SheetNo = 0;

                // Code limits are measured in Shift_JIS bytes, where half-width characters take 1
                // byte and full-width characters take 2.
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                string msg = null;

                //読込処理
                var maxArea = excelCreator.GetMaxArea();
                // Rows run from 1 to maxArea.Y inclusive. The columns are 1 SHUMOKU_CD, 2
                // KAMOKU_CD, 3 SAIMOKU_CD, 4 subject name and 5 sub-subject name.
                for (int rows = 1; rows <= maxArea.Y; rows++)
                {
                    // Every imported row is marked "I" and stamped with the generation currently
                    // selected in sedaiList.
                    UdtMstKamokuKensaku mstKensakuKamokuRow = new UdtMstKamokuKensaku();
                    mstKensakuKamokuRow.UPDATE_CD = "I";
                    mstKensakuKamokuRow.SEDAI_NO = (int)sedaiList.SelectedValue;
                    
                    //--検索科目コード
                    mstKensakuKamokuRow.SHUMOKU_CD = Convert.ToString(excelCreator.Pos(1, rows).Value);
                    // Convert.ToString turns an empty cell into an empty string, so IsNullOrEmpty
                    // rejects blanks. For example, 30 half-width characters give 30 bytes and
                    // pass, while 16 full-width characters give 32 bytes and fail.
                    if (enc.GetByteCount(mstKensakuKamokuRow.SHUMOKU_CD) > 30 || string.IsNullOrEmpty(mstKensakuKamokuRow.SHUMOKU_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, rows, Resource.MstDisplay.TXT_SHUMOKU_CD);
                        MessageBox.Show(msg);
                        // Each validation failure reports the row number, clears both lists and
                        // stops, so no partial import survives.
                        importMstKamokuKensakuList.Clear();
                        importMstSaimokuKensakuList.Clear();
                        return false;
                    }
                    //--連携科目コード
                    mstKensakuKamokuRow.KAMOKU_CD = Convert.ToString(excelCreator.Pos(2, rows).Value);
                    // KAMOKU_CD is required and byte-limited exactly like SHUMOKU_CD.
                    if (enc.GetByteCount(mstKensakuKamokuRow.KAMOKU_CD) > 30 || string.IsNullOrEmpty(mstKensakuKamokuRow.KAMOKU_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, rows, Resource.MstDisplay.TXT_KAMOKU_CD);
                        MessageBox.Show(msg);
                        importMstKamokuKensakuList.Clear();
                        importMstSaimokuKensakuList.Clear();
                        return false;
                    }
                    //--検索科目名
                    mstKensakuKamokuRow.KENSAKU_KAMOKU_NM = Convert.ToString(excelCreator.Pos(4, rows).Value);
                    // Names are limited by character count, not bytes, so 1024 full-width
                    // characters (2048 Shift_JIS bytes) still pass.
                    if (mstKensakuKamokuRow.KENSAKU_KAMOKU_NM.Length > 1024)
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, rows, Resource.MstDisplay.TXT_KENSAKU_KAMOKU_NM);
                        MessageBox.Show(msg);
                        importMstKamokuKensakuList.Clear();
                        importMstSaimokuKensakuList.Clear();
                        return false;
                    }
                    //--連携最科目コード
                    mstKensakuKamokuRow.SAIMOKU_CD = Convert.ToString(excelCreator.Pos(3, rows).Value);
                    // SAIMOKU_CD may be empty; only its byte length is checked.
                    if (enc.GetByteCount(mstKensakuKamokuRow.SAIMOKU_CD) > 30)
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, rows, Resource.MstDisplay.TXT_SAIMOKU_CD);
                        MessageBox.Show(msg);
                        importMstKamokuKensakuList.Clear();
                        importMstSaimokuKensakuList.Clear();
                        return false;
                    }
                    //--検索最科目名
                    mstKensakuKamokuRow.KENSAKU_SAIMOKU_NM = Convert.ToString(excelCreator.Pos(5, rows).Value);
                    // Same character-count limit as the subject name.
                    if (mstKensakuKamokuRow.KENSAKU_SAIMOKU_NM.Length > 1024)
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, rows, Resource.MstDisplay.TXT_KENSAKU_SAIMOKU_NM);
                        MessageBox.Show(msg);
                        importMstKamokuKensakuList.Clear();
                        importMstSaimokuKensakuList.Clear();
                        return false;
                    }

                    //--科目・最科目検索M編集用
                    if (string.IsNullOrEmpty(mstKensakuKamokuRow.SAIMOKU_CD))
                    {
                        // An empty SAIMOKU_CD routes the row to the subject list. Any other value
                        // routes it to the sub-subject list below, so every row lands in exactly
                        // one list.
                        importMstKamokuKensakuList.Add(mstKensakuKamokuRow);
                    }
                    else //--科目・最科目検索M編集用
                    {
                        importMstSaimokuKensakuList.Add(mstKensakuKamokuRow);
                    }
                }
            }

            foreach (UdtMstKamokuKensaku mstKensakuKamokuRow in mstKamokuKensakuList)
            {
                // This runs only after every file row has passed validation. The "D" marks on the
                // loaded rows stay set even if a later step returns false.
                mstKensakuKamokuRow.UPDATE_CD = "D";
            }

            //主キーの重複チェック
            UdtMstKamokuKensaku cnt = this.primaryCheck(importMstKamokuKensakuList);
            // On a subject duplicate, the message names the returned row's KENSAKU_KAMOKU_NM. Only
            // the subject list is cleared, and the sub-subject list keeps its rows until the next
            // import clears it.
            if (cnt != null)
            {
                string msg2 = Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_KENSAKU_KAMOKU_NM + Resource.Display.TXT_SPACE + cnt.KENSAKU_KAMOKU_NM;
                MessageBox.Show(msg2, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                importMstKamokuKensakuList.Clear();
                return false;
            }

            //WebServiceにParameterを渡す
            WsMstMainteKamokuKensaku updateDataList = new WsMstMainteKamokuKensaku();
            // The payload uses the same generation as the imported rows.
            updateDataList.SEDAI_NO = (int)sedaiList.SelectedValue;
            updateDataList.KamokuKensakuPrm = importMstKamokuKensakuList;
            //--検索画面パラメタ
            UdtShumokuKamokuSaimokuPrm KamokuSaimokuParam = new UdtShumokuKamokuSaimokuPrm();
            // The search parameter list always holds exactly one entry, with SHUMOKU_CD and
            // KAMOKU_CD both null.
            KamokuSaimokuParam.SHUMOKU_CD = null;
            KamokuSaimokuParam.KAMOKU_CD = null;
            List<UdtShumokuKamokuSaimokuPrm> KamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>();
            KamokuSaimokuPrm.Add(KamokuSaimokuParam);
            updateDataList.ShumokuKamokuSaimokuPrm = KamokuSaimokuPrm;

            //最科目の主キーの重複チェック
            UdtMstKamokuKensaku cntSaimoku = this.primaryCheckSaimoku(importMstSaimokuKensakuList);
            // The sub-subject duplicate report names the returned row's KENSAKU_SAIMOKU_NM.
            if (cntSaimoku != null)
            {
                string msg2 = Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_KENSAKU_SAIMOKU_NM + Resource.Display.TXT_SPACE + cntSaimoku.KENSAKU_SAIMOKU_NM;
                MessageBox.Show(msg2, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                importMstSaimokuKensakuList.Clear();
                return false;
            }

            // The sub-subject rows are checked for duplicates before the subject rows are written.
            // A failure in the sub-subject write still leaves the subject write already applied on
            // the server.
            if (!await this.writeMstData(updateDataList))
            {
                // Unlike UpdateMasterData, a failed write here returns false without showing a
                // dialog.
                return false;
            }

            //WebServiceにParameterを渡す
            WsMstMainteKamokuKensaku updateDataList2 = new WsMstMainteKamokuKensaku();
            updateDataList2.SEDAI_NO = (int)sedaiList.SelectedValue;
            // The second payload carries the sub-subject list under the same generation number.
            updateDataList2.KamokuKensakuPrm = importMstSaimokuKensakuList;
            //--検索画面パラメタ
            UdtShumokuKamokuSaimokuPrm KamokuSaimokuParam2 = new UdtShumokuKamokuSaimokuPrm();
            // Same single all-null search parameter as the subject payload.
            KamokuSaimokuParam2.SHUMOKU_CD = null;
            KamokuSaimokuParam2.KAMOKU_CD = null;
            List<UdtShumokuKamokuSaimokuPrm> KamokuSaimokuPrm2 = new List<UdtShumokuKamokuSaimokuPrm>();
            KamokuSaimokuPrm2.Add(KamokuSaimokuParam2);
            updateDataList2.ShumokuKamokuSaimokuPrm = KamokuSaimokuPrm2;

            // The sub-subject list is sent only after the subject write succeeded.
            if (!await this.writeMstDataSaimoku(updateDataList2))
            {
                return false;
            }

            // True only when both writes returned a non-failing status.
            return true;
        }

    }
}
