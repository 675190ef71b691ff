/*
 * Drives saving and Excel import for the construction-name master screen. Both paths end in
 * writeMstData, which posts a list of UdtMstKenMeisho rows to the WriteMstMainteKenMeisho service
 * and turns its status into true or false. updateClickAsync checks the rows edited in
 * masterSpread, stops on a duplicate key found by primaryCheck, and sends only the rows picked out
 * by the delete and update narrowing steps. importClickAsync copies the chosen workbook, reads
 * sheet 0 into importMstKenMeishoList with per-cell checks, then sends every loaded
 * mstKenMeishoList row marked "D" together with the imported rows marked "I". The import list is
 * cleared before each import and again when a code, name or duplicate check fails.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Win = System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E045_ZairyoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class E045_010_ZairyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 登録・更新処理を行います。
        /// </summary>
        /// <returns> true:成功、false:失敗 </returns>
        async protected System.Threading.Tasks.Task<bool> updateClickAsync()
        {
            //画面上のデータを取り込む設定を行います。
            this.setDispNo(this.mstKenMeishoEdit);

            // This runs after setDispNo has applied the grid data to mstKenMeishoEdit; a count
            // above zero stops the save before anything is sent.
            if (this.checkKeyKomoku() > 0)
            {
                // 入力エラーメッセージの明細文言を返却
                System.Windows.MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // primaryCheck gives back a row whose key is repeated in the edit list, or null when
            // there is none.
            var cnt = this.primaryCheck(this.mstKenMeishoEdit);
            if (cnt != null)
            {
                //機能切替名称
                string strHyojiMeisho;

                //機能切替：見積書入回でチェックを行ったら、項目名称を変更します
                if (masterSpread.Columns[0].Locked == false)
                {
                    // An unlocked first column makes the message name the category and subject
                    // code key; a locked one makes it name only the name code.
                    strHyojiMeisho = MstDisplay.TXT_SHUMOKU_KAMOKU_MEISHO_CD;
                }
                else
                {
                    strHyojiMeisho = MstDisplay.TXT_MEISHO_CD;
                }

                System.Windows.MessageBox.Show(string.Format(MstMessage.EK000_008, strHyojiMeisho), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                // 対象のセルにフォーカスを移し、選択状態にする
                this.masterSpread.SelectedItem = (from item in this.mstKenMeishoEdit
                                                  where item.KAMOKU_CD == cnt.KAMOKU_CD &&
                                                        (LoginInfo.Instance.GcmCd == GcmComboBox.CD_HS.Substring(4, 3) && (item.SHUMOKU_CD == cnt.SHUMOKU_CD &&
                                                        item.SEDAI_NO == cnt.SEDAI_NO) || item.MEISAI_NM == cnt.MEISAI_NM ||
                                                        (item.SEDAI_NO == cnt.SEDAI_NO && item.MEISAI_NM == cnt.MEISAI_NM))
                                                  select item).FirstOrDefault();
                // SelectedItem was set above to the first edit row with the duplicate's KAMOKU_CD
                // that also matches on SHUMOKU_CD and SEDAI_NO (only when GcmCd equals the three
                // characters at index 4 of CD_HS) or on MEISAI_NM. This line replaces the
                // selection with a range anchored at the resulting active row, so the user is
                // placed on the conflicting entry.
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Replace);
                return false;
            }

            //追加・変更・削除のチェック後に結合したデータリストを作成します。
            var updateDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            // When the narrowing finds no added, changed or deleted row, the flags are reset and
            // false is returned without calling the service, so the caller sees "nothing saved"
            // the same way as a failure.
            if (updateDataList.Count() == 0)
            {
                this.refreshMasterFlg();
                return false;
            }

            // Only a write the service reports as failed reaches this dialog; the edit lists are
            // not touched, so the user can try again.
            if (!await writeMstData(updateDataList))
            {
                System.Windows.MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// マスタを更新します。
        /// </summary>
        /// <param name="updateDataList"> 更新対象リスト </param>
        /// <returns> true:更新成功, false:更新失敗  </returns>
        async protected System.Threading.Tasks.Task<bool> writeMstData(IEnumerable<UdtMstKenMeisho> updateDataList)
        {
            var esHttpClient = EsHttpClient.Instance;
            // All rows go in one request, so from this method's side the whole set succeeds or
            // fails together.
            var response = await esHttpClient.SendRequestAsync(this, $"E045_MstKenMeisho.svc/WriteMstMainteKenMeisho", updateDataList);

            //リターンコードを取得
            var status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws on a status string that is not a member name of
            // E045_WRITE_MST_KEN_MEISHO, and every member other than NG counts as success.
            if ((ServiceStatusConstant.E045_WRITE_MST_KEN_MEISHO)Enum.Parse(typeof(ServiceStatusConstant.E045_WRITE_MST_KEN_MEISHO), status) == ServiceStatusConstant.E045_WRITE_MST_KEN_MEISHO.NG)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Excelインポートボタン押下時の処理を行います。
        /// </summary>
        /// <returns> true:成功、false:失敗 </returns>
        async protected System.Threading.Tasks.Task<bool> importClickAsync()
        {
            //マスタ格納リストのクリア
            this.importMstKenMeishoList.Clear();

            // Excel表の読み込み
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KENCHIKU_MEISHO);
            using (var stream = this.opendiag.OpenFile())
            {
                // The chosen file is copied to excelForPrint's path and that copy is what gets
                // opened; File.Copy without overwrite throws if a file already exists there.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);

                //業種
                this.excelCreator.SheetNo = 0;
                //マルチバイトチェック
                var Enc = Encoding.GetEncoding("Shift_JIS");
                //返却メッセージ用
                var returnMessage = (string)null;
                //行番号
                var lineNo = 0;
                //エクセルの表のEndの取得用
                System.Drawing.Point maxArea = this.excelCreator.GetMaxArea();

                //1行目のエクセルは、表見出しなので取得しません。
                for (int i = 1; i <= maxArea.Y; i++)
                {
                    //EXcelを読み込むたびにモデルクラスを初期化します。
                    var importMstKenMeisho = new UdtMstKenMeisho();

                    //UPDATE_CD
                    importMstKenMeisho.UPDATE_CD = "I";

                    //SEDAI_NO
                    importMstKenMeisho.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                    //各値を取得していきます。
                    importMstKenMeisho.SHUMOKU_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    //工事共通の場合のバイトチェック
                    if (Enc.GetByteCount(importMstKenMeisho.SHUMOKU_CD) > 2 || String.IsNullOrEmpty(importMstKenMeisho.SHUMOKU_CD))
                    {
                        // Byte counts use Shift_JIS, where a full-width character takes 2 bytes:
                        // for SHUMOKU_CD "A1" (2 bytes) or one kanji passes, while "ABC" (3 bytes)
                        // fails. An empty cell also fails, since Convert.ToString turns a null
                        // value into an empty string. The row number i goes into the message and
                        // the partly filled list is cleared.
                        returnMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SHUMOKU_CD);
                        System.Windows.MessageBox.Show(returnMessage);
                        this.importMstKenMeishoList.Clear();
                        return false;
                    }

                    //業種の場合のバイトチェック
                    importMstKenMeisho.KAMOKU_CD = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    // The same rule with a 4-byte limit: at most two kanji or four ASCII
                    // characters.
                    if (Enc.GetByteCount(importMstKenMeisho.KAMOKU_CD) > 4 || String.IsNullOrEmpty(importMstKenMeisho.KAMOKU_CD))
                    {
                        returnMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_KAMOKU_CD);
                        System.Windows.MessageBox.Show(returnMessage);
                        this.importMstKenMeishoList.Clear();
                        return false;
                    }

                    //明細CDの場合のバイトチェック
                    importMstKenMeisho.MEISHO_CD = Convert.ToString(this.excelCreator.Pos(3, i).Value);
                    // The limit here is 11 bytes: five kanji (10 bytes) plus one digit (1 byte)
                    // passes, and six kanji (12 bytes) fails.
                    if (Enc.GetByteCount(importMstKenMeisho.MEISHO_CD) > 11 || String.IsNullOrEmpty(importMstKenMeisho.MEISHO_CD))
                    {
                        returnMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MEISHO_CD);
                        System.Windows.MessageBox.Show(returnMessage);
                        this.importMstKenMeishoList.Clear();
                        return false;
                    }

                    //明細名称チェック
                    importMstKenMeisho.MEISAI_NM = Convert.ToString(this.excelCreator.Pos(4, i).Value);
                    // The name is limited by character count against EDIT_WIDTH, not by bytes, so
                    // full-width and half-width characters count the same.
                    if (importMstKenMeisho.MEISAI_NM.Length > EDIT_WIDTH || string.IsNullOrEmpty(importMstKenMeisho.MEISAI_NM))
                    {
                        returnMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MEISAI_NM);
                        System.Windows.MessageBox.Show(returnMessage);
                        this.importMstKenMeishoList.Clear();
                        return false;
                    }

                    //表示順チェック
                    if (Int32.TryParse(this.excelCreator.Pos(5, i).Str, out lineNo))
                    {
                        // The display order must parse as an integer from the cell's text form, so
                        // "12" is accepted and "12a" or a blank cell goes to the else branch.
                        importMstKenMeisho.DISP_NO = lineNo;
                        if (!importMstKenMeisho.DISP_NO.HasValue)
                        {
                            returnMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_DISP_NO);
                            System.Windows.MessageBox.Show(returnMessage);
                            return false;
                        }
                    }
                    else
                    {
                        // A bad order cell stops the import; the rows read so far stay in
                        // importMstKenMeishoList until the next import clears it.
                        returnMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_DISP_NO);
                        System.Windows.MessageBox.Show(returnMessage);
                        return false;
                    }

                    // A row is added only after all five checks pass, and one bad row ends the
                    // import, so the service never receives a partly read sheet.
                    this.importMstKenMeishoList.Add(importMstKenMeisho);
                }
            }

            //Excelの読み込みが終わったら、主キー重複チェックを行います。
            var returnMstKenMeisho = this.primaryCheck(this.importMstKenMeishoList);
            // Duplicate keys within the sheet itself are checked only after all rows are read; the
            // message shows the MEISHO_CD of the offending row.
            if (returnMstKenMeisho != null)
            {
                string strErrMessage = MstMessage.EK000_006 + MstDisplay.TXT_MEISHO_CD + Display.TXT_SPACE + returnMstKenMeisho.MEISHO_CD;
                System.Windows.MessageBox.Show(strErrMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                this.importMstKenMeishoList.Clear();
                return false;
            }

            // Each loaded row's current UPDATE_CD is saved before it is overwritten, so a failed
            // write can put the codes back; the pairs hold references to the same row objects.
            var prevUpdateCdList = this.mstKenMeishoList.Select(x => new { Item = x, UpdateCd = x.UPDATE_CD }).ToList();
            foreach (var item in this.mstKenMeishoList)
            {
                // Marking every loaded row "D" means one request both deletes the current rows and
                // inserts the imported "I" rows.
                item.UPDATE_CD = "D";
            }

            // Union gives the "D" rows first, then the "I" rows, and skips any element equal to
            // one already given under the type's default equality.
            IEnumerable<UdtMstKenMeisho> updateDataList = this.mstKenMeishoList.Union(this.importMstKenMeishoList);

            if (!await this.writeMstData(updateDataList))
            {
                foreach (var prev in prevUpdateCdList)
                {
                    // Putting back the saved codes lets a later save treat these rows as they were
                    // before the import attempt.
                    prev.Item.UPDATE_CD = prev.UpdateCd;
                }
                return false;
            }

            return true;
        }
    }
}
