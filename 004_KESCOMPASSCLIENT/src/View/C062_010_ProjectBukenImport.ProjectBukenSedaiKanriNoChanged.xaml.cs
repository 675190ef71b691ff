/*
 * Drives the per-row lock state and the generation-management combo boxes in the project property
 * import grid. When a row's generation number changes, parent rows (no BUKEN_NO) lock their code
 * and generation cells. The branch and estimate-method cells of every row lock or unlock depending
 * on whether the parent row already holds those values, and then the row's combo lists are rebuilt
 * asynchronously. When a cell's state changes, parent rows push their values to their children
 * through setChildRecord, while child rows clear their generation number and rebuild their list.
 * Two fetch helpers turn a null generation-list response into an empty array.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// プロジェクト物件登録取込機能
    /// </summary>
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow
    {
        #region プロジェクト物件のみに発生後イベント
        /// <summary>
        /// 対象行のセルのロック状態を設定し、世代管理ComboBoxを作成する
        /// </summary>
        /// <param name="targetProjectBuken">対象プロジェクト物件情報</param>
        /// <param name="oyaProjectBuken">親プロジェクト物件情報</param>
        /// <param name="targetIndex">対象index</param>
        private async void projectBukenSedaiKanriNoChanged(UdtIOProjectBukenInf targetProjectBuken, UdtIOProjectBukenInf oyaProjectBuken, int targetIndex)
        {
            // 物件NOがない場合（親物件の場合）
            if (targetProjectBuken.BUKEN_NO == null)
            {
                // Parent rows start with the code cell locked. Only the AGARIYAKU option with the
                // parent flag set unlocks it again below, so the order of these two steps decides
                // the final state.
                projectBukenImport.Cells[targetIndex, bukenCode.Index].Locked = true;

                // 親物件は「注番号」を編集可能、入力必須
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.AGARIYAKU)
                {
                    // 親物件フラグがONの場合
                    if (targetProjectBuken.OYA_BUKEN_FLG == true)
                    {
                        // The parent flag is compared with == true, so a null flag keeps the cell
                        // locked.
                        projectBukenImport.Cells[targetIndex, bukenCode.Index].Locked = false;
                    }
                }

                // 世代管理NO
                projectBukenImport.Cells[targetIndex, masterSedai.Index].Locked = true;

                // システム区分によって
                if (((App)Application.Current).SystemType == 1)
                {
                    // 基本積価格テーブル世代管理NO
                    projectBukenImport.Cells[targetIndex, masterTeiKake.Index].Locked = true;
                }
            }
            // 支店が未選択の場合
            if (oyaProjectBuken.SHITEN_CD == null)
            {
                // The branch stays editable only while the parent row has no branch. Once the
                // parent has one, the row inherits it and the cell is locked.
                projectBukenImport.Cells[targetIndex, shiten.Index].Locked = false;
            }
            else
            {
                // 支店
                projectBukenImport.Cells[targetIndex, shiten.Index].Locked = true;
            }

            // 見積方式が未選択の場合
            if (oyaProjectBuken.MITSUMORIKI_KBN.HasValue == false)
            {
                // The same rule as for the branch: the nullable estimate method is editable only
                // until the parent row holds a value.
                projectBukenImport.Cells[targetIndex, mitsumoriki.Index].Locked = false;
            }
            else
            {
                // 見積方式
                projectBukenImport.Cells[targetIndex, mitsumoriki.Index].Locked = true;
            }

            // 世代管理マスタComboBox作成
            await UpdateRowSedaiAsync(targetProjectBuken, targetIndex);


            // システム区分によって
            if (((App)Application.Current).SystemType == 1)
            {
                // 積仮数プルダウン取得
                await UpdateRowTeiKakeAsync(targetProjectBuken, targetIndex);
            }
        }
        #endregion

        #region セル状態変更時の処理
        /// <summary>
        /// セルの状態変更イベント時に発生
        /// </summary>
        /// <param name="item">カラム区分</param>
        /// <param name="targetProjectBuken">対象プロジェクト物件情報</param>
        /// <param name="targetIndex">対象index</param>
        private async void ProjectBukenImport_ChangedCellState(COLUMN_KBN item, UdtIOProjectBukenInf targetProjectBuken, int targetIndex)
        {
            // Only branch and estimate-method changes are filtered. Any other column kind goes
            // straight on to the parent/child handling below.
            switch (item)
            {
                // 支店の値が変化したとき
                case COLUMN_KBN.SHITEN:
                    // A locked branch cell means the value comes from the parent row, so the
                    // change is dropped and nothing is recomputed.
                    if (this.projectBukenImport.Cells[targetIndex, this.shiten.Index].Locked == true)
                    {
                        return;
                    }
                    break;

                // 見積方式の値が変化したとき
                case COLUMN_KBN.MITSUMORIKI:
                    // A locked estimate-method cell is likewise driven by the parent row, and its
                    // change is ignored.
                    if (this.projectBukenImport.Cells[targetIndex, this.mitsumoriki.Index].Locked == true)
                    {
                        return;
                    }
                    break;
            }

            // 枝番号情報がない場合（親物件の場合）
            if ((targetProjectBuken.BUKEN_NO == null))
            {
                // 子物件のレコードを変更する。
                setChildRecord(targetProjectBuken);
            }
            // 子物件情報の場合
            else
            {
                // 世代管理NO
                targetProjectBuken.SEDAI_KANRI_NO = null;

                // 世代管理マスタComboBox作成
                await UpdateRowSedaiAsync(targetProjectBuken, targetIndex);
            }
        }
        #endregion

        #region 世代管理情報取得
        /// <summary>
        /// 世代管理情報を取得する。
        /// </summary>
        /// <param name="projectBuken">プロジェクト物件情報</param>
        /// <returns>世代管理情報</returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getSedaiKanriListAsync(UdtIOProjectBukenInf projectBuken)
        {
            // 世代管理情報ListLoad
            var response = await getGenerationManageListAsync(projectBuken);

            // nullの場合
            if (response == null)
            {
                // An empty array instead of null lets callers enumerate the result without a null
                // check.
                return new UdtSedaiKanriRet[0];
            }

            return response;
        }

        /// <summary>
        /// 積仮数用の世代管理情報を取得する。
        /// </summary>
        /// <param name="projectBuken">プロジェクト物件情報</param>
        /// <returns>世代管理情報</returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getTeikakeSedaiKanriListAsync(UdtIOProjectBukenInf projectBuken)
        {
            // 世代管理情報ListLoad
            var response = await getGenerationManageListAsync(projectBuken);

            // nullの場合
            if (response == null)
            {
                // This path fetches through the same getGenerationManageListAsync call as the
                // general generation list and applies the same null-to-empty rule.
                return new UdtSedaiKanriRet[0];
            }

            return response;
        }
        #endregion
    }
}
