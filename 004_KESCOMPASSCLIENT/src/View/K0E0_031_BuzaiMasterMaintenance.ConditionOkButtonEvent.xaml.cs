using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;

using Newtonsoft.Json;

using BRATEFEN;
using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region イベント

        /// <summary>
        /// 条件確定
        /// </summary>
        private async Task<bool> conditionOkButtonEvent()
        {
            // データエラーのチェック
            if (this.checkBuzaiDetailNotNull() > 0)
            {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // 資材適用区分マスタ取得しているかのチェック
            var nullInfo = this.checkBuzaiDetailPrimaryKey(this.boundBuzaiDetailList);
            if (nullInfo != null)
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_MEISHO_TEKIYO_CD), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // nullInfo is a new object holding the duplicated key, so the row is found by that key.
                this.activeSpread.SelectedItem = this.boundBuzaiDetailList.First(item => item.MEISHO_CD == nullInfo.MEISHO_CD && item.TEKIYO_CD == nullInfo.TEKIYO_CD);
                this.activeSpread.Select(new CellRange(this.activeSpread.ActiveRowIndex, -1, 1, 1), SelectionType.RightClick);
                return false;
            }

            // 移動しているコードを削除、追加する資材コードのリストを作る
            var tekiyoCdCollection = this.boundBuzaiDetailList.Select(item => new { item.MEISHO_CD, item.TEKIYO_CD }).Distinct().ToArray();
            // Loaded name and code pairs that no bound row uses any more count as removed, a
            // renamed row's old code included, so their application entries are deleted. A
            // renamed row that is still bound is not sent as a delete: the loop below sends it
            // under its new code.
            var updateTargetCol = this.buzaiDetailDic.Where(item =>
            {
                // 削除したコードがある場合は削除リストに追加する
                return !tekiyoCdCollection.Contains(new { item.Key.MEISHO_CD, TEKIYO_CD = item.Value });
            }).ToList();

            var addBuzaiTekiyoList = new List<UdtMstBuzaiTekiyo>();
            // 資材適用区分登録・編集 ⑧
            foreach (var item in updateTargetCol)
            {
                // 削除フラグを立てる
                item.Key.UPDATE_CD = "D";

                var motoTekiyoCd = item.Value; 

                // Application entries under a removed code are added as copies with the delete
                // code set, so allBuzaiTekiyoList keeps no "D".
                var targetCol = this.allBuzaiTekiyoList.Where(m =>
                    m.MEISHO_CD == item.Key.MEISHO_CD && m.TEKIYO_CD == motoTekiyoCd).ToArray().DeepCopy();

                foreach (var tekiyo in targetCol)
                {
                    tekiyo.UPDATE_CD = "D";
                }

                addBuzaiTekiyoList.AddRange(targetCol);
            }

            var deleteBuzaiDetailList = updateTargetCol.Where(item => !this.boundBuzaiDetailList.Contains(item.Key)).Select(item => item.Key).ToList();

            // Rows found in buzaiDetailDic keep their loaded code there; a row missing from it was
            // added on this screen and is only sent when its code is a known category code.
            foreach (var item in this.boundBuzaiDetailList)
            {
                var motoTekiyoCd = String.Empty;

                // ① - ② - ③
                if (!this.buzaiDetailDic.TryGetValue(item, out motoTekiyoCd))
                {
                    // 名称コードから新規で追加された明細は除外する
                    if (this.buzaiMeishoDic.Values.Contains(item.TEKIYO_CD))
                    {
                        // "U" marks a new row whose code already exists among the category codes,
                        // so it goes in the update batch; any other new row keeps the "I" it was
                        // given when added.
                        item.UPDATE_CD = "U";
                    }
                    continue;
                }

                // 資材適用区分マスタ編集 ④
                // 先に元資材適用区分の行に削除フラグを立てる
                if (item.TEKIYO_CD != motoTekiyoCd)
                {
                    // A renamed row is sent twice: this copy under the old code with "D", and the
                    // bound row itself under the new code.
                    var cloneBuzaiDetail = item.DeepCopy();
                    cloneBuzaiDetail.MEISHO_CD = item.MEISHO_CD;
                    cloneBuzaiDetail.TEKIYO_CD = motoTekiyoCd;
                    cloneBuzaiDetail.UPDATE_CD = "D";

                    deleteBuzaiDetailList.Add(cloneBuzaiDetail);
                    item.UPDATE_CD = "I";
                    IEnumerable<UdtMstBuzaiTekiyo> targetCol = this.allBuzaiTekiyoList.Where(m =>
                        m.MEISHO_CD == item.MEISHO_CD && m.TEKIYO_CD == motoTekiyoCd).ToArray();

                    // The matching application entries are copied before their code is changed, so
                    // allBuzaiTekiyoList keeps the old codes and the old entries get no "I" flag.
                    targetCol = targetCol.DeepCopy();

                    // 編集もとの行の更新コード
                    foreach (var tekiyo in targetCol)
                    {
                        // Example: entries under old code 10 for this name code are re-added under
                        // new code 20 with "I".
                        tekiyo.TEKIYO_CD = item.TEKIYO_CD;
                        tekiyo.UPDATE_CD = "I";
                    }

                    addBuzaiTekiyoList.AddRange(targetCol);
                }
            }

            // 資材適用区分登録・編集 ⑥
            var updateTarget = this.boundBuzaiDetailList.Where(item => item.UPDATE_CD != null).ToArray();

            // Deletes come before the bound rows, so for a renamed code the server gets the "D"
            // for the old code before the row with the new code.
            var updateBuzaiDetailList = deleteBuzaiDetailList.Concat(updateTarget);

            // 更新の必要がなければスルー
            var updateDatailCount = updateBuzaiDetailList.Where(item => item.UPDATE_CD != null).Count();
            // Nothing is sent when no row carries an update code. The delete list always has "D"
            // set, so any delete forces a send.
            if (updateDatailCount > 0)
            {
                // 資材適用区分更新
                if (!await this.editBuzaiDetail(updateBuzaiDetailList))
                {
                    MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            // This runs only after the detail update succeeds; if it fails, the detail rows are
            // already saved.
            if (addBuzaiTekiyoList.Count > 0)
            {
                // 資材適用区分マスタ編集 - 追加登録
                if (!await this.editBuzaiTekiyo(addBuzaiTekiyoList))
                {
                    MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region メソッド

        #region DBアクセス

        #endregion

        #endregion
    }
}
