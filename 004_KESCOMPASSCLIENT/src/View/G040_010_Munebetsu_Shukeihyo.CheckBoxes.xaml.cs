/*
 * Builds the category-total rows and keeps the checkboxes of the work-item grid consistent with
 * one another. createKbnbetsuTotalData groups raw total rows twice, first per kamoku and then per
 * saimoku, merges and sorts both groupings, and copies them into a new list. Checking or
 * unchecking a row spreads down through child rows whose OYA_UCHIWAKE_NO is the row's UCHIWAKE_NO
 * and whose MOTO_TEI_KBN matches munebetsuShukeihyoBindData.MotoTeiKbn. Unchecking also climbs to
 * parents. Grid row indexes are taken from the order of munebetsuShukeihyoBindData.KojiKomokuInf,
 * which is what shukeiList is bound to in updateAtMotoTeiKbnChange.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// G040_010_Munebetsu_Shukeihyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : KXamRibbonWindow {

        #region 棟別集計表データ

        #region 種別集計取得
        /// <summary>
        /// [W-12] 区分別ソートに変換
        /// </summary>
        /// <param name="toubetsuShukeiList"></param>
        /// <returns></returns>
        private IEnumerable<VmMunebetsuShukeiKbnbetsu> createKbnbetsuTotalData(IEnumerable<UdtReadToubetsuShukeiListRet> toubetsuShukeiList) {
            /* 種目別                    */
            var shumoku = from tList in toubetsuShukeiList
                          group tList by new { tList.SHUMOKU_CD, tList.SHUMOKU_DISP_NO, tList.KAMOKU_CD, tList.KAMOKU_NM, tList.KAMOKU_DISP_NO } into grp
                          select new VmMunebetsuShukeiKbnbetsu {
                              // The key leaves out SAIMOKU, so each group is one kamoku row that
                              // adds up all its saimoku. TotalKg is null only when every SUM_KG in
                              // the group is null, since Sum skips nulls: {2.5, null, 1.0} gives
                              // 3.5 and {null, null} gives null.
                              ShumokuFlag = grp.Key.SHUMOKU_CD == null ? false : true,
                              KamokuFlag = grp.Key.KAMOKU_CD == null ? false : true,
                              TotalKg = !grp.All(p => p.SUM_KG == null) ? (decimal?)grp.Sum(p => p.SUM_KG) : null,
                              ShumokuDispNo = (int?)grp.Key.SHUMOKU_DISP_NO,
                              KomokuNm = grp.Key.KAMOKU_NM,

                              KamokuCd = grp.Key.KAMOKU_CD,
                              KamokuNm = grp.Key.KAMOKU_NM,
                              KamokuDispNo = (int?)grp.Key.KAMOKU_DISP_NO,
                              SaimokuCd = null,
                              SaimokuNm = null,
                              SaimokuDispNo = grp.Key.SHUMOKU_DISP_NO,
                              SaimokuFlag = true,
                          };

            /* 科目別                   */
            var kamoku = from tList in toubetsuShukeiList
                         group tList by new { tList.SHUMOKU_CD, tList.SHUMOKU_DISP_NO, tList.KAMOKU_CD, tList.KAMOKU_NM, tList.KAMOKU_DISP_NO, tList.SAIMOKU_CD, tList.SAIMOKU_NM, tList.SAIMOKU_DISP_NO } into grp
                         select new VmMunebetsuShukeiKbnbetsu {
                             // One group per full saimoku key. SaimokuFlag is computed from
                             // KAMOKU_CD here, like KamokuFlag, so rows with a kamoku code sort
                             // with the flag true.
                             ShumokuFlag = grp.Key.SHUMOKU_CD == null ? false : true,
                             KamokuFlag = grp.Key.KAMOKU_CD == null ? false : true,
                             SaimokuFlag = grp.Key.KAMOKU_CD == null ? false : true,
                             TotalKg = !grp.All(p => p.SUM_KG == null) ? (decimal?)grp.Sum(p => p.SUM_KG) : null,
                             KomokuNm = grp.Key.SAIMOKU_NM,
                             ShumokuDispNo = (int?)grp.Key.SHUMOKU_DISP_NO,
                             KamokuCd = grp.Key.KAMOKU_CD,
                             KamokuNm = grp.Key.KAMOKU_NM,
                             KamokuDispNo = (int?)grp.Key.KAMOKU_DISP_NO,
                             SaimokuCd = grp.Key.SAIMOKU_CD,
                             SaimokuNm = grp.Key.SAIMOKU_NM,
                             SaimokuDispNo = (int?)grp.Key.SAIMOKU_DISP_NO,
                         };

            // 結合
            var shumokuDate = (from tList in shumoku select tList).Concat(kamoku)
                .OrderByDescending(a => a.ShumokuFlag).ThenBy(a => a.ShumokuDispNo)
                .ThenByDescending(a => a.KamokuFlag).ThenBy(a => a.KamokuDispNo).ThenByDescending(a => a.SaimokuFlag)
                .ThenBy(a => a.SaimokuDispNo);
            // The sorted query is deferred and runs once in this loop. Each item is copied into a
            // fresh view model. TotalTuboTn, ShumokuCd and MuneData are never set by the
            // projections above, so they carry the view model's default values.
            var hozonData = new List<VmMunebetsuShukeiKbnbetsu>();
            foreach (var item in shumokuDate) {
                // データ設定
                var data = new VmMunebetsuShukeiKbnbetsu();
                data.TotalKg = item.TotalKg;
                data.TotalTuboTn = item.TotalTuboTn;
                data.KomokuNm = item.KomokuNm;
                data.ShumokuCd = item.ShumokuCd;
                data.ShumokuDispNo = item.ShumokuDispNo;
                data.ShumokuFlag = item.ShumokuFlag;
                data.KamokuNm = item.KamokuNm;
                data.KamokuCd = item.KamokuCd;
                data.KamokuDispNo = item.KamokuDispNo;
                data.KamokuFlag = item.KamokuFlag;
                data.SaimokuNm = item.SaimokuNm;
                data.SaimokuCd = item.SaimokuCd;
                data.SaimokuDispNo = item.SaimokuDispNo;
                data.SaimokuFlag = item.SaimokuFlag;
                data.MuneData = item.MuneData;
                hozonData.Add(data);
            }
            return hozonData;
        }
        #endregion

        #region チェック処理
        /// <summary>
        /// 下位計算単位の紐づく行にチェック
        /// </summary>
        /// <param name="uchiwakeNo"></param>
        private void checkCheckBox(long? uchiwakeNo)
        {
            // Every row with this UCHIWAKE_NO is set, not just the first. A null uchiwakeNo
            // matches rows whose UCHIWAKE_NO is also null.
            var koujiKomoku = munebetsuShukeihyoKojiKomokuRet.Where(mList => mList.UCHIWAKE_NO == uchiwakeNo);

            foreach (var kComoku in koujiKomoku)
            {
                // 下位計算単位のチェックをオンにする
                kComoku.SELECT_CHK = true;
            }

            // 同じ本T区分で親内訳№が自身の内訳№のものをチェック
            var relatedKoujiKomoku = munebetsuShukeihyoKojiKomokuRet
                                            .Where(mList => mList.OYA_UCHIWAKE_NO == uchiwakeNo
                                                        && mList.MOTO_TEI_KBN == munebetsuShukeihyoBindData.MotoTeiKbn);

            // Depth-first descent limited to the current MOTO_TEI_KBN, so children in the other
            // category keep their state. With rows 1, 2 (parent 1) and 3 (parent 2), checking 1
            // sets 1, then 2, then 3.
            foreach (var komoku in relatedKoujiKomoku)
            {
                checkCheckBox(komoku.UCHIWAKE_NO);
            }
        }

        /// <summary>
        /// 下位計算単位の紐づく行にチェック外
        /// </summary>
        /// <param name="uchiwakeNo"></param>
        private void uncheckCheckBox(long? uchiwakeNo)
        {
            // Mirror of checkCheckBox: it clears SELECT_CHK on the matching rows, then on their
            // same-category descendants.
            var koujiKomoku = munebetsuShukeihyoKojiKomokuRet.Where(mList => mList.UCHIWAKE_NO == uchiwakeNo);

            foreach (var kComoku in koujiKomoku)
            {
                // 下位計算単位のチェックをオフにする
                kComoku.SELECT_CHK = false;
            }

            // The child filter uses the same rule as in checkCheckBox, so check and uncheck always
            // cover the same set of rows.
            var relatedKoujiKomoku = munebetsuShukeihyoKojiKomokuRet
                                            .Where(mList => mList.OYA_UCHIWAKE_NO == uchiwakeNo
                                                        && mList.MOTO_TEI_KBN == munebetsuShukeihyoBindData.MotoTeiKbn);
            foreach (var komoku in relatedKoujiKomoku)
            {
                uncheckCheckBox(komoku.UCHIWAKE_NO);
            }
        }


        /// <summary>
        /// 上位計算単位をチェック外にする
        /// </summary>
        /// <param name="oyaUchiwakeNo">親内訳№</param>
        private void uncheckOyaCheckBox(long? oyaUchiwakeNo)
        {
            // 親の内訳№がnullだったら処理しない
            if (oyaUchiwakeNo == null)
            {
                // A top-level row has no parent, which ends the upward walk.
                return;
            }

            // 上位計算単位を取得
            var paretKomoku = munebetsuShukeihyoBindData.KojiKomokuInf
                                                .First(x => x.UCHIWAKE_NO == oyaUchiwakeNo);

            // チェック解除されていたら
            if (paretKomoku.SELECT_CHK == false)
            {
                // The parent is already unchecked, so neither it nor any higher ancestor is
                // changed. First throws if KojiKomokuInf has no row with this UCHIWAKE_NO.
                return;
            }

            // The list position doubles as the shukeiList row index. It relies on the grid rows
            // being in KojiKomokuInf order.
            var allKojiKomokuInf = munebetsuShukeihyoBindData.KojiKomokuInf.ToList();
            var myindex = allKojiKomokuInf.IndexOf(paretKomoku);

            // 選択不可の項目だったら処理しない
            if (shukeiList.Rows[myindex].Locked == true)
            {
                return;
            }

            // 親内訳№が一致する子データ
            var relatedKojiKomoku = munebetsuShukeihyoBindData.KojiKomokuInf
                                .Where(mList => mList.OYA_UCHIWAKE_NO == oyaUchiwakeNo);

            // 子が一つでも選択不可だったら処理しない
            foreach (var childKomoku in relatedKojiKomoku)
            {
                // 子のindexを取得
                var childindex = allKojiKomokuInf.IndexOf(childKomoku);
                // A single locked child keeps the parent checked, and the walk stops before
                // reaching higher levels.
                if (shukeiList.Rows[childindex].Locked == true)
                {
                    return;
                }
            }

            // 紐づくデータのチェックを外す
            var relatedKoujiKomoku = munebetsuShukeihyoKojiKomokuRet
                                    .Where(mList => mList.UCHIWAKE_NO == oyaUchiwakeNo);
            // Only the parent itself is cleared here. Its other children keep their current state.
            foreach (var komoku in relatedKoujiKomoku)
            {

                // チェックをオフにする
                komoku.SELECT_CHK = false;
            }

            // 親の内訳№がnullじゃなければさらに上位もチェック外にする
            if (paretKomoku.OYA_UCHIWAKE_NO != null)
            {
                // Climbs one level per call until a parent is missing, unchecked, locked or has a
                // locked child.
                uncheckOyaCheckBox(paretKomoku.OYA_UCHIWAKE_NO);
            }
        }
        #endregion

        #region チェックイベント
        /// <summary>
        /// Detaches the handlers added in shukeiList_EditElementShowing, so repeated edits of
        /// checkbox cells do not stack up subscriptions.
        /// </summary>
        private void shukeiList_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e) {
            var rowIndex = shukeiList.ActiveRowIndex;
            var columnIndex = shukeiList.ActiveColumnIndex;
            // The cell is found from the grid's active row and column, not from the event
            // arguments.
            var isCheckBox = shukeiList.Cells[rowIndex, columnIndex].InheritedCellType is CheckBoxCellType;
            if (isCheckBox) {
                // チェックボックスならイベントを外す
                var toggleButtonElement = shukeiList.EditElement as CheckBoxEditElement;
                if (toggleButtonElement == null) {
                    return;
                }
                // Removing a handler that was never added leaves the event unchanged.
                toggleButtonElement.Checked -= shukeiList_CheckBoxCellChecked;
                toggleButtonElement.Unchecked -= shukeiList_CheckBoxCellUnchecked;
            }
        }

        /// <summary>
        /// Attaches the Checked and Unchecked handlers each time a checkbox editor appears. Paired
        /// with shukeiList_CellEditEnding, each edit session has one subscription.
        /// </summary>
        private void shukeiList_EditElementShowing(object sender, EditElementShowingEventArgs e) {
            var rowIndex = shukeiList.ActiveRowIndex;
            var columnIndex = shukeiList.ActiveColumnIndex;
            var isCheckBox = shukeiList.Cells[rowIndex, columnIndex].InheritedCellType is CheckBoxCellType;
            if (isCheckBox) {
                // チェックボックスだったらイベント付ける
                var toggleButtonElement = shukeiList.EditElement as CheckBoxEditElement;
                if (toggleButtonElement == null) {
                    return;
                }
                toggleButtonElement.Checked += shukeiList_CheckBoxCellChecked;
                toggleButtonElement.Unchecked += shukeiList_CheckBoxCellUnchecked;
            }
        }

        /// <summary>
        /// 本T区分切り替え時、画面表示を更新
        /// </summary>
        private void updateAtMotoTeiKbnChange()
        {
            // Before any data has been loaded, the list is null and the grids are left untouched.
            if (munebetsuShukeihyoKojiKomokuRet == null)
            {
                return;
            }

            // Both bound lists are rebuilt before the ItemsSource assignments below, so the grids
            // pick up the rebuilt lists.
            updateKojiKomokuInfAtMotoTeiKbnChange();
            updateKbnbetsuAtMotoTeiKbnChange();
            // the grids show the lists of the category now chosen
            shukeiList.ItemsSource = munebetsuShukeihyoBindData.KojiKomokuInf;
            munebetsuTotal.ItemsSource = munebetsuShukeihyoBindData.KbnbetsuTotal;
        }

        /// <summary>
        /// チェックを外した時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shukeiList_CheckBoxCellUnchecked(object sender, RoutedEventArgs e)
        {
            // The grid's selected item is taken to be the row whose checkbox was just cleared.
            var selectedItem = (UdtMunebetsuShukeiKojiKomokuRet)shukeiList.SelectedItem;

            // Clears the row and its descendants first. The upward step then inspects the parent.
            uncheckCheckBox(selectedItem.UCHIWAKE_NO);
            uncheckOyaCheckBox(selectedItem.OYA_UCHIWAKE_NO);
        }
        #endregion

        #endregion

    }
}
