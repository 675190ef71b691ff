/*
 * Saves edits to this master table and imports a replacement for it from a spreadsheet file.
 * UpdateMasterData validates the grid edits, rejects duplicates found by primaryCheck and sends
 * only the rows from makingUpdateData. ImportMasterDataMain copies the chosen file, checks every
 * cell row by row and collects the results in importMstIshikiSeigyoList. It then marks every
 * current row in mstIshikiSeigyoList as "D" and sends those rows together with the imported "I"
 * rows in one request. Both paths post through writeMstData, and any import failure clears
 * importMstIshikiSeigyoList so no partial data is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using System.IO;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// K0E0_013_IshikiSeigyoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance {

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        /// <remarks>主キー重複チェック、空白更新、追加、更新、変更</remarks>
        public override async Task<bool> UpdateMasterData() {
            // 入力チェック
            if (this.checkKeyKomoku() > 0) {
                // A positive result from checkKeyKomoku stops the save before the duplicate check
                // and before any server call. Zero lets the save continue.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // 主キー重複チェック
            UdtMstIshikiSeigyo cnt = this.primaryCheck(this.mstIshikiSeigyoEdit);
            // primaryCheck returns one conflicting record, or null when there is none. Any
            // non-null result blocks the save.
            if (cnt != null) {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_ISHIKI_SEIGYO_KEY), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Moves the grid selection to the first edited row whose HASEI_SEIGYO_KBN and
                // MEISHO_CD match the conflict, so the user can see which row to correct.
                // FirstOrDefault yields null when no edited row matches.
                this.masterSpread.SelectedItem = this.mstIshikiSeigyoEdit.Where(x => x.HASEI_SEIGYO_KBN == cnt.HASEI_SEIGYO_KBN && x.MEISHO_CD == cnt.MEISHO_CD).FirstOrDefault();
                // Runs after SelectedItem is set because it builds its range from ActiveRowIndex.
                // Reversing the two steps would highlight the row that was active before.
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1));
                return false;
            }

            // 登録データ作成
            IEnumerable<UdtMstIshikiSeigyo> updateDataList = this.makingUpdateData();

            // 更新対象が無い場合は全行削除からの追加/変更が行われていない
            if (updateDataList.Count() == 0) {
                // With nothing to send, refreshMasterFlg is called and false is returned without a
                // message. The caller therefore treats this case as "not saved" rather than as an
                // error.
                this.refreshMasterFlg();
                return false;
            }

            // 更新処理
            if (!(await this.writeMstData(updateDataList))) {
                // This is the only failure in this method that is reported as an update error. The
                // earlier returns are input-check cases.
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="updateDataList"></param>
        /// <returns>true:成功、false:失敗</returns>
        /// <remarks>更新データをサーバへ送信、更新処理を行う</remarks>
        private async Task<bool> writeMstData(IEnumerable<UdtMstIshikiSeigyo> updateDataList) {
            // The shared client instance sends this request. It receives the current view as its
            // first argument.
            EsHttpClient esHttpClient = EsHttpClient.Instance;

            // The rows are posted as the request body to the WriteMstIshikiSeigyo service path.
            // Both the grid-save path and the import path arrive here.
            HttpResponseMessage response =
                await esHttpClient.SendRequestAsync(this, "K0E0_MstIshikiSeigyo.svc/WriteMstIshikiSeigyo",
                    updateDataList);

            // Enum.Parse needs the status text to be a member name of
            // K0E0_WRITE_MST_ISHIKI_SEIGYO. Only ERROR counts as failure; every other member
            // returns true.
            String status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_WRITE_MST_ISHIKI_SEIGYO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_WRITE_MST_ISHIKI_SEIGYO), status) == ServiceStatusConstant.K0E0_WRITE_MST_ISHIKI_SEIGYO.ERROR) {
                return false;
            } else {
                return true;
            }
        }

        /// <summary>
        /// 取込処理
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        /// <remarks>ファイル取込 -> インポートデータ取得 -> 主キー重複チェック -> 既存データに削除更新データをかける
        ///          -> DBへInsert -> 完了</remarks>
        public override async Task<bool> ImportMasterDataMain() {
            // 取込データ格納リスト初期化
            this.importMstIshikiSeigyoList.Clear();

            // ディレクトリ作成
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_ISHIKI_SEIGYO);
            
            // ファイルストリーム取得
            using (Stream fileStream = this.opendiag.OpenFile()) {
                // ダイアログで取得したファイルを取込用ファイルにコピー
                System.IO.File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                //エクセルデータ読込
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty); // 表示用をオープン
                // Cells are read from the first sheet of the copied workbook, index 0.
                this.excelCreator.SheetNo = 0;

                // 日本文字判定用エンコーディング
                Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

                // エラーメッセージ
                String errorMessage = null;

                // decimal退避用
                int parseDecimalResult = 0;
                // These out targets are reused for every row and column. parseDecimalResult takes
                // int parses and parseDecimal takes decimal parses.
                decimal parseDecimal = 0m;

                // データ件数分ループ
                System.Drawing.Point maxArea = this.excelCreator.GetMaxArea();
                // Reading starts at row 1 and runs through maxArea.Y inclusive. Each row read
                // becomes one record, and Pos takes the column first, then the row.
                for (int row = 1; row <= maxArea.Y; row++) {
                    // 見出し行は読み飛ばす

                    UdtMstIshikiSeigyo udt = new UdtMstIshikiSeigyo();

                    udt.UPDATE_CD = "I";
                    // Every imported row gets update code "I" and the generation currently
                    // selected in sedaiList. The cast to int expects that selection to hold an
                    // int.
                    udt.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                    // 1列目 発生制御区分
                    if (int.TryParse(this.excelCreator.Pos(1, row).Str, out parseDecimalResult)) {
                        udt.HASEI_SEIGYO_KBN = parseDecimalResult;

                        // NULLチェック
                        if (!udt.HASEI_SEIGYO_KBN.HasValue) {
                            errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_HASEI_SEIGYO_KBN);
                            MessageBox.Show(errorMessage);
                            this.importMstIshikiSeigyoList.Clear();
                            return false;
                        }
                    } else {
                        // Each rejection follows the same pattern: show EK000_003 for the row and
                        // column, clear the rows collected so far, and return false. The using
                        // block still disposes the file stream.
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_HASEI_SEIGYO_KBN);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }

                    // 2列目 表示名称コード
                    udt.MEISHO_CD = Convert.ToString(this.excelCreator.Pos(2, row).Value);

                    // バイト数チェック
                    if (enc.GetByteCount(udt.MEISHO_CD) > 11
                        || string.IsNullOrEmpty(udt.MEISHO_CD)) {
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }

                    // 3列目 摘要コード
                    udt.TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(3, row).Value);

                    // バイト数チェック
                    if (enc.GetByteCount(udt.TEKIYO_CD) > 36
                        || string.IsNullOrEmpty(udt.TEKIYO_CD)) {
                        // TEKIYO_CD allows up to 36 Shift_JIS bytes, for example 18 full-width
                        // characters.
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }

                    // 4列目 種目コード
                    udt.SHUMOKU_CD = Convert.ToString(this.excelCreator.Pos(4, row).Value);

                    // バイト数チェック
                    if (enc.GetByteCount(udt.SHUMOKU_CD) > 2
                        || string.IsNullOrEmpty(udt.SHUMOKU_CD)) {
                        // SHUMOKU_CD allows at most 2 bytes: two half-width characters or one
                        // full-width character.
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUMOKU_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }
                    
                    // 5列目 科目コード
                    udt.KAMOKU_CD = Convert.ToString(this.excelCreator.Pos(5, row).Value);

                    // バイト数チェック
                    if (enc.GetByteCount(udt.KAMOKU_CD) > 4
                        || string.IsNullOrEmpty(udt.KAMOKU_CD)) {
                        // KAMOKU_CD allows at most 4 bytes, for example "1234" or two full-width
                        // characters.
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KAMOKU_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }

                    // 6列目 細目コード
                    udt.SAIMOKU_CD = Convert.ToString(this.excelCreator.Pos(6, row).Value);

                    // バイト数チェック
                    if (enc.GetByteCount(udt.SAIMOKU_CD) > 4
                        || string.IsNullOrEmpty(udt.SAIMOKU_CD)) {
                        // SAIMOKU_CD has the same 4-byte limit and the same empty-cell rejection
                        // as KAMOKU_CD.
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SAIMOKU_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }

                    // 7列目 金額対象外コード
                    udt.KINGAKU_TAISHOGAI_CD = Convert.ToString(this.excelCreator.Pos(7, row).Value);

                    // バイト数チェック
                    if (enc.GetByteCount(udt.KINGAKU_TAISHOGAI_CD) > 2
                        || string.IsNullOrEmpty(udt.KINGAKU_TAISHOGAI_CD)) {
                        // KINGAKU_TAISHOGAI_CD allows at most 2 bytes, like SHUMOKU_CD.
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KINGAKU_TAISHOGAI_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }

                    // 8列目 元意識掛け率計数
                    if (decimal.TryParse(this.excelCreator.Pos(8, row).Str, out parseDecimal)) {
                        // The coefficient must parse as a decimal. Text such as "abc" or a blank
                        // cell goes to the else branch and is rejected.
                        udt.MOTO_ISHIKI_KAKE_RT_KEISU = parseDecimal;

                        // nullチェック
                        if (!udt.MOTO_ISHIKI_KAKE_RT_KEISU.HasValue) {
                            errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU);
                            MessageBox.Show(errorMessage);
                            this.importMstIshikiSeigyoList.Clear();
                            return false;
                        }

                        // 数値チェック
                        if (parseDecimal > 99.9999m
                            || parseDecimal < -99.9999m) {
                            // Accepted values lie from -99.9999 to 99.9999 inclusive. For example,
                            // 99.9999 passes, while 99.99995 and 100 are rejected.
                            errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU);
                            MessageBox.Show(errorMessage);
                            this.importMstIshikiSeigyoList.Clear();
                            return false;
                        }

                    } else {
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }
                    
                    // 9列目 底意識掛け率計数
                    if (decimal.TryParse(this.excelCreator.Pos(9, row).Str, out parseDecimal)) {
                        // The TEI coefficient uses the same parse and range rules as the MOTO
                        // coefficient above.
                        udt.TEI_ISHIKI_KAKE_RT_KEISU = parseDecimal;

                        // nullチェック
                        if (!udt.TEI_ISHIKI_KAKE_RT_KEISU.HasValue) {
                            errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU);
                            MessageBox.Show(errorMessage);
                            this.importMstIshikiSeigyoList.Clear();
                            return false;
                        }

                        // 数値チェック
                        if (parseDecimal > 99.9999m
                            || parseDecimal < -99.9999m) {
                            // Uses the same inclusive bounds of plus or minus 99.9999 as column 8.
                            errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU);
                            MessageBox.Show(errorMessage);
                            this.importMstIshikiSeigyoList.Clear();
                            return false;
                        }
                    } else {
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU);
                        MessageBox.Show(errorMessage);
                        this.importMstIshikiSeigyoList.Clear();
                        return false;
                    }

                    // 格納
                    this.importMstIshikiSeigyoList.Add(udt);
                }
            }

            // 主キー重複チェック
            UdtMstIshikiSeigyo cnt = this.primaryCheck(this.importMstIshikiSeigyoList);

            // Duplicates are checked only among the imported rows, because the existing rows are
            // all marked for deletion below. A non-null result means two file rows conflict.
            if (cnt != null) {
                // 主キー重複
                String errorMessage = MstMessage.EK000_006;
                errorMessage += Display.TXT_SPACE + MstDisplay.TXT_HASEI_SEIGYO_KBN + Display.TXT_SPACE + cnt.HASEI_SEIGYO_KBN
                    + Display.TXT_SPACE + MstDisplay.TXT_MEISHO_CD + Display.TXT_SPACE + cnt.MEISHO_CD
                    + Display.TXT_SPACE + MstDisplay.TXT_TEKIYO_CD + Display.TXT_SPACE + cnt.TEKIYO_CD
                    + Display.TXT_SPACE + MstDisplay.TXT_SHUMOKU_CD + Display.TXT_SPACE + cnt.SHUMOKU_CD
                    + Display.TXT_SPACE + MstDisplay.TXT_KAMOKU_CD + Display.TXT_SPACE + cnt.KAMOKU_CD
                    + Display.TXT_SPACE + MstDisplay.TXT_SAIMOKU_CD + Display.TXT_SPACE + cnt.SAIMOKU_CD 
                    + Display.TXT_SPACE + MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + Display.TXT_SPACE + cnt.KINGAKU_TAISHOGAI_CD;
                // The message names all seven code fields of the conflicting record so the user
                // can find the matching rows in the file.
                MessageBox.Show(errorMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                // Clearing the list here leaves no imported rows behind after a rejected file, the
                // same as after each cell error.
                this.importMstIshikiSeigyoList.Clear();
                return false;
            }

            //空白更新追加データ作成
            foreach (UdtMstIshikiSeigyo mstIshikiSeigyo in this.mstIshikiSeigyoList) {
                // Every row currently loaded in mstIshikiSeigyoList is marked "D". The single
                // request below can then remove the current data and add the imported "I" rows in
                // one call.
                mstIshikiSeigyo.UPDATE_CD = "D";
            }

            // DBへInsert
            IEnumerable<UdtMstIshikiSeigyo> updDataList = this.mstIshikiSeigyoList.Union(this.importMstIshikiSeigyoList);
            if (!(await this.writeMstData(updDataList))) {
                // Unlike UpdateMasterData, this path shows no message when the write fails. It
                // only returns false to the caller.
                return false;
            }

            return true;
        }
    }
}
