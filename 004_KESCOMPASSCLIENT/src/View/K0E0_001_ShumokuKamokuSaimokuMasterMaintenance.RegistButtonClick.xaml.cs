/*
 * Saves the edits made in one of three master grids (shumoku, kamoku or saimoku), chosen by
 * spreadMode. It first runs the key-item check and the primary-key duplicate check, and on failure
 * it shows a warning and returns false without sending anything. It then compares the bound rows
 * with the loaded master list and its code dictionary to build delete ("D"), update ("U") and
 * re-keyed insert ("I") records. It sends them through the matching edit*Mst calls, parent master
 * first and then child masters. It returns false at the first failed call and true otherwise.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

#endregion
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 種目科目細目マスタメンテナンス(入力)画面  
    /// </summary>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region 登録ボタン押下処理

        /// <summary>
        /// 登録ボタン押下時処理
        /// </summary>
        private async Task<bool> registButton_Click()
        {
            // Any spreadMode other than the three handled cases falls to default and returns true
            // without sending anything.
            switch (this.spreadMode)
            {
                case SPREAD_MODE.KAMOKU:
                    {
                        // 入力チェック
                        if (this.checkKamokuKeyKomoku() > 0)
                        {
                            // A positive count from the key-item check stops the save here, before
                            // any list or row is touched.
                            MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            // No UPDATE_CD has been changed yet at this point, so returning leaves
                            // the grid rows as they were.
                            return false;
                        }
                        // 主キー重複チェック
                        UdtMstKamoku target = this.checkKamokuPrimaryKey(this.bindingKamokuList);
                        // A non-null result is the row whose kamoku code collides with another
                        // row, and it is used below to move the selection.
                        if (target != null)
                        {
                            MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_KAMOKU_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            // 重複したコードのセルをアクティブにする
                            this.masterSpread.SelectedItem = this.bindingKamokuList.Where(item => item == target).First();
                            // The range is built from ActiveRowIndex, so it depends on
                            // SelectedItem having been set on the previous line to move the active
                            // row onto the duplicate.
                            this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Add);
                            return false;
                        }
                        // These are the kamoku codes currently on screen, and they are used only
                        // to find loaded rows that have disappeared.
                        var kamokuCdCollection = this.bindingKamokuList.Select(item => item.KAMOKU_CD).Distinct().ToArray();

                        // A loaded row counts as deleted when its KAMOKU_CD no longer appears
                        // anywhere on screen, matched on the code alone. If a row with code "01"
                        // is removed and a new row typed with "01", nothing is deleted here, and
                        // the new row is handled at the "U" branch below.
                        var delList = this.mstKamokuList.Where(item => !kamokuCdCollection.Contains(item.KAMOKU_CD)).ToList();
                        foreach (UdtMstKamoku delItem in delList)
                        {
                            // This flags the loaded objects in mstKamokuList themselves, not
                            // copies.
                            delItem.UPDATE_CD = "D";
                        }
                        // This collects saimoku rows re-keyed because their parent kamoku code
                        // changed, and it is sent only after the kamoku update.
                        var editSaimoku = new List<UdtMstSaimoku>();

                        foreach (var kamokuItem in this.bindingKamokuList)
                        {
                            // motoKamokuCd receives the code that kamokuDic holds for this row
                            // object. Rows missing from the dictionary take the new-row branch.
                            string motoKamokuCd;
                            if (this.kamokuDic.TryGetValue(kamokuItem, out motoKamokuCd))
                            {
                                // Example: a row recorded as "01" and now showing "05" reaches
                                // this branch, and a row whose code is unchanged does nothing
                                // here.
                                if (kamokuItem.KAMOKU_CD != motoKamokuCd)
                                {
                                    // 科目コード変更時
                                    var deepCopyItem = CommonUtility.DeepCopy(kamokuItem);
                                    // The copy carries the old code so that the "D" record targets
                                    // the old key, while the on-screen row keeps the new code.
                                    deepCopyItem.KAMOKU_CD = motoKamokuCd;
                                    deepCopyItem.UPDATE_CD = "D";
                                    // Appending to delList puts the old-key delete alongside the
                                    // true deletions, so it is sent in the same kamoku call.
                                    delList.Add(deepCopyItem);

                                    // This selects the saimoku rows under the same shumoku and the
                                    // old kamoku code. ToArray fixes the set before it is copied.
                                    IEnumerable<UdtMstSaimoku> saimokuList = this.mstSaimokuList.Where(saimoku => saimoku.SHUMOKU_CD == kamokuItem.SHUMOKU_CD && saimoku.KAMOKU_CD == motoKamokuCd).ToArray();
                                    // Deep-copying means the re-keying below does not alter the
                                    // rows held in mstSaimokuList.
                                    saimokuList = CommonUtility.DeepCopy(saimokuList);
                                    foreach (var saimokuItem in saimokuList)
                                    {
                                        // Example: saimoku rows under "01" become "I" records
                                        // under "05", pairing with the "D" of kamoku "01" above.
                                        saimokuItem.KAMOKU_CD = kamokuItem.KAMOKU_CD;
                                        saimokuItem.UPDATE_CD = "I";
                                    }
                                    // These children are sent only after editKamokuMst succeeds.
                                    editSaimoku.AddRange(saimokuList);
                                }
                            }
                            else
                            {
                                // 新規追加時
                                if (this.kamokuDic.Values.Contains(kamokuItem.KAMOKU_CD))
                                {
                                    // A new row reuses a code that some loaded row had, so it is
                                    // sent as an update of that key rather than as an insert.
                                    kamokuItem.UPDATE_CD = "U";
                                }
                            }
                        }

                        // 新規登録・コード変更及び削除を対象とし、先に科目マスタを更新する。
                        var tmpKamokuList = this.bindingKamokuList.Where(item => item.UPDATE_CD != null).ToArray();
                        // Deletes come first, then screen rows with a non-null UPDATE_CD. Concat
                        // is lazy and is evaluated when counted and when passed on.
                        var editKamoku = delList.Concat(tmpKamokuList);
                        // Every delList entry carries "D", so this is true when there is any
                        // deletion, code change or flagged screen row.
                        if (editKamoku.Where(item => item.UPDATE_CD != null).Count() > 0)
                        {
                            // The kamoku master is written before the re-keyed saimoku rows. If it
                            // fails, the saimoku step is skipped.
                            if (!await this.editKamokuMst(editKamoku))
                            {
                                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }

                        // This only holds children from kamoku code changes. Saimoku rows edited
                        // directly are saved in the SAIMOKU mode.
                        if (editSaimoku.Count > 0)
                        {
                            // 細目マスタ更新・・・コード変更に伴う細目マスタ更新
                            if (!await this.editSaimokuMst(editSaimoku))
                            {
                                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                        // This point is reached only when both calls succeeded or had nothing to
                        // send.
                        break;
                    }

                // This mirrors the KAMOKU case, but no child master depends on saimoku, so there
                // is no cascade.
                case SPREAD_MODE.SAIMOKU:
                    {
                        // 入力チェック
                        if (this.checkSaimokuKeyKomoku() > 0)
                        {
                            // A positive count from the key-item check stops the save before any
                            // change is sent.
                            MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                        // 主キー重複チェック
                        UdtMstSaimoku target = this.checkSaimokuPrimaryKey(this.bindingSaimokuList);
                        // A non-null result is the colliding saimoku row, and it is selected
                        // below.
                        if (target != null)
                        {
                            MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SAIMOKU_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            // 重複したコードのセルをアクティブにする
                            this.masterSpread.SelectedItem = this.bindingSaimokuList.Where(item => item == target).First();
                            // As above, this relies on SelectedItem having just moved the active
                            // row.
                            this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Add);
                            return false;
                        }
                        // These are the saimoku codes present on screen.
                        var saimokuCdCollection = this.bindingSaimokuList.Select(item => item.SAIMOKU_CD).Distinct().ToArray();

                        // Deleted saimoku rows are found by SAIMOKU_CD alone, without comparing
                        // shumoku or kamoku codes.
                        var delList = this.mstSaimokuList.Where(item => !saimokuCdCollection.Contains(item.SAIMOKU_CD)).ToList();
                        foreach (UdtMstSaimoku delItem in delList)
                        {
                            // This flags the loaded objects in mstSaimokuList in place.
                            delItem.UPDATE_CD = "D";
                        }

                        foreach (var saimokuItem in this.bindingSaimokuList)
                        {
                            string motoSaimokuCd;
                            // The row is looked up in saimokuDic to get its recorded saimoku code.
                            if (this.saimokuDic.TryGetValue(saimokuItem, out motoSaimokuCd))
                            {
                                // Only a changed code produces the extra old-key delete.
                                if (saimokuItem.SAIMOKU_CD != motoSaimokuCd)
                                {
                                    // 細目コード変更時
                                    var deepCopyItem = CommonUtility.DeepCopy(saimokuItem);
                                    // The copy keeps the old saimoku code so that the delete
                                    // targets the old key.
                                    deepCopyItem.SAIMOKU_CD = motoSaimokuCd;
                                    deepCopyItem.UPDATE_CD = "D";
                                    // The old-key delete joins the true deletions and goes out in
                                    // the single saimoku call.
                                    delList.Add(deepCopyItem);
                                }
                            }
                            else
                            {
                                // 新規追加時
                                if (this.saimokuDic.Values.Contains(saimokuItem.SAIMOKU_CD))
                                {
                                    // A new row whose code matches a recorded code is sent as an
                                    // update of that key.
                                    saimokuItem.UPDATE_CD = "U";
                                }
                            }
                        }

                        // 新規登録・コード変更及び削除を対象とし、細目マスタを更新する。
                        var tmpSaimokuList = this.bindingSaimokuList.Where(item => item.UPDATE_CD != null).ToArray();
                        // Deletes come first, then the screen rows that carry an UPDATE_CD.
                        var editSaimoku = delList.Concat(tmpSaimokuList);
                        // Any deletion or flagged row makes this true.
                        if (editSaimoku.Where(item => item.UPDATE_CD != null).Count() > 0)
                        {
                            // This single call carries every saimoku change. On failure the method
                            // returns false.
                            if (!await this.editSaimokuMst(editSaimoku))
                            {
                                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                        // The saimoku case finished with all of its changes sent, or with nothing
                        // to send.
                        break;
                    }

                // This works like the KAMOKU case, but a changed shumoku code cascades to both the
                // kamoku and saimoku masters.
                case SPREAD_MODE.SHUMOKU:
                    {
                        // 入力チェック
                        if (this.checkShumokuKeyKomoku() > 0)
                        {
                            // A positive count from the key-item check stops the save.
                            MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                        // 主キー重複チェック
                        UdtMstShumoku target = this.checkShumokuPrimaryKey(this.bindingShumokuList);
                        // A non-null result is the colliding shumoku row.
                        if (target != null)
                        {
                            MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SHUMOKU_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                            // 重複したコードのセルをアクティブにする
                            this.masterSpread.SelectedItem = this.bindingShumokuList.Where(item => item == target).First();
                            // The selection range uses the active row set by the line above.
                            this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Add);
                            return false;
                        }
                        // These are the shumoku codes on screen.
                        var shumokuCdCollection = this.bindingShumokuList.Select(item => item.SHUMOKU_CD).Distinct().ToArray();

                        // A loaded shumoku whose code is gone from the screen is treated as
                        // deleted.
                        var delList = this.mstShumokuList.Where(item => !shumokuCdCollection.Contains(item.SHUMOKU_CD)).ToList();
                        foreach (UdtMstShumoku delItem in delList)
                        {
                            // This flags the loaded objects in mstShumokuList in place.
                            delItem.UPDATE_CD = "D";
                        }
                        // Both lists gather children re-keyed by shumoku code changes, and they
                        // are sent after the shumoku master.
                        var editKamoku = new List<UdtMstKamoku>();
                        var editSaimoku = new List<UdtMstSaimoku>();

                        foreach (var shumokuItem in this.bindingShumokuList)
                        {
                            string motoCd;
                            // motoCd is the code recorded for this row in shumokuDic.
                            if (this.shumokuDic.TryGetValue(shumokuItem, out motoCd))
                            {
                                // Example: a row recorded as "A" and now showing "B" deletes "A"
                                // and re-inserts its children under "B".
                                if (shumokuItem.SHUMOKU_CD != motoCd)
                                {
                                    // 種目コード変更時
                                    var deepCopyItem = CommonUtility.DeepCopy(shumokuItem);
                                    // The old code goes on the copy, which leaves the on-screen
                                    // row with the new code.
                                    deepCopyItem.SHUMOKU_CD = motoCd;
                                    deepCopyItem.UPDATE_CD = "D";
                                    // The old-key delete is sent with the other shumoku deletions.
                                    delList.Add(deepCopyItem);

                                    // This takes every kamoku row under the old shumoku code,
                                    // fixed with ToArray before copying.
                                    IEnumerable<UdtMstKamoku> kamokuList = this.mstKamokuList.Where(item => item.SHUMOKU_CD == motoCd).ToArray();
                                    // The copy means the re-keying does not alter mstKamokuList.
                                    kamokuList = CommonUtility.DeepCopy(kamokuList);
                                    foreach (var kamokuItem in kamokuList)
                                    {
                                        kamokuItem.SHUMOKU_CD = shumokuItem.SHUMOKU_CD;
                                        // These become insert records under the new shumoku code.
                                        kamokuItem.UPDATE_CD = "I";
                                    }
                                    editKamoku.AddRange(kamokuList);

                                    // Saimoku rows are matched on the old shumoku code only, which
                                    // covers every kamoku under it.
                                    IEnumerable<UdtMstSaimoku> saimokuList = this.mstSaimokuList.Where(item => item.SHUMOKU_CD == motoCd).ToArray();
                                    saimokuList = CommonUtility.DeepCopy(saimokuList);
                                    foreach (var saimokuItem in saimokuList)
                                    {
                                        saimokuItem.SHUMOKU_CD = shumokuItem.SHUMOKU_CD;
                                        // These become insert records under the new shumoku code.
                                        saimokuItem.UPDATE_CD = "I";
                                    }
                                    editSaimoku.AddRange(saimokuList);
                                }
                            }
                            else
                            {
                                // 新規追加時
                                if (this.shumokuDic.Values.Contains(shumokuItem.SHUMOKU_CD))
                                {
                                    // A new row that reuses a recorded code is sent as an update.
                                    shumokuItem.UPDATE_CD = "U";
                                }
                            }
                        }

                        // 新規登録・コード変更及び削除を対象とし、先に種目マスタを更新する。           
                        var tmpShumokuList = this.bindingShumokuList.Where(item => item.UPDATE_CD != null).ToArray();
                        // Deletes come first, then flagged screen rows, evaluated lazily.
                        var editShumoku = delList.Concat(tmpShumokuList);
                        // Any deletion or flagged row makes this true.
                        if (editShumoku.Where(item => item.UPDATE_CD != null).Count() > 0)
                        {
                            // The shumoku master is written first. If it fails, neither child
                            // update runs.
                            if (!await this.editShumokuMst(editShumoku))
                            {
                                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }

                        // Only kamoku children re-keyed by a shumoku code change are sent here.
                        if (editKamoku.Count > 0)
                        {
                            // 科目マスタ更新・・・コード変更に伴う科目マスタ更新
                            if (!await this.editKamokuMst(editKamoku))
                            {
                                // Changes already sent for shumoku are not undone by this return.
                                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                        // Saimoku is sent last, after both of its parent masters.
                        if (editSaimoku.Count > 0)
                        {
                            // 細目マスタ更新・・・コード変更に伴う細目マスタ更新
                            if (!await this.editSaimokuMst(editSaimoku))
                            {
                                // Changes already sent for shumoku and kamoku are not undone by
                                // this return.
                                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                        // The shumoku case finished with every call succeeding, or with nothing to
                        // send.
                        break;
                    }

                // Unhandled modes send nothing.
                default:
                    break;
            }
            // True means the checks passed and every update that was attempted succeeded.
            return true;
        }
        #endregion
    }
}
