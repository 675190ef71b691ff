/*
 * Saves the edits made to the consumables name master grid, along with the detail and summary rows
 * that share each name code. It first rejects the input if either input check finds a problem. It
 * then compares the bound rows with buzaiMeishoDic, which maps each loaded row object to the code
 * it had when loaded, and works out which rows to delete, insert or update. Name, detail and
 * summary changes are then sent in that order. It returns false as soon as a check or a send
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 消耗品マスタメンテナンス
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region メソッド

        /// <summary>
        /// 消耗品マスタ編集
        /// </summary>
        /// <returns></returns>
        private async Task<bool> KOE0RegistMstBuzai()
        {
            //二重登録チェック
            int doubleCount = this.checkBuzaiMeishoNotNull();

            // A positive count from the not-null check stops the save before anything is compared
            // or sent.
            if (doubleCount > 0)
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, System.Windows.MessageBoxButton.OK,
                               System.Windows.MessageBoxImage.Warning);
                return false;
            }
            else if (this.checkBuzaiMeishoPrimaryKey(this.boundBuzaiMeishoList) is UdtMstBuzaiMeisho target)
            {
                System.Windows.MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_MEISHO_CD),
                    Resource.Display.DLG_INPUT_CHECK, System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Warning);

                // target is a new object holding the duplicated code, so the row is found by that
                // code; the grid then moves to the offending row.
                this.activeSpread.SelectedItem = this.boundBuzaiMeishoList.First(item => item.MEISHO_CD == target.MEISHO_CD);
                // Column -1 with a 1x1 range on the active row, which was just set by
                // SelectedItem, marks the duplicated row for the user.
                this.activeSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.activeSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.SingleCell);

                return false;
            }

            //変更された消耗品マスタの主キー（変更予定も含む）
            var meishoCdCollection = this.boundBuzaiMeishoList.Select(item => item.MEISHO_CD).Distinct().ToArray();
            //削除された名称データを取得
            var deleteBuzaiMeishoCollection = this.buzaiMeishoDic.Where(item => meishoCdCollection.Contains(item.Value) == false).ToArray();

            // Despite their names, these two lists also collect the "I" copies built for renamed
            // rows, so they carry every detail and summary change, not just deletions.
            List<UdtMstBuzaiDetail> deleteBuzaiDetailLst = new List<UdtMstBuzaiDetail>();
            List<UdtMstBuzaiTekiyo> deleteBuzaiTekiyoLst = new List<UdtMstBuzaiTekiyo>();
            //削除された名称に紐づく詳細データを取得
            foreach (var item in deleteBuzaiMeishoCollection)
            {
                // This marks the loaded row object itself, which is the dictionary key, so the
                // delete list below sends it with "D". A renamed row that is still bound is left out
                // of that list and gets "I" in the loop below; only its old code's details go here.
                item.Key.UPDATE_CD = "D";

                // The code to look up is the one the row had when loaded, not any value it holds
                // now.
                string motoMeishoCd = item.Value;
                // 名称コードで紐づく詳細データ
                IEnumerable<UdtMstBuzaiDetail> buzaiDetailCollection = this.allBuzaiDetailList.Where(detail => detail.MEISHO_CD == motoMeishoCd).ToArray();
                // The matches are deep-copied before UPDATE_CD is set, so the loaded
                // allBuzaiDetailList entries are not changed by a save.
                buzaiDetailCollection = CommonUtility.DeepCopy<IEnumerable<UdtMstBuzaiDetail>>(buzaiDetailCollection);
                foreach (var detail in buzaiDetailCollection)
                {
                    // 更新区分変更（削除する）
                    detail.UPDATE_CD = "D";
                }
                deleteBuzaiDetailLst.AddRange(buzaiDetailCollection);

                //名前コードに紐づく摘要データ
                IEnumerable<UdtMstBuzaiTekiyo> buzaiTekiyoCollection = this.allBuzaiTekiyoList.Where(detail => detail.MEISHO_CD == motoMeishoCd).ToArray();
                buzaiTekiyoCollection = CommonUtility.DeepCopy<IEnumerable<UdtMstBuzaiTekiyo>>(buzaiTekiyoCollection);
                foreach (var detail in buzaiTekiyoCollection)
                {
                    // 更新区分変更（削除する）
                    detail.UPDATE_CD = "D";
                }
                deleteBuzaiTekiyoLst.AddRange(buzaiTekiyoCollection);
            }

            // Only deleted codes whose row object has left the grid go in here. For a renamed row,
            // a "D" copy carrying its old code is added in the next loop instead.
            List<UdtMstBuzaiMeisho> deleteBuzaiMeishoList = deleteBuzaiMeishoCollection.Where(item => this.boundBuzaiMeishoList.Contains(item.Key) == false).Select(item => item.Key).ToList();
            //更新時
            foreach (var item in this.boundBuzaiMeishoList)
            {
                UdtMstBuzaiMeisho buzaiMeisho = null;

                // TryGetValue fails for rows added since loading. Such a row gets "U" only when
                // its code matches a loaded code, so reusing a removed code updates the stored
                // row. Otherwise UPDATE_CD is left as it was.
                string motoMeishoCd = null;
                // 変更前の名称コードを取得
                if (this.buzaiMeishoDic.TryGetValue(item, out motoMeishoCd) == false)
                {
                    // 変更前が取れなかったとき
                    // 新規追加判別
                    if (this.buzaiMeishoDic.Values.Contains(item.MEISHO_CD))
                    {
                        item.UPDATE_CD = "U";
                    }
                }
                else
                {
                    // Example: rowA was loaded as "01" and now shows "03". A copy with code "01"
                    // and "D" is queued, rowA becomes "I", and the details and summaries under
                    // "01" are copied as "I" rows under "03".
                    if (item.MEISHO_CD != motoMeishoCd)
                    {
                        // 名称コードが変わっていたとき
                        buzaiMeisho = CommonUtility.DeepCopy<UdtMstBuzaiMeisho>(item);
                        // The copy takes the old code so the delete targets the stored key. The
                        // bound row keeps its new code for the insert.
                        buzaiMeisho.MEISHO_CD = motoMeishoCd;
                        buzaiMeisho.UPDATE_CD = "D";
                        deleteBuzaiMeishoList.Add(buzaiMeisho);
                        item.UPDATE_CD = "I";

                        // 名称に紐づく詳細を取得（ここでは削除されていない（リストの中に残っているので））
                        IEnumerable<UdtMstBuzaiDetail> buzaiDetailCollection = this.allBuzaiDetailList.Where(detail => detail.MEISHO_CD == motoMeishoCd).ToArray();
                        // These copies are re-keyed to the new code and sent as inserts. When the
                        // old code is also absent from the grid, the first loop has already queued
                        // "D" copies of the same rows.
                        buzaiDetailCollection = CommonUtility.DeepCopy<IEnumerable<UdtMstBuzaiDetail>>(buzaiDetailCollection);
                        foreach (var detail in buzaiDetailCollection)
                        {
                            detail.MEISHO_CD = item.MEISHO_CD;
                            detail.UPDATE_CD = "I";
                        }
                        deleteBuzaiDetailLst.AddRange(buzaiDetailCollection);
                        //摘要
                        IEnumerable<UdtMstBuzaiTekiyo> buzaiTekiyoCollection = this.allBuzaiTekiyoList.Where(detail => detail.MEISHO_CD == motoMeishoCd).ToArray();
                        buzaiTekiyoCollection = CommonUtility.DeepCopy<IEnumerable<UdtMstBuzaiTekiyo>>(buzaiTekiyoCollection);
                        foreach (var detail in buzaiTekiyoCollection)
                        {
                            detail.MEISHO_CD = item.MEISHO_CD;
                            detail.UPDATE_CD = "I";
                        }
                        deleteBuzaiTekiyoLst.AddRange(buzaiTekiyoCollection);
                    }
                }
            }

            // Rows whose UPDATE_CD is still null, including unchanged loaded rows, are left out of
            // the name send.
            var sourceBuzaiMeishoLst = this.boundBuzaiMeishoList.Where(item => item.UPDATE_CD != null).ToArray();
            // The delete rows come first in the sequence passed to editBuzaiMeisho, followed by
            // the bound rows.
            var allBuzaiMeishoList = deleteBuzaiMeishoList.Concat(sourceBuzaiMeishoLst);
            // When no name row has a change, the name send is skipped, and the detail and summary
            // sends still run.
            int allCount = allBuzaiMeishoList.Where(item => item.UPDATE_CD != null).Count();
            if (allCount > 0)
            {
                // A false return shows the error message and ends the save. The detail and summary
                // lists are then not sent.
                if (await this.editBuzaiMeisho(allBuzaiMeishoList))
                {
                    //更新成功
                }
                else
                {
                    System.Windows.MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);
                    //更新失敗
                    return false;
                }
            }

            //詳細データの更新
            if (deleteBuzaiDetailLst.Count > 0)
            {
                // The details are sent only after the name send has succeeded. This method does
                // not undo changes already sent if a later step fails.
                if (await this.editBuzaiDetail(deleteBuzaiDetailLst))
                {
                    //更新成功
                }
                else
                {
                    System.Windows.MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);
                    //更新失敗
                    return false;
                }
            }
            //摘要データの更新
            if (deleteBuzaiTekiyoLst.Count > 0)
            {
                // The summaries are sent last, and only after both earlier sends have succeeded or
                // been skipped.
                if (await this.editBuzaiTekiyo(deleteBuzaiTekiyoLst))
                {
                    //更新成功
                }
                else
                {
                    System.Windows.MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Error);
                    //更新失敗
                    return false;
                }
            }

            // Reached only when every non-empty list has been sent without a false return.
            return true;
        }
        #endregion
    }
}
