/*
 * Part of a master-maintenance screen that keeps tekiyo master records (UdtMstKenTekiyo) in sync
 * with a web service. UpdateMasterData checks the edited grid rows for blank keys and duplicates,
 * narrows them to the changed rows and hands them to writeMstData. importMstData reads an Excel
 * sheet row by row into importMstKenTekiyoList, checks each cell, flags every existing record in
 * mstKenTekiyoList for deletion and writes old and new together through the same writeMstData
 * call. Before importing, opendiag must already hold a chosen file and sedaiList a selected value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid;
using System.IO;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E046_010_TekiyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 画面呼出区分列挙型
        /// </summary>
        public enum DISP_KBN
        {
            /// <summary>
            /// メイン画面
            /// </summary>
            MEIN_MENU,
            /// <summary>
            /// 見積書入力
            /// </summary>
            INPUT_MITSUMORI,
            /// <summary>
            /// 単価設定
            /// </summary>
            MST_TANKA
        }

        /// <summary>
        /// マスタ摘要データ更新
        /// </summary>
        /// <returns>処理成功：true、処理失敗：false</returns>
        public override async Task<bool> UpdateMasterData()
        {
            // 表示順を設定
            this.setDispNo(this.mstKenTekiyoEdit);

            // キー項目が入力されていない場合
            if (this.checkKeyKomoku() > 0)
            {
                // checkKeyKomoku returns a count of problems, and any count above zero stops the
                // update here, before anything is sent to the service.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // 重複をチェックする
            UdtMstKenTekiyo cnt = this.primaryCheck(this.mstKenTekiyoEdit);
            // primaryCheck returns the first record whose key repeats, or null when all keys are
            // unique.
            if (cnt != null)
            {
                bool? locked = this.masterSpread.Columns[0].Locked;
                // The locked state of column 0 chooses the label in the message: an unlocked
                // column gives TXT_SHUMOKU_KAMOKU_TEKIYO_CD, a locked one gives TXT_MEISHO_CD.
                string itemName = locked == false ? MstDisplay.TXT_SHUMOKU_KAMOKU_TEKIYO_CD : MstDisplay.TXT_MEISHO_CD;
                MessageBox.Show(string.Format(MstMessage.EK000_008, itemName), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                // 重複している行を選択
                this.masterSpread.SelectedItem = this.mstKenTekiyoEdit.Where(x => x == cnt).FirstOrDefault();
                // Column index -1 selects the whole active row, so the duplicate row is
                // highlighted across every column.
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.New);
                return false;
            }

            // 更新対象データを取得
            IEnumerable<UdtMstKenTekiyo> updateDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            // 更新対象がない場合
            if (updateDataList.Count() == 0)
            {
                // Nothing was added, changed or deleted, so the flags are refreshed and false
                // tells the caller that no write took place.
                this.refreshMasterFlg();
                return false;
            }

            // 書込みに失敗した場合
            if (await this.writeMstData(updateDataList) == false)
            {
                // The service reported NG, so the edits stay in the grid and the update returns
                // false.
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Reached only after the service status parsed to a value other than NG.
            return true;
        }

        /// <summary>
        /// マスタ摘要マスタデータを書込む
        /// </summary>
        /// <param name="updateDataList">更新対象データリスト</param>
        protected async Task<bool> writeMstData(IEnumerable<UdtMstKenTekiyo> updateDataList)
        {
            // インスタンスを生成
            EsHttpClient client = EsHttpClient.Instance;

            // 通信
            HttpResponseMessage message = await client.SendRequestAsync(this, "E046_MstKenTekiyo.svc/WriteMstMainteKenTekiyo", updateDataList);

            // ステータスを取得して失敗の場合
            if ((ServiceStatusConstant.E046_WRITE_MST_KEN_TEKIYO)Enum.Parse(typeof(ServiceStatusConstant.E046_WRITE_MST_KEN_TEKIYO), ServiceUtility.GetStatus(message)) == ServiceStatusConstant.E046_WRITE_MST_KEN_TEKIYO.NG)
            {
                // GetStatus returns the status text, which Enum.Parse maps to an enum member. Only
                // NG counts as failure, and text that names no member makes Enum.Parse throw
                // instead of returning.
                return false;
            }

            // 処理に成功した場合はtrueを返す
            return true;
        }

        /// <summary>
        /// マスタ摘要データ取込
        /// </summary>
        /// <returns>処理成功：true、処理失敗：false</returns>
        protected async Task<bool> importMstData()
        {
            // 対象エクセルシート上データを格納リストをクリア
            this.importMstKenTekiyoList.Clear();

            // 取込みを行うフォルダの作成
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KENCHIKU_TEKIYO);

            // The chosen file is copied to excelForPrint's path, and excelCreator opens that copy
            // and reads its first sheet (SheetNo 0).
            using (Stream fs = this.opendiag.OpenFile())
            {
                File.Copy(opendiag.FileName, excelForPrint.FullName);

                this.excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
                this.excelCreator.SheetNo = 0;

                // Code lengths are measured in Shift_JIS bytes, where a full-width character
                // counts 2. A SHUMOKU_CD of one full-width character (2 bytes) passes the limit of
                // 2, while two such characters (4 bytes) fail.
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                string errMsg = null;
                int dispNo = 0;
                System.Drawing.Point point = new System.Drawing.Point();
                // GetMaxArea gives the used range of the sheet, and its Y is the last row read by
                // the loop below.
                point = excelCreator.GetMaxArea();

                // Rows run from 1 to Y inclusive, and i is the row number shown in every error
                // message.
                for (int i = 1; i <= point.Y; i++)
                {
                    // Each row becomes a new record flagged "I" and carrying the SEDAI_NO selected
                    // in sedaiList.
                    var udtData = new UdtMstKenTekiyo();

                    // 新規のため、更新区分は"I"
                    udtData.UPDATE_CD = "I";

                    // 選択された世代番号
                    udtData.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                    #region 種目コード
                    // Convert.ToString turns an empty cell (null) into an empty string, so the
                    // IsNullOrEmpty test below catches blank cells.
                    udtData.SHUMOKU_CD = Convert.ToString(excelCreator.Pos(1, i).Value);

                    // 種目コードが入力されていない場合
                    if (enc.GetByteCount(udtData.SHUMOKU_CD) > 2 || string.IsNullOrEmpty(udtData.SHUMOKU_CD))
                    {
                        // At the first bad row the message names the row and field, the list
                        // collected so far is cleared, and the import stops.
                        errMsg = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SHUMOKU_CD);
                        MessageBox.Show(errMsg);
                        this.importMstKenTekiyoList.Clear();
                        return false;
                    }
                    #endregion

                    #region 科目コード
                    udtData.KAMOKU_CD = Convert.ToString(excelCreator.Pos(2, i).Value);

                    // 科目コードが入力されていない場合
                    if (enc.GetByteCount(udtData.KAMOKU_CD) > 4 || string.IsNullOrEmpty(udtData.KAMOKU_CD))
                    {
                        // KAMOKU_CD allows at most 4 Shift_JIS bytes, so "A123" (4 bytes) passes
                        // and "A1234" (5 bytes) fails.
                        errMsg = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_KAMOKU_CD);
                        MessageBox.Show(errMsg);
                        this.importMstKenTekiyoList.Clear();
                        return false;
                    }
                    #endregion

                    #region 摘要コード
                    udtData.TEKIYO_CD = Convert.ToString(excelCreator.Pos(3, i).Value);

                    // 摘要コードが入力されていない場合
                    if (enc.GetByteCount(udtData.TEKIYO_CD) > 36 || string.IsNullOrEmpty(udtData.TEKIYO_CD))
                    {
                        // TEKIYO_CD allows up to 36 Shift_JIS bytes.
                        errMsg = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(errMsg);
                        this.importMstKenTekiyoList.Clear();
                        return false;
                    }
                    #endregion

                    #region 名称
                    udtData.TEKIYO_NM = Convert.ToString(excelCreator.Pos(4, i).Value);

                    // 名称が入力されていない場合
                    if (udtData.TEKIYO_NM.Length > E0E0_000_BaseE_MasterMaintenance.EDIT_WIDTH || string.IsNullOrEmpty(udtData.TEKIYO_NM))
                    {
                        // Unlike the codes, the name is limited by its character count against
                        // EDIT_WIDTH, not by bytes.
                        errMsg = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEKIYO_NM);
                        MessageBox.Show(errMsg);
                        this.importMstKenTekiyoList.Clear();
                        return false;
                    }
                    #endregion

                    #region 表示順
                    // Column 5 must parse as an int. Blank or non-numeric text such as "1a" ends
                    // the import at this row.
                    if (int.TryParse(excelCreator.Pos(5, i).Str, out dispNo))
                    {
                        udtData.DISP_NO = dispNo;
                        if (udtData.DISP_NO == null)
                        {
                            errMsg = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_DISP_NO);
                            MessageBox.Show(errMsg);
                            return false;
                        }
                    }
                    else
                    {
                        errMsg = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_DISP_NO);
                        MessageBox.Show(errMsg);
                        return false;
                    }
                    #endregion

                    //取得したデータリストに格納
                    this.importMstKenTekiyoList.Add(udtData);
                }
            }

            // 新規追加された項目の重複をチェックする
            UdtMstKenTekiyo checkRec = this.primaryCheck(this.importMstKenTekiyoList);
            // This duplicate check looks only at the imported rows, and its message adds the
            // TEKIYO_CD of the first clashing record.
            if (checkRec != null)
            {
                // 重複がある場合は警告メッセージを表示
                string errMsg = MstMessage.EK000_006 + MstDisplay.TXT_TEKIYO_CD + Display.TXT_SPACE + checkRec.TEKIYO_CD;
                MessageBox.Show(errMsg, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);

                this.importMstKenTekiyoList.Clear();

                return false;
            }

            #region スプレッド更新制御

            // 既存のマスタデータを削除対象にする
            foreach (var chgState in this.mstKenTekiyoList)
            {
                // Every record already loaded is flagged "D", so one write request deletes them
                // and inserts the imported rows in their place.
                chgState.UPDATE_CD = "D";
            }

            // マスタスプレッドのデータとエクセル取込データを結合
            var config = this.mstKenTekiyoList.Union(this.importMstKenTekiyoList);

            // 結合したデータを書込む
            if (await this.writeMstData(config) == false)
            {
                // The combined list is sent through writeMstData, and a failure returns false
                // without a dialog at this point.
                return false;
            }

            #endregion

            // 成功した場合はtrueを返す
            return true;
        }
    }
}
