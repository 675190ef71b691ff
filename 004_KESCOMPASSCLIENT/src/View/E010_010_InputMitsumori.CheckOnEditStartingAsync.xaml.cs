/*
 * Decides whether a cell in the estimate grid may enter edit mode and reloads the column colour
 * patterns for every open panel. The edit check returns a three-way answer: true allows the edit,
 * false refuses it, and null means neither. For detail and breakdown rows, a synchronous
 * surplus-child check runs first, then an awaited row check on the row's base data. The pattern
 * loader fetches the pattern info, stores both lists in the shared init data, refreshes each panel
 * and then marks the details as loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010．見積 の概要の説明です
    /// </summary>
    public partial class E010_010_InputMitsumori
    {
        //========== プライベートメソッド =============================================================
        #region プライベートメソッド

        /// <summary>
        /// セルの編集開始前処理（親明細余剰チェック）
        /// </summary>
        /// <param name="cell">対象セル</param>
        /// <param name="colInf">対象カラム定義情報</param>
        /// <param name="setCellVal">設定予定値</param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool?> checkOnEditStartingAsync(GrapeCity.Windows.SpreadGrid.Cell cell, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf colInf, object setCellVal)
        {
            // MEISAI and UCHIWAKE follow the same two steps, so the awaited row check runs only
            // after the child check has passed.
            switch (ActivePanel.DataKbn)
            {
                //【明細】
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    //明細余剰削除チェック
                    if (!isDelChildMeisai(cell, colInf, setCellVal))
                    {
                        // A failed child check refuses the edit with false, never with null.
                        return false;
                    }

                    //戻り値（true:可, false:不可, null:それ以外）
                    bool? ret_check_Meisai;

                    //選択中行の明細情報を取得
                    var meisaiView = ActivePanel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);

                    //行解チェック
                    ret_check_Meisai = await ActivePanel.CheckMeisaiKaiAsync(((K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView)meisaiView).MeisaiKihon);
                    // The awaited result passes through unchanged: null stays null, false stays
                    // false, and only true reaches the break.
                    if (ret_check_Meisai == null)
                    {
                        return null;
                    }
                    else if (ret_check_Meisai == false)
                    {
                        return false;
                    }
                    // Reaching break means both checks passed, which leads to the final true.
                    break;

                //【うち訳】
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    //うち訳余剰削除チェック
                    if (!isDelChildUchiwake(cell, colInf, setCellVal))
                    {
                        return false;
                    }

                    //戻り値（true:可, false:不可, null:それ以外）
                    bool? ret_check_Uchiwake;

                    //選択中行のうち訳情報を取得
                    var uchiwakeView = ActivePanel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);

                    //行解チェック
                    ret_check_Uchiwake = await ActivePanel.CheckUchiwakeKaiAsync(((K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView)uchiwakeView).UchiwakeKihon);
                    // Same mapping as the detail branch, applied to the breakdown row's base data.
                    if (ret_check_Uchiwake == null)
                    {
                        return null;
                    }
                    else if (ret_check_Uchiwake == false)
                    {
                        return false;
                    }
                    break;

                //【それ以外】
                default:
                    // Any other data kind returns null, so callers can tell "not applicable" apart
                    // from an outright refusal.
                    return null;
            }
            // Reached only when every check in the matching branch returned true.
            return true;
        }

        /// <summary>
        /// 列色設定パターンの情報を取得し列マスター情報に情報をセット
        /// </summary>
        /// <returns>結果</returns>
        private async System.Threading.Tasks.Task<bool> setColumnPatternAllAsync()
        {
            var ret_dispColPattern = await GetDispColPatternInfAsync();
            // A null result counts as a load failure; the user sees an error dialog.
            if (ret_dispColPattern == null)
            {
                //取得できなかった場合
                System.Windows.MessageBox.Show(
                    this
                    , K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011
                    , K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR
                    , System.Windows.MessageBoxButton.OK
                    , System.Windows.MessageBoxImage.Error);

                // On failure the shared init data is left unchanged and no panel is refreshed.
                return false;
            }
            // Both lists are stored before the loop, so each panel's RefreshColumnPattern reads
            // the new patterns.
            MitsumoriInitData.ColumnPattern = ret_dispColPattern.ColPatternList;
            MitsumoriInitData.ColumnPatternDetail = ret_dispColPattern.ColPatternDetailList;
            //画面に表示されている見積書の
            foreach (var pane in PanelList)
            {
                var panel = pane.Panel as E010_MitsumoriPanel;
                panel.RefreshColumnPattern();
            }
            //詳細データも取得ずみ
            MitsumoriInitData.IsColumnPatternDetailAllLoaded = true;
            // The loaded flag is set only after every panel has been refreshed.
            return true;
        }
        #endregion プライベートメソッド
    }
}
