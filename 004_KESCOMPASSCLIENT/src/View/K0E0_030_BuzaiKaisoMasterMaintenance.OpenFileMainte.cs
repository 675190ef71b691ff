/*
 * Saves the hierarchy-detail grid and imports a workbook that replaces the stored hierarchy and
 * detail rows. EditMainte checks required fields, then duplicate keys. It then marks stored detail
 * rows that are missing from the grid with update code "D" and sends them in one detail write,
 * together with the grid's changed rows and the held deletion list. OpenFileMainte copies the
 * chosen file to the print path and requires at least two sheets. It reads the tree rows and then
 * the detail rows, marks every currently held row "D", and sends old and new rows together, the
 * hierarchy first and the details second. The detail write is never attempted when the hierarchy
 * write fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using KBL = BRATEFEN.Utility;
using UpdateType = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材解租データ入力画面クラスです
    /// </summary>
    /// <remarks>
    /// データの登録更新を行います
    /// </remarks>
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region マスタメンテナンス処理

        /// <summary>
        /// データ編集
        /// </summary>
        /// <remarks>データ編集を行います</remarks>
        /// <returns>True:正常終了,False:異常終了</returns>
        public async Task<bool> EditMainte()
        {
            UdtMstBuzaiKaisoDetail target;
            // The count of rows missing required values; any nonzero count stops the save before
            // the key check runs.
            if (this.checkBuzaiKaisoDetailHisu() > 0)
            {
                // 入力チェックエラー時
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // Returns before any row is marked, so a failed input check leaves the held lists
                // untouched.
                return false;
            }

            // A non-null result is a grid row whose key repeats; null lets the save go on.
            target = this.checkBuzaiKaisoDetailPrimaryKey(this.bindingBuzaiKaisoDetailList);

            if (target != null)
            {
                // PrimaryKeyチェックエラー時
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_BUZAI_NO), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // Moves the grid selection to the first row found with a duplicated key so the
                // user sees which part number clashes.
                this.masterSpread.SelectedItem = this.bindingBuzaiKaisoDetailList.Where(item => item == target).First();
                this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1));
                return false;
            }

            // treeの変更を維持したまま、spreadの明細を削除できるような配列を作る

            var buzaiNoCollection = this.bindingBuzaiKaisoDetailList.Select(item => item.BUZAI_NO).Distinct().ToArray();
            // A stored detail survives when its part number and its hierarchy number each appear
            // somewhere in the grid, not necessarily in the same row. Example: with grid rows
            // (A,1) and (B,2), a stored (A,2) is kept, and a stored (C,1) is marked "D".
            var buzaiKaisoCollection = this.bindingBuzaiKaisoDetailList.Select(item=> item.BUZAI_KAISO_NO).Distinct().ToArray();

            // 明細データのうち、spreadに存在しない部材番号または部材解租番号の明細データ
            var deleteBuzaiKaisoDetailList = this.mstBuzaiKaisoDetailList.Where(item => (buzaiNoCollection.Contains(item.BUZAI_NO) == false) || (buzaiKaisoCollection.Contains(item.BUZAI_KAISO_NO) == false)).ToArray();
            foreach (var deleteDetail in deleteBuzaiKaisoDetailList)
            {
                // The mark is set on the stored objects in mstBuzaiKaisoDetailList themselves, so
                // it stays on them even if the write below fails.
                deleteDetail.UPDATE_CD = "D";
            }

            // spreadの明細データのうち、更新区分が設定されている明細データ
            var deleteDetailData = this.bindingBuzaiKaisoDetailList.Where(item => item.UPDATE_CD != null).ToArray();

            // Sends three groups in one request: stored rows whose part number or hierarchy number
            // no longer appears in the grid (marked "D" above), grid rows already carrying an
            // update code, and the separately held deletion list. Nothing is sent when all three
            // are empty.
            var packedBuzaiKaisoDetailList = deleteBuzaiKaisoDetailList.Concat(deleteDetailData).Concat(this.deleteBuzaiKaisoDetailList);
            if (packedBuzaiKaisoDetailList.Count() > 0)
            {
                // On failure the update error is shown and false is returned, and the "D" marks
                // set above remain.
                if (!await this.editMstBuzaiKaisoDetail(packedBuzaiKaisoDetailList))
                {
                    MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            // Also reached when there was nothing to send, which counts as success.
            return true;
        }
        
        /// <summary>
        /// データインポート
        /// </summary>
        /// <remarks>データインポート/を行います</remarks>
        /// <returns>True:正常終了,False:異常終了</returns>
        public async Task<bool> OpenFileMainte()
        {
            // 出力DataSet保持
            IEnumerable<UdtMstBuzaiKaiso> returnDataBuzaiKaiso = null;
            IEnumerable<UdtMstBuzaiKaisoDetail> returnDataBuzaiKaisoDetail = null;

            // 本体フォルダ作成
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_BUZAI_KAISO);

            // Leaving through any return inside this block still disposes the dialog's stream.
            using (var fileStream = this.opendiag.OpenFile())
            {
                // テンプレートファイルを開く
                System.IO.File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                // Both sheets are read from this copy, not from the file the user chose.
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);

                // シートが足りてなかったらエラー
                if (this.excelCreator.SheetCount < 2)
                {
                    // The 2 is filled into the message as the number of sheets required.
                    MessageBox.Show(string.Format(MstMessage.EK0E0_001, 2), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // 当画面と明細で2回読む
                // 1つ目はツリー構造にバインドするためのデータ
                returnDataBuzaiKaiso = this.importBuzaiKaiso();
                // nullが返ってきた時は終了
                if (returnDataBuzaiKaiso == null)
                {
                    // Both sheets are read before any write, so returning here sends nothing to
                    // the service.
                    return false;
                }

                // 2つ目は親ツリーで選択した時の子ツリー（明細grid）にバインドするためのデータ
                returnDataBuzaiKaisoDetail = this.importBuzaiKaisoDetail();
                // nullが返ってきた時は終了
                if (returnDataBuzaiKaisoDetail == null)
                {
                    // Same rule for the detail sheet: a null read ends the import with no write
                    // made.
                    return false;
                }
            }

            // インポートされるまでに削除されるデータ（コレクションでいうremove）
            foreach (var deleteMstBuzaiKaiso in this.treeData)
            {
                // Every held tree row is marked for deletion, so that the single write removes
                // them and inserts the imported rows. The marks change the treeData objects, so
                // they stay if a later step fails.
                deleteMstBuzaiKaiso.UPDATE_CD = "D";
            }

            // インポートされたデータと紐付け対象にある削除データを結合
            returnDataBuzaiKaiso = this.treeData.Concat(returnDataBuzaiKaiso).ToArray();

            #region ImportBuzaiKaiso書き込み

            // データベースに書き込むトランザクション処理
            if (await this.editMstBuzaiKaiso(returnDataBuzaiKaiso) == false)
            {
                // Returns before the detail rows are marked or sent, so a failed hierarchy write
                // touches no detail rows.
                return false;
            }
            #endregion

            #region ImportBuzaiKaisoDetail書き込み

            // インポートされるまでに削除されるデータ（コレクションでいうremove）
            foreach (var deleteBuzaiKaisoDetail in this.mstBuzaiKaisoDetailList)
            {
                // Same replace pattern as the hierarchy: every held detail row goes out as "D"
                // ahead of the imported rows.
                deleteBuzaiKaisoDetail.UPDATE_CD = "D";
            }

            // インポートされたデータと紐付け対象にある削除データを結合
            returnDataBuzaiKaisoDetail = this.mstBuzaiKaisoDetailList.Concat(returnDataBuzaiKaisoDetail).ToArray();

            // データベースに書き込むトランザクション処理
            if (await this.editMstBuzaiKaisoDetail(returnDataBuzaiKaisoDetail) == false)
            {
                // By this point the hierarchy rows have already been sent in their own request, so
                // false here means only the first of the two writes reported SUCCESS.
                return false;
            }
            #endregion

            return true;
        }        
        #endregion
    }
}
