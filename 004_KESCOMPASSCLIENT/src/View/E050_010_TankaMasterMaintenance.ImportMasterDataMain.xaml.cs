/*
 * Validates and saves edits to a unit-price master, and bulk-imports rows for it from a
 * spreadsheet. UpdateMasterData checks the edited rows, rejects a duplicate primary key by
 * selecting the clashing row in the grid, narrows the edits to the rows to send and passes them to
 * writeMstData. ImportMasterDataMain reads each sheet row into a new record marked "I" and stops
 * at the first invalid cell. It then marks every loaded master row "D" and sends old and imported
 * rows together through writeMstData. writeMstData posts a list to a service and turns the
 * returned status into success or failure, so both save paths share one write and one status rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB;
using BRATEFEN.Utility;
using System.IO;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E050_010_TankaMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// マスタ更新
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {
            // Runs on the edit list before any check, so the key checks and duplicate search below
            // see whatever it sets on those rows.
            setDispNo(mstKenTankaEdit);

            // 入力チェック
            if (checkKeyKomoku() > 0)
            {
                // A positive count from checkKeyKomoku means at least one required key item
                // failed; the user is warned and nothing is sent to the service.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // 主キー重複チェック
            UdtMstKenTankaMeisaiInf cnt = primaryCheck(mstKenTankaEdit);
            // primaryCheck returns a record whose key clashes with another row, or null when every
            // key is unique; the key compared below is SEDAI_NO, SHUMOKU_CD, KAMOKU_CD and
            // KEN_MEISAI_NO.
            if (!ReferenceEquals(cnt, null))
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_SHUMOKU_KAMOKU_KEN_MEISAI_NO), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);

                // 主キーが合致するデータを検索し、編集モードにする
                masterSpread.SelectedItem = mstKenTankaEdit
                                               .Where(m => m.SEDAI_NO == cnt.SEDAI_NO
                                                        && m.SHUMOKU_CD == cnt.SHUMOKU_CD
                                                        && m.KAMOKU_CD == cnt.KAMOKU_CD
                                                        && m.KEN_MEISAI_NO == cnt.KEN_MEISAI_NO)
                                                .FirstOrDefault();
                // The SelectedItem assignment above moves the active row to the first edit row
                // with the clashing key, so this replaces the grid selection with a range starting
                // at that row for the user to correct.
                masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Replace);
                return false;
            }

            // マスタ反映
            IEnumerable<UdtMstKenTankaMeisaiInf> updateDataList = updateMstDataShiborikomi(deleteMstDataShiborikomi());

            // 更新データ確認
            if (updateDataList.Count() == 0)
            {
                // 取込を行うまでマスタとビューを更新せず、データ更新処理中は、選択モードにしておく
                refreshMasterFlg();
                // An empty list after narrowing the edits means there is nothing to write; the
                // flags are refreshed and false is returned without a message, so the caller
                // treats it as no save.
                return false;
            }

            // 単価マスタ書込み
            if (!await writeMstData(updateDataList))
            {
                // The service reported an error, so the user is told the update failed and the
                // method returns false.
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // True is returned only after the checks passed and writeMstData reported success.
            return true;
        }

        /// <summary>
        /// マスタ反映
        /// </summary>
        /// <param name="updateDataList">更新データリスト</param>
        /// <returns>bool</returns>
        protected async Task<bool> writeMstData(IEnumerable<UdtMstKenTankaMeisaiInf> updateDataList)
        {
            // 編集データをDBに反映
            var client = EsHttpClient.Instance;

            // The whole list goes to the service in one request, sent on behalf of this window;
            // the row-level UPDATE_CD values tell the service what to do with each record.
            var ret = await client.SendRequestAsync(this, "E050_MstKenTankaMeisaiInf.svc/WriteMstMainteKenTanka", updateDataList);
            string status = ServiceUtility.GetStatus(ret);

            // The status text must be a member name of this enum, otherwise Enum.Parse throws
            // instead of returning. Only ERROR counts as failure; any other member is treated as
            // success.
            if ((ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU)Enum.Parse(typeof(ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU), status) ==
                ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU.ERROR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// マスタ取込（エクセル）
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Clears rows left from an earlier import so a failed or repeated import never mixes
            // old rows with new ones.
            importMstKenTankaList.Clear();

            // 作業ディレクトリの確認・作成
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_TANKA);

            // Reads the file already chosen in opendiag. Its FileName is copied to the work file,
            // and File.Copy without overwrite requires that destination path not to exist yet.
            using (Stream openStream = opendiag.OpenFile())
            {
                // エクセルシートからデータ取得
                File.Copy(opendiag.FileName, excelForPrint.FullName);
                excelCreator.OpenBook(excelForPrint.FullName, String.Empty);
                // All cells below are read from the sheet at index 0 of the copied book.
                excelCreator.SheetNo = 0;

                // 文字列長取得用
                Encoding enc = Encoding.GetEncoding("Shift_JIS");

                // チェック用メッセージ変数
                string message = null;

                // チェック作業用変数
                int val = 0;
                // val and deci are shared out targets for every parse in the loop; a field is
                // assigned from them only after its own TryParse succeeds, so a stale value is
                // never stored.
                decimal deci = 0;

                // エクセルデータ取得
                // ※以下、行数分データ取得
                {
                    // x is the column passed to Pos and is reset for each row. Columns are fixed:
                    // 1 SHUMOKU_CD, 2 KAMOKU_CD, 3 KEN_MEISAI_NO, 4 DISP_NO, 5 BUI_CD, 6
                    // MEISHO_CD, 7 TEKIYO_CD, 8 TANI_CD, 9 BUI_NM, 10 MEISAI_NM, 11 TEKIYO_NM, 12
                    // TANI_NM, 13 to 22 TANKA_A to TANKA_J; inserting a column shifts every later
                    // one.
                    int x = 1;

                    // 2行目よりデータ
                    System.Drawing.Point p = excelCreator.GetMaxArea();
                    // y runs from 1 up to and including the Y of GetMaxArea and is both the row
                    // passed to Pos and the row number shown in error messages.
                    for (int y = 1; y <= p.Y; y++)
                    {
                        // A fresh record per row keeps values from one row out of the next;
                        // optional fields left blank keep the record's defaults.
                        UdtMstKenTankaMeisaiInf tmp = new UdtMstKenTankaMeisaiInf();
                        x = 1;
                    
                        // Every imported row is marked "I" and takes its SEDAI_NO from the
                        // generation selected in sedaiList; the cast to int throws if nothing is
                        // selected.
                        tmp.UPDATE_CD = "I";
                        tmp.SEDAI_NO = (int)sedaiList.SelectedValue;

                        // 種目コード
                        tmp.SHUMOKU_CD = Convert.ToString(excelCreator.Pos(x, y).Value);
                        // Lengths are measured in Shift_JIS bytes, not characters: "01" is 2 bytes
                        // and passes, while full-width "０１" is 4 bytes and is rejected.
                        // Convert.ToString gives an empty string for an empty cell, which the
                        // IsNullOrEmpty test rejects because this code is required.
                        if (enc.GetByteCount(tmp.SHUMOKU_CD) > 2
                            || String.IsNullOrEmpty(tmp.SHUMOKU_CD))
                        {
                            // Every failure below follows the same path: show EK000_003 with the
                            // row y and the field name, then return false at the first bad cell.
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_SHUMOKU_CD);
                            MessageBox.Show(message);
                            // Clearing the list on failure means no partly read import stays
                            // behind for a later call.
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 科目コード
                        tmp.KAMOKU_CD = Convert.ToString(excelCreator.Pos(x, y).Value);
                        // KAMOKU_CD is also required and may be at most 4 Shift_JIS bytes.
                        if (enc.GetByteCount(tmp.KAMOKU_CD) > 4
                            || String.IsNullOrEmpty(tmp.KAMOKU_CD))
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_KAMOKU_CD);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 建物名細番号
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            // KEN_MEISAI_NO is optional: a blank cell leaves the default, but text
                            // that is not an integer stops the import. The cell's Str form is used
                            // here instead of Value.
                            if (Int32.TryParse(excelCreator.Pos(x, y).Str, out val))
                            {
                                tmp.KEN_MEISAI_NO = val;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_KEN_MEISAI_NO);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 表示順
                        if (Int32.TryParse(excelCreator.Pos(x, y).Str, out val))
                        {
                            // DISP_NO is required: a blank cell fails TryParse and reaches the
                            // else branch, as does any text that is not an integer.
                            tmp.DISP_NO = val;
                            if (ReferenceEquals(tmp.DISP_NO, null))
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_DISP_NO);
                                MessageBox.Show(message);
                                return false;
                            }
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_DISP_NO);
                            MessageBox.Show(message);
                            return false;
                        }
                        x += 1;

                        // 部位コード
                        tmp.BUI_CD = Convert.ToString(excelCreator.Pos(x, y).Value);
                        // BUI_CD is optional, since an empty string is 0 bytes, but may not exceed
                        // 3 bytes.
                        if (enc.GetByteCount(tmp.BUI_CD) > 3)
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_BUI_CD);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 名称コード
                        tmp.MEISHO_CD = Convert.ToString(excelCreator.Pos(x, y).Value);
                        // MEISHO_CD is optional with an 11-byte limit.
                        if (enc.GetByteCount(tmp.MEISHO_CD) > 11)
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_MEISHO_CD);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 摘要コード
                        tmp.TEKIYO_CD = Convert.ToString(excelCreator.Pos(x, y).Value);
                        // TEKIYO_CD is optional with a 36-byte limit.
                        if (enc.GetByteCount(tmp.TEKIYO_CD) > 36)
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TEKIYO_CD);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 単位コード
                        tmp.TANI_CD = Convert.ToString(excelCreator.Pos(x, y).Value);
                        // TANI_CD is optional with a 3-byte limit.
                        if (enc.GetByteCount(tmp.TANI_CD) > 3)
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANI_CD);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 部位名
                        tmp.BUI_NM = Convert.ToString(excelCreator.Pos(x, y).Value);
                        // The four name columns, BUI_NM, MEISAI_NM, TEKIYO_NM and TANI_NM, share a
                        // 1024-byte Shift_JIS limit and may be empty.
                        if (enc.GetByteCount(tmp.BUI_NM) > 1024)
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_BUI_NM);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 名称
                        tmp.MEISAI_NM = Convert.ToString(excelCreator.Pos(x, y).Value);
                        if (enc.GetByteCount(tmp.MEISAI_NM) > 1024)
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_MEISAI_NM);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 摘要
                        tmp.TEKIYO_NM = Convert.ToString(excelCreator.Pos(x, y).Value);
                        if (enc.GetByteCount(tmp.TEKIYO_NM) > 1024)
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TEKIYO_NM);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 単位
                        tmp.TANI_NM = Convert.ToString(excelCreator.Pos(x, y).Value);
                        if (enc.GetByteCount(tmp.TANI_NM) > 1024)
                        {
                            message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANI_NM);
                            MessageBox.Show(message);
                            importMstKenTankaList.Clear();
                            return false;
                        }
                        x += 1;

                        // 単価（A）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            // The ten unit-price columns TANKA_A to TANKA_J follow one rule: blank
                            // keeps the default and anything else must parse as a decimal.
                            // decimal.TryParse accepts group separators under the current culture,
                            // so "1,200.5" reads as 1200.5, while "12a" stops the import.
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_A = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_A);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（B）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_B = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_B);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（C）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_C = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_C);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（D）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_D = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_D);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（E）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_E = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_E);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（F）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_F = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_F);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（G）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_G = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_G);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（H）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_H = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_H);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（I）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_I = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_I);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // 単価（J）
                        if (!(String.IsNullOrEmpty(excelCreator.Pos(x, y).Str)))
                        {
                            if (decimal.TryParse(excelCreator.Pos(x, y).Str, out deci))
                            {
                                tmp.TANKA_J = deci;
                            }
                            else
                            {
                                message = string.Format(MstMessage.EK000_003, y, MstDisplay.TXT_TANKA_J);
                                MessageBox.Show(message);
                                importMstKenTankaList.Clear();
                                return false;
                            }
                        }
                        x += 1;

                        // リストに格納
                        importMstKenTankaList.Add(tmp);
                    }
                }
            }

            // 主キー重複チェック
            UdtMstKenTankaMeisaiInf cnt = primaryCheck(importMstKenTankaList);
            // Repeats the key check on the imported rows alone, so a sheet that lists one key
            // twice is refused before any master row is touched.
            if (!ReferenceEquals(cnt, null))
            {
                // 重複がある場合は画面に表示して登録不可
                string dupMessage = MstMessage.EK000_006 + MstDisplay.TXT_KEN_MEISAI_NO + Display.TXT_SPACE + cnt.KEN_MEISAI_NO;

                // Unlike the grid check, the message gives only the clashing KEN_MEISAI_NO after
                // the text, not the full key.
                MessageBox.Show(dupMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                importMstKenTankaList.Clear();

                return false;
            }

            // マスタリストの編集区分をD(削除)にする
            foreach (UdtMstKenTankaMeisaiInf data in mstKenTankaList)
            {
                // These are the loaded list's own objects, so from this point every currently
                // loaded row carries "D".
                data.UPDATE_CD = "D";
            }

            // 編集区分を考慮してマスタ上のデータ、取込データを合わせたリストを作成する
            IEnumerable<UdtMstKenTankaMeisaiInf> updateDataList = mstKenTankaList.Union(importMstKenTankaList);

            // Union keeps the loaded rows first, then the imported rows, dropping items equal
            // under the record type's equality. The service therefore gets a delete for each
            // loaded row and an insert for each imported row in one request.
            if (!await writeMstData(updateDataList))
            {
                // The write failed; false is returned here without a message of its own, unlike
                // the update path.
                return false;
            }

            return true;
        }
    }
}
