/*
 * Saves the edits from two grids on this master screen: the applicable-code list and the
 * unit-price list. Each save method runs the same steps: required-field check, then primary-key
 * duplicate check, then collecting deleted and changed rows and sending them to the matching edit
 * call. On any validation failure it shows a warning and returns false. On a failed edit it shows
 * an error and returns false. Otherwise it returns true, including when nothing changed and no
 * edit call is made.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        /// <summary>
        /// 保存処理を実行します。
        /// </summary>
        /// <returns>
        /// true：処理完了
        /// false：処理失敗
        /// </returns>
        protected async Task<bool> saveDataList()
        {
            // This runs before the checks, so they and the deletion match below see DISP_NO values
            // as they are after this call.
            this.setDispNoAtBuzaiTekiyoList();

            // 入力チェック
            if (checkBuzaiTekiyoNotNull() > 0)
            {
                // 必須を満たしていない場合、エラー
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            var target = checkBuzaiTekiyoPrimaryKey(boundBuzaiTekiyoList);
            if (target != null)
            {
                // 主キー重複がある場合、エラー
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_MEISHO_TEKIYO_CD_DISP_NO), Display.DLG_INPUT_CHECK, System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                // First() picks the first bound row with the duplicate's MEISHO_CD and TEKIYO_CD,
                // so the grid points at the offending row.
                this.activeSpread.SelectedItem = this.boundBuzaiTekiyoList.Where(item => item.MEISHO_CD == target.MEISHO_CD && item.TEKIYO_CD == target.TEKIYO_CD).First();
                // Forces a one-cell-high selection at the active row index and column -1, so the
                // duplicate row is visibly highlighted.
                this.activeSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.activeSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.ForceSelect);
                return false;
            }

            // 選択行
            var dispNoCollection = this.boundBuzaiTekiyoList.Select(item => item.DISP_NO).Distinct().ToArray();
            // An original row whose DISP_NO no longer appears among the bound rows counts as
            // deleted. For example, with original DISP_NO 1, 2, 3 and bound 1, 3, row 2 is marked
            // "D". These are the original list's own objects being changed.
            var editItem = this.originalBuzaiTekiyoList.Where(item => !dispNoCollection.Contains(item.DISP_NO)).ToList();
            foreach (UdtMstBuzaiTekiyo item in editItem)
            {
                item.UPDATE_CD = "D";
            }

            // 更新後のデータ
            var updatedItems = this.boundBuzaiTekiyoList.Where(item => item.UPDATE_CD != null).ToArray();

            // 編集対象
            var editTarget = editItem.Concat(updatedItems);

            // Every deleted row carries "D" and every updated row is non-null, so this is their
            // combined count. Zero means the edit call is skipped.
            var result = editTarget.Where(item => item.UPDATE_CD != null).Count();
            if (result > 0)
            {
                // Deletions and updates go in one call. If it returns false, nothing further is
                // done here.
                if (!await this.editBuzaiTekiyo(editTarget))
                {
                    MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            // Also reached when there was nothing to save.
            return true;
        }

        /// <summary>
        /// 保存処理を実行します。
        /// </summary>
        /// <returns>
        /// true：処理完了
        /// false：処理失敗
        /// </returns>
        protected async Task<bool> saveTankaList()
        {
            // 入力チェック
            if (checkBuzaiTankaNotNull() > 0)
            {
                // 必須を満たしていない場合、エラー
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            var target = checkBuzaiTankaPrimaryKey(boundBuzaiTankaList);
            if (target != null)
            {
                // 主キー重複がある場合、エラー
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_MEISHO_TEKIYO_CD), Display.DLG_INPUT_CHECK, System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                this.activeSpread.SelectedItem = this.boundBuzaiTankaList.Where(item => item.MEISHO_CD == target.MEISHO_CD && item.TEKIYO_CD == target.TEKIYO_CD).First();
                this.activeSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.activeSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.ForceSelect);
                return false;
            }

            // 選択行
            var tekiyoCdCollection = this.boundBuzaiTankaList.Select(item => item.TEKIYO_CD).Distinct().ToArray();
            // Unit-price rows match on TEKIYO_CD rather than DISP_NO. With original TEKIYO_CD A
            // and B and bound A only, B is marked "D".
            var editItem = this.originalBuzaiTankaList.Where(item => !tekiyoCdCollection.Contains(item.TEKIYO_CD)).ToList();
            foreach (UdtMstBuzaiTanka item in editItem)
            {
                item.UPDATE_CD = "D";
            }

            // 更新後のデータ
            var updatedItems = this.boundBuzaiTankaList.Where(item => item.UPDATE_CD != null).ToArray();

            // 編集対象
            var editTarget = editItem.Concat(updatedItems);

            var result = editTarget.Where(item => item.UPDATE_CD != null).Count();
            if (result > 0)
            {
                // As in the applicable-code save, deletions come first and changed bound rows
                // follow in the same sequence.
                if (!await this.editBuzaiTanka(editTarget))
                {
                    MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            return true;
        }
    }
}
