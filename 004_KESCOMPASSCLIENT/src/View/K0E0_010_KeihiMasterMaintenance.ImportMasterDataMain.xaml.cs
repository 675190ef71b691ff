/*
 * Imports expense master rows from a user-chosen Excel workbook, validates each cell, checks the
 * imported set for duplicate keys and sends the result to a web service. ImportMasterDataMain
 * copies the chosen file to a working path and reads its first sheet row by row through
 * excelCreator, building "I" (insert) records in importMstKeihiList. Any invalid cell shows a
 * message, empties that list and ends the import with false. After the duplicate check, every
 * record currently in mstKeihiList is flagged "D" and combined with the imports. writeMstData then
 * posts that combined list and turns the service status into true or false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using C1 = BRATEFEN.Utility.ServiceUtility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_KeihiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_010_KeihiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// ファイルインポート
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Emptied first so rows from an earlier attempt never leak in; every failure path
            // below clears it again, so afterwards it holds either a fully validated set or
            // nothing.
            this.importMstKeihiList.Clear();

            // ワークセットのパス作成
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KEIHI);

            using (var excelStream = this.opendiag.OpenFile())
            {
                // 名前をつけて保存
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                // Opens the copy made by File.Copy just above, not the dialog's stream; File.Copy
                // without an overwrite flag throws if a file already exists at
                // excelForPrint.FullName.
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // Only the first sheet of the workbook is read.
                this.excelCreator.SheetNo = 0;

                //文字列のバイト数カウント用変数
                Encoding encoding = Encoding.GetEncoding("Shift_JIS");
                //エラーメッセージ格納用変数
                string errorMessage = null;

                // データ取得基準
                decimal decimalResult = 0;
                // decimalResult and intResult are reused as TryParse outputs for every row, so
                // each value is copied into the record before the next parse.
                int intResult = 0;

                // シートの使用されているセル最大数取得
                System.Drawing.Point max = this.excelCreator.GetMaxArea();

                // 行単位で取得を行う
                for (int row = 1; row <= max.Y; row++)
                {
                    // 経費情報
                    UdtMstKeihi udtMstKeihi = new UdtMstKeihi();

                    //更新区分
                    udtMstKeihi.UPDATE_CD = "I";
                    // 世代番号
                    udtMstKeihi.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                    // 種目コード
                    udtMstKeihi.SHUMOKU_CD = Convert.ToString(this.excelCreator.Pos(1, row).Value);
                    // Length limits count Shift_JIS bytes, not characters: a full-width character
                    // takes 2 bytes, so "A1" (2 bytes) passes but one kanji plus one ASCII letter
                    // (3 bytes) fails; an empty cell fails through IsNullOrEmpty.
                    if ((encoding.GetByteCount(udtMstKeihi.SHUMOKU_CD)) > 2
                        || string.IsNullOrEmpty(udtMstKeihi.SHUMOKU_CD))
                    {
                        // The message takes the sheet row number and the column's display name so
                        // the user can find the bad cell; returning here abandons the whole import
                        // rather than skipping one row.
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUMOKU_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstKeihiList.Clear();
                        return false;
                    }

                    // 科目コード
                    udtMstKeihi.KAMOKU_CD = Convert.ToString(this.excelCreator.Pos(2, row).Value);
                    // Four-byte limit: "1234" or two full-width characters pass, while a fifth
                    // byte fails the row.
                    if ((encoding.GetByteCount(udtMstKeihi.KAMOKU_CD)) > 4
                        || string.IsNullOrEmpty(udtMstKeihi.KAMOKU_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KAMOKU_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstKeihiList.Clear();
                        return false;
                    }

                    // 細目コード
                    udtMstKeihi.SAIMOKU_CD = Convert.ToString(this.excelCreator.Pos(3, row).Value);
                    // Same four-byte rule as the code above, applied to column 3.
                    if ((encoding.GetByteCount(udtMstKeihi.SAIMOKU_CD)) > 4
                        || string.IsNullOrEmpty(udtMstKeihi.SAIMOKU_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SAIMOKU_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstKeihiList.Clear();
                        return false;
                    }

                    // 名称コード
                    udtMstKeihi.MEISHO_CD = Convert.ToString(this.excelCreator.Pos(4, row).Value);
                    // Eleven-byte limit for column 4; for example five full-width characters (10
                    // bytes) plus one ASCII character (1 byte) is the most that fits.
                    if ((encoding.GetByteCount(udtMstKeihi.MEISHO_CD)) > 11
                        || string.IsNullOrEmpty(udtMstKeihi.MEISHO_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstKeihiList.Clear();
                        return false;
                    }

                    // 摘要コード
                    udtMstKeihi.TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(5, row).Value);
                    // Thirty-six-byte limit for column 5, which is 18 full-width characters or 36
                    // ASCII characters.
                    if ((encoding.GetByteCount(udtMstKeihi.TEKIYO_CD)) > 36
                        || string.IsNullOrEmpty(udtMstKeihi.TEKIYO_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstKeihiList.Clear();
                        return false;
                    }

                    // 一括処理ナンバー
                    if (int.TryParse(this.excelCreator.Pos(6, row).Str, out intResult))
                    {
                        // Column 6 is read through Str rather than Value; a blank cell or a
                        // non-integer text such as "1.5" fails int.TryParse and goes to the else
                        // branch below.
                        udtMstKeihi.IKATSU_SHORI_NO = intResult;
                        if (!udtMstKeihi.IKATSU_SHORI_NO.HasValue)
                        {
                            errorMessage = string.Format(MstMessage.EK000_003, row
                                                         , MstDisplay.TXT_IKATSU_SHORI_NO);
                            MessageBox.Show(errorMessage);
                            this.importMstKeihiList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, row
                                                     , MstDisplay.TXT_IKATSU_SHORI_NO);
                        MessageBox.Show(errorMessage);
                        this.importMstKeihiList.Clear();
                        return false;
                    }

                    // 基準率拡張
                    if (decimal.TryParse(this.excelCreator.Pos(7, row).Str, out decimalResult))
                    {
                        // Column 7 must parse as a decimal in the inclusive range -99.9999 to
                        // 99.9999; "12.5" is stored, while "100" or "-120" rejects the row.
                        udtMstKeihi.MOTO_ISHIKI_KAKE_RT = decimalResult;
                        if (!udtMstKeihi.MOTO_ISHIKI_KAKE_RT.HasValue
                            || decimalResult > 99.9999m
                            || decimalResult < -99.9999m)
                        {
                            errorMessage = string.Format(MstMessage.EK000_003, row
                                                         , MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT);
                            MessageBox.Show(errorMessage);
                            this.importMstKeihiList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, row
                                                     , MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT);
                        MessageBox.Show(errorMessage);
                        this.importMstKeihiList.Clear();
                        return false;
                    }

                    // 低床車拡張
                    if (decimal.TryParse(this.excelCreator.Pos(8, row).Str, out decimalResult))
                    {
                        // Column 8 follows the same parse and range rule as column 7.
                        udtMstKeihi.TEI_ISHIKI_KAKE_RT = decimalResult;
                        if (!udtMstKeihi.TEI_ISHIKI_KAKE_RT.HasValue
                            || decimalResult > 99.9999m
                            || decimalResult < -99.9999m)
                        {
                            errorMessage = string.Format(MstMessage.EK000_003, row
                                                         , MstDisplay.TXT_TEI_ISHIKI_KAKE_RT);
                            MessageBox.Show(errorMessage);
                            this.importMstKeihiList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, row
                                                     , MstDisplay.TXT_TEI_ISHIKI_KAKE_RT);
                        MessageBox.Show(errorMessage);
                        this.importMstKeihiList.Clear();
                        return false;
                    }

                    // 取得した値をリストに格納する
                    this.importMstKeihiList.Add(udtMstKeihi);
                }
            }

            // インポートしたリストに重複データがないかチェック
            var duplicateDate = this.primaryCheck(this.importMstKeihiList);
            // A non-null result from primaryCheck is treated as a duplicate within the imported
            // list, and its key values are put into the error message.
            if (duplicateDate != null)
            {
                // The message lists the shumoku, kamoku, saimoku, meisho and tekiyo values of the
                // record primaryCheck returned, each after its display label and a space.
                string message = MstMessage.EK000_006 // 「データが重複しています。」
                                 + MstDisplay.TXT_SHUMOKU_CD + Display.TXT_SPACE + duplicateDate.SHUMOKU_CD
                                 + MstDisplay.TXT_KAMOKU_CD + Display.TXT_SPACE + duplicateDate.KAMOKU_CD
                                 + MstDisplay.TXT_SAIMOKU_CD + Display.TXT_SPACE + duplicateDate.SAIMOKU_CD
                                 + MstMessage.EK000_006 // 「データが重複しています。」
                                 + MstDisplay.TXT_MEISHO_CD + Display.TXT_SPACE + duplicateDate.MEISHO_CD
                                 + MstDisplay.TXT_TEKIYO_CD + Display.TXT_SPACE + duplicateDate.TEKIYO_CD;

                // The duplicate error aborts the import before anything is sent, so the database
                // is not touched in this case.
                MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK
                                , MessageBoxImage.Error);
                this.importMstKeihiList.Clear();
                return false;
            }

            // マージ変更前のデータベースのデータを削除
            foreach (var deleteHinmokulist in this.mstKeihiList)
            {
                // Existing records are flagged "D" on the objects themselves, so mstKeihiList
                // keeps the "D" flags even if the later write returns false.
                deleteHinmokulist.UPDATE_CD = "D";
            }
            // The combined sequence lists the "D" records before the imported "I" records; Union
            // is deferred and removes duplicates by the element type's equality, so it is only
            // built when writeMstData's request enumerates it.
            var updateDataList = this.mstKeihiList.Union(this.importMstKeihiList);

            // マージ反映するリストをマージメンテ画面で表示しているリストに反映し
            // かつ、マージした値でデータベースを変更する
            if (!await this.writeMstData(updateDataList))
            {
                // A false from the service write is passed straight back to the caller.
                return false;
            }
            return true;
        }

        /// <summary>
        /// データベース更新処理
        /// </summary>
        /// <param name="updateDataList"></param>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKeihi> updateDataList)
        {
            // 保存処理
            var httpClient = EsHttpClient.Instance;
            // The whole combined list goes to the WriteMstKeihi service in one request, with this
            // window passed as the first argument.
            var writeResult = await httpClient.SendRequestAsync<IEnumerable<UdtMstKeihi>>(this
                                                                                         , "K0E0_MstKeihi.svc/WriteMstKeihi"
                                                                                         , updateDataList);

            // 処理結果取得
            var strStatus = C1.GetStatus(writeResult);
            // The status text is parsed into the K0E0_MST_KEIHI enum; only NG gives false, any
            // other member counts as success, and text that names no member makes Enum.Parse throw
            // instead of returning.
            if ((ServiceStatusConstant.K0E0_MST_KEIHI)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KEIHI), strStatus)
                == ServiceStatusConstant.K0E0_MST_KEIHI.NG)
            {
                return false;
            }
            return true;
        }
    }
}
