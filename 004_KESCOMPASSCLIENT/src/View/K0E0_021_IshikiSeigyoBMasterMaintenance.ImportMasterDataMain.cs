/*
 * Reads a spreadsheet chosen in an open-file dialog, checks each data row of its first sheet
 * column by column, and saves the rows as the property's ishiki seigyo B master in place of the
 * loaded rows. ImportMasterDataMain copies the chosen file to excelForPrint, opens the copy
 * through excelCreator, and builds one UdtMstIshikiSeigyoB per row into
 * importMstIshikiSeigyoBList. The first bad cell stops the import with a message naming the row
 * and column, and the method returns false. Once every row passes, primaryCheck rejects duplicate
 * keys. Otherwise every row in mstIshikiSeigyoBList is flagged "D", joined with the imported "I"
 * rows, and passed to writeMstData. getMstSedaiKanriDetailList separately fetches generation
 * detail rows for bukenNO from the AP server, and closes the window on failure.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using UserDataType = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 意識制御Bマスタメンテナンス画面のインポート処理と、サービスクライアント処理を提供します。
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        /// <summary>
        /// 外部ファイルを取り込み、マスタデータを書き込みます。
        /// </summary>
        /// <returns>書込みに成功した場合は true</returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Start from an empty import list so rows from an earlier import are never saved
            // again.
            importMstIshikiSeigyoBList.Clear();
            // テンプレートファイルダウンロード
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_ISHIKI_SEIGYO);
            // ダイアログで設定したファイルを開く（取り込み）
            using (var sr = this.opendiag.OpenFile())
            {
                // ファイルコピー
                System.IO.File.Copy(this.opendiag.FileName, excelForPrint.FullName);

                // The workbook is read from the copy at excelForPrint, not from the selected file
                // itself. File.Copy with two arguments throws if that destination already exists,
                // because no overwrite flag is passed.
                this.excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
                // Only the first sheet is read.
                excelCreator.SheetNo = 0;
                // バイト数チェック用のエンコーディング
                System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");

                // Holds the row-level error text. Each failure branch overwrites it before showing
                // it, so it never carries a message from an earlier row.
                string msg = null;
                // Receives the integer parsed from column 1. It is reused for every row and is
                // only read after a successful TryParse.
                var inputInt = 0;
                // Shared by columns 8 and 9. Each decimal.TryParse overwrites it, so each range
                // check sees only the value of the column just parsed.
                var input = 0M;

                // 行の最大値
                System.Drawing.Point size = this.excelCreator.GetMaxArea();

                // 外部ファイルから取り込み、取り込んだ情報をインポート用マスタに入れる (初回はヘッダ行として読み飛ばす）
                for (int i = 1; i <= size.Y; ++i)
                {
                    // テーブル変数
                    var table = new UserDataType.UdtMstIshikiSeigyoB();
                    // Imported rows are always inserts. The existing rows are deleted separately
                    // below.
                    table.UPDATE_CD = "I";  // インポートデータは必ず追加
                    // 建物NOは当該データの物件から設定
                    table.BUKEN_NO = this.bukenNO.Value;  

                    // エクセルデータ取得
                    if (int.TryParse(excelCreator.Pos(1, i).Str, out inputInt))
                    {
                        // Column 1 is read from the cell's text form. For example, "2" gives 2,
                        // while "2.5", "abc" or a blank cell fails TryParse and goes to the else
                        // branch.
                        table.HASEI_SEIGYO_KBN = inputInt;

                        // This check is never true after a successful TryParse. Only a failed
                        // parse in the branch below leads to rejection.
                        if (!table.HASEI_SEIGYO_KBN.HasValue)
                        {
                            msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN);
                            MessageBox.Show(msg);
                            importMstIshikiSeigyoBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        // The message is built from EK000_003 with the loop index i and the
                        // column's display name, so the user sees which row and which column
                        // failed.
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }

                    // Convert.ToString turns a null cell value into an empty string, so blank
                    // cells reach the IsNullOrEmpty test rather than throwing. The text is not
                    // trimmed, so leading or trailing spaces count toward the byte limit.
                    table.MEISHO_CD = System.Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    // Lengths are counted in Shift_JIS bytes, not characters. A full-width
                    // character counts as two bytes, so at most 5 full-width or 11 half-width
                    // characters fit here. Empty cells are rejected too.
                    if (sjisEnc.GetByteCount(table.MEISHO_CD) > 11 || string.IsNullOrEmpty(table.MEISHO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }

                    // The limit is 36 Shift_JIS bytes: 36 half-width characters or 18 full-width
                    // ones fit. 19 full-width characters make 38 bytes and fail.
                    table.TEKIYO_CD = System.Convert.ToString(this.excelCreator.Pos(3, i).Value);
                    if (sjisEnc.GetByteCount(table.TEKIYO_CD) > 36 || string.IsNullOrEmpty(table.TEKIYO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }

                    table.SHUMOKU_CD = System.Convert.ToString(this.excelCreator.Pos(4, i).Value);
                    // At most 2 Shift_JIS bytes, for example "01", or a single full-width
                    // character.
                    if (sjisEnc.GetByteCount(table.SHUMOKU_CD) > 2 || string.IsNullOrEmpty(table.SHUMOKU_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SHUMOKU_CD);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }

                    // The limit is 4 bytes. For example, "1234" passes, "12345" fails, and two
                    // full-width characters exactly fit.
                    table.KAMOKU_CD = System.Convert.ToString(this.excelCreator.Pos(5, i).Value);
                    if (sjisEnc.GetByteCount(table.KAMOKU_CD) > 4 || string.IsNullOrEmpty(table.KAMOKU_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KAMOKU_CD);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }

                    // Same 4-byte limit and empty-cell rule as the 科目 column above.
                    table.SAIMOKU_CD = System.Convert.ToString(this.excelCreator.Pos(6, i).Value);
                    if (sjisEnc.GetByteCount(table.SAIMOKU_CD) > 4 || string.IsNullOrEmpty(table.SAIMOKU_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SAIMOKU_CD);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }

                    // Same 2-byte limit as the 種目 column, so at most two half-width characters or
                    // one full-width character.
                    table.KINGAKU_TAISHOGAI_CD = System.Convert.ToString(this.excelCreator.Pos(7, i).Value);
                    if (sjisEnc.GetByteCount(table.KINGAKU_TAISHOGAI_CD) > 2 || string.IsNullOrEmpty(table.KINGAKU_TAISHOGAI_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }

                    // Column 8 is parsed from its text with decimal.TryParse, which uses the
                    // current culture's number format. For example, "1.5" gives 1.5, and blank
                    // text fails.
                    if (decimal.TryParse(excelCreator.Pos(8, i).Str, out input))
                    {
                        table.MOTO_ISHIKI_KAKE_RT_KEISU = input;

                        if (!table.MOTO_ISHIKI_KAKE_RT_KEISU.HasValue)
                        {
                            msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU);
                            MessageBox.Show(msg);
                            importMstIshikiSeigyoBList.Clear();
                            return false;
                        }
                        // Both coefficients must lie within ±99.9999. A value of 100 or -100
                        // fails, while 99.9999 passes.
                        if (input > 99.9999m || input < -99.9999m)
                        {
                            // An out-of-range value shows the same message as unparsable text, so
                            // the user sees only the row and the column name.
                            msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU);
                            MessageBox.Show(msg);
                            importMstIshikiSeigyoBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }

                    // Column 9 goes through the same parse and the same ±99.9999 range as column
                    // 8.
                    if (decimal.TryParse(excelCreator.Pos(9, i).Str, out input))
                    {
                        table.TEI_ISHIKI_KAKE_RT_KEISU = input;

                        if (!table.TEI_ISHIKI_KAKE_RT_KEISU.HasValue)
                        {
                            msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU);
                            MessageBox.Show(msg);
                            importMstIshikiSeigyoBList.Clear();
                            return false;
                        }
                        // Only the size of the value is checked, not its number of decimal places.
                        // For example, -99.99995 fails because it is below -99.9999, while 1.23456
                        // passes.
                        if (input > 99.9999m || input < -99.9999m)
                        {
                            msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU);
                            MessageBox.Show(msg);
                            importMstIshikiSeigyoBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU);
                        MessageBox.Show(msg);
                        importMstIshikiSeigyoBList.Clear();
                        return false;
                    }
                    // A row is added only after every column has passed, so the list never holds
                    // half-checked rows.
                    importMstIshikiSeigyoBList.Add(table);

                }
            }

            // 重複チェックを行う
            var duplicate = this.primaryCheck(importMstIshikiSeigyoBList);

            // 重複がある場合は抜けます。
            if (duplicate != null)
            {
                // The message lists every key column of the first duplicate found, so the user can
                // locate the conflicting row in the sheet.
                string message = string.Concat(
                    Resource.MstMessage.EK000_006, Resource.Display.TXT_SPACE,
                    Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN, Resource.Display.TXT_SPACE,
                    duplicate.HASEI_SEIGYO_KBN, Resource.Display.TXT_SPACE,
                    Resource.MstDisplay.TXT_MEISHO_CD, Resource.Display.TXT_SPACE,
                    duplicate.MEISHO_CD, Resource.Display.TXT_SPACE,
                    Resource.MstDisplay.TXT_TEKIYO_CD, Resource.Display.TXT_SPACE,
                    duplicate.TEKIYO_CD, Resource.Display.TXT_SPACE,
                    Resource.MstDisplay.TXT_SHUMOKU_CD, Resource.Display.TXT_SPACE,
                    duplicate.SHUMOKU_CD, Resource.Display.TXT_SPACE,
                    Resource.MstDisplay.TXT_KAMOKU_CD, Resource.Display.TXT_SPACE,
                    duplicate.KAMOKU_CD, Resource.Display.TXT_SPACE,
                    Resource.MstDisplay.TXT_SAIMOKU_CD, Resource.Display.TXT_SPACE,
                    duplicate.SAIMOKU_CD, Resource.Display.TXT_SPACE,
                    Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD, Resource.Display.TXT_SPACE,
                    duplicate.KINGAKU_TAISHOGAI_CD);
                // Unlike the per-cell messages, this dialog carries the input-check title and an
                // error icon.
                MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                // The import list is cleared on every failure path, so a rejected file leaves no
                // partial rows behind.
                importMstIshikiSeigyoBList.Clear();
                // Returning here leaves mstIshikiSeigyoBList untouched, because its rows are
                // flagged "D" only after this check.
                return false;
            }

            // 元データすべて削除用フラグON
            foreach (var dr in this.mstIshikiSeigyoBList)
            {
                // Every rule already loaded is marked for deletion, so saving replaces the whole
                // set for the property with the imported rows rather than merging them.
                dr.UPDATE_CD = "D";
            }

            // インポートデータと既存データをマージ
            var resultTable = this.mstIshikiSeigyoBList.Union(this.importMstIshikiSeigyoBList);

            // データベースに書込み
            if (!await this.writeMstData(resultTable))
            {
                // On a failed write, the "D" flags set above stay on mstIshikiSeigyoBList. The
                // import list is cleared again at the start of the next import.
                return false;
            }

            // Reached only after every row has passed its checks, no duplicate key was found, and
            // writeMstData reported success.
            return true;
        }

        /// <summary> 物件NOの値を使用して、APサーバーから世代管理詳細を取得する。</summary>
        private async Task<IEnumerable<UserDataType.UdtMstSedaiKanriDetail>> getMstSedaiKanriDetailList()
        {
            // サービスクライアントの取得
            var esHttpClient = EsHttpClient.Instance;
            // APサーバーから世代管理詳細を取得
            var response = await esHttpClient.SendRequestAsync<int?>(this, "K0E0_MstSedaiBukenNO.svc/GetMstSedaiKanriDetailList", this.bukenNO);
            // GetStatus yields the status as a string, which the next line converts into the
            // K0B0_MST_SEDAI_KANRI enum.
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the returned status is not a member of K0B0_MST_SEDAI_KANRI. It
            // is not caught here.
            var getEnumStatus = (ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status);

            // エラーの場合はウィンドウを閉じる
            if (getEnumStatus == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.Error ||
                ServiceUtility.GetResponseObject<IEnumerable<UserDataType.UdtMstSedaiKanriDetail>>(response) == null)
            {
                // Either condition leads here: an Error status, or a payload that deserializes to
                // null even when the status is not Error.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before returning null, so callers must handle null and must
                // not keep using the screen.
                this.Close();
                // The null return matches the failure contract described above, so every caller
                // must test for it before using the result.
                return null;
            }
            else
            {
                // The response body is deserialized a second time here instead of reusing the
                // object read in the condition above.
                return ServiceUtility.GetResponseObject<IEnumerable<UserDataType.UdtMstSedaiKanriDetail>>(response);
            }
        }
    }
}
