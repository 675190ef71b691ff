/*
 * Imports the generation-management masters from an Excel workbook that is copied from the user's
 * chosen file. Sheet 0 holds the group rows and sheet 1 holds the detail rows. Each cell is
 * checked, and the first bad cell stops everything with a row-numbered message. After the
 * duplicate checks, imported groups are matched to the existing mstSedaiKanriList by name. Detail
 * rows are re-pointed to the adopted group numbers and matched to mstSedaiKanriDetailList and
 * allSedaiList. Deletions and imports then go out in one writeMstData call. opendiag,
 * excelForPrint, excelCreator and the existing lists must be filled before this runs. Every
 * failure returns false before anything is written.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using JalvoRia.ExcelCreator;
using System.IO;
using System.Data;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 生体管理マスタメンテナンス画面
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        /// <summary>
        /// 取込処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> importSedaiKanri()
        {
            // 取込リストのクリア
            this.importSedaiKanriList.Clear();
            // Clearing both lists first keeps rows from an earlier, failed import out of this run.
            // tmpSedaiKanriDetailList collects every detail row that is read.
            // tmpMstSedaiKanriDetailList later collects the detail rows whose group cannot be
            // resolved, so they can be removed after the loop.
            this.importSedaiKanriDetailList.Clear();
            var tmpSedaiKanriDetailList = new List<UdtMstSedaiKanriDetailImport>();
            var tmpMstSedaiKanriDetailList = new List<UdtMstSedaiKanriDetailImport>();

            //エクセルファイル準備
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_SEDAI_KANRI);
            
            // File.Copy throws if excelForPrint already exists, so makingDirectory just above must
            // leave that path free.
            using (Stream stream = this.opendiag.OpenFile())
            {
                // The workbook is opened from a copy under the template path, not from the file
                // the user selected.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                // Every Pos read below goes through excelCreator on this copied book.
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // Sheet 0 holds the master rows and the next sheet holds the detail rows.
                this.excelCreator.SheetNo = 0;

                // currentPos.Y from GetMaxArea is the last used row index. It bounds both sheet
                // loops, so a blank row in the middle still gets read and fails validation.
                System.Drawing.Point currentPos;
                int index;

                //生体管理グループマスタシート分
                currentPos = this.excelCreator.GetMaxArea(MaxEndPoint.MAX_Y);
                // One Shift_JIS encoder serves the byte-length checks on both sheets.
                Encoding sequenceEnc = Encoding.GetEncoding("Shift_JIS");
                // Row 0 is never read. Reading runs through the last used row, and the row number
                // is shown in the error message.
                for (int row = 1; row <= currentPos.Y; row++)
                {
                    // Column 0 is never read. Fields start at column 1, and index moves one column
                    // per field, so column 1 is the number, 2 the name, 3 the branch code, 4 the
                    // estimate basis, 5 the delete flag and 6 the display order.
                    index = 1;

                    UdtMstSedaiKanri sedaiKanri = new UdtMstSedaiKanri();
                    // Every row starts as an insert. The matching step later turns it into "U"
                    // where an existing name is found.
                    sedaiKanri.UPDATE_CD = "I";
                    //生体管理No
                    int intValue;
                    // A blank or non-numeric group number rejects the row. The number read here is
                    // provisional, because a name match later can replace it.
                    if (!int.TryParse(this.excelCreator.Pos(index, row).Str, out intValue))
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SEDAI_KANRI_NO), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    sedaiKanri.SEDAI_KANRI_NO = intValue;

                    //生体管理名称
                    index++;
                    // The name is the matching key against the existing masters, so it must be
                    // present. It is also checked for length.
                    sedaiKanri.SEDAI_KANRI_NM = this.excelCreator.Pos(index, row).Str;
                    if (string.IsNullOrEmpty(sedaiKanri.SEDAI_KANRI_NM))
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SEDAI_KANRI_NM), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // The limit counts Shift_JIS bytes, not characters. Full-width characters take
                    // 2 bytes each, so 512 kanji already reach 1024.
                    if (sequenceEnc.GetByteCount(sedaiKanri.SEDAI_KANRI_NM) > 1024)
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SEDAI_KANRI_NM), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    //支店CD
                    index++;
                    // strValue is reused for the optional text and number columns that follow.
                    string strValue = this.excelCreator.Pos(index, row).Str;
                    // An empty branch code is allowed and leaves SHITEN_CD unset.
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        // The same byte rule applies here: 20 bytes is 10 full-width or 20
                        // half-width characters.
                        if (sequenceEnc.GetByteCount(strValue) > 20)
                        {
                            MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHITEN_CD), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                        sedaiKanri.SHITEN_CD = strValue;
                    }

                    //見積基準
                    index++;
                    // A non-numeric value rejects the row, but an empty one does not.
                    strValue = this.excelCreator.Pos(index, row).Str;
                    // An empty cell is allowed and leaves MITSUMORIKI_KBN at its default.
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        if (!int.TryParse(strValue, out intValue))
                        {
                            MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MITSUMORIKI_KBN), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                        sedaiKanri.MITSUMORIKI_KBN = intValue;
                    }

                    //削除フラグ
                    index++;
                    bool boolValue;
                    // Only text that bool.TryParse accepts ("True"/"False", any case) passes.
                    // Values like "1", "0" or an empty cell are rejected.
                    if (!bool.TryParse(this.excelCreator.Pos(index, row).Str, out boolValue))
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_DELETE_FLG), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // In this sheet the delete flag is taken from the file. It is not derived from
                    // the match result.
                    sedaiKanri.DELETE_FLG = boolValue;

                    //表示順
                    index++;
                    if (!int.TryParse(this.excelCreator.Pos(index, row).Str, out intValue))
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_DISP_NO), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // Display order is required and must parse as an int. No range is checked.
                    sedaiKanri.DISP_NO = intValue;
                    
                    //最後
                    index++;

                    // The row is kept only after every column has passed, so importSedaiKanriList
                    // holds complete rows in sheet order.
                    this.importSedaiKanriList.Add(sedaiKanri);
                }

                //生体管理グループ明細マスタシート分
                this.excelCreator.SheetNo++;
                // The maximum area is measured again because the detail sheet can have a different
                // row count.
                currentPos = this.excelCreator.GetMaxArea(MaxEndPoint.MAX_Y);
                // The row numbers in the detail-sheet messages count from the top of sheet 1.
                for (int row = 1; row <= currentPos.Y; row++)
                {
                    index = 1;

                    UdtMstSedaiKanriDetailImport sedaiKanriDetail = new UdtMstSedaiKanriDetailImport();
                    // Detail rows also start as inserts and are changed to "U" only when an
                    // existing detail matches.
                    sedaiKanriDetail.UPDATE_CD = "I";
                    //生体管理No
                    int intValue;
                    if (!int.TryParse(this.excelCreator.Pos(index, row).Str, out intValue))
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SEDAI_KANRI_NO), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    sedaiKanriDetail.SEDAI_KANRI_NO = intValue;

                    //マスタ区分
                    index++;
                    // The column is given directly as 2, which equals index at this point.
                    // Changing the column order therefore needs both places updated.
                    if (!int.TryParse(this.excelCreator.Pos(2, row).Str, out intValue))
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MASTER_KBN), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    sedaiKanriDetail.MASTER_KBN = intValue;
                    
                    //生体No
                    index++;
                    // The generation number from column 3 is only a fallback. The name lookup
                    // against allSedaiList further down replaces it when a match exists.
                    if (!int.TryParse(this.excelCreator.Pos(3, row).Str, out intValue))
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SEDAI_NO), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    sedaiKanriDetail.SEDAI_NO = intValue;

                    //生体名称
                    index++;
                    // Unlike the group sheet, a detail name may be empty in some system types, so
                    // the check below depends on SystemType and MASTER_KBN.
                    string strValue = this.excelCreator.Pos(index, row).Str;
                    // An empty name, or one over 1024 Shift_JIS bytes, is rejected only for BHK
                    // with MASTER_KBN 0 or 18, or for ESCALATION. In every other case it is stored
                    // as is.
                    if (sequenceEnc.GetByteCount(strValue) > 1024 || string.IsNullOrEmpty(strValue))
                    {
                        // For BHK, for example, MASTER_KBN 0 or 18 with an empty name fails, while
                        // MASTER_KBN 5 with an empty name is accepted.
                        if (((App)Application.Current).SystemType == SystemType.BHK
                            && (sedaiKanriDetail.MASTER_KBN == 0 ||
                                sedaiKanriDetail.MASTER_KBN == 18))
                        {
                            MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SEDAI_NM), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        // ESCALATION rejects an empty or oversized name for every master kind.
                        if (((App)Application.Current).SystemType == SystemType.ESCALATION)
                        {
                            MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SEDAI_NM), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    // In the other system types an oversized name is stored without being
                    // shortened.
                    sedaiKanriDetail.SEDAI_NM = strValue;

                    //最後
                    index++;

                    // Detail rows wait in the temporary list, because their group numbers can only
                    // be translated after the groups have been matched.
                    tmpSedaiKanriDetailList.Add(sedaiKanriDetail);
                }
            }
            
            //生体管理グループマスタの主キーチェック
            int? duplicatedSedaiKanriNo = this.primaryCheck(this.importSedaiKanriList);
            // Any error stops the whole import before anything is written, so a partial save never
            // happens.
            if (duplicatedSedaiKanriNo != null)
            {
                // A non-null result is the first group number found more than once, and it is
                // appended to the message.
                MessageBox.Show(MstMessage.EK000_006 + MstDisplay.TXT_SEDAI_KANRI_NO + Display.TXT_SPACE + duplicatedSedaiKanriNo, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //生体管理グループ明細マスタの主キーチェック
            UdtMstSedaiKanriDetailImport duplicatedSedaiKanriDetail = this.primaryCheck(tmpSedaiKanriDetailList);
            // A non-null result is the first detail row that repeats a key, and the import stops
            // without writing.
            if (duplicatedSedaiKanriDetail != null)
            {
                MessageBox.Show(MstMessage.EK000_006 + MstDisplay.TXT_MASTER_KBN + Display.TXT_SPACE + duplicatedSedaiKanriDetail, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //生体管理名称の重複チェック
            string duplicatedNm = this.sedaiKanriNameCheck(this.importSedaiKanriList);
            // Names must be unique because the matching step below treats the name as the identity
            // of an existing group.
            if (duplicatedNm != null)
            {
                MessageBox.Show(MstMessage.EK000_006 + MstDisplay.TXT_SEDAI_KANRI_NM + Display.TXT_SPACE + duplicatedNm, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            
            //生体管理グループマスタの更新コードをD項目に設定する
            var updateSedaiKanriList = new List<UdtMstSedaiKanri>(CommonUtility.DeepCopy(this.mstSedaiKanriList));
            foreach(var item in updateSedaiKanriList)
            {
                // Every existing group starts as a delete candidate, and only the groups matched
                // by name are taken back out.
                item.UPDATE_CD = "D";
            }

            //生体管理グループマスタの更新コード設定
            var updateKanriList = new List<UdtMstSedaiKanri>(CommonUtility.DeepCopy(this.importSedaiKanriList));
            // The deep copy updateKanriList was taken before this loop renumbers
            // importSedaiKanriList. It still has the file's numbers in the same order, so an index
            // found in the copy points at the renumbered row in importSedaiKanriList. Two imported
            // rows cannot claim the same existing group, because names were checked for
            // duplicates.
            foreach (var item in this.importSedaiKanriList)
            {
                // Existing masters are matched by name, not by number. A matched import row takes
                // over the existing SEDAI_KANRI_NO and becomes "U". The matched row is removed
                // from updateSedaiKanriList, so whatever is left there stays "D" and is deleted.
                var row = updateSedaiKanriList.Where(x => x.SEDAI_KANRI_NM == item.SEDAI_KANRI_NM).FirstOrDefault();
                // With no match the row stays "I" and keeps the number read from the file.
                if (row != null)
                {
                    item.UPDATE_CD = "U";
                    updateSedaiKanriList.Remove(row);
                    item.SEDAI_KANRI_NO = row.SEDAI_KANRI_NO;
                }
            }

            //生体管理グループ明細マスタの更新コードを設定
            //生体Noを設定
            foreach (var item in tmpSedaiKanriDetailList)
            {
                //生体グループNoが一致する行のインデックスを取得する
                //リストのインデックスを検索するためにSelectで一度代入している
                var extractList = updateKanriList.Select( (x, index) => new { Index = index, Value = x })
                                                 .Where(x => x.Value.SEDAI_KANRI_NO == item.SEDAI_KANRI_NO)
                                                 .Select(x => x.Index)
                                                 .ToList();
                // For example, say the file has group 5 "A" and group 6 "B", and an existing "A"
                // has number 2. A detail row with 5 finds index 0 and becomes 2. A detail row with
                // 6 finds index 1 and stays 6. A detail row with 7 finds nothing and is set aside
                // to be dropped.
                if(extractList.Count > 0)
                {
                    //対象行が見つかった場合は取込後の生体グループNoを設定する
                    item.SEDAI_KANRI_NO = this.importSedaiKanriList.ToList()[extractList.First()].SEDAI_KANRI_NO;
                }
                else
                {
                    //生体グループNoが取得できない場合は除外対象明細行に追加
                    tmpMstSedaiKanriDetailList.Add(item);

                    //除外対象明細行は後で削除するためここではスキップ
                    continue;
                }

                //生体グループNoとマスタ区分が一致する明細が存在する場合は更新対象とする
                var existChecxMasterKubun = this.mstSedaiKanriDetailList.Where(
                    x => x.SEDAI_KANRI_NO == item.SEDAI_KANRI_NO && x.MASTER_KBN == item.MASTER_KBN).Any();
                // The comparison uses the translated group number, so a detail under a
                // renamed-number group still matches the existing detail with the same group and
                // master kind.
                if (existChecxMasterKubun)
                {
                    item.UPDATE_CD = "U";
                }

                //生体Noの設定
                //マスタ区分毎に設定
                //方法は生体名称が一致するレコードを検索してその生体Noを設定
                var tmpArray = this.allSedaiList.Where(
                    x => x.MASTER_KBN == item.MASTER_KBN && x.SEDAI_NM == item.SEDAI_NM).ToArray();
                // allSedaiList must already be filled by getSedaiList, or no name will resolve and
                // the file's generation numbers are kept.
                var extractSedaiList = new List<UdtSedaiRet>(tmpArray);
                if (extractSedaiList.Count > 0)
                {
                    // When several generations share a name within one master kind, the first in
                    // allSedaiList wins.
                    item.SEDAI_NO = extractSedaiList.FirstOrDefault().SEDAI_NO;
                }
            }

            //生体グループNoが取得できない明細行は取込対象から削除する
            foreach(var item in tmpMstSedaiKanriDetailList)
            {
                // The rows are removed after the loop because removing them during the foreach
                // over the same list would throw.
                tmpSedaiKanriDetailList.Remove(item);
            }
            
            //取込対象をシステム設定値へ入れる
            this.setImportSedaiKanriDetailList(tmpSedaiKanriDetailList);

            //取込対象をもとにWebサービスのインスタンスを生成する
            var webTable = new WsMstMainteSedaiKanri();

            //削除対象(更新コードがDの行)と取込対象を設定する
            webTable.MstSedaiKanriList = updateSedaiKanriList.Concat(this.importSedaiKanriList).ToArray();
            // This reads importSedaiKanriDetailList after setImportSedaiKanriDetailList has run.
            // The group array puts the "D" rows for unmatched existing groups ahead of the
            // imported "I"/"U" rows.
            webTable.MstSedaiKanriDetailList = this.importSedaiKanriDetailList;
            
            //物理テーブルへ反映
            if (!await writeMstData(webTable)) return false;

            //処理成功
            this.mstDetailUpdateFlg = false;
            // The flag is cleared only after a successful write. Any earlier return leaves it as
            // it was.
            return true;
        }
    }
}
